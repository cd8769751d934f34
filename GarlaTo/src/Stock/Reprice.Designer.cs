namespace GarlaTo.Stock
{
    partial class Reprice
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Reprice));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonLabels = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.linesGridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldBarCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.oldRetailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newBarCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newRetailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reasonNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reasonTextDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qualityLossMarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.repriceLinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stock = new GarlaTo.DataSets.Stock();
            this.repriceLinesTableAdapter = new GarlaTo.DataSets.StockTableAdapters.RepriceLinesTableAdapter();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linesGridView)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repriceLinesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.stock)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonPrint,
            this.toolStripButtonLabels,
            this.toolStripSeparator2,
            this.toolStripButtonInsert,
            this.toolStripButtonUpdate,
            this.toolStripButtonDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(637, 25);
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
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonPrint
            // 
            this.toolStripButtonPrint.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonPrint.Image")));
            this.toolStripButtonPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonPrint.Name = "toolStripButtonPrint";
            this.toolStripButtonPrint.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonPrint.Text = "Печать";
            this.toolStripButtonPrint.Click += new System.EventHandler(this.toolStripPrint_Click);
            // 
            // toolStripButtonLabels
            // 
            this.toolStripButtonLabels.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonLabels.Image")));
            this.toolStripButtonLabels.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonLabels.Name = "toolStripButtonLabels";
            this.toolStripButtonLabels.Size = new System.Drawing.Size(130, 22);
            this.toolStripButtonLabels.Text = "Этикетки и ценники";
            this.toolStripButtonLabels.Click += new System.EventHandler(this.toolStripButtonLabels_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonInsert.Image")));
            this.toolStripButtonInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";
            this.toolStripButtonInsert.Size = new System.Drawing.Size(77, 22);
            this.toolStripButtonInsert.Text = "Добавить";
            this.toolStripButtonInsert.Click += new System.EventHandler(this.toolStripInsert_Click);
            // 
            // toolStripButtonUpdate
            // 
            this.toolStripButtonUpdate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonUpdate.Image")));
            this.toolStripButtonUpdate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
            this.toolStripButtonUpdate.Size = new System.Drawing.Size(81, 22);
            this.toolStripButtonUpdate.Text = "Исправить";
            this.toolStripButtonUpdate.Click += new System.EventHandler(this.toolStripUpdate_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(71, 22);
            this.toolStripButtonDelete.Text = "Удалить";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(550, 332);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(469, 332);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "Сохранить";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // linesGridView
            // 
            this.linesGridView.AllowUserToAddRows = false;
            this.linesGridView.AllowUserToDeleteRows = false;
            this.linesGridView.AutoGenerateColumns = false;
            this.linesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.linesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.manufacturerNameDataGridViewTextBoxColumn,
            this.oldBarCodeDataGridViewTextBoxColumn,
            this.oldRetailPriceDataGridViewTextBoxColumn,
            this.newBarCodeDataGridViewTextBoxColumn,
            this.newRetailPriceDataGridViewTextBoxColumn,
            this.qnttyDataGridViewTextBoxColumn,
            this.reasonNameDataGridViewTextBoxColumn,
            this.reasonTextDataGridViewTextBoxColumn,
            this.qualityLossMarkDataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn});
            this.linesGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.linesGridView.DataSource = this.repriceLinesBindingSource;
            this.linesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.linesGridView.Location = new System.Drawing.Point(0, 61);
            this.linesGridView.MultiSelect = false;
            this.linesGridView.Name = "linesGridView";
            this.linesGridView.ReadOnly = true;
            this.linesGridView.RowHeadersWidth = 24;
            this.linesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.linesGridView.Size = new System.Drawing.Size(637, 265);
            this.linesGridView.TabIndex = 2;
            this.linesGridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.linesGridView_MouseDown);
            this.linesGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.linesGridView_KeyDown);
            this.linesGridView.CurrentCellChanged += new System.EventHandler(this.linesGridView_CurrentCellChanged);
            this.linesGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.linesGridView_KeyPress);
            this.linesGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.linesGridView_MouseDoubleClick);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Наименование";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // manufacturerNameDataGridViewTextBoxColumn
            // 
            this.manufacturerNameDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerName";
            this.manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Производитель";
            this.manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
            this.manufacturerNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // oldBarCodeDataGridViewTextBoxColumn
            // 
            this.oldBarCodeDataGridViewTextBoxColumn.DataPropertyName = "OldBarCode";
            this.oldBarCodeDataGridViewTextBoxColumn.HeaderText = "Стрый штрих-код";
            this.oldBarCodeDataGridViewTextBoxColumn.Name = "oldBarCodeDataGridViewTextBoxColumn";
            this.oldBarCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // oldRetailPriceDataGridViewTextBoxColumn
            // 
            this.oldRetailPriceDataGridViewTextBoxColumn.DataPropertyName = "OldRetailPrice";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            dataGridViewCellStyle1.NullValue = null;
            this.oldRetailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.oldRetailPriceDataGridViewTextBoxColumn.HeaderText = "Старая цена";
            this.oldRetailPriceDataGridViewTextBoxColumn.Name = "oldRetailPriceDataGridViewTextBoxColumn";
            this.oldRetailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // newBarCodeDataGridViewTextBoxColumn
            // 
            this.newBarCodeDataGridViewTextBoxColumn.DataPropertyName = "NewBarCode";
            this.newBarCodeDataGridViewTextBoxColumn.HeaderText = "Новый штрих-код";
            this.newBarCodeDataGridViewTextBoxColumn.Name = "newBarCodeDataGridViewTextBoxColumn";
            this.newBarCodeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // newRetailPriceDataGridViewTextBoxColumn
            // 
            this.newRetailPriceDataGridViewTextBoxColumn.DataPropertyName = "NewRetailPrice";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.newRetailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.newRetailPriceDataGridViewTextBoxColumn.HeaderText = "Новая цена";
            this.newRetailPriceDataGridViewTextBoxColumn.Name = "newRetailPriceDataGridViewTextBoxColumn";
            this.newRetailPriceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // qnttyDataGridViewTextBoxColumn
            // 
            this.qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            this.qnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.qnttyDataGridViewTextBoxColumn.HeaderText = "Количество";
            this.qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
            this.qnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reasonNameDataGridViewTextBoxColumn
            // 
            this.reasonNameDataGridViewTextBoxColumn.DataPropertyName = "ReasonName";
            this.reasonNameDataGridViewTextBoxColumn.HeaderText = "Причина переоценки";
            this.reasonNameDataGridViewTextBoxColumn.Name = "reasonNameDataGridViewTextBoxColumn";
            this.reasonNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // reasonTextDataGridViewTextBoxColumn
            // 
            this.reasonTextDataGridViewTextBoxColumn.DataPropertyName = "ReasonText";
            this.reasonTextDataGridViewTextBoxColumn.HeaderText = "Примечание к причине переоценки";
            this.reasonTextDataGridViewTextBoxColumn.Name = "reasonTextDataGridViewTextBoxColumn";
            this.reasonTextDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // qualityLossMarkDataGridViewTextBoxColumn
            // 
            this.qualityLossMarkDataGridViewTextBoxColumn.DataPropertyName = "QualityLossMark";
            this.qualityLossMarkDataGridViewTextBoxColumn.HeaderText = "Признаки потери качества";
            this.qualityLossMarkDataGridViewTextBoxColumn.Name = "qualityLossMarkDataGridViewTextBoxColumn";
            this.qualityLossMarkDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.refreshToolStripMenuItem,
            this.toolStripSeparator3,
            this.insertToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(140, 98);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.refreshToolStripMenuItem.Text = "Обновить";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(136, 6);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.insertToolStripMenuItem.Text = "Добавить";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.toolStripInsert_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.updateToolStripMenuItem.Text = "Исправить";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.toolStripUpdate_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(139, 22);
            this.deleteToolStripMenuItem.Text = "Удалить";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // repriceLinesBindingSource
            // 
            this.repriceLinesBindingSource.DataMember = "RepriceLines";
            this.repriceLinesBindingSource.DataSource = this.stock;
            // 
            // stock
            // 
            this.stock.DataSetName = "Stock";
            this.stock.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // repriceLinesTableAdapter
            // 
            this.repriceLinesTableAdapter.ClearBeforeFill = true;
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.textBoxNote);
            this.panelHeader.Controls.Add(this.labelNote);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 25);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(637, 36);
            this.panelHeader.TabIndex = 1;
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(89, 8);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(535, 20);
            this.textBoxNote.TabIndex = 1;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(8, 8);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(75, 20);
            this.labelNote.TabIndex = 0;
            this.labelNote.Text = "Примечание";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Reprice
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(637, 362);
            this.Controls.Add(this.linesGridView);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.toolStrip1);
            this.MinimizeBox = false;
            this.Name = "Reprice";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 36);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Переоценка №{0} от {1}";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Reprice_FormClosing);
            this.Resize += new System.EventHandler(this.Reprice_Resize);
            this.Load += new System.EventHandler(this.Reprice_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.linesGridView)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.repriceLinesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.stock)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.DataGridView linesGridView;
        private System.Windows.Forms.BindingSource repriceLinesBindingSource;
        private DataSets.Stock stock;
        private DataSets.StockTableAdapters.RepriceLinesTableAdapter repriceLinesTableAdapter;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.ToolStripButton toolStripButtonLabels;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldBarCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn oldRetailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn newBarCodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn newRetailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reasonNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reasonTextDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qualityLossMarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
    }
}
