namespace GarlaTo.ReceptionGoods
{
    partial class Order
    {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Order));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonCalcOrder = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonAggregative = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonNonAggregative = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonFilter = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.masterGridView = new System.Windows.Forms.DataGridView();
            this.fullNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPackDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restQnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.needQnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderQnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MyCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NormativePrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderSumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderMBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.waybillsData = new GarlaTo.DataSets.waybillsData();
            this.slaveGridView = new System.Windows.Forms.DataGridView();
            this.supplierNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readyBeforeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reestrPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reestrDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nDSTaxDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderQnttyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderSumDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderMOrderSBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.timerAutoSearch = new System.Windows.Forms.Timer(this.components);
            this.textBoxAutoSearch = new System.Windows.Forms.TextBox();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripLabelDepartment = new System.Windows.Forms.ToolStripLabel();
            this.toolStripComboBoxDepartment = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripLabelNote = new System.Windows.Forms.ToolStripLabel();
            this.toolStripTextBoxNote = new System.Windows.Forms.ToolStripTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.orderMTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.OrderMTableAdapter();
            this.orderSTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.OrderSTableAdapter();
            this.ordersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ordersTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.OrdersTableAdapter();
            this.orderLinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderLinesTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.OrderLinesTableAdapter();
            this.departmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.departmentsTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.DepartmentsTableAdapter();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelFCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusFCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelFSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusFSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusTCount = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelSeparator3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelTSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusTSum = new System.Windows.Forms.ToolStripStatusLabel();
            this.orderRTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.OrderRTableAdapter();
            this.sfd = new System.Windows.Forms.SaveFileDialog();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masterGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderMBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.slaveGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderMOrderSBindingSource)).BeginInit();
            this.toolStrip2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderLinesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentsBindingSource)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonSave,
            this.toolStripSeparator3,
            this.toolStripButtonCalcOrder,
            this.toolStripButtonAggregative,
            this.toolStripButtonNonAggregative,
            this.toolStripSeparator2,
            this.toolStripButtonFilter,
            this.toolStripSeparator4,
            this.toolStripButton1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(829, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(77, 22);
            this.toolStripButtonRefresh.Text = "Обновить";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonSave
            // 
            this.toolStripButtonSave.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonSave.Image")));
            this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonSave.Name = "toolStripButtonSave";
            this.toolStripButtonSave.Size = new System.Drawing.Size(82, 22);
            this.toolStripButtonSave.Text = "Сохранить";
            this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonCalcOrder
            // 
            this.toolStripButtonCalcOrder.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCalcOrder.Image")));
            this.toolStripButtonCalcOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCalcOrder.Name = "toolStripButtonCalcOrder";
            this.toolStripButtonCalcOrder.Size = new System.Drawing.Size(130, 22);
            this.toolStripButtonCalcOrder.Text = "Расчёт потребности";
            this.toolStripButtonCalcOrder.Click += new System.EventHandler(this.toolStripButtonCalcOrder_Click);
            // 
            // toolStripButtonAggregative
            // 
            this.toolStripButtonAggregative.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonAggregative.Image")));
            this.toolStripButtonAggregative.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonAggregative.Name = "toolStripButtonAggregative";
            this.toolStripButtonAggregative.Size = new System.Drawing.Size(143, 22);
            this.toolStripButtonAggregative.Text = "Заказ агрегированных";
            this.toolStripButtonAggregative.Click += new System.EventHandler(this.toolStripButtonAggregative_Click);
            // 
            // toolStripButtonNonAggregative
            // 
            this.toolStripButtonNonAggregative.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNonAggregative.Image")));
            this.toolStripButtonNonAggregative.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNonAggregative.Name = "toolStripButtonNonAggregative";
            this.toolStripButtonNonAggregative.Size = new System.Drawing.Size(158, 22);
            this.toolStripButtonNonAggregative.Text = "Заказ не агрегированных";
            this.toolStripButtonNonAggregative.Click += new System.EventHandler(this.toolStripButtonNonAggregative_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonFilter
            // 
            this.toolStripButtonFilter.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonFilter.Image")));
            this.toolStripButtonFilter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonFilter.Name = "toolStripButtonFilter";
            this.toolStripButtonFilter.Size = new System.Drawing.Size(65, 22);
            this.toolStripButtonFilter.Text = "Фильтр";
            this.toolStripButtonFilter.Click += new System.EventHandler(this.toolStripButtonFilter_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(52, 22);
            this.toolStripButton1.Text = "Excel";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // masterGridView
            // 
            this.masterGridView.AllowUserToAddRows = false;
            this.masterGridView.AllowUserToDeleteRows = false;
            this.masterGridView.AllowUserToOrderColumns = true;
            this.masterGridView.AutoGenerateColumns = false;
            this.masterGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.masterGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullNameDataGridViewTextBoxColumn,
            this.manufacturerNameDataGridViewTextBoxColumn,
            this.countryNameDataGridViewTextBoxColumn,
            this.retailPackDataGridViewTextBoxColumn,
            this.restQnttyDataGridViewTextBoxColumn,
            this.needQnttyDataGridViewTextBoxColumn,
            this.orderQnttyDataGridViewTextBoxColumn,
            this.MyCount,
            this.NormativePrice,
            this.orderSumDataGridViewTextBoxColumn});
            this.masterGridView.DataSource = this.orderMBindingSource;
            this.masterGridView.Dock = System.Windows.Forms.DockStyle.Top;
            this.masterGridView.Location = new System.Drawing.Point(0, 50);
            this.masterGridView.MultiSelect = false;
            this.masterGridView.Name = "masterGridView";
            this.masterGridView.RowHeadersWidth = 24;
            this.masterGridView.Size = new System.Drawing.Size(829, 139);
            this.masterGridView.TabIndex = 2;
            this.masterGridView.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.masterGridView_RowPrePaint);
            this.masterGridView.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.masterGridView_CellPainting);
            this.masterGridView.Leave += new System.EventHandler(this.masterGridView_Leave);
            this.masterGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.masterGridView_Scroll);
            this.masterGridView.CurrentCellChanged += new System.EventHandler(this.masterGridView_CurrentCellChanged);
            this.masterGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.masterGridView_KeyPress);
            // 
            // fullNameDataGridViewTextBoxColumn
            // 
            this.fullNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
            this.fullNameDataGridViewTextBoxColumn.HeaderText = "Наименование";
            this.fullNameDataGridViewTextBoxColumn.Name = "fullNameDataGridViewTextBoxColumn";
            // 
            // manufacturerNameDataGridViewTextBoxColumn
            // 
            this.manufacturerNameDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerName";
            this.manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Производитель";
            this.manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
            // 
            // countryNameDataGridViewTextBoxColumn
            // 
            this.countryNameDataGridViewTextBoxColumn.DataPropertyName = "CountryName";
            this.countryNameDataGridViewTextBoxColumn.HeaderText = "Страна";
            this.countryNameDataGridViewTextBoxColumn.Name = "countryNameDataGridViewTextBoxColumn";
            // 
            // retailPackDataGridViewTextBoxColumn
            // 
            this.retailPackDataGridViewTextBoxColumn.DataPropertyName = "RetailPack";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.retailPackDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.retailPackDataGridViewTextBoxColumn.HeaderText = "Упаковка";
            this.retailPackDataGridViewTextBoxColumn.Name = "retailPackDataGridViewTextBoxColumn";
            // 
            // restQnttyDataGridViewTextBoxColumn
            // 
            this.restQnttyDataGridViewTextBoxColumn.DataPropertyName = "RestQntty";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N0";
            dataGridViewCellStyle2.NullValue = null;
            this.restQnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.restQnttyDataGridViewTextBoxColumn.HeaderText = "Остаток";
            this.restQnttyDataGridViewTextBoxColumn.Name = "restQnttyDataGridViewTextBoxColumn";
            this.restQnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // needQnttyDataGridViewTextBoxColumn
            // 
            this.needQnttyDataGridViewTextBoxColumn.DataPropertyName = "NeedQntty";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.needQnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.needQnttyDataGridViewTextBoxColumn.HeaderText = "Потребность";
            this.needQnttyDataGridViewTextBoxColumn.Name = "needQnttyDataGridViewTextBoxColumn";
            // 
            // orderQnttyDataGridViewTextBoxColumn
            // 
            this.orderQnttyDataGridViewTextBoxColumn.DataPropertyName = "OrderQntty";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N0";
            dataGridViewCellStyle4.NullValue = null;
            this.orderQnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.orderQnttyDataGridViewTextBoxColumn.HeaderText = "Заказ";
            this.orderQnttyDataGridViewTextBoxColumn.Name = "orderQnttyDataGridViewTextBoxColumn";
            this.orderQnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // MyCount
            // 
            this.MyCount.DataPropertyName = "MyCount";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.LightCyan;
            this.MyCount.DefaultCellStyle = dataGridViewCellStyle5;
            this.MyCount.HeaderText = "Мой заказ";
            this.MyCount.Name = "MyCount";
            // 
            // NormativePrice
            // 
            this.NormativePrice.DataPropertyName = "NormativePrice";
            this.NormativePrice.HeaderText = "Нормативная цена";
            this.NormativePrice.Name = "NormativePrice";
            // 
            // orderSumDataGridViewTextBoxColumn
            // 
            this.orderSumDataGridViewTextBoxColumn.DataPropertyName = "OrderSum";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "N2";
            dataGridViewCellStyle6.NullValue = null;
            this.orderSumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.orderSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
            this.orderSumDataGridViewTextBoxColumn.Name = "orderSumDataGridViewTextBoxColumn";
            this.orderSumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderMBindingSource
            // 
            this.orderMBindingSource.DataMember = "OrderM";
            this.orderMBindingSource.DataSource = this.waybillsData;
            // 
            // waybillsData
            // 
            this.waybillsData.DataSetName = "waybillsData";
            this.waybillsData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // slaveGridView
            // 
            this.slaveGridView.AllowUserToAddRows = false;
            this.slaveGridView.AllowUserToDeleteRows = false;
            this.slaveGridView.AutoGenerateColumns = false;
            this.slaveGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.slaveGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.supplierNameDataGridViewTextBoxColumn,
            this.batchNumberDataGridViewTextBoxColumn,
            this.readyBeforeDataGridViewTextBoxColumn,
            this.reestrPriceDataGridViewTextBoxColumn,
            this.reestrDateDataGridViewTextBoxColumn,
            this.nDSTaxDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.qnttyDataGridViewTextBoxColumn,
            this.orderQnttyDataGridViewTextBoxColumn1,
            this.orderSumDataGridViewTextBoxColumn1,
            this.noteDataGridViewTextBoxColumn});
            this.slaveGridView.DataSource = this.orderMOrderSBindingSource;
            this.slaveGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.slaveGridView.Location = new System.Drawing.Point(0, 192);
            this.slaveGridView.Name = "slaveGridView";
            this.slaveGridView.RowHeadersWidth = 24;
            this.slaveGridView.Size = new System.Drawing.Size(829, 192);
            this.slaveGridView.TabIndex = 5;
            this.slaveGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.slaveGridView_CellValueChanged);
            this.slaveGridView.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.slaveGridView_CellValidated);
            // 
            // supplierNameDataGridViewTextBoxColumn
            // 
            this.supplierNameDataGridViewTextBoxColumn.DataPropertyName = "SupplierName";
            this.supplierNameDataGridViewTextBoxColumn.HeaderText = "Поставщик";
            this.supplierNameDataGridViewTextBoxColumn.Name = "supplierNameDataGridViewTextBoxColumn";
            this.supplierNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // batchNumberDataGridViewTextBoxColumn
            // 
            this.batchNumberDataGridViewTextBoxColumn.DataPropertyName = "BatchNumber";
            this.batchNumberDataGridViewTextBoxColumn.HeaderText = "Серия";
            this.batchNumberDataGridViewTextBoxColumn.Name = "batchNumberDataGridViewTextBoxColumn";
            this.batchNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // readyBeforeDataGridViewTextBoxColumn
            // 
            this.readyBeforeDataGridViewTextBoxColumn.DataPropertyName = "ReadyBefore";
            this.readyBeforeDataGridViewTextBoxColumn.HeaderText = "Срок годности";
            this.readyBeforeDataGridViewTextBoxColumn.Name = "readyBeforeDataGridViewTextBoxColumn";
            this.readyBeforeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reestrPriceDataGridViewTextBoxColumn
            // 
            this.reestrPriceDataGridViewTextBoxColumn.DataPropertyName = "ReestrPrice";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.reestrPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle7;
            this.reestrPriceDataGridViewTextBoxColumn.HeaderText = "Цена реестра";
            this.reestrPriceDataGridViewTextBoxColumn.Name = "reestrPriceDataGridViewTextBoxColumn";
            this.reestrPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reestrDateDataGridViewTextBoxColumn
            // 
            this.reestrDateDataGridViewTextBoxColumn.DataPropertyName = "ReestrDate";
            this.reestrDateDataGridViewTextBoxColumn.HeaderText = "Дата реестра";
            this.reestrDateDataGridViewTextBoxColumn.Name = "reestrDateDataGridViewTextBoxColumn";
            this.reestrDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // nDSTaxDataGridViewTextBoxColumn
            // 
            this.nDSTaxDataGridViewTextBoxColumn.DataPropertyName = "NDSTax";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Format = "N0";
            dataGridViewCellStyle8.NullValue = null;
            this.nDSTaxDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle8;
            this.nDSTaxDataGridViewTextBoxColumn.HeaderText = "Ставка НДС";
            this.nDSTaxDataGridViewTextBoxColumn.Name = "nDSTaxDataGridViewTextBoxColumn";
            this.nDSTaxDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "Price";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            dataGridViewCellStyle9.NullValue = null;
            this.priceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle9;
            this.priceDataGridViewTextBoxColumn.HeaderText = "Цена";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            this.priceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // qnttyDataGridViewTextBoxColumn
            // 
            this.qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Format = "N0";
            dataGridViewCellStyle10.NullValue = null;
            this.qnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.qnttyDataGridViewTextBoxColumn.HeaderText = "Остаток";
            this.qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
            this.qnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderQnttyDataGridViewTextBoxColumn1
            // 
            this.orderQnttyDataGridViewTextBoxColumn1.DataPropertyName = "OrderQntty";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.Format = "N0";
            dataGridViewCellStyle11.NullValue = null;
            this.orderQnttyDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle11;
            this.orderQnttyDataGridViewTextBoxColumn1.HeaderText = "Заказ";
            this.orderQnttyDataGridViewTextBoxColumn1.Name = "orderQnttyDataGridViewTextBoxColumn1";
            // 
            // orderSumDataGridViewTextBoxColumn1
            // 
            this.orderSumDataGridViewTextBoxColumn1.DataPropertyName = "OrderSum";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.Format = "N2";
            dataGridViewCellStyle12.NullValue = null;
            this.orderSumDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle12;
            this.orderSumDataGridViewTextBoxColumn1.HeaderText = "Сумма";
            this.orderSumDataGridViewTextBoxColumn1.Name = "orderSumDataGridViewTextBoxColumn1";
            this.orderSumDataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            // 
            // orderMOrderSBindingSource
            // 
            this.orderMOrderSBindingSource.DataMember = "OrderM_OrderS";
            this.orderMOrderSBindingSource.DataSource = this.orderMBindingSource;
            // 
            // timerAutoSearch
            // 
            this.timerAutoSearch.Tick += new System.EventHandler(this.timerAutoSearch_Tick);
            // 
            // textBoxAutoSearch
            // 
            this.textBoxAutoSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxAutoSearch.HideSelection = false;
            this.textBoxAutoSearch.Location = new System.Drawing.Point(12, 71);
            this.textBoxAutoSearch.Name = "textBoxAutoSearch";
            this.textBoxAutoSearch.Size = new System.Drawing.Size(100, 20);
            this.textBoxAutoSearch.TabIndex = 3;
            this.textBoxAutoSearch.TabStop = false;
            // 
            // toolStrip2
            // 
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabelDepartment,
            this.toolStripComboBoxDepartment,
            this.toolStripLabelNote,
            this.toolStripTextBoxNote});
            this.toolStrip2.Location = new System.Drawing.Point(0, 25);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(829, 25);
            this.toolStrip2.TabIndex = 1;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripLabelDepartment
            // 
            this.toolStripLabelDepartment.Name = "toolStripLabelDepartment";
            this.toolStripLabelDepartment.Size = new System.Drawing.Size(87, 22);
            this.toolStripLabelDepartment.Text = "Подразделение";
            // 
            // toolStripComboBoxDepartment
            // 
            this.toolStripComboBoxDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxDepartment.Name = "toolStripComboBoxDepartment";
            this.toolStripComboBoxDepartment.Size = new System.Drawing.Size(121, 25);
            // 
            // toolStripLabelNote
            // 
            this.toolStripLabelNote.Name = "toolStripLabelNote";
            this.toolStripLabelNote.Size = new System.Drawing.Size(68, 22);
            this.toolStripLabelNote.Text = "Примечание";
            // 
            // toolStripTextBoxNote
            // 
            this.toolStripTextBoxNote.Name = "toolStripTextBoxNote";
            this.toolStripTextBoxNote.Size = new System.Drawing.Size(250, 25);
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 189);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(829, 3);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // orderMTableAdapter
            // 
            this.orderMTableAdapter.ClearBeforeFill = true;
            // 
            // orderSTableAdapter
            // 
            this.orderSTableAdapter.ClearBeforeFill = true;
            // 
            // ordersBindingSource
            // 
            this.ordersBindingSource.DataMember = "Orders";
            this.ordersBindingSource.DataSource = this.waybillsData;
            // 
            // _ordersTableAdapter
            // 
            this._ordersTableAdapter.ClearBeforeFill = true;
            // 
            // orderLinesBindingSource
            // 
            this.orderLinesBindingSource.DataMember = "OrderLines";
            this.orderLinesBindingSource.DataSource = this.waybillsData;
            // 
            // orderLinesTableAdapter
            // 
            this.orderLinesTableAdapter.ClearBeforeFill = true;
            // 
            // departmentsBindingSource
            // 
            this.departmentsBindingSource.DataMember = "Departments";
            this.departmentsBindingSource.DataSource = this.waybillsData;
            // 
            // departmentsTableAdapter
            // 
            this.departmentsTableAdapter.ClearBeforeFill = true;
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelFCount,
            this.toolStripStatusFCount,
            this.toolStripStatusLabelSeparator1,
            this.toolStripStatusLabelFSum,
            this.toolStripStatusFSum,
            this.toolStripStatusLabelSeparator2,
            this.toolStripStatusLabelTCount,
            this.toolStripStatusTCount,
            this.toolStripStatusLabelSeparator3,
            this.toolStripStatusLabelTSum,
            this.toolStripStatusTSum});
            this.statusStrip.Location = new System.Drawing.Point(0, 384);
            this.statusStrip.MinimumSize = new System.Drawing.Size(0, 30);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(829, 30);
            this.statusStrip.TabIndex = 6;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelFCount
            // 
            this.toolStripStatusLabelFCount.Name = "toolStripStatusLabelFCount";
            this.toolStripStatusLabelFCount.Size = new System.Drawing.Size(53, 25);
            this.toolStripStatusLabelFCount.Text = "Позиций:";
            // 
            // toolStripStatusFCount
            // 
            this.toolStripStatusFCount.AutoSize = false;
            this.toolStripStatusFCount.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripStatusFCount.Name = "toolStripStatusFCount";
            this.toolStripStatusFCount.Size = new System.Drawing.Size(100, 25);
            this.toolStripStatusFCount.Text = "0";
            this.toolStripStatusFCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabelSeparator1
            // 
            this.toolStripStatusLabelSeparator1.Name = "toolStripStatusLabelSeparator1";
            this.toolStripStatusLabelSeparator1.Size = new System.Drawing.Size(11, 25);
            this.toolStripStatusLabelSeparator1.Text = "|";
            // 
            // toolStripStatusLabelFSum
            // 
            this.toolStripStatusLabelFSum.Name = "toolStripStatusLabelFSum";
            this.toolStripStatusLabelFSum.Size = new System.Drawing.Size(42, 25);
            this.toolStripStatusLabelFSum.Text = "Сумма:";
            // 
            // toolStripStatusFSum
            // 
            this.toolStripStatusFSum.AutoSize = false;
            this.toolStripStatusFSum.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripStatusFSum.Name = "toolStripStatusFSum";
            this.toolStripStatusFSum.Size = new System.Drawing.Size(150, 25);
            this.toolStripStatusFSum.Text = "0";
            this.toolStripStatusFSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabelSeparator2
            // 
            this.toolStripStatusLabelSeparator2.Name = "toolStripStatusLabelSeparator2";
            this.toolStripStatusLabelSeparator2.Size = new System.Drawing.Size(11, 25);
            this.toolStripStatusLabelSeparator2.Text = "/";
            // 
            // toolStripStatusLabelTCount
            // 
            this.toolStripStatusLabelTCount.Name = "toolStripStatusLabelTCount";
            this.toolStripStatusLabelTCount.Size = new System.Drawing.Size(53, 25);
            this.toolStripStatusLabelTCount.Text = "Позиций:";
            // 
            // toolStripStatusTCount
            // 
            this.toolStripStatusTCount.AutoSize = false;
            this.toolStripStatusTCount.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripStatusTCount.Name = "toolStripStatusTCount";
            this.toolStripStatusTCount.Size = new System.Drawing.Size(100, 25);
            this.toolStripStatusTCount.Text = "0";
            this.toolStripStatusTCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // toolStripStatusLabelSeparator3
            // 
            this.toolStripStatusLabelSeparator3.Name = "toolStripStatusLabelSeparator3";
            this.toolStripStatusLabelSeparator3.Size = new System.Drawing.Size(11, 25);
            this.toolStripStatusLabelSeparator3.Text = "|";
            // 
            // toolStripStatusLabelTSum
            // 
            this.toolStripStatusLabelTSum.Name = "toolStripStatusLabelTSum";
            this.toolStripStatusLabelTSum.Size = new System.Drawing.Size(42, 25);
            this.toolStripStatusLabelTSum.Text = "Сумма:";
            // 
            // toolStripStatusTSum
            // 
            this.toolStripStatusTSum.AutoSize = false;
            this.toolStripStatusTSum.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.toolStripStatusTSum.Name = "toolStripStatusTSum";
            this.toolStripStatusTSum.Size = new System.Drawing.Size(150, 25);
            this.toolStripStatusTSum.Text = "0";
            this.toolStripStatusTSum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // orderRTableAdapter
            // 
            this.orderRTableAdapter.ClearBeforeFill = true;
            // 
            // sfd
            // 
            this.sfd.DefaultExt = "csv";
            this.sfd.Filter = "Csv files (*.csv)|*.csv";
            this.sfd.ValidateNames = false;
            // 
            // Order
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(829, 414);
            this.Controls.Add(this.slaveGridView);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.textBoxAutoSearch);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.masterGridView);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "Order";
            this.ShowInTaskbar = false;
            this.Text = "Заказ №{0} от {1}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Order_FormClosing);
            this.Load += new System.EventHandler(this.Order_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.masterGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderMBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.slaveGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderMOrderSBindingSource)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ordersBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderLinesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.departmentsBindingSource)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.DataGridView masterGridView;
        private System.Windows.Forms.BindingSource orderMBindingSource;
        private DataSets.waybillsData waybillsData;
        private DataSets.waybillsDataTableAdapters.OrderMTableAdapter orderMTableAdapter;
        private System.Windows.Forms.DataGridView slaveGridView;
        private System.Windows.Forms.BindingSource orderMOrderSBindingSource;
        private GarlaTo.DataSets.waybillsDataTableAdapters.OrderSTableAdapter orderSTableAdapter;
        private System.Windows.Forms.ToolStripButton toolStripButtonSave;
        private System.Windows.Forms.BindingSource ordersBindingSource;
        private DataSets.waybillsDataTableAdapters.OrdersTableAdapter _ordersTableAdapter;
        private System.Windows.Forms.BindingSource orderLinesBindingSource;
        private DataSets.waybillsDataTableAdapters.OrderLinesTableAdapter orderLinesTableAdapter;
        private System.Windows.Forms.Timer timerAutoSearch;
        private System.Windows.Forms.TextBox textBoxAutoSearch;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonFilter;
        private System.Windows.Forms.BindingSource departmentsBindingSource;
        private DataSets.waybillsDataTableAdapters.DepartmentsTableAdapter departmentsTableAdapter;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripLabel toolStripLabelDepartment;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxDepartment;
        private System.Windows.Forms.ToolStripLabel toolStripLabelNote;
        private System.Windows.Forms.ToolStripTextBox toolStripTextBoxNote;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonCalcOrder;
        private System.Windows.Forms.ToolStripButton toolStripButtonAggregative;
        private System.Windows.Forms.ToolStripButton toolStripButtonNonAggregative;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn readyBeforeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reestrPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reestrDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nDSTaxDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderQnttyDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderSumDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelFSum;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusFSum;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusTCount;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelSeparator3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelTSum;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusTSum;
        private DataSets.waybillsDataTableAdapters.OrderRTableAdapter orderRTableAdapter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.SaveFileDialog sfd;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPackDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn restQnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn needQnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderQnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn MyCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn NormativePrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderSumDataGridViewTextBoxColumn;
    }
}
