/*
 * Shows the Assortment table read-only in a virtual-mode grid that keeps no values of its own and
 * asks for each cell through CellValueNeeded. When the form loads, a table adapter fills the
 * Assortment table of a typed dataset, passing the IsAdmin flag, and the grid's row count is set
 * from that table. The filter button sets a RowFilter on the table's DefaultView and resets the
 * row count, so grid row N is always read from position N of that view. Double-click looks rows up
 * the same way. Add and double-click open AssortmentDetails on the same table, in Add mode or in
 * Edit mode for the row's Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarlaTo.DataSets.DictionaryTableAdapters;
using ico = GarlaTo.Properties.Resources;

namespace GarlaTo.Dictionary
{
    /// <summary>
    /// Read-only list of the Assortment table, shown in a virtual-mode grid with a name filter.
    /// </summary>
    public class Assortment : Form
    {
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.DataGridView dgvAssortment;
        /// <summary>
        /// Typed dataset created in InitializeComponent; its Assortment table is the one store that
        /// the grid, the filter and the details forms all read.
        /// </summary>
        private GarlaTo.DataSets.Dictionary dictionary;
        private System.Windows.Forms.DataGridViewTextBoxColumn assesmentGroupIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton refreshButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        /// <summary>
        /// Its text is escaped and turned into the Name filter each time btnFiltr_Click runs.
        /// </summary>
        private System.Windows.Forms.ToolStripTextBox txbFilter;
        private System.Windows.Forms.ToolStripButton btnFiltr;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn catalogIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn medFormIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn aBListDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn notPatentedRusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn notPatentedLatDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gNVLSDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn mandatoryDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn storeTemperatureDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn beforeOverdueDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn noRecipeDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referentPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn referentDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Only builds the controls; the table is filled later by Assortment_Load when the Load
        /// event fires.
        /// </summary>
        public Assortment()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception x)
            {
                String st = x.ToString();
            }
        }

        /// <summary>
        /// Shortcut to the Assortment table; its DefaultView carries the current filter and is what
        /// every row index in the grid refers to.
        /// </summary>
        protected DataSets.Dictionary.AssortmentDataTable Data { get { return dictionary.Assortment; } }
        private void Assortment_Load(object sender, EventArgs e)
        {
            try
            {
                lock (this)
                {
                    this.Cursor = Cursors.WaitCursor;
                    var ad = new GarlaTo.DataSets.DictionaryTableAdapters.AssortmentTableAdapter();
                    // Fill passes the IsAdmin flag as the query's second argument.
                    ad.Fill(dictionary.Assortment, GarlaTo.Data.Sync.IsAdmin);
                    // Sets the virtual row count.
                    dgvAssortment.RowCount = Data.Count;
                    this.Cursor = Cursors.Default;
                }
            }
            catch (Exception x)
            {
                // Resetting here as well keeps the wait cursor from staying on when Fill throws,
                // since the reset inside the try block is then skipped.
                this.Cursor = Cursors.Default;
                MessageBox.Show(x.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        private int CurrentRowId
        {
            get
            {
                if (dgvAssortment.SelectedRows.Count < 1) MessageBox.Show("Выбирите строку", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                var rowview = dgvAssortment.SelectedRows[0].DataBoundItem as System.Data.DataRowView;
                var row = rowview.Row as DataSets.Dictionary.AssortmentRow;
                return row.Id;
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // In Add mode the id argument is int.MinValue, where Edit passes a real row Id; the
            // new form is put under the same MDI parent as this list.
            var details = new AssortmentDetails(GarlaTo.Util.ActionType.Add, this.dictionary.Assortment, int.MinValue) {MdiParent = this.MdiParent};
            details.Show();
        }

        private void dgvAssortment_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A negative index means the column header was double-clicked.
            if (e.RowIndex < 0) return;
            // With MultiSelect off, this replaces any earlier selection with the clicked row.
            dgvAssortment.Rows[e.RowIndex].Selected = true;

            // The row is looked up through DefaultView, matching how CellValueNeeded maps grid
            // rows.
            DataRowView rowview = Data.DefaultView[e.RowIndex];
            DataSets.Dictionary.AssortmentRow row = rowview.Row as DataSets.Dictionary.AssortmentRow;
            // Edit mode gets the shared table and the clicked row's Id; unlike Add, no MdiParent
            // is set on this form.
            var details = new AssortmentDetails(GarlaTo.Util.ActionType.Edit, dictionary.Assortment, row.Id);
            details.Show();
        }

        /// <summary>
        /// Reads the list anew, as opening the form does, and keeps the filter typed in.
        /// </summary>
        private void refreshButton_Click(object sender, EventArgs e)
        {
            Assortment_Load(sender, e);
            // Must run after the load: the load sets RowCount to the full table count, and this
            // call resets it to the filtered view's count. For example, 500 rows loaded with 12
            // matching the filter gives 12 grid rows.
            btnFiltr_Click(sender, e);
        }

        private void toolStrip1_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {

        }

        /// <summary>
        /// Called by the filter button and after every refresh. An empty box clears the filter so
        /// the view shows all rows again.
        /// </summary>
        private void btnFiltr_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(this.txbFilter.Text))
            {
                this.Data.DefaultView.RowFilter = String.Empty;
            }
            else
            {
                // Builds a DataColumn expression that matches Name containing the typed text
                // anywhere.
                this.Data.DefaultView.RowFilter = "Name like '*" + EscapeLikeValue(this.txbFilter.Text) + "*'";
            }
            // Clearing first makes the virtual grid drop its old rows and request every cell again
            // from the new view.
            this.dgvAssortment.Rows.Clear();
            // The row count must equal the filtered view's count, or CellValueNeeded would index
            // past its end.
            this.dgvAssortment.RowCount = this.Data.DefaultView.Count;
        }

        /// <summary>
        /// Makes user text literal inside a quoted LIKE pattern. Wildcards and brackets are
        /// bracketed and quotes are doubled, so "a*b'c" becomes "a[*]b''c".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            // Value.Length is only the starting capacity; each escaped character adds two more, so
            // "50%" (3 chars) becomes "50[%]" (5 chars).
            var sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                // Inside brackets these characters lose their wildcard or bracket meaning in the
                // DataColumn LIKE expression.
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// In virtual mode the grid keeps no values. Each cell is read here from Data.DefaultView
        /// at the same row index, so grid row N is always position N of the current (possibly
        /// filtered) view.
        /// </summary>
        private void dgvAssortment_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            // An empty view would make the indexer below throw, so no value is supplied.
            if (this.Data.DefaultView.Count < 1) return;
            int columnIndex = e.ColumnIndex;
            int rowIndex = e.RowIndex;
            // Each column's DataPropertyName names a table column, which shows the joined names
            // such as MedFormName and CatalogName rather than ids.
            string dataPropertyName = this.dgvAssortment.Columns[columnIndex].DataPropertyName;
            // Example: with a filter leaving three rows, the grid cell at row 2 of the Name column
            // reads DefaultView[2]["Name"], the third matching row, not the third table row.
            e.Value = this.Data.DefaultView[rowIndex][dataPropertyName];
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, the status strip and the grid with its 15 read-only columns, and
        /// hooks up the load, click, double-click and CellValueNeeded handlers. BeginInit/EndInit
        /// and SuspendLayout/ResumeLayout bracket the setup so the grid and the dataset apply their
        /// settings together once all properties are set.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Assortment));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.refreshButton = new System.Windows.Forms.ToolStripButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.dgvAssortment = new System.Windows.Forms.DataGridView();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.txbFilter = new System.Windows.Forms.ToolStripTextBox();
            this.btnFiltr = new System.Windows.Forms.ToolStripButton();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referentDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referentPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noRecipeDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.beforeOverdueDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.storeTemperatureDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mandatoryDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gNVLSDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.notPatentedLatDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.notPatentedRusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.aBListDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.medFormIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.catalogIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dictionary = new GarlaTo.DataSets.Dictionary();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssortment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addButton,
            this.refreshButton,
            this.toolStripLabel1,
            this.txbFilter,
            this.btnFiltr});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(936, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStrip1_ItemClicked);
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(77, 22);
            this.addButton.Text = "Добавить";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Image = ((System.Drawing.Image)(resources.GetObject("refreshButton.Image")));
            this.refreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(77, 22);
            this.refreshButton.Text = "Обновить";
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 397);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(936, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // dgvAssortment
            // 
            this.dgvAssortment.AllowUserToAddRows = false;
            this.dgvAssortment.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.dgvAssortment.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvAssortment.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvAssortment.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.catalogIdDataGridViewTextBoxColumn,
            this.medFormIdDataGridViewTextBoxColumn,
            this.aBListDataGridViewTextBoxColumn,
            this.notPatentedRusDataGridViewTextBoxColumn,
            this.notPatentedLatDataGridViewTextBoxColumn,
            this.gNVLSDataGridViewCheckBoxColumn,
            this.mandatoryDataGridViewCheckBoxColumn,
            this.storeTemperatureDataGridViewTextBoxColumn,
            this.beforeOverdueDataGridViewTextBoxColumn,
            this.noRecipeDataGridViewCheckBoxColumn,
            this.referentPriceDataGridViewTextBoxColumn,
            this.referentDateDataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn});
            this.dgvAssortment.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvAssortment.Location = new System.Drawing.Point(0, 25);
            this.dgvAssortment.MultiSelect = false;
            this.dgvAssortment.Name = "dgvAssortment";
            this.dgvAssortment.ReadOnly = true;
            this.dgvAssortment.RowHeadersWidth = 15;
            this.dgvAssortment.Size = new System.Drawing.Size(936, 372);
            this.dgvAssortment.TabIndex = 2;
            this.dgvAssortment.VirtualMode = true;
            this.dgvAssortment.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvAssortment_CellDoubleClick);
            this.dgvAssortment.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.dgvAssortment_CellValueNeeded);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(45, 22);
            this.toolStripLabel1.Text = "Фильтр";
            // 
            // txbFilter
            // 
            this.txbFilter.Name = "txbFilter";
            this.txbFilter.Size = new System.Drawing.Size(200, 25);
            // 
            // btnFiltr
            // 
            this.btnFiltr.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnFiltr.Image = ((System.Drawing.Image)(resources.GetObject("btnFiltr.Image")));
            this.btnFiltr.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFiltr.Name = "btnFiltr";
            this.btnFiltr.Size = new System.Drawing.Size(23, 22);
            this.btnFiltr.Text = "Применить фильтр";
            this.btnFiltr.Click += new System.EventHandler(this.btnFiltr_Click);
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Описание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // referentDateDataGridViewTextBoxColumn
            // 
            this.referentDateDataGridViewTextBoxColumn.DataPropertyName = "ReferentDate";
            this.referentDateDataGridViewTextBoxColumn.HeaderText = "Референтная дата";
            this.referentDateDataGridViewTextBoxColumn.Name = "referentDateDataGridViewTextBoxColumn";
            this.referentDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // referentPriceDataGridViewTextBoxColumn
            // 
            this.referentPriceDataGridViewTextBoxColumn.DataPropertyName = "ReferentPrice";
            this.referentPriceDataGridViewTextBoxColumn.HeaderText = "Референтная цена";
            this.referentPriceDataGridViewTextBoxColumn.Name = "referentPriceDataGridViewTextBoxColumn";
            this.referentPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noRecipeDataGridViewCheckBoxColumn
            // 
            this.noRecipeDataGridViewCheckBoxColumn.DataPropertyName = "NoRecipe";
            this.noRecipeDataGridViewCheckBoxColumn.HeaderText = "Без рецепта";
            this.noRecipeDataGridViewCheckBoxColumn.Name = "noRecipeDataGridViewCheckBoxColumn";
            this.noRecipeDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // beforeOverdueDataGridViewTextBoxColumn
            // 
            this.beforeOverdueDataGridViewTextBoxColumn.DataPropertyName = "BeforeOverdue";
            this.beforeOverdueDataGridViewTextBoxColumn.HeaderText = "Истечение срока годности";
            this.beforeOverdueDataGridViewTextBoxColumn.Name = "beforeOverdueDataGridViewTextBoxColumn";
            this.beforeOverdueDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // storeTemperatureDataGridViewTextBoxColumn
            // 
            this.storeTemperatureDataGridViewTextBoxColumn.DataPropertyName = "StoreTemperature";
            this.storeTemperatureDataGridViewTextBoxColumn.HeaderText = "Температура хранения";
            this.storeTemperatureDataGridViewTextBoxColumn.Name = "storeTemperatureDataGridViewTextBoxColumn";
            this.storeTemperatureDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // mandatoryDataGridViewCheckBoxColumn
            // 
            this.mandatoryDataGridViewCheckBoxColumn.DataPropertyName = "Mandatory";
            this.mandatoryDataGridViewCheckBoxColumn.HeaderText = "Обязательный ассортемент";
            this.mandatoryDataGridViewCheckBoxColumn.Name = "mandatoryDataGridViewCheckBoxColumn";
            this.mandatoryDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // gNVLSDataGridViewCheckBoxColumn
            // 
            this.gNVLSDataGridViewCheckBoxColumn.DataPropertyName = "GNVLS";
            this.gNVLSDataGridViewCheckBoxColumn.HeaderText = "Признак ЖНВЛС";
            this.gNVLSDataGridViewCheckBoxColumn.Name = "gNVLSDataGridViewCheckBoxColumn";
            this.gNVLSDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // notPatentedLatDataGridViewTextBoxColumn
            // 
            this.notPatentedLatDataGridViewTextBoxColumn.DataPropertyName = "NotPatentedLat";
            this.notPatentedLatDataGridViewTextBoxColumn.HeaderText = "Не патентованное латинское";
            this.notPatentedLatDataGridViewTextBoxColumn.Name = "notPatentedLatDataGridViewTextBoxColumn";
            this.notPatentedLatDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // notPatentedRusDataGridViewTextBoxColumn
            // 
            this.notPatentedRusDataGridViewTextBoxColumn.DataPropertyName = "NotPatentedRus";
            this.notPatentedRusDataGridViewTextBoxColumn.HeaderText = "Не патентованное русское";
            this.notPatentedRusDataGridViewTextBoxColumn.Name = "notPatentedRusDataGridViewTextBoxColumn";
            this.notPatentedRusDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // aBListDataGridViewTextBoxColumn
            // 
            this.aBListDataGridViewTextBoxColumn.DataPropertyName = "ABList";
            this.aBListDataGridViewTextBoxColumn.HeaderText = "Список АБ";
            this.aBListDataGridViewTextBoxColumn.Name = "aBListDataGridViewTextBoxColumn";
            this.aBListDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // medFormIdDataGridViewTextBoxColumn
            // 
            this.medFormIdDataGridViewTextBoxColumn.DataPropertyName = "MedFormName";
            this.medFormIdDataGridViewTextBoxColumn.HeaderText = "Мед. форма";
            this.medFormIdDataGridViewTextBoxColumn.Name = "medFormIdDataGridViewTextBoxColumn";
            this.medFormIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // catalogIdDataGridViewTextBoxColumn
            // 
            this.catalogIdDataGridViewTextBoxColumn.DataPropertyName = "CatalogName";
            this.catalogIdDataGridViewTextBoxColumn.HeaderText = "Каталог";
            this.catalogIdDataGridViewTextBoxColumn.Name = "catalogIdDataGridViewTextBoxColumn";
            this.catalogIdDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "ИД";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // dictionary
            // 
            this.dictionary.DataSetName = "Dictionary";
            this.dictionary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Assortment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(936, 419);
            this.Controls.Add(this.dgvAssortment);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Assortment";
            this.Text = "Ассортимент";
            this.Load += new System.EventHandler(this.Assortment_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvAssortment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
