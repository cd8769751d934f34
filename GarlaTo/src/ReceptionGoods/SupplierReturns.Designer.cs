namespace GarlaTo.ReceptionGoods
{
    partial class SupplierReturns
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonInsert = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonUpdate = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.supplierReturnsGridView = new System.Windows.Forms.DataGridView();
            this.docDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.linesDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docSumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierReturnsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.waybillsData = new GarlaTo.DataSets.waybillsData();
            this.supplierReturnsTableAdapter = new GarlaTo.DataSets.waybillsDataTableAdapters.SupplierReturnsTableAdapter();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.supplierReturnsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierReturnsBindingSource)).BeginInit();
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
            // supplierReturnsGridView
            // 
            this.supplierReturnsGridView.AllowUserToAddRows = false;
            this.supplierReturnsGridView.AllowUserToDeleteRows = false;
            this.supplierReturnsGridView.AutoGenerateColumns = false;
            this.supplierReturnsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.docDateDataGridViewTextBoxColumn,
            this.docNumberDataGridViewTextBoxColumn,
            this.supplierNameDataGridViewTextBoxColumn,
            this.linesDataGridViewTextBoxColumn,
            this.docSumDataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn});
            this.supplierReturnsGridView.DataSource = this.supplierReturnsBindingSource;
            this.supplierReturnsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.supplierReturnsGridView.Location = new System.Drawing.Point(0, 25);
            this.supplierReturnsGridView.MultiSelect = false;
            this.supplierReturnsGridView.Name = "supplierReturnsGridView";
            this.supplierReturnsGridView.ReadOnly = true;
            this.supplierReturnsGridView.RowHeadersWidth = 24;
            this.supplierReturnsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.supplierReturnsGridView.Size = new System.Drawing.Size(637, 300);
            this.supplierReturnsGridView.TabIndex = 1;
            this.supplierReturnsGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.supplierReturnsGridView_CellDoubleClick);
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
            // supplierNameDataGridViewTextBoxColumn
            // 
            this.supplierNameDataGridViewTextBoxColumn.DataPropertyName = "SupplierName";
            this.supplierNameDataGridViewTextBoxColumn.HeaderText = "Поставщик";
            this.supplierNameDataGridViewTextBoxColumn.Name = "supplierNameDataGridViewTextBoxColumn";
            this.supplierNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.supplierNameDataGridViewTextBoxColumn.Width = 160;
            // 
            // linesDataGridViewTextBoxColumn
            // 
            this.linesDataGridViewTextBoxColumn.DataPropertyName = "Lines";
            this.linesDataGridViewTextBoxColumn.HeaderText = "Позиций";
            this.linesDataGridViewTextBoxColumn.Name = "linesDataGridViewTextBoxColumn";
            this.linesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // docSumDataGridViewTextBoxColumn
            // 
            this.docSumDataGridViewTextBoxColumn.DataPropertyName = "DocSum";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.docSumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.docSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
            this.docSumDataGridViewTextBoxColumn.Name = "docSumDataGridViewTextBoxColumn";
            this.docSumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // supplierReturnsBindingSource
            // 
            this.supplierReturnsBindingSource.DataMember = "SupplierReturns";
            this.supplierReturnsBindingSource.DataSource = this.waybillsData;
            // 
            // waybillsData
            // 
            this.waybillsData.DataSetName = "waybillsData";
            // 
            // SupplierReturns
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 325);
            this.Controls.Add(this.supplierReturnsGridView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "SupplierReturns";
            this.ShowInTaskbar = false;
            this.Text = "Возвраты поставщикам";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.SupplierReturns_FormClosed);
            this.Load += new System.EventHandler(this.SupplierReturns_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.supplierReturnsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.supplierReturnsBindingSource)).EndInit();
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
        public System.Windows.Forms.DataGridView supplierReturnsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn linesDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docSumDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource supplierReturnsBindingSource;
        public DataSets.waybillsData waybillsData;
        public DataSets.waybillsDataTableAdapters.SupplierReturnsTableAdapter supplierReturnsTableAdapter;
    }
}
