namespace GarlaTo.Stock
{
    partial class PartyChoice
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle retailPriceCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle qnttyCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.partiesGridView = new System.Windows.Forms.DataGridView();
            this.partiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dictionary = new GarlaTo.DataSets.Dictionary();
            this.timerAutoSearch = new System.Windows.Forms.Timer(this.components);
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.partiesTableAdapter = new GarlaTo.DataSets.DictionaryTableAdapters.PartiesTableAdapter();
            this.countryNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.manufacturerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReadyBefore = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Дата = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.partiesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(469, 332);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 1;
            this.buttonAccept.Text = "Выбрать";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(550, 332);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // partiesGridView
            // 
            this.partiesGridView.AllowUserToAddRows = false;
            this.partiesGridView.AllowUserToDeleteRows = false;
            this.partiesGridView.AutoGenerateColumns = false;
            this.partiesGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.partiesGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.countryNameDataGridViewTextBoxColumn,
            this.barcodeDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.manufacturerNameDataGridViewTextBoxColumn,
            this.retailPriceDataGridViewTextBoxColumn,
            this.qnttyDataGridViewTextBoxColumn,
            this.ReadyBefore,
            this.Дата,
            this.noteDataGridViewTextBoxColumn});
            this.partiesGridView.DataSource = this.partiesBindingSource;
            this.partiesGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.partiesGridView.Location = new System.Drawing.Point(0, 0);
            this.partiesGridView.MultiSelect = false;
            this.partiesGridView.Name = "partiesGridView";
            this.partiesGridView.ReadOnly = true;
            this.partiesGridView.RowHeadersWidth = 24;
            this.partiesGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.partiesGridView.Size = new System.Drawing.Size(637, 326);
            this.partiesGridView.TabIndex = 0;
            this.partiesGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.partiesGridView_KeyDown);
            this.partiesGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.partiesGridView_Scroll);
            this.partiesGridView.CurrentCellChanged += new System.EventHandler(this.partiesGridView_CurrentCellChanged);
            this.partiesGridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.partiesGridView_KeyPress);
            this.partiesGridView.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.partiesGridView_MouseDoubleClick);
            // 
            // partiesBindingSource
            // 
            this.partiesBindingSource.DataMember = "Parties";
            this.partiesBindingSource.DataSource = this.dictionary;
            // 
            // dictionary
            // 
            this.dictionary.DataSetName = "Dictionary";
            this.dictionary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // timerAutoSearch
            // 
            this.timerAutoSearch.Tick += new System.EventHandler(this.timerAutoSearch_Tick);
            // 
            // textBoxName
            // 
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.HideSelection = false;
            this.textBoxName.Location = new System.Drawing.Point(3, 337);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(100, 20);
            this.textBoxName.TabIndex = 5;
            this.textBoxName.TabStop = false;
            // 
            // partiesTableAdapter
            // 
            this.partiesTableAdapter.ClearBeforeFill = true;
            // 
            // countryNameDataGridViewTextBoxColumn
            // 
            this.countryNameDataGridViewTextBoxColumn.DataPropertyName = "CountryName";
            this.countryNameDataGridViewTextBoxColumn.HeaderText = "Страна";
            this.countryNameDataGridViewTextBoxColumn.Name = "countryNameDataGridViewTextBoxColumn";
            this.countryNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // barcodeDataGridViewTextBoxColumn
            // 
            this.barcodeDataGridViewTextBoxColumn.DataPropertyName = "Barcode";
            this.barcodeDataGridViewTextBoxColumn.HeaderText = "Штрих-код";
            this.barcodeDataGridViewTextBoxColumn.Name = "barcodeDataGridViewTextBoxColumn";
            this.barcodeDataGridViewTextBoxColumn.ReadOnly = true;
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
            // retailPriceDataGridViewTextBoxColumn
            // 
            this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
            retailPriceCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            retailPriceCellStyle.Format = "N2";
            retailPriceCellStyle.NullValue = null;
            this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = retailPriceCellStyle;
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
            this.qnttyDataGridViewTextBoxColumn.HeaderText = "Остаток";
            this.qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
            this.qnttyDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // ReadyBefore
            // 
            this.ReadyBefore.DataPropertyName = "ReadyBefore";
            this.ReadyBefore.HeaderText = "Срок";
            this.ReadyBefore.Name = "ReadyBefore";
            this.ReadyBefore.ReadOnly = true;
            // 
            // Дата
            // 
            this.Дата.DataPropertyName = "DocDate";
            this.Дата.HeaderText = "Приход";
            this.Дата.Name = "Дата";
            this.Дата.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // PartyChoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(637, 362);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.partiesGridView);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.MinimizeBox = false;
            this.Name = "PartyChoice";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 36);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Выбор партии";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PartyChoice_FormClosed);
            this.Load += new System.EventHandler(this.PartyChoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.partiesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partiesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.DataGridView partiesGridView;
        private System.Windows.Forms.BindingSource partiesBindingSource;
        private GarlaTo.DataSets.Dictionary dictionary;
        private GarlaTo.DataSets.DictionaryTableAdapters.PartiesTableAdapter partiesTableAdapter;
        private System.Windows.Forms.Timer timerAutoSearch;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.DataGridViewTextBoxColumn countryNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcodeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReadyBefore;
        private System.Windows.Forms.DataGridViewTextBoxColumn Дата;
        private System.Windows.Forms.DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;
    }
}
