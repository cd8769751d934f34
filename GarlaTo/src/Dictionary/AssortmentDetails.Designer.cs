namespace GarlaTo.Dictionary
{
    partial class AssortmentDetails
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lblName = new System.Windows.Forms.Label();
            this.txbName = new System.Windows.Forms.TextBox();
            this.lblCatalog = new System.Windows.Forms.Label();
            this.cbCatalog = new System.Windows.Forms.ComboBox();
            this.lblMedForm = new System.Windows.Forms.Label();
            this.cbMedForm = new System.Windows.Forms.ComboBox();
            this.lblABList = new System.Windows.Forms.Label();
            this.txbABList = new System.Windows.Forms.TextBox();
            this.lblNotPatentedRus = new System.Windows.Forms.Label();
            this.txbNotPatentedRus = new System.Windows.Forms.TextBox();
            this.lblNotPatentedLat = new System.Windows.Forms.Label();
            this.txbNotPatentedLat = new System.Windows.Forms.TextBox();
            this.lblStoreTemperature = new System.Windows.Forms.Label();
            this.txbStoreTemperature = new System.Windows.Forms.TextBox();
            this.lblBeforeOverdue = new System.Windows.Forms.Label();
            this.txbBeforeOverdue = new System.Windows.Forms.TextBox();
            this.lblReferentPrice = new System.Windows.Forms.Label();
            this.txbReferentPrice = new System.Windows.Forms.TextBox();
            this.lblReferentDate = new System.Windows.Forms.Label();
            this.dtpReferentDate = new System.Windows.Forms.DateTimePicker();
            this.lblNote = new System.Windows.Forms.Label();
            this.txbNote = new System.Windows.Forms.TextBox();
            this.chbGNVLS = new System.Windows.Forms.CheckBox();
            this.chbMandatory = new System.Windows.Forms.CheckBox();
            this.chbNoRecipe = new System.Windows.Forms.CheckBox();
            this.lblManufacturer = new System.Windows.Forms.Label();
            this.cbManufacturer = new System.Windows.Forms.ComboBox();
            this.lblCountry = new System.Windows.Forms.Label();
            this.cbCountry = new System.Windows.Forms.ComboBox();
            this.lblWholesalePack = new System.Windows.Forms.Label();
            this.nudWholesalePack = new System.Windows.Forms.NumericUpDown();
            this.lblRetailPack = new System.Windows.Forms.Label();
            this.nudRetailPack = new System.Windows.Forms.NumericUpDown();
            this.lblBarCode = new System.Windows.Forms.Label();
            this.txbBarCode = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnGoodsAdd = new System.Windows.Forms.Button();
            this.btnGoodsEdit = new System.Windows.Forms.Button();
            this.btnGoodsDelete = new System.Windows.Forms.Button();
            this.grbGoods = new System.Windows.Forms.GroupBox();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.manufacturerNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.wholesalePackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPackColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grbGoods.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Text = "Наименование";
            // 
            // txbName
            // 
            this.txbName.Location = new System.Drawing.Point(200, 12);
            this.txbName.Name = "txbName";
            this.txbName.Size = new System.Drawing.Size(290, 20);
            this.txbName.TabIndex = 0;
            // 
            // lblCatalog
            // 
            this.lblCatalog.AutoSize = true;
            this.lblCatalog.Location = new System.Drawing.Point(12, 41);
            this.lblCatalog.Name = "lblCatalog";
            this.lblCatalog.Text = "Каталог";
            // 
            // cbCatalog
            // 
            this.cbCatalog.Location = new System.Drawing.Point(200, 38);
            this.cbCatalog.Name = "cbCatalog";
            this.cbCatalog.Size = new System.Drawing.Size(290, 20);
            this.cbCatalog.TabIndex = 1;
            this.cbCatalog.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCatalog.DisplayMember = "Name";
            this.cbCatalog.ValueMember = "Id";
            // 
            // lblMedForm
            // 
            this.lblMedForm.AutoSize = true;
            this.lblMedForm.Location = new System.Drawing.Point(12, 67);
            this.lblMedForm.Name = "lblMedForm";
            this.lblMedForm.Text = "Мед. форма";
            // 
            // cbMedForm
            // 
            this.cbMedForm.Location = new System.Drawing.Point(200, 64);
            this.cbMedForm.Name = "cbMedForm";
            this.cbMedForm.Size = new System.Drawing.Size(290, 20);
            this.cbMedForm.TabIndex = 2;
            this.cbMedForm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbMedForm.DisplayMember = "Name";
            this.cbMedForm.ValueMember = "Id";
            // 
            // lblABList
            // 
            this.lblABList.AutoSize = true;
            this.lblABList.Location = new System.Drawing.Point(12, 93);
            this.lblABList.Name = "lblABList";
            this.lblABList.Text = "Список АБ";
            // 
            // txbABList
            // 
            this.txbABList.Location = new System.Drawing.Point(200, 90);
            this.txbABList.Name = "txbABList";
            this.txbABList.Size = new System.Drawing.Size(290, 20);
            this.txbABList.TabIndex = 3;
            // 
            // lblNotPatentedRus
            // 
            this.lblNotPatentedRus.AutoSize = true;
            this.lblNotPatentedRus.Location = new System.Drawing.Point(12, 119);
            this.lblNotPatentedRus.Name = "lblNotPatentedRus";
            this.lblNotPatentedRus.Text = "Не патентованное русское";
            // 
            // txbNotPatentedRus
            // 
            this.txbNotPatentedRus.Location = new System.Drawing.Point(200, 116);
            this.txbNotPatentedRus.Name = "txbNotPatentedRus";
            this.txbNotPatentedRus.Size = new System.Drawing.Size(290, 20);
            this.txbNotPatentedRus.TabIndex = 4;
            // 
            // lblNotPatentedLat
            // 
            this.lblNotPatentedLat.AutoSize = true;
            this.lblNotPatentedLat.Location = new System.Drawing.Point(12, 145);
            this.lblNotPatentedLat.Name = "lblNotPatentedLat";
            this.lblNotPatentedLat.Text = "Не патентованное латинское";
            // 
            // txbNotPatentedLat
            // 
            this.txbNotPatentedLat.Location = new System.Drawing.Point(200, 142);
            this.txbNotPatentedLat.Name = "txbNotPatentedLat";
            this.txbNotPatentedLat.Size = new System.Drawing.Size(290, 20);
            this.txbNotPatentedLat.TabIndex = 5;
            // 
            // lblStoreTemperature
            // 
            this.lblStoreTemperature.AutoSize = true;
            this.lblStoreTemperature.Location = new System.Drawing.Point(12, 171);
            this.lblStoreTemperature.Name = "lblStoreTemperature";
            this.lblStoreTemperature.Text = "Температура хранения";
            // 
            // txbStoreTemperature
            // 
            this.txbStoreTemperature.Location = new System.Drawing.Point(200, 168);
            this.txbStoreTemperature.Name = "txbStoreTemperature";
            this.txbStoreTemperature.Size = new System.Drawing.Size(290, 20);
            this.txbStoreTemperature.TabIndex = 6;
            // 
            // lblBeforeOverdue
            // 
            this.lblBeforeOverdue.AutoSize = true;
            this.lblBeforeOverdue.Location = new System.Drawing.Point(12, 197);
            this.lblBeforeOverdue.Name = "lblBeforeOverdue";
            this.lblBeforeOverdue.Text = "Истечение срока годности";
            // 
            // txbBeforeOverdue
            // 
            this.txbBeforeOverdue.Location = new System.Drawing.Point(200, 194);
            this.txbBeforeOverdue.Name = "txbBeforeOverdue";
            this.txbBeforeOverdue.Size = new System.Drawing.Size(290, 20);
            this.txbBeforeOverdue.TabIndex = 7;
            // 
            // lblReferentPrice
            // 
            this.lblReferentPrice.AutoSize = true;
            this.lblReferentPrice.Location = new System.Drawing.Point(12, 223);
            this.lblReferentPrice.Name = "lblReferentPrice";
            this.lblReferentPrice.Text = "Референтная цена";
            // 
            // txbReferentPrice
            // 
            this.txbReferentPrice.Location = new System.Drawing.Point(200, 220);
            this.txbReferentPrice.Name = "txbReferentPrice";
            this.txbReferentPrice.Size = new System.Drawing.Size(290, 20);
            this.txbReferentPrice.TabIndex = 8;
            // 
            // lblReferentDate
            // 
            this.lblReferentDate.AutoSize = true;
            this.lblReferentDate.Location = new System.Drawing.Point(12, 249);
            this.lblReferentDate.Name = "lblReferentDate";
            this.lblReferentDate.Text = "Референтная дата";
            // 
            // dtpReferentDate
            // 
            this.dtpReferentDate.Location = new System.Drawing.Point(200, 246);
            this.dtpReferentDate.Name = "dtpReferentDate";
            this.dtpReferentDate.Size = new System.Drawing.Size(290, 20);
            this.dtpReferentDate.TabIndex = 9;
            this.dtpReferentDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpReferentDate.ShowCheckBox = true;
            this.dtpReferentDate.Checked = false;
            // 
            // lblNote
            // 
            this.lblNote.AutoSize = true;
            this.lblNote.Location = new System.Drawing.Point(12, 275);
            this.lblNote.Name = "lblNote";
            this.lblNote.Text = "Описание";
            // 
            // txbNote
            // 
            this.txbNote.Location = new System.Drawing.Point(200, 272);
            this.txbNote.Name = "txbNote";
            this.txbNote.Size = new System.Drawing.Size(290, 20);
            this.txbNote.TabIndex = 10;
            // 
            // chbGNVLS
            // 
            this.chbGNVLS.AutoSize = true;
            this.chbGNVLS.Location = new System.Drawing.Point(200, 298);
            this.chbGNVLS.Name = "chbGNVLS";
            this.chbGNVLS.TabIndex = 11;
            this.chbGNVLS.Text = "Признак ЖНВЛС";
            // 
            // chbMandatory
            // 
            this.chbMandatory.AutoSize = true;
            this.chbMandatory.Location = new System.Drawing.Point(200, 320);
            this.chbMandatory.Name = "chbMandatory";
            this.chbMandatory.TabIndex = 12;
            this.chbMandatory.Text = "Обязательный ассортимент";
            // 
            // chbNoRecipe
            // 
            this.chbNoRecipe.AutoSize = true;
            this.chbNoRecipe.Location = new System.Drawing.Point(200, 342);
            this.chbNoRecipe.Name = "chbNoRecipe";
            this.chbNoRecipe.TabIndex = 13;
            this.chbNoRecipe.Text = "Без рецепта";
            // 
            // lblManufacturer
            // 
            this.lblManufacturer.AutoSize = true;
            this.lblManufacturer.Location = new System.Drawing.Point(12, 23);
            this.lblManufacturer.Name = "lblManufacturer";
            this.lblManufacturer.Text = "Производитель";
            // 
            // cbManufacturer
            // 
            this.cbManufacturer.Location = new System.Drawing.Point(130, 20);
            this.cbManufacturer.Name = "cbManufacturer";
            this.cbManufacturer.Size = new System.Drawing.Size(290, 20);
            this.cbManufacturer.TabIndex = 14;
            this.cbManufacturer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbManufacturer.DisplayMember = "Name";
            this.cbManufacturer.ValueMember = "Id";
            // 
            // lblCountry
            // 
            this.lblCountry.AutoSize = true;
            this.lblCountry.Location = new System.Drawing.Point(12, 49);
            this.lblCountry.Name = "lblCountry";
            this.lblCountry.Text = "Страна";
            // 
            // cbCountry
            // 
            this.cbCountry.Location = new System.Drawing.Point(130, 46);
            this.cbCountry.Name = "cbCountry";
            this.cbCountry.Size = new System.Drawing.Size(290, 20);
            this.cbCountry.TabIndex = 15;
            this.cbCountry.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCountry.DisplayMember = "Name";
            this.cbCountry.ValueMember = "Id";
            // 
            // lblWholesalePack
            // 
            this.lblWholesalePack.AutoSize = true;
            this.lblWholesalePack.Location = new System.Drawing.Point(12, 75);
            this.lblWholesalePack.Name = "lblWholesalePack";
            this.lblWholesalePack.Text = "Упаковка опт.";
            // 
            // nudWholesalePack
            // 
            this.nudWholesalePack.Location = new System.Drawing.Point(130, 72);
            this.nudWholesalePack.Name = "nudWholesalePack";
            this.nudWholesalePack.Size = new System.Drawing.Size(290, 20);
            this.nudWholesalePack.TabIndex = 16;
            this.nudWholesalePack.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudWholesalePack.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudWholesalePack.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblRetailPack
            // 
            this.lblRetailPack.AutoSize = true;
            this.lblRetailPack.Location = new System.Drawing.Point(12, 101);
            this.lblRetailPack.Name = "lblRetailPack";
            this.lblRetailPack.Text = "Упаковка розн.";
            // 
            // nudRetailPack
            // 
            this.nudRetailPack.Location = new System.Drawing.Point(130, 98);
            this.nudRetailPack.Name = "nudRetailPack";
            this.nudRetailPack.Size = new System.Drawing.Size(290, 20);
            this.nudRetailPack.TabIndex = 17;
            this.nudRetailPack.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudRetailPack.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudRetailPack.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lblBarCode
            // 
            this.lblBarCode.AutoSize = true;
            this.lblBarCode.Location = new System.Drawing.Point(12, 127);
            this.lblBarCode.Name = "lblBarCode";
            this.lblBarCode.Text = "Штрихкод";
            // 
            // txbBarCode
            // 
            this.txbBarCode.Location = new System.Drawing.Point(130, 124);
            this.txbBarCode.Name = "txbBarCode";
            this.txbBarCode.Size = new System.Drawing.Size(290, 20);
            this.txbBarCode.TabIndex = 18;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(200, 368);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 23);
            this.btnSave.TabIndex = 19;
            this.btnSave.Text = "Сохранить";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnGoodsAdd
            // 
            this.btnGoodsAdd.Location = new System.Drawing.Point(12, 154);
            this.btnGoodsAdd.Name = "btnGoodsAdd";
            this.btnGoodsAdd.Size = new System.Drawing.Size(120, 23);
            this.btnGoodsAdd.TabIndex = 20;
            this.btnGoodsAdd.Text = "Добавить товар";
            this.btnGoodsAdd.Click += new System.EventHandler(this.btnGoodsAdd_Click);
            // 
            // btnGoodsEdit
            // 
            this.btnGoodsEdit.Location = new System.Drawing.Point(140, 154);
            this.btnGoodsEdit.Name = "btnGoodsEdit";
            this.btnGoodsEdit.Size = new System.Drawing.Size(120, 23);
            this.btnGoodsEdit.TabIndex = 21;
            this.btnGoodsEdit.Text = "Изменить товар";
            this.btnGoodsEdit.Click += new System.EventHandler(this.btnGoodsEdit_Click);
            // 
            // btnGoodsDelete
            // 
            this.btnGoodsDelete.Location = new System.Drawing.Point(268, 154);
            this.btnGoodsDelete.Name = "btnGoodsDelete";
            this.btnGoodsDelete.Size = new System.Drawing.Size(120, 23);
            this.btnGoodsDelete.TabIndex = 22;
            this.btnGoodsDelete.Text = "Удалить товар";
            this.btnGoodsDelete.Click += new System.EventHandler(this.btnGoodsDelete_Click);
            // 
            // grbGoods
            // 
            this.grbGoods.Controls.Add(this.lblManufacturer);
            this.grbGoods.Controls.Add(this.cbManufacturer);
            this.grbGoods.Controls.Add(this.lblCountry);
            this.grbGoods.Controls.Add(this.cbCountry);
            this.grbGoods.Controls.Add(this.lblWholesalePack);
            this.grbGoods.Controls.Add(this.nudWholesalePack);
            this.grbGoods.Controls.Add(this.lblRetailPack);
            this.grbGoods.Controls.Add(this.nudRetailPack);
            this.grbGoods.Controls.Add(this.lblBarCode);
            this.grbGoods.Controls.Add(this.txbBarCode);
            this.grbGoods.Controls.Add(this.btnGoodsAdd);
            this.grbGoods.Controls.Add(this.btnGoodsEdit);
            this.grbGoods.Controls.Add(this.btnGoodsDelete);
            this.grbGoods.Controls.Add(this.dgvGoods);
            this.grbGoods.Location = new System.Drawing.Point(505, 12);
            this.grbGoods.Name = "grbGoods";
            this.grbGoods.Size = new System.Drawing.Size(500, 384);
            this.grbGoods.TabIndex = 23;
            this.grbGoods.TabStop = false;
            this.grbGoods.Text = "Товары";
            // 
            // dgvGoods
            // 
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            this.dgvGoods.AutoGenerateColumns = false;
            this.dgvGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.manufacturerNameColumn,
            this.countryNameColumn,
            this.wholesalePackColumn,
            this.retailPackColumn,
            this.barCodeColumn});
            this.dgvGoods.Location = new System.Drawing.Point(12, 184);
            this.dgvGoods.MultiSelect = false;
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoods.Size = new System.Drawing.Size(476, 190);
            this.dgvGoods.TabIndex = 24;
            this.dgvGoods.SelectionChanged += new System.EventHandler(this.dgvGoods_SelectionChanged);
            // 
            // manufacturerNameColumn
            // 
            this.manufacturerNameColumn.DataPropertyName = "ManufacturerName";
            this.manufacturerNameColumn.HeaderText = "Производитель";
            this.manufacturerNameColumn.Name = "manufacturerNameColumn";
            this.manufacturerNameColumn.ReadOnly = true;
            // 
            // countryNameColumn
            // 
            this.countryNameColumn.DataPropertyName = "CountryName";
            this.countryNameColumn.HeaderText = "Страна";
            this.countryNameColumn.Name = "countryNameColumn";
            this.countryNameColumn.ReadOnly = true;
            // 
            // wholesalePackColumn
            // 
            this.wholesalePackColumn.DataPropertyName = "WholesalePack";
            this.wholesalePackColumn.HeaderText = "Упаковка опт.";
            this.wholesalePackColumn.Name = "wholesalePackColumn";
            this.wholesalePackColumn.ReadOnly = true;
            // 
            // retailPackColumn
            // 
            this.retailPackColumn.DataPropertyName = "RetailPack";
            this.retailPackColumn.HeaderText = "Упаковка розн.";
            this.retailPackColumn.Name = "retailPackColumn";
            this.retailPackColumn.ReadOnly = true;
            // 
            // barCodeColumn
            // 
            this.barCodeColumn.DataPropertyName = "ManufactureBarCode";
            this.barCodeColumn.HeaderText = "Штрихкод";
            this.barCodeColumn.Name = "barCodeColumn";
            this.barCodeColumn.ReadOnly = true;
            // 
            // AssortmentDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1017, 408);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txbName);
            this.Controls.Add(this.lblCatalog);
            this.Controls.Add(this.cbCatalog);
            this.Controls.Add(this.lblMedForm);
            this.Controls.Add(this.cbMedForm);
            this.Controls.Add(this.lblABList);
            this.Controls.Add(this.txbABList);
            this.Controls.Add(this.lblNotPatentedRus);
            this.Controls.Add(this.txbNotPatentedRus);
            this.Controls.Add(this.lblNotPatentedLat);
            this.Controls.Add(this.txbNotPatentedLat);
            this.Controls.Add(this.lblStoreTemperature);
            this.Controls.Add(this.txbStoreTemperature);
            this.Controls.Add(this.lblBeforeOverdue);
            this.Controls.Add(this.txbBeforeOverdue);
            this.Controls.Add(this.lblReferentPrice);
            this.Controls.Add(this.txbReferentPrice);
            this.Controls.Add(this.lblReferentDate);
            this.Controls.Add(this.dtpReferentDate);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.txbNote);
            this.Controls.Add(this.chbGNVLS);
            this.Controls.Add(this.chbMandatory);
            this.Controls.Add(this.chbNoRecipe);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.grbGoods);
            this.Name = "AssortmentDetails";
            this.Text = "Ассортимент";
            this.Load += new System.EventHandler(this.AssortmentDetails_Load);
            this.grbGoods.ResumeLayout(false);
            this.grbGoods.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.TextBox txbName;
        private System.Windows.Forms.Label lblCatalog;
        private System.Windows.Forms.ComboBox cbCatalog;
        private System.Windows.Forms.Label lblMedForm;
        private System.Windows.Forms.ComboBox cbMedForm;
        private System.Windows.Forms.Label lblABList;
        private System.Windows.Forms.TextBox txbABList;
        private System.Windows.Forms.Label lblNotPatentedRus;
        private System.Windows.Forms.TextBox txbNotPatentedRus;
        private System.Windows.Forms.Label lblNotPatentedLat;
        private System.Windows.Forms.TextBox txbNotPatentedLat;
        private System.Windows.Forms.Label lblStoreTemperature;
        private System.Windows.Forms.TextBox txbStoreTemperature;
        private System.Windows.Forms.Label lblBeforeOverdue;
        private System.Windows.Forms.TextBox txbBeforeOverdue;
        private System.Windows.Forms.Label lblReferentPrice;
        private System.Windows.Forms.TextBox txbReferentPrice;
        private System.Windows.Forms.Label lblReferentDate;
        private System.Windows.Forms.DateTimePicker dtpReferentDate;
        private System.Windows.Forms.Label lblNote;
        private System.Windows.Forms.TextBox txbNote;
        private System.Windows.Forms.CheckBox chbGNVLS;
        private System.Windows.Forms.CheckBox chbMandatory;
        private System.Windows.Forms.CheckBox chbNoRecipe;
        private System.Windows.Forms.Label lblManufacturer;
        private System.Windows.Forms.ComboBox cbManufacturer;
        private System.Windows.Forms.Label lblCountry;
        private System.Windows.Forms.ComboBox cbCountry;
        private System.Windows.Forms.Label lblWholesalePack;
        private System.Windows.Forms.NumericUpDown nudWholesalePack;
        private System.Windows.Forms.Label lblRetailPack;
        private System.Windows.Forms.NumericUpDown nudRetailPack;
        private System.Windows.Forms.Label lblBarCode;
        private System.Windows.Forms.TextBox txbBarCode;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnGoodsAdd;
        private System.Windows.Forms.Button btnGoodsEdit;
        private System.Windows.Forms.Button btnGoodsDelete;
        private System.Windows.Forms.GroupBox grbGoods;
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn wholesalePackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPackColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barCodeColumn;
    }
}
