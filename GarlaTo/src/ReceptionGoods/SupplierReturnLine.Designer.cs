namespace GarlaTo.ReceptionGoods
{
    partial class SupplierReturnLine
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
            this.labelParty = new System.Windows.Forms.Label();
            this.textBoxParty = new System.Windows.Forms.TextBox();
            this.buttonParty = new System.Windows.Forms.Button();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.textBoxPrice = new System.Windows.Forms.TextBox();
            this.labelQntty = new System.Windows.Forms.Label();
            this.numericUpDownQntty = new System.Windows.Forms.NumericUpDown();
            this.labelNote = new System.Windows.Forms.Label();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQntty)).BeginInit();
            this.SuspendLayout();
            // 
            // labelParty
            // 
            this.labelParty.AutoSize = true;
            this.labelParty.Location = new System.Drawing.Point(12, 15);
            this.labelParty.Size = new System.Drawing.Size(80, 13);
            this.labelParty.Text = "Партия";
            this.labelParty.Name = "labelParty";
            // 
            // textBoxParty
            // 
            this.textBoxParty.Location = new System.Drawing.Point(110, 12);
            this.textBoxParty.ReadOnly = true;
            this.textBoxParty.Size = new System.Drawing.Size(300, 20);
            this.textBoxParty.TabIndex = 1;
            this.textBoxParty.Name = "textBoxParty";
            // 
            // buttonParty
            // 
            this.buttonParty.Location = new System.Drawing.Point(416, 11);
            this.buttonParty.Size = new System.Drawing.Size(28, 22);
            this.buttonParty.TabIndex = 2;
            this.buttonParty.Text = "...";
            this.buttonParty.UseVisualStyleBackColor = true;
            this.buttonParty.Click += new System.EventHandler(this.buttonParty_Click);
            this.buttonParty.Name = "buttonParty";
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.AutoSize = true;
            this.labelManufacturer.Location = new System.Drawing.Point(12, 43);
            this.labelManufacturer.Size = new System.Drawing.Size(80, 13);
            this.labelManufacturer.Text = "Производитель";
            this.labelManufacturer.Name = "labelManufacturer";
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.Location = new System.Drawing.Point(110, 40);
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new System.Drawing.Size(334, 20);
            this.textBoxManufacturer.TabIndex = 3;
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            // 
            // labelPrice
            // 
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(12, 71);
            this.labelPrice.Size = new System.Drawing.Size(80, 13);
            this.labelPrice.Text = "Цена";
            this.labelPrice.Name = "labelPrice";
            // 
            // textBoxPrice
            // 
            this.textBoxPrice.Location = new System.Drawing.Point(110, 68);
            this.textBoxPrice.ReadOnly = true;
            this.textBoxPrice.Size = new System.Drawing.Size(100, 20);
            this.textBoxPrice.TabIndex = 4;
            this.textBoxPrice.Name = "textBoxPrice";
            // 
            // labelQntty
            // 
            this.labelQntty.AutoSize = true;
            this.labelQntty.Location = new System.Drawing.Point(12, 99);
            this.labelQntty.Size = new System.Drawing.Size(80, 13);
            this.labelQntty.Text = "Количество";
            this.labelQntty.Name = "labelQntty";
            // 
            // numericUpDownQntty
            // 
            this.numericUpDownQntty.Location = new System.Drawing.Point(110, 96);
            this.numericUpDownQntty.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.numericUpDownQntty.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownQntty.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownQntty.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownQntty.TabIndex = 5;
            this.numericUpDownQntty.Name = "numericUpDownQntty";
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.Location = new System.Drawing.Point(12, 127);
            this.labelNote.Size = new System.Drawing.Size(80, 13);
            this.labelNote.Text = "Примечание";
            this.labelNote.Name = "labelNote";
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(110, 124);
            this.textBoxNote.Size = new System.Drawing.Size(334, 20);
            this.textBoxNote.TabIndex = 6;
            this.textBoxNote.Name = "textBoxNote";
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(288, 156);
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 7;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Name = "buttonOk";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(369, 156);
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 8;
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Name = "buttonCancel";
            // 
            // SupplierReturnLine
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(456, 191);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.numericUpDownQntty);
            this.Controls.Add(this.labelQntty);
            this.Controls.Add(this.textBoxPrice);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.textBoxManufacturer);
            this.Controls.Add(this.labelManufacturer);
            this.Controls.Add(this.buttonParty);
            this.Controls.Add(this.textBoxParty);
            this.Controls.Add(this.labelParty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SupplierReturnLine";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Строка возврата поставщику";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownQntty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelParty;
        private System.Windows.Forms.TextBox textBoxParty;
        private System.Windows.Forms.Button buttonParty;
        private System.Windows.Forms.Label labelManufacturer;
        private System.Windows.Forms.TextBox textBoxManufacturer;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.TextBox textBoxPrice;
        private System.Windows.Forms.Label labelQntty;
        private System.Windows.Forms.NumericUpDown numericUpDownQntty;
        private System.Windows.Forms.Label labelNote;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
