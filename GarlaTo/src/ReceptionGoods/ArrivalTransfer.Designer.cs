namespace GarlaTo.ReceptionGoods
{
    partial class ArrivalTransfer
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
            this.lblDepartment = new System.Windows.Forms.Label();
            this.nudDepartment = new System.Windows.Forms.NumericUpDown();
            this.lblServiceUrl = new System.Windows.Forms.Label();
            this.txbServiceUrl = new System.Windows.Forms.TextBox();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudDepartment)).BeginInit();
            this.SuspendLayout();
            // 
            // lblDepartment
            // 
            this.lblDepartment.AutoSize = true;
            this.lblDepartment.Location = new System.Drawing.Point(12, 15);
            this.lblDepartment.Name = "lblDepartment";
            this.lblDepartment.Text = "Код отделения:";
            // 
            // nudDepartment
            // 
            this.nudDepartment.Location = new System.Drawing.Point(150, 12);
            this.nudDepartment.Maximum = new decimal(new int[] { int.MaxValue, 0, 0, 0 });
            this.nudDepartment.Name = "nudDepartment";
            this.nudDepartment.Size = new System.Drawing.Size(100, 20);
            this.nudDepartment.TabIndex = 0;
            // 
            // lblServiceUrl
            // 
            this.lblServiceUrl.AutoSize = true;
            this.lblServiceUrl.Location = new System.Drawing.Point(12, 45);
            this.lblServiceUrl.Name = "lblServiceUrl";
            this.lblServiceUrl.Text = "Адрес сервиса:";
            // 
            // txbServiceUrl
            // 
            this.txbServiceUrl.Location = new System.Drawing.Point(150, 42);
            this.txbServiceUrl.Name = "txbServiceUrl";
            this.txbServiceUrl.Size = new System.Drawing.Size(300, 20);
            this.txbServiceUrl.TabIndex = 1;
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.Location = new System.Drawing.Point(294, 75);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 2;
            this.btnOk.Text = "Передать";
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(375, 75);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Отмена";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // ArrivalTransfer
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(464, 110);
            this.Controls.Add(this.lblDepartment);
            this.Controls.Add(this.nudDepartment);
            this.Controls.Add(this.lblServiceUrl);
            this.Controls.Add(this.txbServiceUrl);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArrivalTransfer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Передача накладной в отделение";
            ((System.ComponentModel.ISupportInitialize)(this.nudDepartment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblDepartment;
        private System.Windows.Forms.NumericUpDown nudDepartment;
        private System.Windows.Forms.Label lblServiceUrl;
        private System.Windows.Forms.TextBox txbServiceUrl;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
    }
}
