namespace GarlaTo.Sales {
    partial class PartiesList {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose (bool disposing) {
            if ( disposing && components != null ) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PartiesList));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
            this.cbDepartments = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.txbFilter = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
            this.txbDeys = new System.Windows.Forms.ToolStripTextBox();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.lblSummApt = new System.Windows.Forms.ToolStripLabel();
            this.btnRefreshSumm = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PartyIdColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restQnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BarCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ManufacturerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DocQntty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SupplierPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BatchNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ContragentDocDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReadyBefore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currentPartyBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.util = new GarlaTo.DataSets.Util();
            this.currentPartyTableAdapter = new GarlaTo.DataSets.UtilTableAdapters.CurrentPartyTableAdapter();
            this.btnGetSupSum = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentPartyBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.util)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel2,
            this.cbDepartments,
            this.toolStripSeparator1,
            this.txbFilter,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripLabel3,
            this.txbDeys,
            this.toolStripLabel1,
            this.lblSummApt,
            this.btnRefreshSumm,
            this.toolStripButton3,
            this.toolStripButton4,
            this.btnGetSupSum});
            this.toolStrip1.Location = new System.Drawing.Point(0 , 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1326 , 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripLabel2
            // 
            this.toolStripLabel2.Name = "toolStripLabel2";
            this.toolStripLabel2.Size = new System.Drawing.Size(92 , 22);
            this.toolStripLabel2.Text = "Подразделение";
            // 
            // cbDepartments
            // 
            this.cbDepartments.Name = "cbDepartments";
            this.cbDepartments.Size = new System.Drawing.Size(180 , 25);
            this.cbDepartments.SelectedIndexChanged += new System.EventHandler(this.cbDepartments_SelectedIndexChanged);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6 , 25);
            // 
            // txbFilter
            // 
            this.txbFilter.Name = "txbFilter";
            this.txbFilter.Size = new System.Drawing.Size(160 , 25);
            this.txbFilter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbFilter_KeyDown);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(68 , 22);
            this.toolStripButton1.Text = "Фильтр";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(123 , 22);
            this.toolStripButton2.Text = "Очистить фильтр";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(29 , 22);
            this.toolStripLabel3.Text = "Дни";
            // 
            // txbDeys
            // 
            this.txbDeys.Name = "txbDeys";
            this.txbDeys.Size = new System.Drawing.Size(100 , 25);
            this.txbDeys.Text = "0";
            this.txbDeys.Validating += new System.ComponentModel.CancelEventHandler(this.txbDeys_Validating);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(85 , 22);
            this.toolStripLabel1.Text = "Сумма аптеки";
            // 
            // lblSummApt
            // 
            this.lblSummApt.Name = "lblSummApt";
            this.lblSummApt.Size = new System.Drawing.Size(0 , 22);
            // 
            // btnRefreshSumm
            // 
            this.btnRefreshSumm.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshSumm.Image")));
            this.btnRefreshSumm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnRefreshSumm.Name = "btnRefreshSumm";
            this.btnRefreshSumm.Size = new System.Drawing.Size(81 , 22);
            this.btnRefreshSumm.Text = "Обновить";
            this.btnRefreshSumm.Click += new System.EventHandler(this.btnRefreshSumm_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.Enabled = false;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(76 , 22);
            this.toolStripButton3.Text = "Ценники";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.Enabled = false;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(93 , 22);
            this.toolStripButton4.Text = "Штрих коды";
            this.toolStripButton4.Click += new System.EventHandler(this.toolStripButton4_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Id,
            this.PartyIdColumn,
            this.fullNameDataGridViewTextBoxColumn,
            this.restQnttyDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.BarCode,
            this.ManufacturerName,
            this.NameColumn,
            this.DocQntty,
            this.SupplierPrice,
            this.BatchNumber,
            this.ContragentDocDate,
            this.ReadyBefore});
            this.dataGridView1.DataSource = this.currentPartyBindingSource;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.Location = new System.Drawing.Point(0 , 25);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(1326 , 450);
            this.dataGridView1.TabIndex = 1;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // Id
            // 
            this.Id.DataPropertyName = "GoodsId";
            this.Id.HeaderText = "Ид";
            this.Id.Name = "Id";
            this.Id.ReadOnly = true;
            // 
            // PartyIdColumn
            // 
            this.PartyIdColumn.DataPropertyName = "Id";
            this.PartyIdColumn.HeaderText = "PartyId";
            this.PartyIdColumn.Name = "PartyIdColumn";
            this.PartyIdColumn.ReadOnly = true;
            this.PartyIdColumn.Visible = false;
            // 
            // fullNameDataGridViewTextBoxColumn
            // 
            this.fullNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
            this.fullNameDataGridViewTextBoxColumn.HeaderText = "Наименование";
            this.fullNameDataGridViewTextBoxColumn.Name = "fullNameDataGridViewTextBoxColumn";
            this.fullNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.fullNameDataGridViewTextBoxColumn.Width = 300;
            // 
            // restQnttyDataGridViewTextBoxColumn
            // 
            this.restQnttyDataGridViewTextBoxColumn.DataPropertyName = "RestQntty";
            this.restQnttyDataGridViewTextBoxColumn.HeaderText = "Количество";
            this.restQnttyDataGridViewTextBoxColumn.Name = "restQnttyDataGridViewTextBoxColumn";
            this.restQnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            this.retailPriceDataGridViewTextBoxColumn.HeaderText = "Цена";
            this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
            this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // BarCode
            // 
            this.BarCode.DataPropertyName = "BarCode";
            this.BarCode.HeaderText = "Штрихкод";
            this.BarCode.Name = "BarCode";
            this.BarCode.ReadOnly = true;
            // 
            // ManufacturerName
            // 
            this.ManufacturerName.DataPropertyName = "ManufacturerName";
            this.ManufacturerName.HeaderText = "Производитель";
            this.ManufacturerName.Name = "ManufacturerName";
            this.ManufacturerName.ReadOnly = true;
            // 
            // NameColumn
            // 
            this.NameColumn.DataPropertyName = "cName";
            this.NameColumn.HeaderText = "Поставщик";
            this.NameColumn.Name = "NameColumn";
            this.NameColumn.ReadOnly = true;
            // 
            // DocQntty
            // 
            this.DocQntty.DataPropertyName = "DocQntty";
            this.DocQntty.HeaderText = "Количество в поставке";
            this.DocQntty.Name = "DocQntty";
            this.DocQntty.ReadOnly = true;
            // 
            // SupplierPrice
            // 
            this.SupplierPrice.DataPropertyName = "SupplierPrice";
            this.SupplierPrice.HeaderText = "Цена поставщика";
            this.SupplierPrice.Name = "SupplierPrice";
            this.SupplierPrice.ReadOnly = true;
            // 
            // BatchNumber
            // 
            this.BatchNumber.DataPropertyName = "BatchNumber";
            this.BatchNumber.HeaderText = "Серия";
            this.BatchNumber.Name = "BatchNumber";
            this.BatchNumber.ReadOnly = true;
            // 
            // ContragentDocDate
            // 
            this.ContragentDocDate.DataPropertyName = "ContragentDocDate";
            this.ContragentDocDate.HeaderText = "Дата накладной";
            this.ContragentDocDate.Name = "ContragentDocDate";
            this.ContragentDocDate.ReadOnly = true;
            // 
            // ReadyBefore
            // 
            this.ReadyBefore.DataPropertyName = "ReadyBefore";
            this.ReadyBefore.HeaderText = "Срок годности";
            this.ReadyBefore.Name = "ReadyBefore";
            this.ReadyBefore.ReadOnly = true;
            // 
            // currentPartyBindingSource
            // 
            this.currentPartyBindingSource.AllowNew = false;
            this.currentPartyBindingSource.DataMember = "CurrentParty";
            this.currentPartyBindingSource.DataSource = this.util;
            // 
            // util
            // 
            this.util.DataSetName = "Util";
            this.util.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // currentPartyTableAdapter
            // 
            this.currentPartyTableAdapter.ClearBeforeFill = true;
            // 
            // btnGetSupSum
            // 
            this.btnGetSupSum.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnGetSupSum.Image = ((System.Drawing.Image)(resources.GetObject("btnGetSupSum.Image")));
            this.btnGetSupSum.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnGetSupSum.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGetSupSum.Name = "btnGetSupSum";
            this.btnGetSupSum.Size = new System.Drawing.Size(75 , 22);
            this.btnGetSupSum.Text = "сумм. пост.";
            // 
            // PartiesList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F , 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1326 , 475);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.KeyPreview = true;
            this.Name = "PartiesList";
            this.Text = "Текущие остатки";
            this.Load += new System.EventHandler(this.PartiesList_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentPartyBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.util)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripTextBox txbFilter;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private DataSets.Util util;
        private System.Windows.Forms.BindingSource currentPartyBindingSource;
        private DataSets.UtilTableAdapters.CurrentPartyTableAdapter currentPartyTableAdapter;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripLabel lblSummApt;
        private System.Windows.Forms.ToolStripButton btnRefreshSumm;
        private System.Windows.Forms.ToolStripLabel toolStripLabel2;
        private System.Windows.Forms.ToolStripComboBox cbDepartments;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripLabel toolStripLabel3;
        private System.Windows.Forms.ToolStripTextBox txbDeys;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Id;
        private System.Windows.Forms.DataGridViewTextBoxColumn PartyIdColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn restQnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn BarCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn ManufacturerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn NameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn DocQntty;
        private System.Windows.Forms.DataGridViewTextBoxColumn SupplierPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn BatchNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn ContragentDocDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReadyBefore;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton btnGetSupSum;
    }
}
