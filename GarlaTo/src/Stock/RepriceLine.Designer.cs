namespace GarlaTo.Stock
{
    partial class RepriceLine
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
            this.partiesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dictionary = new GarlaTo.DataSets.Dictionary();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.numericUpDownQntty = new System.Windows.Forms.NumericUpDown();
            this.labelQntty = new System.Windows.Forms.Label();
            this.labelNewPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelOldPrice = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.numericUpDownPrice = new System.Windows.Forms.NumericUpDown();
            this.partiesTableAdapter = new GarlaTo.DataSets.DictionaryTableAdapters.PartiesTableAdapter();
            this.buttonParty = new System.Windows.Forms.Button();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.textBoxQualityLossMark = new System.Windows.Forms.TextBox();
            this.labelQualityLossMark = new System.Windows.Forms.Label();
            this.textBoxReasonText = new System.Windows.Forms.TextBox();
            this.labelReasonText = new System.Windows.Forms.Label();
            this.comboBoxReasonName = new System.Windows.Forms.ComboBox();
            this.labelReasonName = new System.Windows.Forms.Label();
            this.repriceWriteoffReasonBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.repriceWriteoffReasonTableAdapter = new GarlaTo.DataSets.DictionaryTableAdapters.RepriceWriteoffReasonTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.partiesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQntty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repriceWriteoffReasonBindingSource)).BeginInit();
            this.SuspendLayout();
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
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 8);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(88, 20);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Наименование";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxManufacturer.Location = new System.Drawing.Point(106, 40);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new System.Drawing.Size(378, 20);
            this.textBoxManufacturer.TabIndex = 4;
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Location = new System.Drawing.Point(12, 40);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(88, 20);
            this.labelManufacturer.TabIndex = 3;
            this.labelManufacturer.Text = "Производитель";
            this.labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownQntty
            // 
            this.numericUpDownQntty.Location = new System.Drawing.Point(425, 72);
            this.numericUpDownQntty.Name = "numericUpDownQntty";
            this.numericUpDownQntty.Size = new System.Drawing.Size(59, 20);
            this.numericUpDownQntty.TabIndex = 10;
            this.numericUpDownQntty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownQntty.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelQntty
            // 
            this.labelQntty.Location = new System.Drawing.Point(350, 72);
            this.labelQntty.Name = "labelQntty";
            this.labelQntty.Size = new System.Drawing.Size(69, 20);
            this.labelQntty.TabIndex = 9;
            this.labelQntty.Text = "Количество";
            this.labelQntty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNewPrice
            // 
            this.labelNewPrice.Location = new System.Drawing.Point(188, 72);
            this.labelNewPrice.Name = "labelNewPrice";
            this.labelNewPrice.Size = new System.Drawing.Size(71, 20);
            this.labelNewPrice.TabIndex = 7;
            this.labelNewPrice.Text = "Новая цена";
            this.labelNewPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrice.Location = new System.Drawing.Point(106, 72);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.ReadOnly = true;
            this.textBoxPrice.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice.TabIndex = 6;
            this.textBoxPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelOldPrice
            // 
            this.labelOldPrice.Location = new System.Drawing.Point(12, 72);
            this.labelOldPrice.Name = "labelOldPrice";
            this.labelOldPrice.Size = new System.Drawing.Size(88, 20);
            this.labelOldPrice.TabIndex = 5;
            this.labelOldPrice.Text = "Старая цена";
            this.labelOldPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(106, 202);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(378, 20);
            this.textBoxNote.TabIndex = 18;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(12, 202);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(88, 20);
            this.labelNote.TabIndex = 17;
            this.labelNote.Text = "Примечание";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(409, 232);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 20;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(328, 232);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 19;
            this.buttonAccept.Text = "Сохранить";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // numericUpDownPrice
            // 
            this.numericUpDownPrice.DecimalPlaces = 2;
            this.numericUpDownPrice.Location = new System.Drawing.Point(265, 72);
            this.numericUpDownPrice.Name = "numericUpDownPrice";
            this.numericUpDownPrice.Size = new System.Drawing.Size(76, 20);
            this.numericUpDownPrice.TabIndex = 8;
            this.numericUpDownPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // partiesTableAdapter
            // 
            this.partiesTableAdapter.ClearBeforeFill = true;
            // 
            // buttonParty
            // 
            this.buttonParty.Location = new System.Drawing.Point(464, 8);
            this.buttonParty.Name = "buttonParty";
            this.buttonParty.Size = new System.Drawing.Size(20, 20);
            this.buttonParty.TabIndex = 2;
            this.buttonParty.Text = "…";
            this.buttonParty.UseVisualStyleBackColor = true;
            this.buttonParty.Click += new System.EventHandler(this.buttonParty_Click);
            // 
            // textBoxName
            // 
            this.textBoxName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName.Location = new System.Drawing.Point(106, 8);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.ReadOnly = true;
            this.textBoxName.Size = new System.Drawing.Size(358, 20);
            this.textBoxName.TabIndex = 1;
            // 
            // textBoxQualityLossMark
            // 
            this.textBoxQualityLossMark.Location = new System.Drawing.Point(106, 172);
            this.textBoxQualityLossMark.Name = "textBoxQualityLossMark";
            this.textBoxQualityLossMark.Size = new System.Drawing.Size(378, 20);
            this.textBoxQualityLossMark.TabIndex = 16;
            // 
            // labelQualityLossMark
            // 
            this.labelQualityLossMark.Location = new System.Drawing.Point(12, 166);
            this.labelQualityLossMark.Name = "labelQualityLossMark";
            this.labelQualityLossMark.Size = new System.Drawing.Size(88, 32);
            this.labelQualityLossMark.TabIndex = 15;
            this.labelQualityLossMark.Text = "Признаки пони-\r\nжения качества";
            this.labelQualityLossMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxReasonText
            // 
            this.textBoxReasonText.Location = new System.Drawing.Point(106, 140);
            this.textBoxReasonText.Name = "textBoxReasonText";
            this.textBoxReasonText.Size = new System.Drawing.Size(378, 20);
            this.textBoxReasonText.TabIndex = 14;
            // 
            // labelReasonText
            // 
            this.labelReasonText.Location = new System.Drawing.Point(12, 134);
            this.labelReasonText.Name = "labelReasonText";
            this.labelReasonText.Size = new System.Drawing.Size(88, 32);
            this.labelReasonText.TabIndex = 13;
            this.labelReasonText.Text = "Примечание к причине уценки";
            this.labelReasonText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBoxReasonName
            // 
            this.comboBoxReasonName.DataSource = this.repriceWriteoffReasonBindingSource;
            this.comboBoxReasonName.DisplayMember = "Name";
            this.comboBoxReasonName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxReasonName.FormattingEnabled = true;
            this.comboBoxReasonName.Location = new System.Drawing.Point(106, 108);
            this.comboBoxReasonName.Name = "comboBoxReasonName";
            this.comboBoxReasonName.Size = new System.Drawing.Size(378, 21);
            this.comboBoxReasonName.TabIndex = 12;
            this.comboBoxReasonName.ValueMember = "Id";
            // 
            // labelReasonName
            // 
            this.labelReasonName.Location = new System.Drawing.Point(12, 108);
            this.labelReasonName.Name = "labelReasonName";
            this.labelReasonName.Size = new System.Drawing.Size(88, 21);
            this.labelReasonName.TabIndex = 11;
            this.labelReasonName.Text = "Причина уценки";
            this.labelReasonName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // repriceWriteoffReasonBindingSource
            // 
            this.repriceWriteoffReasonBindingSource.DataMember = "RepriceWriteoffReason";
            this.repriceWriteoffReasonBindingSource.DataSource = this.dictionary;
            // 
            // repriceWriteoffReasonTableAdapter
            // 
            this.repriceWriteoffReasonTableAdapter.ClearBeforeFill = true;
            // 
            // RepriceLine
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(498, 267);
            this.Controls.Add(this.textBoxQualityLossMark);
            this.Controls.Add(this.labelQualityLossMark);
            this.Controls.Add(this.textBoxReasonText);
            this.Controls.Add(this.labelReasonText);
            this.Controls.Add(this.comboBoxReasonName);
            this.Controls.Add(this.labelReasonName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonParty);
            this.Controls.Add(this.numericUpDownPrice);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelOldPrice);
            this.Controls.Add(this.labelNewPrice);
            this.Controls.Add(this.numericUpDownQntty);
            this.Controls.Add(this.labelQntty);
            this.Controls.Add(this.textBoxManufacturer);
            this.Controls.Add(this.labelManufacturer);
            this.Controls.Add(this.labelName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RepriceLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "RepriceLine";
            this.Load += new System.EventHandler(this.RepriceLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.partiesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQntty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repriceWriteoffReasonBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxManufacturer;
        private System.Windows.Forms.Label labelManufacturer;
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.NumericUpDown numericUpDownQntty;
        private System.Windows.Forms.Label labelQntty;
        private System.Windows.Forms.Label labelNewPrice;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.NumericUpDown numericUpDownPrice;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label labelOldPrice;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.BindingSource partiesBindingSource;
        private DataSets.Dictionary dictionary;
        private DataSets.DictionaryTableAdapters.PartiesTableAdapter partiesTableAdapter;
        private System.Windows.Forms.Button buttonParty;
        private System.Windows.Forms.TextBox textBoxName;
        protected System.Windows.Forms.TextBox textBoxQualityLossMark;
        protected System.Windows.Forms.Label labelQualityLossMark;
        protected System.Windows.Forms.TextBox textBoxReasonText;
        protected System.Windows.Forms.Label labelReasonText;
        private System.Windows.Forms.ComboBox comboBoxReasonName;
        protected System.Windows.Forms.Label labelReasonName;
        private System.Windows.Forms.BindingSource repriceWriteoffReasonBindingSource;
        private DataSets.DictionaryTableAdapters.RepriceWriteoffReasonTableAdapter repriceWriteoffReasonTableAdapter;
    }
}
