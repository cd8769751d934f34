/*
 * Shows the write-off act report for one document in a report viewer. The constructor stores the
 * document id and keeps the designer title as a format string. Load points the report at its file
 * under the configured reports folder, and any failure there, including a missing ReportsPath
 * setting, ends in an error box. The report's init handler binds it to the Reports data set, and
 * its refresh handler refills both tables for the id and rewrites the title.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace GarlaTo.Stock
{
    public partial class WriteOffRpt : Form
    {
        private int docId;
        private string textFormat;

        public WriteOffRpt() :
            this(0)
        { }

        private DataSets.Reports reports = new DataSets.Reports();
        private DataSets.ReportsTableAdapters.Torg16_InfoTableAdapter infoTableAdapter = new DataSets.ReportsTableAdapters.Torg16_InfoTableAdapter();
        private DataSets.ReportsTableAdapters.Torg16_DataTableAdapter dataTableAdapter = new DataSets.ReportsTableAdapters.Torg16_DataTableAdapter();

        public WriteOffRpt(int docId)
        {
            InitializeComponent();
            this.docId = docId;
            // Saved because Text is overwritten on each refresh; the designer title carries {0}
            // for the number and {1:d} for the short date.
            textFormat = this.Text;
        }

        private void WriteOffRpt_Load(object sender, EventArgs e)
        {
            try
            {
                Torg16.FileName = Path.Combine(ConfigurationManager.AppSettings["ReportsPath"], "Stock/Torg16.rpt");
                Torg16.Load();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Torg16_InitReport(object sender, EventArgs e)
        {
            Torg16.SetDataSource(reports);
        }

        private void Torg16_RefreshReport(object sender, EventArgs e)
        {
            infoTableAdapter.Fill(reports.Torg16_Info, docId);
            dataTableAdapter.Fill(reports.Torg16_Data, docId);
            // With a header row numbered 15, the title becomes the act caption with №15 and the
            // short date; with no row the title is left as it was.
            if (reports.Torg16_Info.Count > 0)
            {
                DataSets.Reports.Torg16_InfoRow row = reports.Torg16_Info[0];
                Text = string.Format(textFormat, row.DocNumber, row.DocDate);
            }
        }
    }
}
