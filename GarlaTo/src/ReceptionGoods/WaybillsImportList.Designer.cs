namespace GarlaTo.ReceptionGoods
{
    partial class WaybillsImportList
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
            this.btnSupplier = new System.Windows.Forms.Button();
            this.txbSupplier = new System.Windows.Forms.TextBox();
            this.lblPath = new System.Windows.Forms.Label();
            this.txbPath = new System.Windows.Forms.TextBox();
            this.cbNkldType = new System.Windows.Forms.ComboBox();
            this.btnSavePath = new System.Windows.Forms.Button();
            this.lbNaklList = new System.Windows.Forms.ListBox();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.lblDocNumber = new System.Windows.Forms.Label();
            this.txbDocNumber = new System.Windows.Forms.TextBox();
            this.lblDocDate = new System.Windows.Forms.Label();
            this.dtpDocDate = new System.Windows.Forms.DateTimePicker();
            this.lblContragentDocNumber = new System.Windows.Forms.Label();
            this.txbContragentDocNumber = new System.Windows.Forms.TextBox();
            this.lblContragentDocDate = new System.Windows.Forms.Label();
            this.dtpContragentDocDate = new System.Windows.Forms.DateTimePicker();
            this.lblPaymentDate = new System.Windows.Forms.Label();
            this.dtpPaymentDate = new System.Windows.Forms.DateTimePicker();
            this.lblNote = new System.Windows.Forms.Label();
            this.txbNote = new System.Windows.Forms.TextBox();
            this.btnSaveHeader = new System.Windows.Forms.Button();
            this.gbInvoice = new System.Windows.Forms.GroupBox();
            this.lblSums = new System.Windows.Forms.Label();
            this.dgvLines = new System.Windows.Forms.DataGridView();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readyBeforeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnAddLine = new System.Windows.Forms.Button();
            this.btnTransfer = new System.Windows.Forms.Button();
            this.gbInvoice.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLines)).BeginInit();
            this.SuspendLayout();
            // 
            // btnSupplier
            // 
            this.btnSupplier.Location = new System.Drawing.Point(12, 11);
            this.btnSupplier.Size = new System.Drawing.Size(100, 23);
            this.btnSupplier.TabIndex = 1;
            this.btnSupplier.Text = "Поставщик...";
            this.btnSupplier.UseVisualStyleBackColor = true;
            this.btnSupplier.Click += new System.EventHandler(this.btnSupplier_Click);
            this.btnSupplier.Name = "btnSupplier";
            // 
            // txbSupplier
            // 
            this.txbSupplier.Location = new System.Drawing.Point(118, 13);
            this.txbSupplier.Size = new System.Drawing.Size(322, 20);
            this.txbSupplier.TabIndex = 2;
            this.txbSupplier.ReadOnly = true;
            this.txbSupplier.Name = "txbSupplier";
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(12, 44);
            this.lblPath.Size = new System.Drawing.Size(95, 13);
            this.lblPath.Text = "Папка накладных";
            this.lblPath.Name = "lblPath";
            // 
            // txbPath
            // 
            this.txbPath.Location = new System.Drawing.Point(118, 41);
            this.txbPath.Size = new System.Drawing.Size(322, 20);
            this.txbPath.TabIndex = 3;
            this.txbPath.Name = "txbPath";
            // 
            // cbNkldType
            // 
            this.cbNkldType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNkldType.Location = new System.Drawing.Point(446, 40);
            this.cbNkldType.Size = new System.Drawing.Size(120, 21);
            this.cbNkldType.TabIndex = 4;
            this.cbNkldType.Name = "cbNkldType";
            // 
            // btnSavePath
            // 
            this.btnSavePath.Location = new System.Drawing.Point(572, 39);
            this.btnSavePath.Size = new System.Drawing.Size(90, 23);
            this.btnSavePath.TabIndex = 5;
            this.btnSavePath.Text = "Запомнить";
            this.btnSavePath.UseVisualStyleBackColor = true;
            this.btnSavePath.Click += new System.EventHandler(this.btnSavePath_Click);
            this.btnSavePath.Name = "btnSavePath";
            // 
            // lbNaklList
            // 
            this.lbNaklList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbNaklList.FormattingEnabled = true;
            this.lbNaklList.Location = new System.Drawing.Point(12, 72);
            this.lbNaklList.Size = new System.Drawing.Size(200, 433);
            this.lbNaklList.TabIndex = 6;
            this.lbNaklList.DoubleClick += new System.EventHandler(this.lbNaklList_DoubleClick);
            this.lbNaklList.Name = "lbNaklList";
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(12, 515);
            this.btnRefresh.Size = new System.Drawing.Size(200, 23);
            this.btnRefresh.TabIndex = 7;
            this.btnRefresh.Text = "Обновить список";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            this.btnRefresh.Name = "btnRefresh";
            // 
            // lblDocNumber
            // 
            this.lblDocNumber.AutoSize = true;
            this.lblDocNumber.Location = new System.Drawing.Point(6, 22);
            this.lblDocNumber.Size = new System.Drawing.Size(85, 13);
            this.lblDocNumber.Text = "Накладная №";
            this.lblDocNumber.Name = "lblDocNumber";
            // 
            // txbDocNumber
            // 
            this.txbDocNumber.Location = new System.Drawing.Point(130, 19);
            this.txbDocNumber.Size = new System.Drawing.Size(100, 20);
            this.txbDocNumber.TabIndex = 8;
            this.txbDocNumber.Name = "txbDocNumber";
            // 
            // lblDocDate
            // 
            this.lblDocDate.AutoSize = true;
            this.lblDocDate.Location = new System.Drawing.Point(240, 22);
            this.lblDocDate.Size = new System.Drawing.Size(20, 13);
            this.lblDocDate.Text = "от";
            this.lblDocDate.Name = "lblDocDate";
            // 
            // dtpDocDate
            // 
            this.dtpDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpDocDate.Location = new System.Drawing.Point(266, 19);
            this.dtpDocDate.Size = new System.Drawing.Size(100, 20);
            this.dtpDocDate.TabIndex = 9;
            this.dtpDocDate.Name = "dtpDocDate";
            // 
            // lblContragentDocNumber
            // 
            this.lblContragentDocNumber.AutoSize = true;
            this.lblContragentDocNumber.Location = new System.Drawing.Point(6, 48);
            this.lblContragentDocNumber.Size = new System.Drawing.Size(110, 13);
            this.lblContragentDocNumber.Text = "Счёт-фактура №";
            this.lblContragentDocNumber.Name = "lblContragentDocNumber";
            // 
            // txbContragentDocNumber
            // 
            this.txbContragentDocNumber.Location = new System.Drawing.Point(130, 45);
            this.txbContragentDocNumber.Size = new System.Drawing.Size(100, 20);
            this.txbContragentDocNumber.TabIndex = 10;
            this.txbContragentDocNumber.Name = "txbContragentDocNumber";
            // 
            // lblContragentDocDate
            // 
            this.lblContragentDocDate.AutoSize = true;
            this.lblContragentDocDate.Location = new System.Drawing.Point(240, 48);
            this.lblContragentDocDate.Size = new System.Drawing.Size(20, 13);
            this.lblContragentDocDate.Text = "от";
            this.lblContragentDocDate.Name = "lblContragentDocDate";
            // 
            // dtpContragentDocDate
            // 
            this.dtpContragentDocDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpContragentDocDate.Location = new System.Drawing.Point(266, 45);
            this.dtpContragentDocDate.Size = new System.Drawing.Size(100, 20);
            this.dtpContragentDocDate.TabIndex = 11;
            this.dtpContragentDocDate.Name = "dtpContragentDocDate";
            // 
            // lblPaymentDate
            // 
            this.lblPaymentDate.AutoSize = true;
            this.lblPaymentDate.Location = new System.Drawing.Point(380, 22);
            this.lblPaymentDate.Size = new System.Drawing.Size(70, 13);
            this.lblPaymentDate.Text = "Оплатить до";
            this.lblPaymentDate.Name = "lblPaymentDate";
            // 
            // dtpPaymentDate
            // 
            this.dtpPaymentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpPaymentDate.Location = new System.Drawing.Point(460, 19);
            this.dtpPaymentDate.Size = new System.Drawing.Size(100, 20);
            this.dtpPaymentDate.TabIndex = 12;
            this.dtpPaymentDate.Name = "dtpPaymentDate";
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(380, 48);
            this.lblNote.Size = new System.Drawing.Size(70, 13);
            this.lblNote.Text = "Примечание";
            this.lblNote.Name = "lblNote";
            // 
            // txbNote
            // 
            this.txbNote.Location = new System.Drawing.Point(460, 45);
            this.txbNote.Size = new System.Drawing.Size(196, 20);
            this.txbNote.TabIndex = 13;
            this.txbNote.Name = "txbNote";
            // 
            // btnSaveHeader
            // 
            this.btnSaveHeader.Location = new System.Drawing.Point(460, 72);
            this.btnSaveHeader.Size = new System.Drawing.Size(196, 23);
            this.btnSaveHeader.TabIndex = 14;
            this.btnSaveHeader.Text = "Сохранить шапку";
            this.btnSaveHeader.UseVisualStyleBackColor = true;
            this.btnSaveHeader.Click += new System.EventHandler(this.btnSaveHeader_Click);
            this.btnSaveHeader.Name = "btnSaveHeader";
            // 
            // gbInvoice
            // 
            this.gbInvoice.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.gbInvoice.Location = new System.Drawing.Point(220, 66);
            this.gbInvoice.Size = new System.Drawing.Size(668, 104);
            this.gbInvoice.TabIndex = 15;
            this.gbInvoice.Text = "Накладная";
            this.gbInvoice.Controls.Add(this.lblDocNumber);
            this.gbInvoice.Controls.Add(this.txbDocNumber);
            this.gbInvoice.Controls.Add(this.lblDocDate);
            this.gbInvoice.Controls.Add(this.dtpDocDate);
            this.gbInvoice.Controls.Add(this.lblContragentDocNumber);
            this.gbInvoice.Controls.Add(this.txbContragentDocNumber);
            this.gbInvoice.Controls.Add(this.lblContragentDocDate);
            this.gbInvoice.Controls.Add(this.dtpContragentDocDate);
            this.gbInvoice.Controls.Add(this.lblPaymentDate);
            this.gbInvoice.Controls.Add(this.dtpPaymentDate);
            this.gbInvoice.Controls.Add(this.lblNote);
            this.gbInvoice.Controls.Add(this.txbNote);
            this.gbInvoice.Controls.Add(this.btnSaveHeader);
            this.gbInvoice.Name = "gbInvoice";
            // 
            // lblSums
            // 
            this.lblSums.AutoSize = true;
            this.lblSums.Location = new System.Drawing.Point(222, 176);
            this.lblSums.Size = new System.Drawing.Size(0, 13);
            this.lblSums.Name = "lblSums";
            // 
            // dgvLines
            // 
            this.dgvLines.AllowUserToAddRows = false;
            this.dgvLines.AllowUserToDeleteRows = false;
            this.dgvLines.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvLines.AutoGenerateColumns = false;
            this.dgvLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullNameColumn,
            this.manufacturerNameColumn,
            this.countColumn,
            this.supplierPriceColumn,
            this.retailPriceColumn,
            this.batchNumberColumn,
            this.readyBeforeColumn});
            this.dgvLines.Location = new System.Drawing.Point(220, 195);
            this.dgvLines.MultiSelect = false;
            this.dgvLines.ReadOnly = true;
            this.dgvLines.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvLines.Size = new System.Drawing.Size(668, 310);
            this.dgvLines.TabIndex = 16;
            this.dgvLines.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvLines_CellDoubleClick);
            this.dgvLines.Name = "dgvLines";
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "Товар";
            this.fullNameColumn.Name = "fullNameColumn";
            this.fullNameColumn.ReadOnly = true;
            this.fullNameColumn.Width = 220;
            // 
            // manufacturerNameColumn
            // 
            this.manufacturerNameColumn.DataPropertyName = "ManufacturerName";
            this.manufacturerNameColumn.HeaderText = "Производитель";
            this.manufacturerNameColumn.Name = "manufacturerNameColumn";
            this.manufacturerNameColumn.ReadOnly = true;
            this.manufacturerNameColumn.Width = 120;
            // 
            // countColumn
            // 
            this.countColumn.DataPropertyName = "Count";
            this.countColumn.HeaderText = "Кол-во";
            this.countColumn.Name = "countColumn";
            this.countColumn.ReadOnly = true;
            this.countColumn.Width = 60;
            // 
            // supplierPriceColumn
            // 
            this.supplierPriceColumn.DataPropertyName = "SupplierPrice";
            this.supplierPriceColumn.DefaultCellStyle.Format = "N2";
            this.supplierPriceColumn.HeaderText = "Цена поставщика";
            this.supplierPriceColumn.Name = "supplierPriceColumn";
            this.supplierPriceColumn.ReadOnly = true;
            this.supplierPriceColumn.Width = 90;
            // 
            // retailPriceColumn
            // 
            this.retailPriceColumn.DataPropertyName = "RetailPrice";
            this.retailPriceColumn.DefaultCellStyle.Format = "N2";
            this.retailPriceColumn.HeaderText = "Розничная цена";
            this.retailPriceColumn.Name = "retailPriceColumn";
            this.retailPriceColumn.ReadOnly = true;
            this.retailPriceColumn.Width = 90;
            // 
            // batchNumberColumn
            // 
            this.batchNumberColumn.DataPropertyName = "BatchNumber";
            this.batchNumberColumn.HeaderText = "Серия";
            this.batchNumberColumn.Name = "batchNumberColumn";
            this.batchNumberColumn.ReadOnly = true;
            this.batchNumberColumn.Width = 80;
            // 
            // readyBeforeColumn
            // 
            this.readyBeforeColumn.DataPropertyName = "ReadyBefore";
            this.readyBeforeColumn.DefaultCellStyle.Format = "d";
            this.readyBeforeColumn.HeaderText = "Годен до";
            this.readyBeforeColumn.Name = "readyBeforeColumn";
            this.readyBeforeColumn.ReadOnly = true;
            this.readyBeforeColumn.Width = 80;
            // 
            // btnAddLine
            // 
            this.btnAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAddLine.Location = new System.Drawing.Point(220, 515);
            this.btnAddLine.Size = new System.Drawing.Size(130, 23);
            this.btnAddLine.TabIndex = 17;
            this.btnAddLine.Text = "Добавить строку";
            this.btnAddLine.UseVisualStyleBackColor = true;
            this.btnAddLine.Click += new System.EventHandler(this.btnAddLine_Click);
            this.btnAddLine.Name = "btnAddLine";
            // 
            // btnTransfer
            // 
            this.btnTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTransfer.Location = new System.Drawing.Point(360, 515);
            this.btnTransfer.Size = new System.Drawing.Size(200, 23);
            this.btnTransfer.TabIndex = 18;
            this.btnTransfer.Text = "Передать в отделение...";
            this.btnTransfer.UseVisualStyleBackColor = true;
            this.btnTransfer.Click += new System.EventHandler(this.btnTransfer_Click);
            this.btnTransfer.Name = "btnTransfer";
            // 
            // WaybillsImportList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 550);
            this.Controls.Add(this.btnAddLine);
            this.Controls.Add(this.btnTransfer);
            this.Controls.Add(this.dgvLines);
            this.Controls.Add(this.lblSums);
            this.Controls.Add(this.gbInvoice);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.lbNaklList);
            this.Controls.Add(this.btnSavePath);
            this.Controls.Add(this.cbNkldType);
            this.Controls.Add(this.txbPath);
            this.Controls.Add(this.lblPath);
            this.Controls.Add(this.txbSupplier);
            this.Controls.Add(this.btnSupplier);
            this.Name = "WaybillsImportList";
            this.Text = "Приём накладных поставщиков";
            this.gbInvoice.ResumeLayout(false);
            this.gbInvoice.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvLines)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnSupplier;
        private System.Windows.Forms.TextBox txbSupplier;
        private System.Windows.Forms.Label lblPath;
        private System.Windows.Forms.TextBox txbPath;
        private System.Windows.Forms.ComboBox cbNkldType;
        private System.Windows.Forms.Button btnSavePath;
        public System.Windows.Forms.ListBox lbNaklList;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.Label lblDocNumber;
        private System.Windows.Forms.TextBox txbDocNumber;
        private System.Windows.Forms.Label lblDocDate;
        private System.Windows.Forms.DateTimePicker dtpDocDate;
        private System.Windows.Forms.Label lblContragentDocNumber;
        private System.Windows.Forms.TextBox txbContragentDocNumber;
        private System.Windows.Forms.Label lblContragentDocDate;
        private System.Windows.Forms.DateTimePicker dtpContragentDocDate;
        private System.Windows.Forms.Label lblPaymentDate;
        private System.Windows.Forms.DateTimePicker dtpPaymentDate;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txbNote;
        private System.Windows.Forms.Button btnSaveHeader;
        private System.Windows.Forms.GroupBox gbInvoice;
        private System.Windows.Forms.Label lblSums;
        private System.Windows.Forms.DataGridView dgvLines;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn readyBeforeColumn;
        private System.Windows.Forms.Button btnAddLine;
        private System.Windows.Forms.Button btnTransfer;
    }
}
