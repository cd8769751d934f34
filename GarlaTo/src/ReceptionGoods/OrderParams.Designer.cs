namespace GarlaTo.ReceptionGoods
{
    partial class OrderParams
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
            this.labelMinPercent = new System.Windows.Forms.Label();
            this.numericUpDownMinPercent = new System.Windows.Forms.NumericUpDown();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinPercent)).BeginInit();
            this.SuspendLayout();
            // 
            // labelMinPercent
            // 
            this.labelMinPercent.AutoSize = true;
            this.labelMinPercent.Location = new System.Drawing.Point(12, 14);
            this.labelMinPercent.Name = "labelMinPercent";
            this.labelMinPercent.Size = new System.Drawing.Size(190, 13);
            this.labelMinPercent.TabIndex = 0;
            this.labelMinPercent.Text = "Минимальный процент предложения";
            // 
            // numericUpDownMinPercent
            // 
            this.numericUpDownMinPercent.Location = new System.Drawing.Point(220, 12);
            this.numericUpDownMinPercent.Name = "numericUpDownMinPercent";
            this.numericUpDownMinPercent.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownMinPercent.TabIndex = 1;
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(124, 46);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 2;
            this.buttonAccept.Text = "Заказать";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(205, 46);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Отказаться";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // OrderParams
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(292, 81);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.numericUpDownMinPercent);
            this.Controls.Add(this.labelMinPercent);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OrderParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры заказа";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownMinPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelMinPercent;
        private System.Windows.Forms.NumericUpDown numericUpDownMinPercent;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
    }
}
