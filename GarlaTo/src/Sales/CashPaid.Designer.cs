namespace GarlaTo.Sales
{
    partial class CashPaid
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
            this.labelPaid = new System.Windows.Forms.Label();
            this.numericUpDownPaid = new System.Windows.Forms.NumericUpDown();
            this.labelPayment = new System.Windows.Forms.Label();
            this.comboBoxPayment = new System.Windows.Forms.ComboBox();
            this.labelDiscount = new System.Windows.Forms.Label();
            this.numericUpDownDiscount = new System.Windows.Forms.NumericUpDown();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPaid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiscount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelPaid
            // 
            this.labelPaid.Location = new System.Drawing.Point(12, 15);
            this.labelPaid.Name = "labelPaid";
            this.labelPaid.Size = new System.Drawing.Size(120, 23);
            this.labelPaid.TabIndex = 0;
            this.labelPaid.Text = "Внесено";
            // 
            // numericUpDownPaid
            // 
            this.numericUpDownPaid.DecimalPlaces = 2;
            this.numericUpDownPaid.Location = new System.Drawing.Point(138, 12);
            this.numericUpDownPaid.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numericUpDownPaid.Name = "numericUpDownPaid";
            this.numericUpDownPaid.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownPaid.TabIndex = 1;
            this.numericUpDownPaid.Enter += new System.EventHandler(this.numericUpDown_Enter);
            // 
            // labelPayment
            // 
            this.labelPayment.Location = new System.Drawing.Point(12, 45);
            this.labelPayment.Name = "labelPayment";
            this.labelPayment.Size = new System.Drawing.Size(120, 23);
            this.labelPayment.TabIndex = 2;
            this.labelPayment.Text = "Вид оплаты";
            // 
            // comboBoxPayment
            // 
            this.comboBoxPayment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPayment.Location = new System.Drawing.Point(138, 42);
            this.comboBoxPayment.Name = "comboBoxPayment";
            this.comboBoxPayment.Size = new System.Drawing.Size(150, 21);
            this.comboBoxPayment.TabIndex = 3;
            // 
            // labelDiscount
            // 
            this.labelDiscount.Location = new System.Drawing.Point(12, 75);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.Size = new System.Drawing.Size(120, 23);
            this.labelDiscount.TabIndex = 4;
            this.labelDiscount.Text = "Скидка, %";
            // 
            // numericUpDownDiscount
            // 
            this.numericUpDownDiscount.Location = new System.Drawing.Point(138, 72);
            this.numericUpDownDiscount.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownDiscount.Name = "numericUpDownDiscount";
            this.numericUpDownDiscount.Size = new System.Drawing.Size(150, 20);
            this.numericUpDownDiscount.TabIndex = 5;
            this.numericUpDownDiscount.Enter += new System.EventHandler(this.numericUpDown_Enter);
            // 
            // buttonOk
            // 
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(132, 108);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 6;
            this.buttonOk.Text = "Оплатить";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(213, 108);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Отмена";
            // 
            // CashPaid
            // 
            this.AcceptButton = this.buttonOk;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(300, 143);
            this.Controls.Add(this.labelPaid);
            this.Controls.Add(this.numericUpDownPaid);
            this.Controls.Add(this.labelPayment);
            this.Controls.Add(this.comboBoxPayment);
            this.Controls.Add(this.labelDiscount);
            this.Controls.Add(this.numericUpDownDiscount);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CashPaid";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Оплата чека";
            this.Shown += new System.EventHandler(this.CashPaid_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPaid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownDiscount)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelPaid;
        public System.Windows.Forms.NumericUpDown numericUpDownPaid;
        private System.Windows.Forms.Label labelPayment;
        private System.Windows.Forms.ComboBox comboBoxPayment;
        private System.Windows.Forms.Label labelDiscount;
        private System.Windows.Forms.NumericUpDown numericUpDownDiscount;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
