namespace GarlaTo.Stock
{
    partial class WriteOffRpt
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
            this.torg16Viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.Torg16 = new GarlaTo.Reports.Stock.Torg16();
            this.SuspendLayout();
            // 
            // torg16Viewer
            // 
            this.torg16Viewer.ActiveViewIndex = 0;
            this.torg16Viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.torg16Viewer.DisplayGroupTree = false;
            this.torg16Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.torg16Viewer.Location = new System.Drawing.Point(0, 0);
            this.torg16Viewer.Name = "torg16Viewer";
            this.torg16Viewer.ReportSource = this.Torg16;
            this.torg16Viewer.Size = new System.Drawing.Size(633, 325);
            this.torg16Viewer.TabIndex = 0;
            // 
            // Torg16
            // 
            this.Torg16.InitReport += new System.EventHandler(this.Torg16_InitReport);
            this.Torg16.RefreshReport += new System.EventHandler(this.Torg16_RefreshReport);
            // 
            // WriteOffRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 325);
            this.Controls.Add(this.torg16Viewer);
            this.MinimizeBox = false;
            this.Name = "WriteOffRpt";
            this.ShowInTaskbar = false;
            this.Text = "Акт о списании товаров №{0} от {1:d}";
            this.Load += new System.EventHandler(this.WriteOffRpt_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer torg16Viewer;
        private GarlaTo.Reports.Stock.Torg16 Torg16;
    }
}
