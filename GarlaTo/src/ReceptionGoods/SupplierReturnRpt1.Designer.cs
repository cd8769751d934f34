namespace GarlaTo.ReceptionGoods
{
	partial class SupplierReturnRpt1
	{
		/// <summary>
		/// Требуется переменная конструктора.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Освободить все используемые ресурсы.
		/// </summary>
		/// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Код, автоматически созданный конструктором форм Windows

		/// <summary>
		/// Обязательный метод для поддержки конструктора - не изменяйте
		/// содержимое данного метода при помощи редактора кода.
		/// </summary>
		private void InitializeComponent()
		{
			this.crystalReportViewer = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.Torg12 = new GarlaTo.Reports.Torg12.CrystalReport();
			this.SuspendLayout();
			// 
			// crystalReportViewer
			// 
			this.crystalReportViewer.ActiveViewIndex = 0;
			this.crystalReportViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.crystalReportViewer.DisplayGroupTree = false;
			this.crystalReportViewer.Dock = System.Windows.Forms.DockStyle.Fill;
			this.crystalReportViewer.Location = new System.Drawing.Point(0, 0);
			this.crystalReportViewer.Name = "crystalReportViewer";
			this.crystalReportViewer.ReportSource = this.Torg12;
			this.crystalReportViewer.Size = new System.Drawing.Size(633, 325);
			this.crystalReportViewer.TabIndex = 0;
			// 
			// Torg12
			// 
			this.Torg12.InitReport += new System.EventHandler(this.Torg12_InitReport);
			this.Torg12.RefreshReport += new System.EventHandler(this.Torg12_RefreshReport);
			// 
			// SupplierReturnRpt1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(633, 325);
			this.Controls.Add(this.crystalReportViewer);
			this.MinimizeBox = false;
			this.Name = "SupplierReturnRpt1";
			this.ShowInTaskbar = false;
			this.Text = "Возвратная накладная №{0} от {1:d}";
			this.Load += new System.EventHandler(this.SupplierReturnRpt1_Load);
			this.ResumeLayout(false);

		}

		#endregion

		private CrystalDecisions.Windows.Forms.CrystalReportViewer crystalReportViewer;
		private Reports.Torg12.CrystalReport Torg12;
	}
}
