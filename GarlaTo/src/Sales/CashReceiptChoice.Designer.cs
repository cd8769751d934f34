namespace GarlaTo.Sales
{
    partial class CashReceiptChoice
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checksGridView = new System.Windows.Forms.DataGridView();
            this.docDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashRegisterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.casherDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docSumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.checksBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sales = new GarlaTo.DataSets.Sales();
            this.checksTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.ChecksTableAdapter();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonView = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.checksGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checksBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
            this.SuspendLayout();
            // 
            // checksGridView
            // 
            this.checksGridView.AllowUserToAddRows = false;
            this.checksGridView.AllowUserToDeleteRows = false;
            this.checksGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checksGridView.AutoGenerateColumns = false;
            this.checksGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.docDateDataGridViewTextBoxColumn,
            this.docNumberDataGridViewTextBoxColumn,
            this.cashRegisterNameDataGridViewTextBoxColumn,
            this.casherDataGridViewTextBoxColumn,
            this.docSumDataGridViewTextBoxColumn});
            this.checksGridView.DataSource = this.checksBindingSource;
            this.checksGridView.Location = new System.Drawing.Point(12, 12);
            this.checksGridView.MultiSelect = false;
            this.checksGridView.Name = "checksGridView";
            this.checksGridView.ReadOnly = true;
            this.checksGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.checksGridView.Size = new System.Drawing.Size(560, 300);
            this.checksGridView.TabIndex = 0;
            this.checksGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.checksGridView_CellDoubleClick);
            this.checksGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.checksGridView_KeyDown);
            // 
            // docDateDataGridViewTextBoxColumn
            // 
            this.docDateDataGridViewTextBoxColumn.DataPropertyName = "DocDate";
            this.docDateDataGridViewTextBoxColumn.HeaderText = "Дата";
            this.docDateDataGridViewTextBoxColumn.Name = "docDateDataGridViewTextBoxColumn";
            this.docDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.docDateDataGridViewTextBoxColumn.Width = 120;
            // 
            // docNumberDataGridViewTextBoxColumn
            // 
            this.docNumberDataGridViewTextBoxColumn.DataPropertyName = "DocNumber";
            this.docNumberDataGridViewTextBoxColumn.HeaderText = "Чек №";
            this.docNumberDataGridViewTextBoxColumn.Name = "docNumberDataGridViewTextBoxColumn";
            this.docNumberDataGridViewTextBoxColumn.ReadOnly = true;
            this.docNumberDataGridViewTextBoxColumn.Width = 70;
            // 
            // cashRegisterNameDataGridViewTextBoxColumn
            // 
            this.cashRegisterNameDataGridViewTextBoxColumn.DataPropertyName = "CashRegisterName";
            this.cashRegisterNameDataGridViewTextBoxColumn.HeaderText = "Касса";
            this.cashRegisterNameDataGridViewTextBoxColumn.Name = "cashRegisterNameDataGridViewTextBoxColumn";
            this.cashRegisterNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // casherDataGridViewTextBoxColumn
            // 
            this.casherDataGridViewTextBoxColumn.DataPropertyName = "Casher";
            this.casherDataGridViewTextBoxColumn.HeaderText = "Кассир";
            this.casherDataGridViewTextBoxColumn.Name = "casherDataGridViewTextBoxColumn";
            this.casherDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // docSumDataGridViewTextBoxColumn
            // 
            this.docSumDataGridViewTextBoxColumn.DataPropertyName = "DocSum";
            this.docSumDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.docSumDataGridViewTextBoxColumn.DefaultCellStyle.Format = "N2";
            this.docSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
            this.docSumDataGridViewTextBoxColumn.Name = "docSumDataGridViewTextBoxColumn";
            this.docSumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // checksBindingSource
            // 
            this.checksBindingSource.DataMember = "Checks";
            this.checksBindingSource.DataSource = this.sales;
            // 
            // sales
            // 
            this.sales.DataSetName = "Sales";
            this.sales.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // checksTableAdapter
            // 
            this.checksTableAdapter.ClearBeforeFill = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(335, 320);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Выбрать";
            // 
            // buttonView
            // 
            this.buttonView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonView.Location = new System.Drawing.Point(416, 320);
            this.buttonView.Name = "buttonView";
            this.buttonView.Size = new System.Drawing.Size(75, 23);
            this.buttonView.TabIndex = 2;
            this.buttonView.Text = "Просмотр";
            this.buttonView.Click += new System.EventHandler(this.buttonView_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(497, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Отмена";
            // 
            // CashReceiptChoice
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(584, 355);
            this.Controls.Add(this.checksGridView);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonView);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.Name = "CashReceiptChoice";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор чека";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CashReceiptChoice_FormClosing);
            this.Load += new System.EventHandler(this.CashReceiptChoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checksGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checksBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView checksGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cashRegisterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn casherDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docSumDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource checksBindingSource;
        private GarlaTo.DataSets.Sales sales;
        private GarlaTo.DataSets.SalesTableAdapters.ChecksTableAdapter checksTableAdapter;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonView;
        private System.Windows.Forms.Button buttonCancel;
    }
}
