namespace GarlaTo.Stock
{
    partial class Disgathers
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
            this.disgathersGridView = new System.Windows.Forms.DataGridView();
            this.docDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.goodsName0DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPrice0DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.disgathersBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.stock = new GarlaTo.DataSets.Stock();
            this.disgathersTableAdapter = new GarlaTo.DataSets.StockTableAdapters.DisgathersTableAdapter();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.disgathersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disgathersBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonInsert,
            this.toolStripButtonUpdate});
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
            this.toolStripButtonUpdate.Text = "Открыть";
            this.toolStripButtonUpdate.Click += new System.EventHandler(this.toolStripUpdate_Click);
            // 
            // 
            // disgathersGridView
            // 
            this.disgathersGridView.AllowUserToAddRows = false;
            this.disgathersGridView.AllowUserToDeleteRows = false;
            this.disgathersGridView.AutoGenerateColumns = false;
            this.disgathersGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.docDateDataGridViewTextBoxColumn,
            this.docNumberDataGridViewTextBoxColumn,
            this.goodsName0DataGridViewTextBoxColumn,
            this.retailPrice0DataGridViewTextBoxColumn,
            this.noteDataGridViewTextBoxColumn});
            this.disgathersGridView.DataSource = this.disgathersBindingSource;
            this.disgathersGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.disgathersGridView.Location = new System.Drawing.Point(0, 25);
            this.disgathersGridView.MultiSelect = false;
            this.disgathersGridView.Name = "disgathersGridView";
            this.disgathersGridView.ReadOnly = true;
            this.disgathersGridView.RowHeadersWidth = 24;
            this.disgathersGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.disgathersGridView.Size = new System.Drawing.Size(637, 300);
            this.disgathersGridView.TabIndex = 1;
            this.disgathersGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.disgathersGridView_CellDoubleClick);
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
            // goodsName0DataGridViewTextBoxColumn
            // 
            this.goodsName0DataGridViewTextBoxColumn.DataPropertyName = "GoodsName0";
            this.goodsName0DataGridViewTextBoxColumn.HeaderText = "Наименование";
            this.goodsName0DataGridViewTextBoxColumn.Name = "goodsName0DataGridViewTextBoxColumn";
            this.goodsName0DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // retailPrice0DataGridViewTextBoxColumn
            // 
            this.retailPrice0DataGridViewTextBoxColumn.DataPropertyName = "RetailPrice0";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N2";
            this.retailPrice0DataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.retailPrice0DataGridViewTextBoxColumn.HeaderText = "Цена";
            this.retailPrice0DataGridViewTextBoxColumn.Name = "retailPrice0DataGridViewTextBoxColumn";
            this.retailPrice0DataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // disgathersBindingSource
            // 
            this.disgathersBindingSource.DataMember = "Disgathers";
            this.disgathersBindingSource.DataSource = this.stock;
            // 
            // stock
            // 
            this.stock.DataSetName = "Stock";
            // 
            // Disgathers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 325);
            this.Controls.Add(this.disgathersGridView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "Disgathers";
            this.ShowInTaskbar = false;
            this.Text = "Разборка товара";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Disgathers_FormClosed);
            this.Load += new System.EventHandler(this.Disgathers_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.disgathersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disgathersBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonInsert;
        private System.Windows.Forms.ToolStripButton toolStripButtonUpdate;
        internal System.Windows.Forms.DataGridView disgathersGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn goodsName0DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPrice0DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
        private System.Windows.Forms.BindingSource disgathersBindingSource;
        internal DataSets.Stock stock;
        internal DataSets.StockTableAdapters.DisgathersTableAdapter disgathersTableAdapter;
    }
}
