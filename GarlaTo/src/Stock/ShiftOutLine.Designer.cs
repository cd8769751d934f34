namespace GarlaTo.Stock
{
    partial class ShiftOutLine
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
            this.dictionary = new GarlaTo.DataSets.Dictionary();
            this.partiesTableAdapter = new GarlaTo.DataSets.DictionaryTableAdapters.PartiesTableAdapter();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.buttonParty = new System.Windows.Forms.Button();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelQntty = new System.Windows.Forms.Label();
            this.numericUpDownQntty = new System.Windows.Forms.NumericUpDown();
            this.labelSum = new System.Windows.Forms.Label();
            this.textBoxSum = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQntty)).BeginInit();
            this.SuspendLayout();
            // 
            // dictionary
            // 
            this.dictionary.DataSetName = "Dictionary";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(12, 8);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(88, 20);
            this.labelName.TabIndex = 0;
            this.labelName.Text = "Название";
            this.labelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(106, 8);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(322, 20);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.ReadOnly = true;
            // 
            // buttonParty
            // 
            this.buttonParty.Location = new System.Drawing.Point(432, 7);
            this.buttonParty.Name = "buttonParty";
            this.buttonParty.Size = new System.Drawing.Size(28, 22);
            this.buttonParty.TabIndex = 2;
            this.buttonParty.Text = "...";
            this.buttonParty.Click += new System.EventHandler(this.buttonParty_Click);
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Location = new System.Drawing.Point(12, 36);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(88, 20);
            this.labelManufacturer.TabIndex = 3;
            this.labelManufacturer.Text = "Производитель";
            this.labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Location = new System.Drawing.Point(106, 36);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.Size = new System.Drawing.Size(354, 20);
            this.textBoxManufacturer.TabIndex = 4;
            this.textBoxManufacturer.ReadOnly = true;
            // 
            // labelPrice
            // 
            this.labelPrice.Location = new System.Drawing.Point(12, 64);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Size = new System.Drawing.Size(88, 20);
            this.labelPrice.TabIndex = 5;
            this.labelPrice.Text = "Цена";
            this.labelPrice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(106, 64);
            this.textBoxPrice.Name = "textBoxPrice";
            this.textBoxPrice.Size = new System.Drawing.Size(354, 20);
            this.textBoxPrice.TabIndex = 6;
            this.textBoxPrice.ReadOnly = true;
            // 
            // labelQntty
            // 
            this.labelQntty.Location = new System.Drawing.Point(12, 92);
            this.labelQntty.Name = "labelQntty";
            this.labelQntty.Size = new System.Drawing.Size(88, 20);
            this.labelQntty.TabIndex = 7;
            this.labelQntty.Text = "Количество";
            this.labelQntty.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownQntty
            // 
            this.numericUpDownQntty.Location = new System.Drawing.Point(106, 92);
            this.numericUpDownQntty.Name = "numericUpDownQntty";
            this.numericUpDownQntty.Size = new System.Drawing.Size(354, 20);
            this.numericUpDownQntty.TabIndex = 8;
            this.numericUpDownQntty.ValueChanged += new System.EventHandler(this.numericUpDownQntty_ValueChanged);
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(12, 120);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(88, 20);
            this.labelSum.TabIndex = 9;
            this.labelSum.Text = "Сумма";
            this.labelSum.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxSum
            // 
            this.textBoxSum.Location = new System.Drawing.Point(106, 120);
            this.textBoxSum.Name = "textBoxSum";
            this.textBoxSum.Size = new System.Drawing.Size(354, 20);
            this.textBoxSum.TabIndex = 10;
            this.textBoxSum.ReadOnly = true;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(12, 148);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(88, 20);
            this.labelNote.TabIndex = 11;
            this.labelNote.Text = "Примечание";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(106, 148);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(354, 20);
            this.textBoxNote.TabIndex = 12;
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(304, 180);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 13;
            this.buttonAccept.Text = "Ок";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(385, 180);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Отмена";
            // 
            // ShiftOutLine
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(472, 214);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.buttonParty);
            this.Controls.Add(this.labelManufacturer);
            this.Controls.Add(this.textBoxManufacturer);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelQntty);
            this.Controls.Add(this.numericUpDownQntty);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.textBoxSum);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShiftOutLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ShiftOutLine_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dictionary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQntty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private GarlaTo.DataSets.Dictionary dictionary;
        private GarlaTo.DataSets.DictionaryTableAdapters.PartiesTableAdapter partiesTableAdapter;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Button buttonParty;
        private System.Windows.Forms.Label labelManufacturer;
        private System.Windows.Forms.TextBox textBoxManufacturer;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label labelQntty;
        private System.Windows.Forms.NumericUpDown numericUpDownQntty;
        private System.Windows.Forms.Label labelSum;
        private System.Windows.Forms.TextBox textBoxSum;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
    }
}
