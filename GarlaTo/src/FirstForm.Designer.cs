namespace GarlaTo
{
    partial class FirstForm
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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.salesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openCashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeCashToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.partiesListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashReceiptToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.customerReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkReturnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeOffsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repricesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.disgathersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftsOutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shiftsInToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requisitionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadPricesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unloadOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valmedorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dictionaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assortmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.restReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.turnoverBookToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsTransferToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.roznDocIncomeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.workingLivesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.coordinationPricesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.export1CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerTransTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waybillsImportListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.supplierReturnsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.lblMessage = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.salesToolStripMenuItem,
            this.stockToolStripMenuItem,
            this.receptionToolStripMenuItem,
            this.ordersToolStripMenuItem,
            this.dictionaryToolStripMenuItem,
            this.reportsToolStripMenuItem,
            this.export1CToolStripMenuItem,
            this.syncToolStripMenuItem,
            this.serviceToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            // 
            // salesToolStripMenuItem
            // 
            this.salesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openCashToolStripMenuItem,
            this.closeCashToolStripMenuItem,
            this.partiesListToolStripMenuItem,
            this.cashReceiptToolStripMenuItem,
            this.customerReturnToolStripMenuItem,
            this.checkReturnsToolStripMenuItem});
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
            this.salesToolStripMenuItem.Tag = 0;
            this.salesToolStripMenuItem.Text = "Продажи";
            // 
            // openCashToolStripMenuItem
            // 
            this.openCashToolStripMenuItem.Name = "openCashToolStripMenuItem";
            this.openCashToolStripMenuItem.Text = "Открытие смены";
            this.openCashToolStripMenuItem.Click += new System.EventHandler(this.openCashToolStripMenuItem_Click);
            // 
            // closeCashToolStripMenuItem
            // 
            this.closeCashToolStripMenuItem.Name = "closeCashToolStripMenuItem";
            this.closeCashToolStripMenuItem.Text = "Закрытие смены, X-отчёт";
            this.closeCashToolStripMenuItem.Click += new System.EventHandler(this.closeCashToolStripMenuItem_Click);
            // 
            // partiesListToolStripMenuItem
            // 
            this.partiesListToolStripMenuItem.Name = "partiesListToolStripMenuItem";
            this.partiesListToolStripMenuItem.Text = "Текущие остатки";
            this.partiesListToolStripMenuItem.Click += new System.EventHandler(this.partiesListToolStripMenuItem_Click);
            // cashReceiptToolStripMenuItem
            // 
            this.cashReceiptToolStripMenuItem.Name = "cashReceiptToolStripMenuItem";
            this.cashReceiptToolStripMenuItem.Text = "Касса";
            this.cashReceiptToolStripMenuItem.Click += new System.EventHandler(this.cashReceiptToolStripMenuItem_Click);
            // 
            // customerReturnToolStripMenuItem
            // 
            this.customerReturnToolStripMenuItem.Name = "customerReturnToolStripMenuItem";
            this.customerReturnToolStripMenuItem.Text = "Возврат от покупателя";
            this.customerReturnToolStripMenuItem.Click += new System.EventHandler(this.customerReturnToolStripMenuItem_Click);
            // 
            // checkReturnsToolStripMenuItem
            // 
            this.checkReturnsToolStripMenuItem.Name = "checkReturnsToolStripMenuItem";
            this.checkReturnsToolStripMenuItem.Text = "Возвраты от покупателей";
            this.checkReturnsToolStripMenuItem.Click += new System.EventHandler(this.checkReturnsToolStripMenuItem_Click);
            // 
            // stockToolStripMenuItem
            // 
            this.stockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeOffsToolStripMenuItem,
            this.repricesToolStripMenuItem,
            this.disgathersToolStripMenuItem,
            this.shiftsOutToolStripMenuItem,
            this.shiftsInToolStripMenuItem});
            this.stockToolStripMenuItem.Name = "stockToolStripMenuItem";
            this.stockToolStripMenuItem.Text = "Склад";
            // 
            // writeOffsToolStripMenuItem
            // 
            this.writeOffsToolStripMenuItem.Name = "writeOffsToolStripMenuItem";
            this.writeOffsToolStripMenuItem.Text = "Списания";
            this.writeOffsToolStripMenuItem.Click += new System.EventHandler(this.writeOffsToolStripMenuItem_Click);
            // 
            // repricesToolStripMenuItem
            // 
            this.repricesToolStripMenuItem.Name = "repricesToolStripMenuItem";
            this.repricesToolStripMenuItem.Text = "Переоценки";
            this.repricesToolStripMenuItem.Click += new System.EventHandler(this.repricesToolStripMenuItem_Click);
            // 
            // disgathersToolStripMenuItem
            // 
            this.disgathersToolStripMenuItem.Name = "disgathersToolStripMenuItem";
            this.disgathersToolStripMenuItem.Text = "Разборка товара";
            this.disgathersToolStripMenuItem.Click += new System.EventHandler(this.disgathersToolStripMenuItem_Click);
            // 
            // shiftsOutToolStripMenuItem
            // 
            this.shiftsOutToolStripMenuItem.Name = "shiftsOutToolStripMenuItem";
            this.shiftsOutToolStripMenuItem.Text = "Внутренние расходные документы";
            this.shiftsOutToolStripMenuItem.Click += new System.EventHandler(this.shiftsOutToolStripMenuItem_Click);
            // 
            // shiftsInToolStripMenuItem
            // 
            this.shiftsInToolStripMenuItem.Name = "shiftsInToolStripMenuItem";
            this.shiftsInToolStripMenuItem.Text = "Внутренние приходные документы";
            this.shiftsInToolStripMenuItem.Click += new System.EventHandler(this.shiftsInToolStripMenuItem_Click);
            // 
            // receptionToolStripMenuItem
            // 
            this.receptionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waybillsImportListToolStripMenuItem,
            this.supplierReturnsToolStripMenuItem});
            this.receptionToolStripMenuItem.Name = "receptionToolStripMenuItem";
            this.receptionToolStripMenuItem.Text = "Приход";
            // 
            // waybillsImportListToolStripMenuItem
            // 
            this.waybillsImportListToolStripMenuItem.Name = "waybillsImportListToolStripMenuItem";
            this.waybillsImportListToolStripMenuItem.Text = "Приём накладных поставщиков";
            this.waybillsImportListToolStripMenuItem.Click += new System.EventHandler(this.waybillsImportListToolStripMenuItem_Click);
            // 
            // supplierReturnsToolStripMenuItem
            // 
            this.supplierReturnsToolStripMenuItem.Name = "supplierReturnsToolStripMenuItem";
            this.supplierReturnsToolStripMenuItem.Text = "Возвраты поставщикам";
            this.supplierReturnsToolStripMenuItem.Click += new System.EventHandler(this.supplierReturnsToolStripMenuItem_Click);
            // 
            // ordersToolStripMenuItem
            // 
            this.ordersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.requisitionsToolStripMenuItem,
            this.loadPricesToolStripMenuItem,
            this.unloadOrderToolStripMenuItem});
            this.ordersToolStripMenuItem.Name = "ordersToolStripMenuItem";
            this.ordersToolStripMenuItem.Text = "Заказы";
            // 
            // requisitionsToolStripMenuItem
            // 
            this.requisitionsToolStripMenuItem.Name = "requisitionsToolStripMenuItem";
            this.requisitionsToolStripMenuItem.Text = "Заявки и заказы поставщикам";
            this.requisitionsToolStripMenuItem.Click += new System.EventHandler(this.requisitionsToolStripMenuItem_Click);
            // 
            // loadPricesToolStripMenuItem
            // 
            this.loadPricesToolStripMenuItem.Name = "loadPricesToolStripMenuItem";
            this.loadPricesToolStripMenuItem.Text = "Загрузка прайсов поставщиков";
            this.loadPricesToolStripMenuItem.Click += new System.EventHandler(this.loadPricesToolStripMenuItem_Click);
            // 
            // unloadOrderToolStripMenuItem
            // 
            this.unloadOrderToolStripMenuItem.Name = "unloadOrderToolStripMenuItem";
            this.unloadOrderToolStripMenuItem.Text = "Выгрузка заказа поставщикам...";
            this.unloadOrderToolStripMenuItem.Click += new System.EventHandler(this.unloadOrderToolStripMenuItem_Click);
            // 
            // dictionaryToolStripMenuItem
            // 
            this.dictionaryToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.assortmentToolStripMenuItem});
            this.dictionaryToolStripMenuItem.Name = "dictionaryToolStripMenuItem";
            this.dictionaryToolStripMenuItem.Text = "Справочники";
            // 
            // assortmentToolStripMenuItem
            // 
            this.assortmentToolStripMenuItem.Name = "assortmentToolStripMenuItem";
            this.assortmentToolStripMenuItem.Text = "Ассортимент";
            this.assortmentToolStripMenuItem.Click += new System.EventHandler(this.assortmentToolStripMenuItem_Click);
            // 
            // reportsToolStripMenuItem
            // 
            this.reportsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goodsReportToolStripMenuItem,
            this.restReportToolStripMenuItem,
            this.turnoverBookToolStripMenuItem,
            this.goodsTransferToolStripMenuItem,
            this.roznDocIncomeToolStripMenuItem,
            this.workingLivesToolStripMenuItem,
            this.coordinationPricesToolStripMenuItem});
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Отчёты";
            // 
            // goodsReportToolStripMenuItem
            // 
            this.goodsReportToolStripMenuItem.Name = "goodsReportToolStripMenuItem";
            this.goodsReportToolStripMenuItem.Text = "Товарный отчёт";
            this.goodsReportToolStripMenuItem.Click += new System.EventHandler(this.goodsReportToolStripMenuItem_Click);
            // 
            // restReportToolStripMenuItem
            // 
            this.restReportToolStripMenuItem.Name = "restReportToolStripMenuItem";
            this.restReportToolStripMenuItem.Text = "Остатки на дату";
            this.restReportToolStripMenuItem.Click += new System.EventHandler(this.restReportToolStripMenuItem_Click);
            // 
            // turnoverBookToolStripMenuItem
            // 
            this.turnoverBookToolStripMenuItem.Name = "turnoverBookToolStripMenuItem";
            this.turnoverBookToolStripMenuItem.Text = "Оборотная ведомость";
            this.turnoverBookToolStripMenuItem.Click += new System.EventHandler(this.turnoverBookToolStripMenuItem_Click);
            // 
            // goodsTransferToolStripMenuItem
            // 
            this.goodsTransferToolStripMenuItem.Name = "goodsTransferToolStripMenuItem";
            this.goodsTransferToolStripMenuItem.Text = "Движение товара по партиям";
            this.goodsTransferToolStripMenuItem.Click += new System.EventHandler(this.goodsTransferToolStripMenuItem_Click);
            // 
            // roznDocIncomeToolStripMenuItem
            // 
            this.roznDocIncomeToolStripMenuItem.Name = "roznDocIncomeToolStripMenuItem";
            this.roznDocIncomeToolStripMenuItem.Text = "Реестр приходных накладных";
            this.roznDocIncomeToolStripMenuItem.Click += new System.EventHandler(this.roznDocIncomeToolStripMenuItem_Click);
            // 
            // workingLivesToolStripMenuItem
            // 
            this.workingLivesToolStripMenuItem.Name = "workingLivesToolStripMenuItem";
            this.workingLivesToolStripMenuItem.Text = "Сроки годности";
            this.workingLivesToolStripMenuItem.Click += new System.EventHandler(this.workingLivesToolStripMenuItem_Click);
            // 
            // coordinationPricesToolStripMenuItem
            // 
            this.coordinationPricesToolStripMenuItem.Name = "coordinationPricesToolStripMenuItem";
            this.coordinationPricesToolStripMenuItem.Text = "Протокол согласования цен";
            this.coordinationPricesToolStripMenuItem.Click += new System.EventHandler(this.coordinationPricesToolStripMenuItem_Click);
            // 
            // export1CToolStripMenuItem
            // 
            this.export1CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ledgerAccountsToolStripMenuItem,
            this.ledgerTransTypesToolStripMenuItem});
            this.export1CToolStripMenuItem.Name = "export1CToolStripMenuItem";
            this.export1CToolStripMenuItem.Text = "Экспорт в 1С";
            // 
            // ledgerAccountsToolStripMenuItem
            // 
            this.ledgerAccountsToolStripMenuItem.Name = "ledgerAccountsToolStripMenuItem";
            this.ledgerAccountsToolStripMenuItem.Text = "План счетов";
            this.ledgerAccountsToolStripMenuItem.Click += new System.EventHandler(this.ledgerAccountsToolStripMenuItem_Click);
            // 
            // ledgerTransTypesToolStripMenuItem
            // 
            this.ledgerTransTypesToolStripMenuItem.Name = "ledgerTransTypesToolStripMenuItem";
            this.ledgerTransTypesToolStripMenuItem.Text = "Типы проводок";
            this.ledgerTransTypesToolStripMenuItem.Click += new System.EventHandler(this.ledgerTransTypesToolStripMenuItem_Click);
            // 
            // syncToolStripMenuItem
            // 
            this.syncToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.uploadToolStripMenuItem,
            this.downloadToolStripMenuItem});
            this.syncToolStripMenuItem.Name = "syncToolStripMenuItem";
            this.syncToolStripMenuItem.Text = "Обмен";
            // 
            // uploadToolStripMenuItem
            // 
            this.uploadToolStripMenuItem.Name = "uploadToolStripMenuItem";
            this.uploadToolStripMenuItem.Text = "Выгрузка изменений за период в файл...";
            this.uploadToolStripMenuItem.Click += new System.EventHandler(this.uploadToolStripMenuItem_Click);
            // 
            // downloadToolStripMenuItem
            // 
            this.downloadToolStripMenuItem.Name = "downloadToolStripMenuItem";
            this.downloadToolStripMenuItem.Text = "Загрузка файла обмена...";
            this.downloadToolStripMenuItem.Click += new System.EventHandler(this.downloadToolStripMenuItem_Click);
            // 
            // serviceToolStripMenuItem
            // 
            this.serviceToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.valmedorToolStripMenuItem});
            this.serviceToolStripMenuItem.Name = "serviceToolStripMenuItem";
            this.serviceToolStripMenuItem.Text = "Сервис";
            // 
            // valmedorToolStripMenuItem
            // 
            this.valmedorToolStripMenuItem.Name = "valmedorToolStripMenuItem";
            this.valmedorToolStripMenuItem.Text = "Выгрузка остатков в VALMEDOR";
            this.valmedorToolStripMenuItem.Click += new System.EventHandler(this.valmedorToolStripMenuItem_Click);
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblMessage});
            this.statusStrip.Name = "statusStrip";
            // 
            // lblMessage
            // 
            this.lblMessage.Name = "lblMessage";
            // 
            // FirstForm
            // 
            this.ClientSize = new System.Drawing.Size(1024, 700);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "FirstForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FirstForm_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem salesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem openCashToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem closeCashToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem partiesListToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem cashReceiptToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem customerReturnToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem checkReturnsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stockToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem writeOffsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem repricesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem disgathersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem shiftsOutToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem shiftsInToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem requisitionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dictionaryToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem assortmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem goodsReportToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem restReportToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem turnoverBookToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem goodsTransferToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem roznDocIncomeToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem workingLivesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem coordinationPricesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem export1CToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ledgerAccountsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ledgerTransTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serviceToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem loadPricesToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem unloadOrderToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem valmedorToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel lblMessage;
        internal System.Windows.Forms.ToolStripMenuItem waybillsImportListToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem supplierReturnsToolStripMenuItem;
    }
}
