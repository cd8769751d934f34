/*
 * Shows the lines of one sales check in a read-only grid. The constructor first builds the
 * controls, and then stores the check row. The grid is bound through a BindingSource to the
 * CheckLines table of a typed Sales dataset. On Load, the table adapter fills that table for the
 * row's Id, and the title template is filled from the row's fields. When the parameterless
 * constructor is used the row is null, so the grid stays empty and the title keeps its raw
 * placeholders.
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
    public class Check : Form
    {
        /// <summary>
        /// Null when the parameterless constructor is used; Load then loads nothing.
        /// </summary>
        private readonly DataSets.Sales.ChecksRow checkRow;

        private IContainer components = null;
        private DataGridView checkLinesGridView;
        private BindingSource checkLinesBindingSource;
        private DataSets.Sales sales;
        private DataSets.SalesTableAdapters.CheckLinesTableAdapter checkLinesTableAdapter;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn retailSumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn returnQnttyDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn returnRetailSumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;

        public Check()
            : this(null)
        {
        }

        public Check(DataSets.Sales.ChecksRow checkRow)
        {
            InitializeComponent();
            this.checkRow = checkRow;
        }

        private void Check_Load(object sender, EventArgs e)
        {
            if (checkRow != null)
                try
                {
                    // ClearBeforeFill is true, so after this call the table holds only this
                    // check's lines.
                    checkLinesTableAdapter.Fill(sales.CheckLines, checkRow.Id);
                    // Text is still the designer template here, so its five placeholders take, in
                    // order: register name, cashier, number, date and sum. If Fill throws, this
                    // line is skipped and the placeholders stay visible.
                    Text = string.Format(Text, checkRow.CashRegisterName, checkRow.Casher, checkRow.DocNumber,
                                         checkRow.DocDate, checkRow.DocSum);
                }
                catch (SqlException ex)
                {
                    // A database error is shown as "procedure (line): message", with the line
                    // number the server reported for the failing statement.
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                                    Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
        }

        private void checkLinesGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter as handled stops the grid from acting on the key, so the current row
            // stays selected.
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
            DataGridViewCellStyle priceCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle qnttyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle sumCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle returnQnttyCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle returnSumCellStyle = new DataGridViewCellStyle();
            checkLinesGridView = new DataGridView();
            nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            manufacturerNameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            retailPriceDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            qnttyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            retailSumDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            returnQnttyDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            returnRetailSumDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            noteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            checkLinesBindingSource = new BindingSource(components);
            sales = new DataSets.Sales();
            checkLinesTableAdapter = new DataSets.SalesTableAdapters.CheckLinesTableAdapter();
            ((ISupportInitialize)checkLinesGridView).BeginInit();
            ((ISupportInitialize)checkLinesBindingSource).BeginInit();
            ((ISupportInitialize)sales).BeginInit();
            SuspendLayout();
            //
            // checkLinesGridView
            //
            checkLinesGridView.AllowUserToAddRows = false;
            checkLinesGridView.AllowUserToDeleteRows = false;
            checkLinesGridView.AutoGenerateColumns = false;
            checkLinesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            checkLinesGridView.Columns.AddRange(new DataGridViewColumn[]
                                                    {
                                                        nameDataGridViewTextBoxColumn,
                                                        manufacturerNameDataGridViewTextBoxColumn,
                                                        retailPriceDataGridViewTextBoxColumn,
                                                        qnttyDataGridViewTextBoxColumn,
                                                        retailSumDataGridViewTextBoxColumn,
                                                        returnQnttyDataGridViewTextBoxColumn,
                                                        returnRetailSumDataGridViewTextBoxColumn,
                                                        noteDataGridViewTextBoxColumn
                                                    });
            checkLinesGridView.DataSource = checkLinesBindingSource;
            checkLinesGridView.Dock = DockStyle.Fill;
            checkLinesGridView.Location = new Point(0, 0);
            checkLinesGridView.MultiSelect = false;
            checkLinesGridView.Name = "checkLinesGridView";
            checkLinesGridView.ReadOnly = true;
            checkLinesGridView.RowHeadersWidth = 24;
            checkLinesGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            checkLinesGridView.Size = new Size(637, 362);
            checkLinesGridView.TabIndex = 0;
            checkLinesGridView.KeyDown += checkLinesGridView_KeyDown;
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
            // returnQnttyDataGridViewTextBoxColumn
            //
            returnQnttyDataGridViewTextBoxColumn.DataPropertyName = "ReturnQntty";
            returnQnttyCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            returnQnttyCellStyle.Format = "N0";
            returnQnttyCellStyle.NullValue = null;
            returnQnttyDataGridViewTextBoxColumn.DefaultCellStyle = returnQnttyCellStyle;
            returnQnttyDataGridViewTextBoxColumn.HeaderText = "Количество возврата";
            returnQnttyDataGridViewTextBoxColumn.Name = "returnQnttyDataGridViewTextBoxColumn";
            returnQnttyDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // returnRetailSumDataGridViewTextBoxColumn
            //
            returnRetailSumDataGridViewTextBoxColumn.DataPropertyName = "ReturnRetailSum";
            returnSumCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            returnSumCellStyle.Format = "N2";
            returnSumCellStyle.NullValue = null;
            returnRetailSumDataGridViewTextBoxColumn.DefaultCellStyle = returnSumCellStyle;
            returnRetailSumDataGridViewTextBoxColumn.HeaderText = "Сумма возврата";
            returnRetailSumDataGridViewTextBoxColumn.Name = "returnRetailSumDataGridViewTextBoxColumn";
            returnRetailSumDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // noteDataGridViewTextBoxColumn
            //
            noteDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            noteDataGridViewTextBoxColumn.ReadOnly = true;
            //
            // checkLinesBindingSource
            //
            checkLinesBindingSource.DataMember = "CheckLines";
            checkLinesBindingSource.DataSource = sales;
            //
            // sales
            //
            sales.DataSetName = "Sales";
            sales.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            //
            // checkLinesTableAdapter
            //
            checkLinesTableAdapter.ClearBeforeFill = true;
            //
            // Check
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(637, 362);
            Controls.Add(checkLinesGridView);
            MinimizeBox = false;
            Name = "Check";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "{0}, кассир {1}, чек №{2} от {3} на сумму {4}";
            Load += Check_Load;
            ((ISupportInitialize)checkLinesGridView).EndInit();
            ((ISupportInitialize)checkLinesBindingSource).EndInit();
            ((ISupportInitialize)sales).EndInit();
            ResumeLayout(false);
        }
    }
}
