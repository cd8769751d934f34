namespace GarlaTo.Stock
{
    partial class Reprices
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
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.repricesGridView = new System.Windows.Forms.DataGridView();
            this.docDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.repricesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stock = new GarlaTo.DataSets.Stock();
            this.repricesTableAdapter = new GarlaTo.DataSets.StockTableAdapters.RepricesTableAdapter();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repricesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repricesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonInsert,
            this.toolStripButtonUpdate,
            this.toolStripButtonDelete});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(637, 25);
            this.toolStrip1.TabIndex = 0;
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Text = "Обновить";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripButtonInsert
            // 
            this.toolStripButtonInsert.Name = "toolStripButtonInsert";
            this.toolStripButtonInsert.Text = "Создать";
            this.toolStripButtonInsert.Click += new System.EventHandler(this.toolStripInsert_Click);
            // 
            // toolStripButtonUpdate
            // 
            this.toolStripButtonUpdate.Name = "toolStripButtonUpdate";
            this.toolStripButtonUpdate.Text = "Исправить";
            this.toolStripButtonUpdate.Click += new System.EventHandler(this.toolStripUpdate_Click);
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Text = "Удалить";
            this.toolStripButtonDelete.Click += new System.EventHandler(this.toolStripDelete_Click);
            // 
            // repricesGridView
            // 
            this.repricesGridView.AllowUserToAddRows = false;
            this.repricesGridView.AllowUserToDeleteRows = false;
            this.repricesGridView.AutoGenerateColumns = false;
            this.repricesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.docDateDataGridViewTextBoxColumn,
            this.docNumberDataGridViewTextBoxColumn,
            this.linesDataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn});
            this.repricesGridView.DataSource = this.repricesBindingSource;
            this.repricesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.repricesGridView.Location = new System.Drawing.Point(0, 25);
            this.repricesGridView.MultiSelect = false;
            this.repricesGridView.Name = "repricesGridView";
            this.repricesGridView.ReadOnly = true;
            this.repricesGridView.RowHeadersWidth = 24;
            this.repricesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.repricesGridView.Size = new System.Drawing.Size(637, 300);
            this.repricesGridView.TabIndex = 1;
            this.repricesGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.repricesGridView_CellDoubleClick);
            // 
            // docDateDataGridViewTextBoxColumn
            // 
            this.docDateDataGridViewTextBoxColumn.DataPropertyName = "DocDate";
            this.docDateDataGridViewTextBoxColumn.HeaderText = "Дата";
            this.docDateDataGridViewTextBoxColumn.Name = "docDateDataGridViewTextBoxColumn";
            this.docDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // docNumberDataGridViewTextBoxColumn
            // 
            this.docNumberDataGridViewTextBoxColumn.DataPropertyName = "DocNumber";
            this.docNumberDataGridViewTextBoxColumn.HeaderText = "Номер";
            this.docNumberDataGridViewTextBoxColumn.Name = "docNumberDataGridViewTextBoxColumn";
            this.docNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // linesDataGridViewTextBoxColumn
            // 
            this.linesDataGridViewTextBoxColumn.DataPropertyName = "Lines";
            this.linesDataGridViewTextBoxColumn.HeaderText = "Позиций";
            this.linesDataGridViewTextBoxColumn.Name = "linesDataGridViewTextBoxColumn";
            this.linesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // repricesBindingSource
            // 
            this.repricesBindingSource.DataMember = "Reprices";
            this.repricesBindingSource.DataSource = this.stock;
            // 
            // stock
            // 
            this.stock.DataSetName = "Stock";
            // 
            // Reprices
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 325);
            this.Controls.Add(this.repricesGridView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Reprices";
            this.ShowInTaskbar = false;
            this.Text = "Переоценки";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Reprices_FormClosed);
            this.Load += new System.EventHandler(this.Reprices_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repricesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repricesBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        internal System.Windows.Forms.DataGridView repricesGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource repricesBindingSource;
        internal DataSets.Stock stock;
        internal DataSets.StockTableAdapters.RepricesTableAdapter repricesTableAdapter;
    }
}
