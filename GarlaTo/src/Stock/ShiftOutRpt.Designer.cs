namespace GarlaTo.Stock
{
    partial class ShiftOutRpt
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
            this.torg13Viewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.Torg13 = new GarlaTo.Reports.Stock.Torg13();
            this.SuspendLayout();
            // 
            // torg13Viewer
            // 
            this.torg13Viewer.ActiveViewIndex = 0;
            this.torg13Viewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.torg13Viewer.DisplayGroupTree = false;
            this.torg13Viewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.torg13Viewer.Location = new System.Drawing.Point(0, 0);
            this.torg13Viewer.Name = "torg13Viewer";
            this.torg13Viewer.ReportSource = this.Torg13;
            this.torg13Viewer.Size = new System.Drawing.Size(633, 325);
            this.torg13Viewer.TabIndex = 0;
            // 
            // Torg13
            // 
            this.Torg13.InitReport += new System.EventHandler(this.Torg13_InitReport);
            this.Torg13.RefreshReport += new System.EventHandler(this.Torg13_RefreshReport);
            // 
            // ShiftOutRpt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 325);
            this.Controls.Add(this.torg13Viewer);
            this.MinimizeBox = false;
            this.Name = "ShiftOutRpt";
            this.ShowInTaskbar = false;
            this.Text = "Накладная на внутреннее перемещение №{0} от {1:d}";
            this.Load += new System.EventHandler(this.ShiftOutRpt_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer torg13Viewer;
        private GarlaTo.Reports.Stock.Torg13 Torg13;
    }
}
