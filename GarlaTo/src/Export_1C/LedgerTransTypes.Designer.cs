using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace GarlaTo.Export_1C
{
    partial class LedgerTransTypes
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LedgerTransTypes));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.insertToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView = new System.Windows.Forms.DataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitLedgerAccountNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitSubcontoTypeName1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitSubcontoTypeName2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitSubcontoTypeName3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitSubcontoTypeName4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitSubcontoTypeName5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditLedgerAccountNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditSubcontoTypeName1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditSubcontoTypeName2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditSubcontoTypeName3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditSubcontoTypeName4DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.creditSubcontoTypeName5DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ledgerTransTypesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.export_1C = new GarlaTo.DataSets.Export_1C();
            this.ledgerTransTypesTableAdapter = new GarlaTo.DataSets.Export_1CTableAdapters.LedgerTransTypesTableAdapter();
            this.toolStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledgerTransTypesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.export_1C)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonInsert,
            this.toolStripButtonUpdate,
            this.toolStripButtonDelete});
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(410, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = "toolStrip";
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
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonInsert.Image")));
            this.toolStripButtonInsert.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";
            this.toolStripButtonInsert.Size = new System.Drawing.Size(70, 22);
            this.toolStripButtonInsert.Text = "Создать";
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
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.insertToolStripMenuItem,
            this.updateToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(153, 92);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // insertToolStripMenuItem
            // 
            this.insertToolStripMenuItem.Name = "insertToolStripMenuItem";
            this.insertToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.insertToolStripMenuItem.Text = "Создать";
            this.insertToolStripMenuItem.Click += new System.EventHandler(this.toolStripInsert_Click);
            // 
            // updateToolStripMenuItem
            // 
            this.updateToolStripMenuItem.Name = "updateToolStripMenuItem";
            this.updateToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.updateToolStripMenuItem.Text = "Исправить";
            this.updateToolStripMenuItem.Click += new System.EventHandler(this.toolStripUpdate_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.deleteToolStripMenuItem.Text = "Удалить";
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // gridView
            // 
            this.gridView.AllowUserToAddRows = false;
            this.gridView.AllowUserToDeleteRows = false;
            this.gridView.AutoGenerateColumns = false;
            this.gridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.debitLedgerAccountNumberDataGridViewTextBoxColumn,
            this.debitSubcontoTypeName1DataGridViewTextBoxColumn,
            this.debitSubcontoTypeName2DataGridViewTextBoxColumn,
            this.debitSubcontoTypeName3DataGridViewTextBoxColumn,
            this.debitSubcontoTypeName4DataGridViewTextBoxColumn,
            this.debitSubcontoTypeName5DataGridViewTextBoxColumn,
            this.creditLedgerAccountNumberDataGridViewTextBoxColumn,
            this.creditSubcontoTypeName1DataGridViewTextBoxColumn,
            this.creditSubcontoTypeName2DataGridViewTextBoxColumn,
            this.creditSubcontoTypeName3DataGridViewTextBoxColumn,
            this.creditSubcontoTypeName4DataGridViewTextBoxColumn,
            this.creditSubcontoTypeName5DataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn});
            this.gridView.ContextMenuStrip = this.contextMenuStrip;
            this.gridView.DataSource = this.ledgerTransTypesBindingSource;
            this.gridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridView.Location = new System.Drawing.Point(0, 25);
            this.gridView.MultiSelect = false;
            this.gridView.Name = "gridView";
            this.gridView.ReadOnly = true;
            this.gridView.RowHeadersWidth = 24;
            this.gridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridView.Size = new System.Drawing.Size(410, 273);
            this.gridView.TabIndex = 2;
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDown);
            this.gridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView_KeyDown);
            this.gridView.CurrentCellChanged += new System.EventHandler(this.gridView_CurrentCellChanged);
            this.gridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridView_KeyPress);
            this.gridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridView_MouseDoubleClick);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Название";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // debitLedgerAccountNumberDataGridViewTextBoxColumn
            // 
            this.debitLedgerAccountNumberDataGridViewTextBoxColumn.DataPropertyName = "DebitLedgerAccountNumber";
            this.debitLedgerAccountNumberDataGridViewTextBoxColumn.HeaderText = "Счёт Дт";
            this.debitLedgerAccountNumberDataGridViewTextBoxColumn.Name = "debitLedgerAccountNumberDataGridViewTextBoxColumn";
            this.debitLedgerAccountNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // debitSubcontoTypeName1DataGridViewTextBoxColumn
            // 
            this.debitSubcontoTypeName1DataGridViewTextBoxColumn.DataPropertyName = "DebitSubcontoTypeName1";
            this.debitSubcontoTypeName1DataGridViewTextBoxColumn.HeaderText = "Субконто1 Дт";
            this.debitSubcontoTypeName1DataGridViewTextBoxColumn.Name = "debitSubcontoTypeName1DataGridViewTextBoxColumn";
            this.debitSubcontoTypeName1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // debitSubcontoTypeName2DataGridViewTextBoxColumn
            // 
            this.debitSubcontoTypeName2DataGridViewTextBoxColumn.DataPropertyName = "DebitSubcontoTypeName2";
            this.debitSubcontoTypeName2DataGridViewTextBoxColumn.HeaderText = "Субконто2 Дт";
            this.debitSubcontoTypeName2DataGridViewTextBoxColumn.Name = "debitSubcontoTypeName2DataGridViewTextBoxColumn";
            this.debitSubcontoTypeName2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // debitSubcontoTypeName3DataGridViewTextBoxColumn
            // 
            this.debitSubcontoTypeName3DataGridViewTextBoxColumn.DataPropertyName = "DebitSubcontoTypeName3";
            this.debitSubcontoTypeName3DataGridViewTextBoxColumn.HeaderText = "Субконто3 Дт";
            this.debitSubcontoTypeName3DataGridViewTextBoxColumn.Name = "debitSubcontoTypeName3DataGridViewTextBoxColumn";
            this.debitSubcontoTypeName3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // debitSubcontoTypeName4DataGridViewTextBoxColumn
            // 
            this.debitSubcontoTypeName4DataGridViewTextBoxColumn.DataPropertyName = "DebitSubcontoTypeName4";
            this.debitSubcontoTypeName4DataGridViewTextBoxColumn.HeaderText = "Субконто4 Дт";
            this.debitSubcontoTypeName4DataGridViewTextBoxColumn.Name = "debitSubcontoTypeName4DataGridViewTextBoxColumn";
            this.debitSubcontoTypeName4DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // debitSubcontoTypeName5DataGridViewTextBoxColumn
            // 
            this.debitSubcontoTypeName5DataGridViewTextBoxColumn.DataPropertyName = "DebitSubcontoTypeName5";
            this.debitSubcontoTypeName5DataGridViewTextBoxColumn.HeaderText = "Субконто5 Дт";
            this.debitSubcontoTypeName5DataGridViewTextBoxColumn.Name = "debitSubcontoTypeName5DataGridViewTextBoxColumn";
            this.debitSubcontoTypeName5DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // creditLedgerAccountNumberDataGridViewTextBoxColumn
            // 
            this.creditLedgerAccountNumberDataGridViewTextBoxColumn.DataPropertyName = "CreditLedgerAccountNumber";
            this.creditLedgerAccountNumberDataGridViewTextBoxColumn.HeaderText = "Счёт Кт";
            this.creditLedgerAccountNumberDataGridViewTextBoxColumn.Name = "creditLedgerAccountNumberDataGridViewTextBoxColumn";
            this.creditLedgerAccountNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // creditSubcontoTypeName1DataGridViewTextBoxColumn
            // 
            this.creditSubcontoTypeName1DataGridViewTextBoxColumn.DataPropertyName = "CreditSubcontoTypeName1";
            this.creditSubcontoTypeName1DataGridViewTextBoxColumn.HeaderText = "Субконто1 Кт";
            this.creditSubcontoTypeName1DataGridViewTextBoxColumn.Name = "creditSubcontoTypeName1DataGridViewTextBoxColumn";
            this.creditSubcontoTypeName1DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // creditSubcontoTypeName2DataGridViewTextBoxColumn
            // 
            this.creditSubcontoTypeName2DataGridViewTextBoxColumn.DataPropertyName = "CreditSubcontoTypeName2";
            this.creditSubcontoTypeName2DataGridViewTextBoxColumn.HeaderText = "Субконто2 Кт";
            this.creditSubcontoTypeName2DataGridViewTextBoxColumn.Name = "creditSubcontoTypeName2DataGridViewTextBoxColumn";
            this.creditSubcontoTypeName2DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // creditSubcontoTypeName3DataGridViewTextBoxColumn
            // 
            this.creditSubcontoTypeName3DataGridViewTextBoxColumn.DataPropertyName = "CreditSubcontoTypeName3";
            this.creditSubcontoTypeName3DataGridViewTextBoxColumn.HeaderText = "Субконто3 Кт";
            this.creditSubcontoTypeName3DataGridViewTextBoxColumn.Name = "creditSubcontoTypeName3DataGridViewTextBoxColumn";
            this.creditSubcontoTypeName3DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // creditSubcontoTypeName4DataGridViewTextBoxColumn
            // 
            this.creditSubcontoTypeName4DataGridViewTextBoxColumn.DataPropertyName = "CreditSubcontoTypeName4";
            this.creditSubcontoTypeName4DataGridViewTextBoxColumn.HeaderText = "Субконто4 Кт";
            this.creditSubcontoTypeName4DataGridViewTextBoxColumn.Name = "creditSubcontoTypeName4DataGridViewTextBoxColumn";
            this.creditSubcontoTypeName4DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // creditSubcontoTypeName5DataGridViewTextBoxColumn
            // 
            this.creditSubcontoTypeName5DataGridViewTextBoxColumn.DataPropertyName = "CreditSubcontoTypeName5";
            this.creditSubcontoTypeName5DataGridViewTextBoxColumn.HeaderText = "Субконто5 Кт";
            this.creditSubcontoTypeName5DataGridViewTextBoxColumn.Name = "creditSubcontoTypeName5DataGridViewTextBoxColumn";
            this.creditSubcontoTypeName5DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ledgerTransTypesBindingSource
            // 
            this.ledgerTransTypesBindingSource.DataMember = "LedgerTransTypes";
            this.ledgerTransTypesBindingSource.DataSource = this.export_1C;
            // 
            // export_1C
            // 
            this.export_1C.DataSetName = "Export_1C";
            this.export_1C.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ledgerTransTypesTableAdapter
            // 
            this.ledgerTransTypesTableAdapter.ClearBeforeFill = true;
            // 
            // LedgerTransTypes
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 298);
            this.Controls.Add(this.gridView);
            this.Controls.Add(this.toolStrip);
            this.Name = "LedgerTransTypes";
            this.ShowInTaskbar = false;
            this.Text = "Типы проводок";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LedgerTransTypes_FormClosed);
            this.Load += new System.EventHandler(this.LedgerTransTypes_Load);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ledgerTransTypesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.export_1C)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.DataGridView gridView;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem insertToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.BindingSource ledgerTransTypesBindingSource;
        private DataSets.Export_1C export_1C;
        private DataSets.Export_1CTableAdapters.LedgerTransTypesTableAdapter ledgerTransTypesTableAdapter;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitLedgerAccountNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitSubcontoTypeName1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitSubcontoTypeName2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitSubcontoTypeName3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitSubcontoTypeName4DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn debitSubcontoTypeName5DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditLedgerAccountNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditSubcontoTypeName1DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditSubcontoTypeName2DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditSubcontoTypeName3DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditSubcontoTypeName4DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn creditSubcontoTypeName5DataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
    }
}
