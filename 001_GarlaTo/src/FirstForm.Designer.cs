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
            this.stockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.writeOffsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repricesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receptionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ordersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.requisitionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dictionaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.assortmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.export1CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerAccountsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ledgerTransTypesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.syncToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.uploadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.downloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.serviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.waybillsImportListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.partiesListToolStripMenuItem});
            this.salesToolStripMenuItem.Name = "salesToolStripMenuItem";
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
            // 
            // stockToolStripMenuItem
            // 
            this.stockToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.writeOffsToolStripMenuItem,
            this.repricesToolStripMenuItem});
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
            // receptionToolStripMenuItem
            // 
            this.receptionToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.waybillsImportListToolStripMenuItem});
            this.receptionToolStripMenuItem.Name = "receptionToolStripMenuItem";
            this.receptionToolStripMenuItem.Text = "Приход";
            // 
            // waybillsImportListToolStripMenuItem
            // 
            this.waybillsImportListToolStripMenuItem.Name = "waybillsImportListToolStripMenuItem";
            this.waybillsImportListToolStripMenuItem.Text = "Приём накладных поставщиков";
            this.waybillsImportListToolStripMenuItem.Click += new System.EventHandler(this.waybillsImportListToolStripMenuItem_Click);
            // 
            // ordersToolStripMenuItem
            // 
            this.ordersToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.requisitionsToolStripMenuItem});
            this.ordersToolStripMenuItem.Name = "ordersToolStripMenuItem";
            this.ordersToolStripMenuItem.Text = "Заказы";
            // 
            // requisitionsToolStripMenuItem
            // 
            this.requisitionsToolStripMenuItem.Name = "requisitionsToolStripMenuItem";
            this.requisitionsToolStripMenuItem.Text = "Заявки и заказы поставщикам";
            this.requisitionsToolStripMenuItem.Click += new System.EventHandler(this.requisitionsToolStripMenuItem_Click);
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
            this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
            this.reportsToolStripMenuItem.Text = "Отчёты";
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
            this.serviceToolStripMenuItem.Name = "serviceToolStripMenuItem";
            this.serviceToolStripMenuItem.Text = "Сервис";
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
        private System.Windows.Forms.ToolStripMenuItem stockToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem writeOffsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem repricesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem receptionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ordersToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem requisitionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dictionaryToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem assortmentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reportsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem export1CToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ledgerAccountsToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem ledgerTransTypesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem syncToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem uploadToolStripMenuItem;
        internal System.Windows.Forms.ToolStripMenuItem downloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem serviceToolStripMenuItem;
        private System.Windows.Forms.StatusStrip statusStrip;
        internal System.Windows.Forms.ToolStripStatusLabel lblMessage;
        internal System.Windows.Forms.ToolStripMenuItem waybillsImportListToolStripMenuItem;
    }
}
