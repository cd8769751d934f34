namespace GarlaTo.Stock
{
    partial class CashDisgather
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
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxDst = new System.Windows.Forms.GroupBox();
            this.textBoxBarcode2 = new System.Windows.Forms.TextBox();
            this.textBoxBarcode1 = new System.Windows.Forms.TextBox();
            this.labelBarcode1 = new System.Windows.Forms.Label();
            this.labelLine2 = new System.Windows.Forms.Label();
            this.textBoxQntty2 = new System.Windows.Forms.TextBox();
            this.textBoxPrice2 = new System.Windows.Forms.TextBox();
            this.textBoxQntty1 = new System.Windows.Forms.TextBox();
            this.textBoxPrice1 = new System.Windows.Forms.TextBox();
            this.labelQntty1 = new System.Windows.Forms.Label();
            this.labelPrice1 = new System.Windows.Forms.Label();
            this.labelLine1 = new System.Windows.Forms.Label();
            this.textBoxName1 = new System.Windows.Forms.TextBox();
            this.labelName1 = new System.Windows.Forms.Label();
            this.groupBoxSrc = new System.Windows.Forms.GroupBox();
            this.textBoxQntty0 = new System.Windows.Forms.TextBox();
            this.textBoxBarcode0 = new System.Windows.Forms.TextBox();
            this.labelBarcode0 = new System.Windows.Forms.Label();
            this.textBoxName0 = new System.Windows.Forms.TextBox();
            this.textBoxPrice0 = new System.Windows.Forms.TextBox();
            this.labelPrice0 = new System.Windows.Forms.Label();
            this.labelQntty0 = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.labelName0 = new System.Windows.Forms.Label();
            this.groupBoxDst.SuspendLayout();
            this.groupBoxSrc.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(106, 295);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(380, 20);
            this.textBoxNote.TabIndex = 9;
            this.textBoxNote.Visible = false;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(12, 295);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(88, 20);
            this.labelNote.TabIndex = 8;
            this.labelNote.Text = "Примечание";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelNote.Visible = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.Location = new System.Drawing.Point(412, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 11;
            this.buttonCancel.Text = "Ок";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // groupBoxDst
            // 
            this.groupBoxDst.Controls.Add(this.textBoxBarcode2);
            this.groupBoxDst.Controls.Add(this.textBoxBarcode1);
            this.groupBoxDst.Controls.Add(this.labelBarcode1);
            this.groupBoxDst.Controls.Add(this.labelLine2);
            this.groupBoxDst.Controls.Add(this.textBoxQntty2);
            this.groupBoxDst.Controls.Add(this.textBoxPrice2);
            this.groupBoxDst.Controls.Add(this.textBoxQntty1);
            this.groupBoxDst.Controls.Add(this.textBoxPrice1);
            this.groupBoxDst.Controls.Add(this.labelQntty1);
            this.groupBoxDst.Controls.Add(this.labelPrice1);
            this.groupBoxDst.Controls.Add(this.labelLine1);
            this.groupBoxDst.Controls.Add(this.textBoxName1);
            this.groupBoxDst.Controls.Add(this.labelName1);
            this.groupBoxDst.Location = new System.Drawing.Point(12, 127);
            this.groupBoxDst.Name = "groupBoxDst";
            this.groupBoxDst.Size = new System.Drawing.Size(474, 154);
            this.groupBoxDst.TabIndex = 7;
            this.groupBoxDst.TabStop = false;
            this.groupBoxDst.Text = "Разукомплектованный товар";
            // 
            // textBoxBarcode2
            // 
            this.textBoxBarcode2.BackColor = System.Drawing.Color.White;
            this.textBoxBarcode2.Enabled = false;
            this.textBoxBarcode2.Location = new System.Drawing.Point(94, 122);
            this.textBoxBarcode2.Name = "textBoxBarcode2";
            this.textBoxBarcode2.ReadOnly = true;
            this.textBoxBarcode2.Size = new System.Drawing.Size(102, 20);
            this.textBoxBarcode2.TabIndex = 10;
            // 
            // textBoxBarcode1
            // 
            this.textBoxBarcode1.BackColor = System.Drawing.Color.White;
            this.textBoxBarcode1.Enabled = false;
            this.textBoxBarcode1.Location = new System.Drawing.Point(94, 80);
            this.textBoxBarcode1.Name = "textBoxBarcode1";
            this.textBoxBarcode1.ReadOnly = true;
            this.textBoxBarcode1.Size = new System.Drawing.Size(102, 20);
            this.textBoxBarcode1.TabIndex = 6;
            // 
            // labelBarcode1
            // 
            this.labelBarcode1.Location = new System.Drawing.Point(100, 48);
            this.labelBarcode1.Name = "labelBarcode1";
            this.labelBarcode1.Size = new System.Drawing.Size(76, 20);
            this.labelBarcode1.TabIndex = 2;
            this.labelBarcode1.Text = "Штрих-код";
            this.labelBarcode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLine2
            // 
            this.labelLine2.Location = new System.Drawing.Point(6, 122);
            this.labelLine2.Name = "labelLine2";
            this.labelLine2.Size = new System.Drawing.Size(88, 20);
            this.labelLine2.TabIndex = 9;
            this.labelLine2.Text = "Позиция 2";
            this.labelLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxQntty2
            // 
            this.textBoxQntty2.BackColor = System.Drawing.Color.White;
            this.textBoxQntty2.Enabled = false;
            this.textBoxQntty2.Location = new System.Drawing.Point(402, 122);
            this.textBoxQntty2.Name = "textBoxQntty2";
            this.textBoxQntty2.ReadOnly = true;
            this.textBoxQntty2.Size = new System.Drawing.Size(60, 20);
            this.textBoxQntty2.TabIndex = 12;
            this.textBoxQntty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPrice2
            // 
            this.textBoxPrice2.BackColor = System.Drawing.Color.White;
            this.textBoxPrice2.Enabled = false;
            this.textBoxPrice2.Location = new System.Drawing.Point(246, 122);
            this.textBoxPrice2.Name = "textBoxPrice2";
            this.textBoxPrice2.ReadOnly = true;
            this.textBoxPrice2.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice2.TabIndex = 11;
            this.textBoxPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxQntty1
            // 
            this.textBoxQntty1.BackColor = System.Drawing.Color.White;
            this.textBoxQntty1.Enabled = false;
            this.textBoxQntty1.Location = new System.Drawing.Point(402, 80);
            this.textBoxQntty1.Name = "textBoxQntty1";
            this.textBoxQntty1.ReadOnly = true;
            this.textBoxQntty1.Size = new System.Drawing.Size(60, 20);
            this.textBoxQntty1.TabIndex = 8;
            this.textBoxQntty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPrice1
            // 
            this.textBoxPrice1.BackColor = System.Drawing.Color.White;
            this.textBoxPrice1.Enabled = false;
            this.textBoxPrice1.Location = new System.Drawing.Point(246, 80);
            this.textBoxPrice1.Name = "textBoxPrice1";
            this.textBoxPrice1.ReadOnly = true;
            this.textBoxPrice1.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice1.TabIndex = 7;
            this.textBoxPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelQntty1
            // 
            this.labelQntty1.Location = new System.Drawing.Point(396, 48);
            this.labelQntty1.Name = "labelQntty1";
            this.labelQntty1.Size = new System.Drawing.Size(72, 20);
            this.labelQntty1.TabIndex = 4;
            this.labelQntty1.Text = "Количество";
            this.labelQntty1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPrice1
            // 
            this.labelPrice1.Location = new System.Drawing.Point(252, 48);
            this.labelPrice1.Name = "labelPrice1";
            this.labelPrice1.Size = new System.Drawing.Size(76, 20);
            this.labelPrice1.TabIndex = 3;
            this.labelPrice1.Text = "Цена";
            this.labelPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLine1
            // 
            this.labelLine1.Location = new System.Drawing.Point(6, 80);
            this.labelLine1.Name = "labelLine1";
            this.labelLine1.Size = new System.Drawing.Size(88, 20);
            this.labelLine1.TabIndex = 5;
            this.labelLine1.Text = "Позиция 1";
            this.labelLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName1
            // 
            this.textBoxName1.BackColor = System.Drawing.Color.White;
            this.textBoxName1.Enabled = false;
            this.textBoxName1.Location = new System.Drawing.Point(94, 16);
            this.textBoxName1.Name = "textBoxName1";
            this.textBoxName1.ReadOnly = true;
            this.textBoxName1.Size = new System.Drawing.Size(368, 20);
            this.textBoxName1.TabIndex = 1;
            // 
            // labelName1
            // 
            this.labelName1.Location = new System.Drawing.Point(6, 16);
            this.labelName1.Name = "labelName1";
            this.labelName1.Size = new System.Drawing.Size(88, 20);
            this.labelName1.TabIndex = 0;
            this.labelName1.Text = "Наименование";
            this.labelName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxSrc
            // 
            this.groupBoxSrc.Controls.Add(this.textBoxQntty0);
            this.groupBoxSrc.Controls.Add(this.textBoxBarcode0);
            this.groupBoxSrc.Controls.Add(this.labelBarcode0);
            this.groupBoxSrc.Controls.Add(this.textBoxName0);
            this.groupBoxSrc.Controls.Add(this.textBoxPrice0);
            this.groupBoxSrc.Controls.Add(this.labelPrice0);
            this.groupBoxSrc.Controls.Add(this.labelQntty0);
            this.groupBoxSrc.Controls.Add(this.textBoxManufacturer);
            this.groupBoxSrc.Controls.Add(this.labelManufacturer);
            this.groupBoxSrc.Controls.Add(this.labelName0);
            this.groupBoxSrc.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSrc.Name = "groupBoxSrc";
            this.groupBoxSrc.Size = new System.Drawing.Size(474, 109);
            this.groupBoxSrc.TabIndex = 6;
            this.groupBoxSrc.TabStop = false;
            this.groupBoxSrc.Text = "Разукомплектовываемый товар";
            // 
            // textBoxQntty0
            // 
            this.textBoxQntty0.BackColor = System.Drawing.Color.White;
            this.textBoxQntty0.Enabled = false;
            this.textBoxQntty0.Location = new System.Drawing.Point(402, 83);
            this.textBoxQntty0.Name = "textBoxQntty0";
            this.textBoxQntty0.ReadOnly = true;
            this.textBoxQntty0.Size = new System.Drawing.Size(60, 20);
            this.textBoxQntty0.TabIndex = 10;
            this.textBoxQntty0.Text = "1";
            this.textBoxQntty0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxBarcode0
            // 
            this.textBoxBarcode0.BackColor = System.Drawing.Color.White;
            this.textBoxBarcode0.Enabled = false;
            this.textBoxBarcode0.Location = new System.Drawing.Point(94, 83);
            this.textBoxBarcode0.Name = "textBoxBarcode0";
            this.textBoxBarcode0.ReadOnly = true;
            this.textBoxBarcode0.Size = new System.Drawing.Size(94, 20);
            this.textBoxBarcode0.TabIndex = 6;
            // 
            // labelBarcode0
            // 
            this.labelBarcode0.Location = new System.Drawing.Point(6, 81);
            this.labelBarcode0.Name = "labelBarcode0";
            this.labelBarcode0.Size = new System.Drawing.Size(88, 20);
            this.labelBarcode0.TabIndex = 5;
            this.labelBarcode0.Text = "Штрих-код";
            this.labelBarcode0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName0
            // 
            this.textBoxName0.BackColor = System.Drawing.Color.White;
            this.textBoxName0.Enabled = false;
            this.textBoxName0.Location = new System.Drawing.Point(94, 19);
            this.textBoxName0.Name = "textBoxName0";
            this.textBoxName0.ReadOnly = true;
            this.textBoxName0.Size = new System.Drawing.Size(368, 20);
            this.textBoxName0.TabIndex = 1;
            // 
            // textBoxPrice0
            // 
            this.textBoxPrice0.BackColor = System.Drawing.Color.White;
            this.textBoxPrice0.Enabled = false;
            this.textBoxPrice0.Location = new System.Drawing.Point(246, 83);
            this.textBoxPrice0.Name = "textBoxPrice0";
            this.textBoxPrice0.ReadOnly = true;
            this.textBoxPrice0.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice0.TabIndex = 8;
            this.textBoxPrice0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrice0
            // 
            this.labelPrice0.Location = new System.Drawing.Point(205, 83);
            this.labelPrice0.Name = "labelPrice0";
            this.labelPrice0.Size = new System.Drawing.Size(35, 20);
            this.labelPrice0.TabIndex = 7;
            this.labelPrice0.Text = "Цена";
            this.labelPrice0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelQntty0
            // 
            this.labelQntty0.Location = new System.Drawing.Point(328, 83);
            this.labelQntty0.Name = "labelQntty0";
            this.labelQntty0.Size = new System.Drawing.Size(69, 20);
            this.labelQntty0.TabIndex = 9;
            this.labelQntty0.Text = "Количество";
            this.labelQntty0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.BackColor = System.Drawing.Color.White;
            this.textBoxManufacturer.Enabled = false;
            this.textBoxManufacturer.Location = new System.Drawing.Point(94, 51);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new System.Drawing.Size(368, 20);
            this.textBoxManufacturer.TabIndex = 4;
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Location = new System.Drawing.Point(6, 49);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(88, 20);
            this.labelManufacturer.TabIndex = 3;
            this.labelManufacturer.Text = "Производитель";
            this.labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName0
            // 
            this.labelName0.Location = new System.Drawing.Point(6, 19);
            this.labelName0.Name = "labelName0";
            this.labelName0.Size = new System.Drawing.Size(88, 20);
            this.labelName0.TabIndex = 0;
            this.labelName0.Text = "Наименование";
            this.labelName0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CashDisgather
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(499, 350);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.groupBoxDst);
            this.Controls.Add(this.groupBoxSrc);
            this.Name = "CashDisgather";
            this.Text = "Разбивка товара";
            this.Load += new System.EventHandler(this.CashDisgather_Load);
            this.groupBoxDst.ResumeLayout(false);
            this.groupBoxDst.PerformLayout();
            this.groupBoxSrc.ResumeLayout(false);
            this.groupBoxSrc.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Label labelNote;
        protected System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.GroupBox groupBoxDst;
        private System.Windows.Forms.TextBox textBoxBarcode2;
        private System.Windows.Forms.TextBox textBoxBarcode1;
        private System.Windows.Forms.Label labelBarcode1;
        private System.Windows.Forms.Label labelLine2;
        private System.Windows.Forms.TextBox textBoxQntty2;
        private System.Windows.Forms.TextBox textBoxPrice2;
        private System.Windows.Forms.TextBox textBoxQntty1;
        private System.Windows.Forms.TextBox textBoxPrice1;
        private System.Windows.Forms.Label labelQntty1;
        private System.Windows.Forms.Label labelPrice1;
        private System.Windows.Forms.Label labelLine1;
        private System.Windows.Forms.TextBox textBoxName1;
        private System.Windows.Forms.Label labelName1;
        private System.Windows.Forms.GroupBox groupBoxSrc;
        private System.Windows.Forms.TextBox textBoxQntty0;
        private System.Windows.Forms.TextBox textBoxBarcode0;
        private System.Windows.Forms.Label labelBarcode0;
        private System.Windows.Forms.TextBox textBoxName0;
        private System.Windows.Forms.TextBox textBoxPrice0;
        private System.Windows.Forms.Label labelPrice0;
        private System.Windows.Forms.Label labelQntty0;
        private System.Windows.Forms.TextBox textBoxManufacturer;
        private System.Windows.Forms.Label labelManufacturer;
        private System.Windows.Forms.Label labelName0;
    }
}
