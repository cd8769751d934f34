namespace GarlaTo.ReceptionGoods
{
    partial class PartyesDetail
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
            this.dgvParty = new System.Windows.Forms.DataGridView();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.batchColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.readyBeforeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.supplierPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.docQnttyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.restColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.departmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblMoves = new System.Windows.Forms.Label();
            this.dgvMoves = new System.Windows.Forms.DataGridView();
            this.moveDateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveDocTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveDocNumberColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveDepartmentColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveQnttyColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.moveSumColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dgvParty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoves)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvParty
            // 
            this.dgvParty.AllowUserToAddRows = false;
            this.dgvParty.AllowUserToDeleteRows = false;
            this.dgvParty.AutoGenerateColumns = false;
            this.dgvParty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fullNameColumn,
            this.manufacturerColumn,
            this.supplierColumn,
            this.docNumberColumn,
            this.docDateColumn,
            this.batchColumn,
            this.readyBeforeColumn,
            this.supplierPriceColumn,
            this.retailPriceColumn,
            this.docQnttyColumn,
            this.restColumn,
            this.barCodeColumn,
            this.departmentColumn});
            this.dgvParty.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvParty.Name = "dgvParty";
            this.dgvParty.ReadOnly = true;
            this.dgvParty.Size = new System.Drawing.Size(900, 60);
            this.dgvParty.TabIndex = 0;
            // 
            // fullNameColumn
            // 
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "Наименование";
            this.fullNameColumn.Name = "fullNameColumn";
            this.fullNameColumn.ReadOnly = true;
            // 
            // manufacturerColumn
            // 
            this.manufacturerColumn.DataPropertyName = "ManufacturerName";
            this.manufacturerColumn.HeaderText = "Производитель";
            this.manufacturerColumn.Name = "manufacturerColumn";
            this.manufacturerColumn.ReadOnly = true;
            // 
            // supplierColumn
            // 
            this.supplierColumn.DataPropertyName = "cName";
            this.supplierColumn.HeaderText = "Поставщик";
            this.supplierColumn.Name = "supplierColumn";
            this.supplierColumn.ReadOnly = true;
            // 
            // docNumberColumn
            // 
            this.docNumberColumn.DataPropertyName = "ContragentDocNumber";
            this.docNumberColumn.HeaderText = "Номер накладной";
            this.docNumberColumn.Name = "docNumberColumn";
            this.docNumberColumn.ReadOnly = true;
            // 
            // docDateColumn
            // 
            this.docDateColumn.DataPropertyName = "ContragentDocDate";
            this.docDateColumn.HeaderText = "Дата накладной";
            this.docDateColumn.Name = "docDateColumn";
            this.docDateColumn.ReadOnly = true;
            // 
            // batchColumn
            // 
            this.batchColumn.DataPropertyName = "BatchNumber";
            this.batchColumn.HeaderText = "Серия";
            this.batchColumn.Name = "batchColumn";
            this.batchColumn.ReadOnly = true;
            // 
            // readyBeforeColumn
            // 
            this.readyBeforeColumn.DataPropertyName = "ReadyBefore";
            this.readyBeforeColumn.HeaderText = "Срок годности";
            this.readyBeforeColumn.Name = "readyBeforeColumn";
            this.readyBeforeColumn.ReadOnly = true;
            // 
            // supplierPriceColumn
            // 
            this.supplierPriceColumn.DataPropertyName = "SupplierPrice";
            this.supplierPriceColumn.HeaderText = "Цена поставщика";
            this.supplierPriceColumn.Name = "supplierPriceColumn";
            this.supplierPriceColumn.ReadOnly = true;
            // 
            // retailPriceColumn
            // 
            this.retailPriceColumn.DataPropertyName = "RetailPrice";
            this.retailPriceColumn.HeaderText = "Цена";
            this.retailPriceColumn.Name = "retailPriceColumn";
            this.retailPriceColumn.ReadOnly = true;
            // 
            // docQnttyColumn
            // 
            this.docQnttyColumn.DataPropertyName = "DocQntty";
            this.docQnttyColumn.HeaderText = "Количество в поставке";
            this.docQnttyColumn.Name = "docQnttyColumn";
            this.docQnttyColumn.ReadOnly = true;
            // 
            // restColumn
            // 
            this.restColumn.DataPropertyName = "RestQntty";
            this.restColumn.HeaderText = "Остаток";
            this.restColumn.Name = "restColumn";
            this.restColumn.ReadOnly = true;
            // 
            // barCodeColumn
            // 
            this.barCodeColumn.DataPropertyName = "BarCode";
            this.barCodeColumn.HeaderText = "Штрихкод";
            this.barCodeColumn.Name = "barCodeColumn";
            this.barCodeColumn.ReadOnly = true;
            // 
            // departmentColumn
            // 
            this.departmentColumn.DataPropertyName = "DepartmentName";
            this.departmentColumn.HeaderText = "Подразделение";
            this.departmentColumn.Name = "departmentColumn";
            this.departmentColumn.ReadOnly = true;
            // 
            // lblMoves
            // 
            this.lblMoves.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblMoves.Name = "lblMoves";
            this.lblMoves.Size = new System.Drawing.Size(900, 20);
            this.lblMoves.TabIndex = 1;
            this.lblMoves.Text = "Движение партии";
            // 
            // dgvMoves
            // 
            this.dgvMoves.AllowUserToAddRows = false;
            this.dgvMoves.AllowUserToDeleteRows = false;
            this.dgvMoves.AutoGenerateColumns = false;
            this.dgvMoves.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.moveDateColumn,
            this.moveDocTypeColumn,
            this.moveDocNumberColumn,
            this.moveDepartmentColumn,
            this.moveQnttyColumn,
            this.moveSumColumn});
            this.dgvMoves.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvMoves.Name = "dgvMoves";
            this.dgvMoves.ReadOnly = true;
            this.dgvMoves.TabIndex = 2;
            // 
            // moveDateColumn
            // 
            this.moveDateColumn.DataPropertyName = "DocDate";
            this.moveDateColumn.HeaderText = "Дата";
            this.moveDateColumn.Name = "moveDateColumn";
            this.moveDateColumn.ReadOnly = true;
            // 
            // moveDocTypeColumn
            // 
            this.moveDocTypeColumn.DataPropertyName = "DocTypeName";
            this.moveDocTypeColumn.HeaderText = "Документ";
            this.moveDocTypeColumn.Name = "moveDocTypeColumn";
            this.moveDocTypeColumn.ReadOnly = true;
            // 
            // moveDocNumberColumn
            // 
            this.moveDocNumberColumn.DataPropertyName = "DocNumber";
            this.moveDocNumberColumn.HeaderText = "Номер";
            this.moveDocNumberColumn.Name = "moveDocNumberColumn";
            this.moveDocNumberColumn.ReadOnly = true;
            // 
            // moveDepartmentColumn
            // 
            this.moveDepartmentColumn.DataPropertyName = "DepartmentName";
            this.moveDepartmentColumn.HeaderText = "Подразделение";
            this.moveDepartmentColumn.Name = "moveDepartmentColumn";
            this.moveDepartmentColumn.ReadOnly = true;
            // 
            // moveQnttyColumn
            // 
            this.moveQnttyColumn.DataPropertyName = "Qntty";
            this.moveQnttyColumn.HeaderText = "Количество";
            this.moveQnttyColumn.Name = "moveQnttyColumn";
            this.moveQnttyColumn.ReadOnly = true;
            // 
            // moveSumColumn
            // 
            this.moveSumColumn.DataPropertyName = "RetailSum";
            this.moveSumColumn.HeaderText = "Сумма";
            this.moveSumColumn.Name = "moveSumColumn";
            this.moveSumColumn.ReadOnly = true;
            // 
            // PartyesDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 400);
            this.Controls.Add(this.dgvMoves);
            this.Controls.Add(this.lblMoves);
            this.Controls.Add(this.dgvParty);
            this.Name = "PartyesDetail";
            this.Text = "Партия";
            this.Load += new System.EventHandler(this.PartyesDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvParty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMoves)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dgvParty;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn batchColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn readyBeforeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn supplierPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn docQnttyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn restColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn departmentColumn;
        private System.Windows.Forms.Label lblMoves;
        private System.Windows.Forms.DataGridView dgvMoves;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveDateColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveDocTypeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveDocNumberColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveDepartmentColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveQnttyColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn moveSumColumn;
    }
}
