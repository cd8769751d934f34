namespace GarlaTo.ReceptionGoods
{
    partial class SupplierReturnParties
    {
        /// <summary>
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.partiesGridView = new System.Windows.Forms.DataGridView();
            this.supplierReturnPartiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.waybillsData = new GarlaTo.DataSets.waybillsData();
            this.supplierReturnPartiesTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.SupplierReturnPartiesTableAdapter();
            this.timerAutoSearch = new System.Windows.Forms.Timer(this.components);
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contragentDocDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contragentDocNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.expirationDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.supplierDocIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.allowUnPackDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.retailPackDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.parentGoodsIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mDDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mWDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.partiesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierReturnPartiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).BeginInit();
            this.SuspendLayout();
            // 
            // partiesGridView
            // 
            this.partiesGridView.AllowUserToAddRows = false;
            this.partiesGridView.AllowUserToDeleteRows = false;
            this.partiesGridView.AutoGenerateColumns = false;
            this.partiesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.partiesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.idDataGridViewTextBoxColumn,
            this.goodsIdDataGridViewTextBoxColumn,
            this.docDateDataGridViewTextBoxColumn,
            this.docNumberDataGridViewTextBoxColumn,
            this.contragentDocDateDataGridViewTextBoxColumn,
            this.contragentDocNumberDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.manufacturerIdDataGridViewTextBoxColumn,
            this.manufacturerNameDataGridViewTextBoxColumn,
            this.countryNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.qnttyDataGridViewTextBoxColumn,
            this.barcodeDataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn,
            this.expirationDataGridViewCheckBoxColumn,
            this.supplierDocIdDataGridViewTextBoxColumn,
            this.allowUnPackDataGridViewCheckBoxColumn,
            this.retailPackDataGridViewTextBoxColumn,
            this.parentGoodsIdDataGridViewTextBoxColumn,
            this.mDDataGridViewTextBoxColumn,
            this.mWDataGridViewTextBoxColumn});
            this.partiesGridView.DataSource = this.supplierReturnPartiesBindingSource;
            this.partiesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partiesGridView.Location = new System.Drawing.Point(0, 0);
            this.partiesGridView.MultiSelect = false;
            this.partiesGridView.Name = "partiesGridView";
            this.partiesGridView.ReadOnly = true;
            this.partiesGridView.RowHeadersWidth = 24;
            this.partiesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.partiesGridView.Size = new System.Drawing.Size(637, 326);
            this.partiesGridView.TabIndex = 0;
            this.partiesGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.partiesGridView_KeyDown);
            this.partiesGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.partiesGridView_Scroll);
            this.partiesGridView.CurrentCellChanged += new System.EventHandler(this.partiesGridView_CurrentCellChanged);
            this.partiesGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.partiesGridView_KeyPress);
            this.partiesGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.partiesGridView_MouseDoubleClick);
            // 
            // supplierReturnPartiesBindingSource
            // 
            this.supplierReturnPartiesBindingSource.DataMember = "SupplierReturnParties";
            this.supplierReturnPartiesBindingSource.DataSource = this.waybillsData;
            // 
            // waybillsData
            // 
            this.waybillsData.DataSetName = "waybillsData";
            this.waybillsData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // supplierReturnPartiesTableAdapter
            // 
            this.supplierReturnPartiesTableAdapter.ClearBeforeFill = true;
            // 
            // timerAutoSearch
            // 
            this.timerAutoSearch.Tick += new System.EventHandler(this.timerAutoSearch_Tick);
            // 
            // textBoxName
            // 
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.HideSelection = false;
            this.textBoxName.Location = new System.Drawing.Point(3, 332);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(100, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TabStop = false;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(478, 332);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 2;
            this.buttonAccept.Text = "Выбрать";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(559, 332);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "Id";
            this.idDataGridViewTextBoxColumn.HeaderText = "Id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // goodsIdDataGridViewTextBoxColumn
            // 
            this.goodsIdDataGridViewTextBoxColumn.DataPropertyName = "GoodsId";
            this.goodsIdDataGridViewTextBoxColumn.HeaderText = "GoodsId";
            this.goodsIdDataGridViewTextBoxColumn.Name = "goodsIdDataGridViewTextBoxColumn";
            this.goodsIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.goodsIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // docDateDataGridViewTextBoxColumn
            // 
            this.docDateDataGridViewTextBoxColumn.DataPropertyName = "DocDate";
            dataGridViewCellStyle1.Format = "d";
            dataGridViewCellStyle1.NullValue = null;
            this.docDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.docDateDataGridViewTextBoxColumn.HeaderText = "Дата документа";
            this.docDateDataGridViewTextBoxColumn.Name = "docDateDataGridViewTextBoxColumn";
            this.docDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // docNumberDataGridViewTextBoxColumn
            // 
            this.docNumberDataGridViewTextBoxColumn.DataPropertyName = "DocNumber";
            this.docNumberDataGridViewTextBoxColumn.HeaderText = "Номер документа";
            this.docNumberDataGridViewTextBoxColumn.Name = "docNumberDataGridViewTextBoxColumn";
            this.docNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contragentDocDateDataGridViewTextBoxColumn
            // 
            this.contragentDocDateDataGridViewTextBoxColumn.DataPropertyName = "ContragentDocDate";
            dataGridViewCellStyle2.Format = "d";
            dataGridViewCellStyle2.NullValue = null;
            this.contragentDocDateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.contragentDocDateDataGridViewTextBoxColumn.HeaderText = "Дата док. поставщика";
            this.contragentDocDateDataGridViewTextBoxColumn.Name = "contragentDocDateDataGridViewTextBoxColumn";
            this.contragentDocDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contragentDocNumberDataGridViewTextBoxColumn
            // 
            this.contragentDocNumberDataGridViewTextBoxColumn.DataPropertyName = "ContragentDocNumber";
            this.contragentDocNumberDataGridViewTextBoxColumn.HeaderText = "Номер док. поставщика";
            this.contragentDocNumberDataGridViewTextBoxColumn.Name = "contragentDocNumberDataGridViewTextBoxColumn";
            this.contragentDocNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Название";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // manufacturerIdDataGridViewTextBoxColumn
            // 
            this.manufacturerIdDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerId";
            this.manufacturerIdDataGridViewTextBoxColumn.HeaderText = "ManufacturerId";
            this.manufacturerIdDataGridViewTextBoxColumn.Name = "manufacturerIdDataGridViewTextBoxColumn";
            this.manufacturerIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.manufacturerIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // manufacturerNameDataGridViewTextBoxColumn
            // 
            this.manufacturerNameDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerName";
            this.manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Производитель";
            this.manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
            this.manufacturerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // countryNameDataGridViewTextBoxColumn
            // 
            this.countryNameDataGridViewTextBoxColumn.DataPropertyName = "CountryName";
            this.countryNameDataGridViewTextBoxColumn.HeaderText = "Страна";
            this.countryNameDataGridViewTextBoxColumn.Name = "countryNameDataGridViewTextBoxColumn";
            this.countryNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N2";
            dataGridViewCellStyle3.NullValue = null;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "Цена";
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // qnttyDataGridViewTextBoxColumn
            // 
            this.qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.qnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.qnttyDataGridViewTextBoxColumn.HeaderText = "Остаток";
            this.qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
            this.qnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // barcodeDataGridViewTextBoxColumn
            // 
            this.barcodeDataGridViewTextBoxColumn.DataPropertyName = "Barcode";
            this.barcodeDataGridViewTextBoxColumn.HeaderText = "Штрих-код";
            this.barcodeDataGridViewTextBoxColumn.Name = "barcodeDataGridViewTextBoxColumn";
            this.barcodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // expirationDataGridViewCheckBoxColumn
            // 
            this.expirationDataGridViewCheckBoxColumn.DataPropertyName = "Expiration";
            this.expirationDataGridViewCheckBoxColumn.HeaderText = "Expiration";
            this.expirationDataGridViewCheckBoxColumn.Name = "expirationDataGridViewCheckBoxColumn";
            this.expirationDataGridViewCheckBoxColumn.ReadOnly = true;
            this.expirationDataGridViewCheckBoxColumn.Visible = false;
            // 
            // supplierDocIdDataGridViewTextBoxColumn
            // 
            this.supplierDocIdDataGridViewTextBoxColumn.DataPropertyName = "SupplierDocId";
            this.supplierDocIdDataGridViewTextBoxColumn.HeaderText = "SupplierDocId";
            this.supplierDocIdDataGridViewTextBoxColumn.Name = "supplierDocIdDataGridViewTextBoxColumn";
            this.supplierDocIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.supplierDocIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // allowUnPackDataGridViewCheckBoxColumn
            // 
            this.allowUnPackDataGridViewCheckBoxColumn.DataPropertyName = "AllowUnPack";
            this.allowUnPackDataGridViewCheckBoxColumn.HeaderText = "AllowUnPack";
            this.allowUnPackDataGridViewCheckBoxColumn.Name = "allowUnPackDataGridViewCheckBoxColumn";
            this.allowUnPackDataGridViewCheckBoxColumn.ReadOnly = true;
            this.allowUnPackDataGridViewCheckBoxColumn.Visible = false;
            // 
            // retailPackDataGridViewTextBoxColumn
            // 
            this.retailPackDataGridViewTextBoxColumn.DataPropertyName = "RetailPack";
            this.retailPackDataGridViewTextBoxColumn.HeaderText = "RetailPack";
            this.retailPackDataGridViewTextBoxColumn.Name = "retailPackDataGridViewTextBoxColumn";
            this.retailPackDataGridViewTextBoxColumn.ReadOnly = true;
            this.retailPackDataGridViewTextBoxColumn.Visible = false;
            // 
            // parentGoodsIdDataGridViewTextBoxColumn
            // 
            this.parentGoodsIdDataGridViewTextBoxColumn.DataPropertyName = "ParentGoodsId";
            this.parentGoodsIdDataGridViewTextBoxColumn.HeaderText = "ParentGoodsId";
            this.parentGoodsIdDataGridViewTextBoxColumn.Name = "parentGoodsIdDataGridViewTextBoxColumn";
            this.parentGoodsIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.parentGoodsIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // mDDataGridViewTextBoxColumn
            // 
            this.mDDataGridViewTextBoxColumn.DataPropertyName = "MD";
            this.mDDataGridViewTextBoxColumn.HeaderText = "MD";
            this.mDDataGridViewTextBoxColumn.Name = "mDDataGridViewTextBoxColumn";
            this.mDDataGridViewTextBoxColumn.ReadOnly = true;
            this.mDDataGridViewTextBoxColumn.Visible = false;
            // 
            // mWDataGridViewTextBoxColumn
            // 
            this.mWDataGridViewTextBoxColumn.DataPropertyName = "MW";
            this.mWDataGridViewTextBoxColumn.HeaderText = "MW";
            this.mWDataGridViewTextBoxColumn.Name = "mWDataGridViewTextBoxColumn";
            this.mWDataGridViewTextBoxColumn.ReadOnly = true;
            this.mWDataGridViewTextBoxColumn.Visible = false;
            // 
            // SupplierReturnParties
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(637, 362);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.partiesGridView);
            this.MinimizeBox = false;
            this.Name = "SupplierReturnParties";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 36);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор партии";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SupplierReturnParties_FormClosed);
            this.Load += new System.EventHandler(this.SupplierReturnParties_Load);
            ((System.ComponentModel.ISupportInitialize)(this.partiesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierReturnPartiesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView partiesGridView;
        private System.Windows.Forms.BindingSource supplierReturnPartiesBindingSource;
        private GarlaTo.DataSets.waybillsData waybillsData;
        private GarlaTo.DataSets.waybillsDataTableAdapters.SupplierReturnPartiesTableAdapter supplierReturnPartiesTableAdapter;
        private System.Windows.Forms.Timer timerAutoSearch;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contragentDocDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn contragentDocNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn expirationDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierDocIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn allowUnPackDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPackDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn parentGoodsIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mDDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn mWDataGridViewTextBoxColumn;
    }
}
