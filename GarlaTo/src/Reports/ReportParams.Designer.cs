namespace GarlaTo.Reports
{
    partial class ReportParams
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
            this.labelDateF = new System.Windows.Forms.Label();
            this.dtpDateF = new System.Windows.Forms.DateTimePicker();
            this.labelDateT = new System.Windows.Forms.Label();
            this.dtpDateT = new System.Windows.Forms.DateTimePicker();
            this.labelDepartment = new System.Windows.Forms.Label();
            this.comboBoxDepartment = new System.Windows.Forms.ComboBox();
            this.labelDocument = new System.Windows.Forms.Label();
            this.comboBoxDocument = new System.Windows.Forms.ComboBox();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelDateF
            // 
            this.labelDateF.AutoSize = true;
            this.labelDateF.Location = new System.Drawing.Point(12, 15);
            this.labelDateF.Name = "labelDateF";
            this.labelDateF.Text = "Дата начала";
            // 
            // dtpDateF
            // 
            this.dtpDateF.Location = new System.Drawing.Point(110, 12);
            this.dtpDateF.Name = "dtpDateF";
            this.dtpDateF.Size = new System.Drawing.Size(200, 20);
            this.dtpDateF.TabIndex = 0;
            // 
            // labelDateT
            // 
            this.labelDateT.AutoSize = true;
            this.labelDateT.Location = new System.Drawing.Point(12, 41);
            this.labelDateT.Name = "labelDateT";
            this.labelDateT.Text = "Дата окончания";
            // 
            // dtpDateT
            // 
            this.dtpDateT.Location = new System.Drawing.Point(110, 38);
            this.dtpDateT.Name = "dtpDateT";
            this.dtpDateT.Size = new System.Drawing.Size(200, 20);
            this.dtpDateT.TabIndex = 1;
            // 
            // labelDepartment
            // 
            this.labelDepartment.AutoSize = true;
            this.labelDepartment.Location = new System.Drawing.Point(12, 67);
            this.labelDepartment.Name = "labelDepartment";
            this.labelDepartment.Text = "Отдел";
            // 
            // comboBoxDepartment
            // 
            this.comboBoxDepartment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDepartment.Location = new System.Drawing.Point(110, 64);
            this.comboBoxDepartment.Name = "comboBoxDepartment";
            this.comboBoxDepartment.Size = new System.Drawing.Size(300, 21);
            this.comboBoxDepartment.TabIndex = 2;
            // 
            // labelDocument
            // 
            this.labelDocument.AutoSize = true;
            this.labelDocument.Location = new System.Drawing.Point(12, 93);
            this.labelDocument.Name = "labelDocument";
            this.labelDocument.Text = "Накладная";
            // 
            // comboBoxDocument
            // 
            this.comboBoxDocument.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDocument.Location = new System.Drawing.Point(110, 90);
            this.comboBoxDocument.Name = "comboBoxDocument";
            this.comboBoxDocument.Size = new System.Drawing.Size(300, 21);
            this.comboBoxDocument.TabIndex = 3;
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(254, 124);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 4;
            this.buttonAccept.Text = "Печать";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(335, 124);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Отмена";
            // 
            // ReportParams
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(422, 159);
            this.Controls.Add(this.labelDateF);
            this.Controls.Add(this.dtpDateF);
            this.Controls.Add(this.labelDateT);
            this.Controls.Add(this.dtpDateT);
            this.Controls.Add(this.labelDepartment);
            this.Controls.Add(this.comboBoxDepartment);
            this.Controls.Add(this.labelDocument);
            this.Controls.Add(this.comboBoxDocument);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReportParams";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры отчёта";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelDateF;
        private System.Windows.Forms.DateTimePicker dtpDateF;
        private System.Windows.Forms.Label labelDateT;
        private System.Windows.Forms.DateTimePicker dtpDateT;
        private System.Windows.Forms.Label labelDepartment;
        private System.Windows.Forms.ComboBox comboBoxDepartment;
        private System.Windows.Forms.Label labelDocument;
        private System.Windows.Forms.ComboBox comboBoxDocument;
        private System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Button buttonCancel;
    }
}
