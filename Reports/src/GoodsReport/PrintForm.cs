using System;
using System.IO;
using System.Windows.Forms;
using IntegrationInterface;

namespace Reports.GoodsReport
{
    /// <summary>
    /// Shows a report's DataSet in the report viewer, the goods report's and the loaders' alike.
    /// The report file is CrystalReport.rpt in the folder of reportPath named as the DataSet's
    /// report (Reports.Rest.DataSet: Rest).
    /// </summary>
    public partial class PrintForm : Form, IDIReport
    {
        private readonly System.Data.DataSet dataSet;

        /// <summary>
        /// view: the viewer's active view; restBegin and restEnd, the opening and closing stock,
        /// stand in the report's data too (Info).
        /// </summary>
        public PrintForm(System.Data.DataSet ds, int view, decimal restBegin, decimal restEnd)
        {
            InitializeComponent();
            dataSet = ds;
            crystalReportViewer.ActiveViewIndex = view;
        }

        public void InitReport(string reportPath)
        {
            string name = dataSet.GetType().Namespace;
            report.FileName = Path.Combine(reportPath ?? "", name.Substring(name.LastIndexOf('.') + 1), "CrystalReport.rpt");
            report.Load();
            crystalReportViewer.ReportSource = report;
        }

        private void report_InitReport(object sender, EventArgs e)
        {
            report.SetDataSource(dataSet);
        }
    }
}
