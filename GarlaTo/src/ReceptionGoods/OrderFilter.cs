/*
 * A dialog for choosing how an order list is filtered: one of three modes, a stock-plus-demand
 * flag, and a set of supplier ids. On load it fills the supplier table, and the binding source's
 * Reset notification rebuilds the checked list from the table with an "all" entry at index 0. The
 * ItemCheck handler keeps the "all" entry and the individual suppliers mutually exclusive. When
 * the dialog closes with OK, the checked rows are written back into the id list, where id 0 stands
 * for "all".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace GarlaTo.ReceptionGoods
{
    using DataSets.waybillsDataTableAdapters;

    public class OrderFilter : Form
    {
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton3;
        private CheckedListBox checkedListBoxSuppliers;

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The selected supplier ids, with 0 meaning "all". When a list is passed to the
        /// constructor it replaces this one, so the caller's own list is the one cleared and
        /// refilled on OK.
        /// </summary>
        private List<int> filterSupplierIds = new List<int>();
        private DataSets.waybillsData waybillsData;
        private BindingSource suppliersBindingSource;
        private SuppliersTableAdapter suppliersTableAdapter;
        private Button buttonCancel;
        private Button buttonAccept;
        /// <summary>
        /// Set while the ItemCheck handler is running, because each SetItemChecked call inside it
        /// raises ItemCheck again; the nested calls then do nothing.
        /// </summary>
        private bool itemCheck = false;
        private CheckBox checkBoxRest;

        #region Windows Form Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.checkedListBoxSuppliers = new System.Windows.Forms.CheckedListBox();
            this.waybillsData = new GarlaTo.DataSets.waybillsData();
            this.suppliersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.suppliersTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.SuppliersTableAdapter();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.checkBoxRest = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.suppliersBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Location = new System.Drawing.Point(12, 12);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(158, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Предложение отсутствует";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(12, 35);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(97, 17);
            this.radioButton2.TabIndex = 1;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Предлагается";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // radioButton3
            // 
            this.radioButton3.AutoSize = true;
            this.radioButton3.Location = new System.Drawing.Point(12, 58);
            this.radioButton3.Name = "radioButton3";
            this.radioButton3.Size = new System.Drawing.Size(74, 17);
            this.radioButton3.TabIndex = 2;
            this.radioButton3.TabStop = true;
            this.radioButton3.Text = "Заказано";
            this.radioButton3.UseVisualStyleBackColor = true;
            this.radioButton3.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
            // 
            // checkedListBoxSuppliers
            // 
            this.checkedListBoxSuppliers.CheckOnClick = true;
            this.checkedListBoxSuppliers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxSuppliers.FormattingEnabled = true;
            this.checkedListBoxSuppliers.Location = new System.Drawing.Point(0, 81);
            this.checkedListBoxSuppliers.Name = "checkedListBoxSuppliers";
            this.checkedListBoxSuppliers.Size = new System.Drawing.Size(271, 49);
            this.checkedListBoxSuppliers.TabIndex = 4;
            this.checkedListBoxSuppliers.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxSuppliers_ItemCheck);
            // 
            // waybillsData
            // 
            this.waybillsData.DataSetName = "waybillsData";
            this.waybillsData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // suppliersBindingSource
            // 
            this.suppliersBindingSource.DataMember = "Suppliers";
            this.suppliersBindingSource.DataSource = this.waybillsData;
            this.suppliersBindingSource.ListChanged += new System.ComponentModel.ListChangedEventHandler(this.suppliersBindingSource_ListChanged);
            // 
            // suppliersTableAdapter
            // 
            this.suppliersTableAdapter.ClearBeforeFill = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(193, 136);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 6;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(112, 136);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 5;
            this.buttonAccept.Text = "Выбрать";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // checkBoxRest
            // 
            this.checkBoxRest.Location = new System.Drawing.Point(176, 12);
            this.checkBoxRest.Name = "checkBoxRest";
            this.checkBoxRest.Size = new System.Drawing.Size(92, 40);
            this.checkBoxRest.TabIndex = 3;
            this.checkBoxRest.Text = "Остаток + Потребность";
            this.checkBoxRest.UseVisualStyleBackColor = true;
            // 
            // OrderFilter
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(271, 168);
            this.Controls.Add(this.checkBoxRest);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.checkedListBoxSuppliers);
            this.Controls.Add(this.radioButton3);
            this.Controls.Add(this.radioButton2);
            this.Controls.Add(this.radioButton1);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(279, 195);
            this.Name = "OrderFilter";
            this.Padding = new System.Windows.Forms.Padding(0, 81, 0, 32);
            this.ShowInTaskbar = false;
            this.Text = "Фильтр заказа";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OrderFilter_FormClosed);
            this.Load += new System.EventHandler(this.OrderFilter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.suppliersBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        /// <summary>
        /// Режим фильтра
        /// </summary>
        public FilterMode FilterMode
        {
            get
            {
                // If radioButton1 is checked, or no button is checked yet, the result is
                // NotSupplied.
                if (radioButton2.Checked)
                    return FilterMode.Supplied;
                else if (radioButton3.Checked)
                    return FilterMode.Ordered;
                else
                    return FilterMode.NotSupplied;
            }
            set
            {
                switch (value)
                {
                    case FilterMode.Supplied:
                        radioButton2.Checked = true;
                        break;
                    case FilterMode.Ordered:
                        radioButton3.Checked = true;
                        break;
                    // NotSupplied and any other value both select radioButton1.
                    default:
                        radioButton1.Checked = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Остаток + Потребность
        /// </summary>
        public bool InStock
        {
            get
            {
                return checkBoxRest.Checked;
            }
            set
            {
                checkBoxRest.Checked = value;
            }
        }

        public OrderFilter()
            : this(null)
        {
        }

        public OrderFilter(List<int> filterSupplierIds)
        {
            InitializeComponent();
            // With null, the empty list from the field initializer is kept, so nothing starts
            // checked and the result is private to the dialog.
            if (filterSupplierIds != null)
                this.filterSupplierIds = filterSupplierIds;
        }

        private void radioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The supplier list is disabled in the first mode and the stock-plus-demand flag in
            // the third; only the enabled state changes, not the checks or the saved ids.
            checkedListBoxSuppliers.Enabled = !radioButton1.Checked;
            checkBoxRest.Enabled = !radioButton3.Checked;
        }

        private void OrderFilter_Load(object sender, EventArgs e)
        {
            try
            {
                // Errors are only reported, and the dialog stays open.
                suppliersTableAdapter.Fill(waybillsData.Suppliers);
            }
            catch (System.Data.SqlClient.SqlException exc)
            {
                MessageBox.Show(
                    this,
                    String.Format(
                        "{0} ({1}): {2}",
                        exc.Procedure,
                        exc.LineNumber,
                        exc.Message),
                    Properties.Resources.strError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(
                    this,
                    exc.Message,
                    Properties.Resources.strError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        private void suppliersBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Only a Reset rebuilds the list, so item i + 1 always shows Suppliers row i. The OK
            // handler relies on this offset.
            if (e.ListChangedType == ListChangedType.Reset)
            {
                checkedListBoxSuppliers.Items.Clear();
                checkedListBoxSuppliers.Items.Add("Все");
                if (filterSupplierIds.Contains(0))
                    checkedListBoxSuppliers.SetItemChecked(0, true);
                int count = waybillsData.Suppliers.Count;
                DataSets.waybillsData.SuppliersRow suppliersRow;
                for (int i = 0; i < count; i++)
                {
                    suppliersRow = waybillsData.Suppliers[i];
                    checkedListBoxSuppliers.Items.Add(suppliersRow.Name);
                    if (filterSupplierIds.Contains(suppliersRow.Id))
                        checkedListBoxSuppliers.SetItemChecked(i + 1, true);
                }
            }
        }

        /// <summary>
        /// Index 0 is read first: with "all" checked, only 0 is saved, whatever else is checked.
        /// Otherwise each checked item i maps back to Suppliers row i - 1. For example, checking
        /// items 2 and 3 saves the ids of rows 1 and 2.
        /// </summary>
        private void OrderFilter_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                filterSupplierIds.Clear();
                if (checkedListBoxSuppliers.GetItemChecked(0))
                    filterSupplierIds.Add(0);
                else
                {
                    for (int i = 1, t = checkedListBoxSuppliers.Items.Count; i < t; i++)
                        if (checkedListBoxSuppliers.GetItemChecked(i))
                            filterSupplierIds.Add(waybillsData.Suppliers[i - 1].Id);
                }
            }
        }

        /// <summary>
        /// ItemCheck fires before the state changes, so GetItemChecked(e.Index) still returns the
        /// old value. This is why the search below skips e.Index.
        /// </summary>
        private void checkedListBoxSuppliers_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (!itemCheck)
            {
                itemCheck = true;
                switch (e.NewValue)
                {
                    // Checking a supplier clears "all", and checking "all" clears every supplier.
                    case CheckState.Checked:
                        // сняли флаг с другого
                        if (e.Index != 0)
                            checkedListBoxSuppliers.SetItemChecked(0, false);
                        else
                        {
                            // снимаем флаг со всех остальных
                            for (int i = 1, t = checkedListBoxSuppliers.Items.Count; i < t; i++)
                                checkedListBoxSuppliers.SetItemChecked(i, false);
                        }
                        break;
                    case CheckState.Unchecked:
                        // снимаем последний флаг
                        if (e.Index != 0)
                        {
                            // If the supplier being unchecked was the last checked one, "all" is
                            // checked again, so the list is never left empty by a user click.
                            bool itemChecked = false;
                            for (int i = 1, t = checkedListBoxSuppliers.Items.Count; i < t; i++)
                                if ((i != e.Index) && (checkedListBoxSuppliers.GetItemChecked(i)))
                                {
                                    itemChecked = true;
                                    break;
                                }
                            if (!itemChecked)
                                checkedListBoxSuppliers.SetItemChecked(0, true);
                        }
                        else
                            // снимаем флаг с первого
                            e.NewValue = CheckState.Checked;
                        break;
                }
                // Reset only after every nested SetItemChecked call has returned, so those calls
                // could not reenter the logic above.
                itemCheck = false;
            }
        }
    }
}
