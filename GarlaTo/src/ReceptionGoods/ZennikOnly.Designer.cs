namespace GarlaTo.ReceptionGoods
{
    partial class ZennikOnly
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
            this.zennikViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.Zennik = new GarlaTo.Reports.ReceptionGoods.Zennik();
            this.SuspendLayout();
            // 
            // zennikViewer
            // 
            this.zennikViewer.ActiveViewIndex = 0;
            this.zennikViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.zennikViewer.DisplayGroupTree = false;
            this.zennikViewer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.zennikViewer.Location = new System.Drawing.Point(0, 0);
            this.zennikViewer.Name = "zennikViewer";
            this.zennikViewer.ReportSource = this.Zennik;
            this.zennikViewer.Size = new System.Drawing.Size(633, 325);
            this.zennikViewer.TabIndex = 0;
            // 
            // Zennik
            // 
            this.Zennik.InitReport += new System.EventHandler(this.Zennik_InitReport);
            this.Zennik.RefreshReport += new System.EventHandler(this.Zennik_RefreshReport);
            // 
            // ZennikOnly
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 325);
            this.Controls.Add(this.zennikViewer);
            this.MinimizeBox = false;
            this.Name = "ZennikOnly";
            this.ShowInTaskbar = false;
            this.Text = "Ценники";
            this.Load += new System.EventHandler(this.ZennikOnly_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private CrystalDecisions.Windows.Forms.CrystalReportViewer zennikViewer;
        private GarlaTo.Reports.ReceptionGoods.Zennik Zennik;
    }
}
