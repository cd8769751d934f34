namespace GarlaTo.ReceptionGoods
{
  partial class SupplierReturn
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

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SupplierReturn));
      System.Windows.Forms.DataGridViewCellStyle priceCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle qnttyCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle sumCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonPrint = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
      this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.panelHeader = new System.Windows.Forms.Panel();
      this.textBoxNote = new System.Windows.Forms.TextBox();
      this.labelNote = new System.Windows.Forms.Label();
      this.comboBoxSupplier = new System.Windows.Forms.ComboBox();
      this.contragentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dictionary = new GarlaTo.DataSets.Dictionary();
      this.labelSupplier = new System.Windows.Forms.Label();
      this.linesGridView = new System.Windows.Forms.DataGridView();
      this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.manufacturerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.qnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.retailSumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.supplierReturnLinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.waybillsData = new GarlaTo.DataSets.waybillsData();
      this.contragentsTableAdapter = new GarlaTo.DataSets.DictionaryTableAdapters.ContragentsTableAdapter();
      this.supplierReturnLinesTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.SupplierReturnLinesTableAdapter();
      this.toolStrip1.SuspendLayout();
      this.contextMenuStrip1.SuspendLayout();
      this.panelHeader.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contragentsBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dictionary)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.linesGridView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.supplierReturnLinesBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).BeginInit();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripButtonRefresh,
        this.toolStripSeparator4,
        this.toolStripButtonSave,
        this.toolStripSeparator1,
        this.toolStripButtonPrint,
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
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 25);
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
      // panelHeader
      // 
      this.panelHeader.Controls.Add(this.textBoxNote);
      this.panelHeader.Controls.Add(this.labelNote);
      this.panelHeader.Controls.Add(this.comboBoxSupplier);
      this.panelHeader.Controls.Add(this.labelSupplier);
      this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelHeader.Location = new System.Drawing.Point(0, 25);
      this.panelHeader.Name = "panelHeader";
      this.panelHeader.Size = new System.Drawing.Size(637, 64);
      this.panelHeader.TabIndex = 1;
      // 
      // textBoxNote
      // 
      this.textBoxNote.Location = new System.Drawing.Point(86, 36);
      this.textBoxNote.Name = "textBoxNote";
      this.textBoxNote.Size = new System.Drawing.Size(539, 20);
      this.textBoxNote.TabIndex = 3;
      // 
      // labelNote
      // 
      this.labelNote.Location = new System.Drawing.Point(8, 36);
      this.labelNote.Name = "labelNote";
      this.labelNote.Size = new System.Drawing.Size(72, 20);
      this.labelNote.TabIndex = 2;
      this.labelNote.Text = "Примечание";
      this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // comboBoxSupplier
      // 
      this.comboBoxSupplier.DataSource = this.contragentsBindingSource;
      this.comboBoxSupplier.DisplayMember = "Name";
      this.comboBoxSupplier.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboBoxSupplier.FormattingEnabled = true;
      this.comboBoxSupplier.Location = new System.Drawing.Point(86, 8);
      this.comboBoxSupplier.Name = "comboBoxSupplier";
      this.comboBoxSupplier.Size = new System.Drawing.Size(539, 21);
      this.comboBoxSupplier.TabIndex = 1;
      this.comboBoxSupplier.ValueMember = "Id";
      // 
      // contragentsBindingSource
      // 
      this.contragentsBindingSource.DataMember = "Contragents";
      this.contragentsBindingSource.DataSource = this.dictionary;
      this.contragentsBindingSource.Filter = "IsSeller = 1";
      // 
      // dictionary
      // 
      this.dictionary.DataSetName = "Dictionary";
      this.dictionary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // labelSupplier
      // 
      this.labelSupplier.Location = new System.Drawing.Point(8, 8);
      this.labelSupplier.Name = "labelSupplier";
      this.labelSupplier.Size = new System.Drawing.Size(72, 21);
      this.labelSupplier.TabIndex = 0;
      this.labelSupplier.Text = "Поставщик";
      this.labelSupplier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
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
        this.retailPriceDataGridViewTextBoxColumn,
        this.qnttyDataGridViewTextBoxColumn,
        this.retailSumDataGridViewTextBoxColumn,
        this.noteDataGridViewTextBoxColumn});
      this.linesGridView.ContextMenuStrip = this.contextMenuStrip1;
      this.linesGridView.DataSource = this.supplierReturnLinesBindingSource;
      this.linesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
      this.linesGridView.Location = new System.Drawing.Point(0, 89);
      this.linesGridView.MultiSelect = false;
      this.linesGridView.Name = "linesGridView";
      this.linesGridView.ReadOnly = true;
      this.linesGridView.RowHeadersWidth = 24;
      this.linesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.linesGridView.Size = new System.Drawing.Size(637, 273);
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
      this.manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Поставщик";
      this.manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
      this.manufacturerNameDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // retailPriceDataGridViewTextBoxColumn
      // 
      this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
      priceCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      priceCellStyle.Format = "N2";
      priceCellStyle.NullValue = null;
      this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = priceCellStyle;
      this.retailPriceDataGridViewTextBoxColumn.HeaderText = "Цена";
      this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
      this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // qnttyDataGridViewTextBoxColumn
      // 
      this.qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
      qnttyCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      qnttyCellStyle.Format = "N0";
      qnttyCellStyle.NullValue = null;
      this.qnttyDataGridViewTextBoxColumn.DefaultCellStyle = qnttyCellStyle;
      this.qnttyDataGridViewTextBoxColumn.HeaderText = "Количество";
      this.qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
      this.qnttyDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // retailSumDataGridViewTextBoxColumn
      // 
      this.retailSumDataGridViewTextBoxColumn.DataPropertyName = "RetailSum";
      sumCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      sumCellStyle.Format = "N2";
      sumCellStyle.NullValue = null;
      this.retailSumDataGridViewTextBoxColumn.DefaultCellStyle = sumCellStyle;
      this.retailSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
      this.retailSumDataGridViewTextBoxColumn.Name = "retailSumDataGridViewTextBoxColumn";
      this.retailSumDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // noteDataGridViewTextBoxColumn
      // 
      this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
      this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
      this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
      this.noteDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // supplierReturnLinesBindingSource
      // 
      this.supplierReturnLinesBindingSource.DataMember = "SupplierReturnLines";
      this.supplierReturnLinesBindingSource.DataSource = this.waybillsData;
      // 
      // waybillsData
      // 
      this.waybillsData.DataSetName = "waybillsData";
      this.waybillsData.EnforceConstraints = false;
      this.waybillsData.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // contragentsTableAdapter
      // 
      this.contragentsTableAdapter.ClearBeforeFill = true;
      // 
      // supplierReturnLinesTableAdapter
      // 
      this.supplierReturnLinesTableAdapter.ClearBeforeFill = true;
      // 
      // SupplierReturn
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(637, 362);
      this.Controls.Add(this.linesGridView);
      this.Controls.Add(this.panelHeader);
      this.Controls.Add(this.toolStrip1);
      this.MinimizeBox = false;
      this.Name = "SupplierReturn";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Возврат поставщику №{0} от {1} на сумму {2}";
      this.Resize += new System.EventHandler(this.SupplierReturn_Resize);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SupplierReturn_FormClosing);
      this.Load += new System.EventHandler(this.SupplierReturn_Load);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.contextMenuStrip1.ResumeLayout(false);
      this.panelHeader.ResumeLayout(false);
      this.panelHeader.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.contragentsBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dictionary)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.linesGridView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.supplierReturnLinesBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.waybillsData)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    private System.Windows.Forms.ToolStrip toolStrip1;
    private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton toolStripButtonPrint;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
    private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
    private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
    private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
    private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
    private System.Windows.Forms.Panel panelHeader;
    private System.Windows.Forms.TextBox textBoxNote;
    private System.Windows.Forms.Label labelNote;
    private System.Windows.Forms.ComboBox comboBoxSupplier;
    private System.Windows.Forms.Label labelSupplier;
    private System.Windows.Forms.DataGridView linesGridView;
    private GarlaTo.DataSets.Dictionary dictionary;
    private System.Windows.Forms.BindingSource contragentsBindingSource;
    private GarlaTo.DataSets.DictionaryTableAdapters.ContragentsTableAdapter contragentsTableAdapter;
    private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn retailSumDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
    private System.Windows.Forms.BindingSource supplierReturnLinesBindingSource;
    private GarlaTo.DataSets.waybillsData waybillsData;
    private GarlaTo.DataSets.waybillsDataTableAdapters.SupplierReturnLinesTableAdapter supplierReturnLinesTableAdapter;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripButton toolStripButtonSave;
  }
}
