/*
 * Shows the lines of one customer return in a read-only grid. The constructor first builds the
 * controls, and then stores the return row. The grid is bound through a BindingSource to the
 * CheckReturnLines table of a typed Sales dataset. On Load, the table adapter fills that table for
 * the row's Id, and the title template is formatted with the return's number, date and sum. Unlike
 * the check form, register and cashier appear as grid columns for each line rather than in the
 * title. A null row leaves the grid empty and the title unformatted.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarlaTo.Properties;
using Keys = System.Windows.Forms.Keys;

namespace GarlaTo.Sales
{
    public class CheckReturn : Form
    {
        /// <summary>
        /// Null when the parameterless constructor is used; Load then skips both the fill and the
        /// title formatting.
        /// </summary>
        private readonly DataSets.Sales.CheckReturnsRow checkReturnRow;

        private IContainer components = null;
        private DataGridView checkReturnLinesGridView;
        private BindingSource checkReturnLinesBindingSource;
        private DataSets.Sales sales;
        private DataSets.SalesTableAdapters.CheckReturnLinesTableAdapter checkReturnLinesTableAdapter;
        private DataGridViewTextBoxColumn cashRegisterNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn cashRegisterNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn casherDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailSumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;

        public CheckReturn()
            : this(null)
        {
        }

        public CheckReturn(DataSets.Sales.CheckReturnsRow checkReturnRow)
        {
            InitializeComponent();
            this.checkReturnRow = checkReturnRow;
        }

        private void CheckReturn_Load(object sender, EventArgs e)
        {
            if (checkReturnRow != null)
                try
                {
                    // With ClearBeforeFill set, the table is cleared first and then receives only
                    // the lines for this return's Id.
                    checkReturnLinesTableAdapter.Fill(sales.CheckReturnLines, checkReturnRow.Id);
                    // The template has three placeholders, filled with number, date and sum in
                    // that order. An exception from Fill leaves the template text unchanged.
                    Text = string.Format(Text, checkReturnRow.DocNumber, checkReturnRow.DocDate, checkReturnRow.DocSum);
                }
                catch (SqlException ex)
                {
                    // Database errors show the procedure name and server line number ahead of the
                    // message; any other exception shows only its message.
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                                    Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
        }

        private void checkReturnLinesGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Handling Enter here keeps the read-only grid from moving to the next row.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            DataGridViewCellStyle qnttyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle priceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sumCellStyle = new DataGridViewCellStyle();
            checkReturnLinesGridView = new DataGridView();
            sales = new DataSets.Sales();
            checkReturnLinesBindingSource = new BindingSource(components);
            checkReturnLinesTableAdapter = new DataSets.SalesTableAdapters.CheckReturnLinesTableAdapter();
            cashRegisterNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            cashRegisterNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            casherDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            manufacturerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            qnttyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            retailPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            retailSumDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            noteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            ((ISupportInitialize)checkReturnLinesGridView).BeginInit();
            ((ISupportInitialize)sales).BeginInit();
            ((ISupportInitialize)checkReturnLinesBindingSource).BeginInit();
            SuspendLayout();
            //
            // checkReturnLinesGridView
            //
            checkReturnLinesGridView.AllowUserToAddRows = false;
            checkReturnLinesGridView.AllowUserToDeleteRows = false;
            checkReturnLinesGridView.AutoGenerateColumns = false;
            checkReturnLinesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            checkReturnLinesGridView.Columns.AddRange(new DataGridViewColumn[]
                                                          {
                                                              cashRegisterNameDataGridViewTextBoxColumn,
                                                              cashRegisterNumberDataGridViewTextBoxColumn,
                                                              casherDataGridViewTextBoxColumn,
                                                              nameDataGridViewTextBoxColumn,
                                                              manufacturerNameDataGridViewTextBoxColumn,
                                                              qnttyDataGridViewTextBoxColumn,
                                                              retailPriceDataGridViewTextBoxColumn,
                                                              retailSumDataGridViewTextBoxColumn,
                                                              noteDataGridViewTextBoxColumn
                                                          });
            checkReturnLinesGridView.DataSource = checkReturnLinesBindingSource;
            checkReturnLinesGridView.Dock = DockStyle.Fill;
            checkReturnLinesGridView.Location = new Point(0, 0);
            checkReturnLinesGridView.MultiSelect = false;
            checkReturnLinesGridView.Name = "checkReturnLinesGridView";
            checkReturnLinesGridView.ReadOnly = true;
            checkReturnLinesGridView.RowHeadersWidth = 24;
            checkReturnLinesGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            checkReturnLinesGridView.Size = new Size(637, 362);
            checkReturnLinesGridView.TabIndex = 0;
            checkReturnLinesGridView.KeyDown += checkReturnLinesGridView_KeyDown;
            //
            // sales
            //
            sales.DataSetName = "Sales";
            sales.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // checkReturnLinesBindingSource
            //
            checkReturnLinesBindingSource.DataMember = "CheckReturnLines";
            checkReturnLinesBindingSource.DataSource = sales;
            //
            // checkReturnLinesTableAdapter
            //
            checkReturnLinesTableAdapter.ClearBeforeFill = true;
            //
            // cashRegisterNameDataGridViewTextBoxColumn
            //
            cashRegisterNameDataGridViewTextBoxColumn.DataPropertyName = "CashRegisterName";
            cashRegisterNameDataGridViewTextBoxColumn.HeaderText = "Касса";
            cashRegisterNameDataGridViewTextBoxColumn.Name = "cashRegisterNameDataGridViewTextBoxColumn";
            cashRegisterNameDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // cashRegisterNumberDataGridViewTextBoxColumn
            //
            cashRegisterNumberDataGridViewTextBoxColumn.DataPropertyName = "CashRegisterNumber";
            cashRegisterNumberDataGridViewTextBoxColumn.HeaderText = "Номер ККМ";
            cashRegisterNumberDataGridViewTextBoxColumn.Name = "cashRegisterNumberDataGridViewTextBoxColumn";
            cashRegisterNumberDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // casherDataGridViewTextBoxColumn
            //
            casherDataGridViewTextBoxColumn.DataPropertyName = "Casher";
            casherDataGridViewTextBoxColumn.HeaderText = "Кассир";
            casherDataGridViewTextBoxColumn.Name = "casherDataGridViewTextBoxColumn";
            casherDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // nameDataGridViewTextBoxColumn
            //
            nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            nameDataGridViewTextBoxColumn.HeaderText = "Наименование";
            nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            nameDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // manufacturerNameDataGridViewTextBoxColumn
            //
            manufacturerNameDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerName";
            manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Производитель";
            manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
            manufacturerNameDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // qnttyDataGridViewTextBoxColumn
            //
            qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
            qnttyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            qnttyCellStyle.Format = "N0";
            qnttyCellStyle.NullValue = null;
            qnttyDataGridViewTextBoxColumn.DefaultCellStyle = qnttyCellStyle;
            qnttyDataGridViewTextBoxColumn.HeaderText = "Количество";
            qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
            qnttyDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // retailPriceDataGridViewTextBoxColumn
            //
            retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            priceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            priceCellStyle.Format = "N2";
            priceCellStyle.NullValue = null;
            retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = priceCellStyle;
            retailPriceDataGridViewTextBoxColumn.HeaderText = "Цена";
            retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // retailSumDataGridViewTextBoxColumn
            //
            retailSumDataGridViewTextBoxColumn.DataPropertyName = "RetailSum";
            sumCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            sumCellStyle.Format = "N2";
            sumCellStyle.NullValue = null;
            retailSumDataGridViewTextBoxColumn.DefaultCellStyle = sumCellStyle;
            retailSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
            retailSumDataGridViewTextBoxColumn.Name = "retailSumDataGridViewTextBoxColumn";
            retailSumDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // noteDataGridViewTextBoxColumn
            //
            noteDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            noteDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // CheckReturn
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(637, 362);
            Controls.Add(checkReturnLinesGridView);
            MinimizeBox = false;
            Name = "CheckReturn";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Возврат от покупателя №{0} от {1} на сумму {2}";
            Load += CheckReturn_Load;
            ((ISupportInitialize)checkReturnLinesGridView).EndInit();
            ((ISupportInitialize)sales).EndInit();
            ((ISupportInitialize)checkReturnLinesBindingSource).EndInit();
            ResumeLayout(false);
        }
    }
}
