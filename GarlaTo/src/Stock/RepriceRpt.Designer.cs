namespace GarlaTo.Stock
{
    partial class RepriceRpt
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
            this.mx15Viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.Mx15 = new GarlaTo.Reports.Stock.Mx15();
            this.SuspendLayout();
            // 
            // mx15Viewer
            // 
            this.mx15Viewer.ActiveViewIndex = 0;
            this.mx15Viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mx15Viewer.DisplayGroupTree = false;
            this.mx15Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mx15Viewer.Location = new System.Drawing.Point(0, 0);
            this.mx15Viewer.Name = "mx15Viewer";
            this.mx15Viewer.ReportSource = this.Mx15;
            this.mx15Viewer.Size = new System.Drawing.Size(633, 325);
            this.mx15Viewer.TabIndex = 0;
            // 
            // Mx15
            // 
            this.Mx15.InitReport += new System.EventHandler(this.Mx15_InitReport);
            this.Mx15.RefreshReport += new System.EventHandler(this.Mx15_RefreshReport);
            // 
            // RepriceRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 325);
            this.Controls.Add(this.mx15Viewer);
            this.MinimizeBox = false;
            this.Name = "RepriceRpt";
            this.ShowInTaskbar = false;
            this.Text = "Акт об уценке ТМЦ №{0} от {1:d}";
            this.Load += new System.EventHandler(this.RepriceRpt_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer mx15Viewer;
        private GarlaTo.Reports.Stock.Mx15 Mx15;
    }
}
