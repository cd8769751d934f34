namespace GarlaTo.Sales
{
    partial class CashPayInfo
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
            this.labelSum = new System.Windows.Forms.Label();
            this.textBoxSum = new System.Windows.Forms.TextBox();
            this.labelPaid = new System.Windows.Forms.Label();
            this.textBoxPaid = new System.Windows.Forms.TextBox();
            this.labelChange = new System.Windows.Forms.Label();
            this.textBoxChange = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSum
            // 
            this.labelSum.Location = new System.Drawing.Point(12, 15);
            this.labelSum.Name = "labelSum";
            this.labelSum.Size = new System.Drawing.Size(120, 23);
            this.labelSum.TabIndex = 0;
            this.labelSum.Text = "Сумма чека";
            // 
            // textBoxSum
            // 
            this.textBoxSum.Location = new System.Drawing.Point(138, 12);
            this.textBoxSum.Name = "textBoxSum";
            this.textBoxSum.ReadOnly = true;
            this.textBoxSum.Size = new System.Drawing.Size(150, 20);
            this.textBoxSum.TabIndex = 1;
            this.textBoxSum.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPaid
            // 
            this.labelPaid.Location = new System.Drawing.Point(12, 45);
            this.labelPaid.Name = "labelPaid";
            this.labelPaid.Size = new System.Drawing.Size(120, 23);
            this.labelPaid.TabIndex = 2;
            this.labelPaid.Text = "Внесено";
            // 
            // textBoxPaid
            // 
            this.textBoxPaid.Location = new System.Drawing.Point(138, 42);
            this.textBoxPaid.Name = "textBoxPaid";
            this.textBoxPaid.ReadOnly = true;
            this.textBoxPaid.Size = new System.Drawing.Size(150, 20);
            this.textBoxPaid.TabIndex = 3;
            this.textBoxPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelChange
            // 
            this.labelChange.Location = new System.Drawing.Point(12, 75);
            this.labelChange.Name = "labelChange";
            this.labelChange.Size = new System.Drawing.Size(120, 23);
            this.labelChange.TabIndex = 4;
            this.labelChange.Text = "Сдача";
            // 
            // textBoxChange
            // 
            this.textBoxChange.Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont, System.Drawing.FontStyle.Bold);
            this.textBoxChange.Location = new System.Drawing.Point(138, 72);
            this.textBoxChange.Name = "textBoxChange";
            this.textBoxChange.ReadOnly = true;
            this.textBoxChange.Size = new System.Drawing.Size(150, 20);
            this.textBoxChange.TabIndex = 5;
            this.textBoxChange.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(213, 108);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "Ок";
            // 
            // CashPayInfo
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(300, 143);
            this.Controls.Add(this.labelSum);
            this.Controls.Add(this.textBoxSum);
            this.Controls.Add(this.labelPaid);
            this.Controls.Add(this.textBoxPaid);
            this.Controls.Add(this.labelChange);
            this.Controls.Add(this.textBoxChange);
            this.Controls.Add(this.buttonOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashPayInfo";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Оплата чека";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelSum;
        public System.Windows.Forms.TextBox textBoxSum;
        private System.Windows.Forms.Label labelPaid;
        public System.Windows.Forms.TextBox textBoxPaid;
        private System.Windows.Forms.Label labelChange;
        public System.Windows.Forms.TextBox textBoxChange;
        private System.Windows.Forms.Button buttonOk;
    }
}
