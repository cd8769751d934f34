/*
 * Shows the markdown act report for one document in a Crystal Reports viewer. Load reads the
 * report layout from the folder named by the ReportsPath app setting. InitReport binds the report
 * to a dataset. Each RefreshReport refills the header and row tables for docId and puts the
 * document's number and date into the window title.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace GarlaTo.Stock
{
    public partial class RepriceRpt : Form
    {
        private int docId;
        private string textFormat;

        public RepriceRpt() :
            this(0)
        { }

        private DataSets.Reports reports = new DataSets.Reports();
        private DataSets.ReportsTableAdapters.Mx15_InfoTableAdapter infoTableAdapter = new DataSets.ReportsTableAdapters.Mx15_InfoTableAdapter();
        private DataSets.ReportsTableAdapters.Mx15_DataTableAdapter dataTableAdapter = new DataSets.ReportsTableAdapters.Mx15_DataTableAdapter();

        public RepriceRpt(int docId)
        {
            InitializeComponent();
            this.docId = docId;
            // Keeps the designer title with its {0} number and {1:d} date slots, because Text is
            // overwritten once the header is filled.
            textFormat = this.Text;
        }

        private void RepriceRpt_Load(object sender, EventArgs e)
        {
            try
            {
                Mx15.FileName = Path.Combine(ConfigurationManager.AppSettings["ReportsPath"], "Stock/Mx15.rpt");
                Mx15.Load();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Mx15_InitReport(object sender, EventArgs e)
        {
            Mx15.SetDataSource(reports);
        }

        private void Mx15_RefreshReport(object sender, EventArgs e)
        {
            infoTableAdapter.Fill(reports.Mx15_Info, docId);
            dataTableAdapter.Fill(reports.Mx15_Data, docId);
            // If no header row is found for docId, the title stays as the raw format text.
            if (reports.Mx15_Info.Count > 0)
            {
                DataSets.Reports.Mx15_InfoRow row = reports.Mx15_Info[0];
                Text = string.Format(textFormat, row.DocNumber, row.DocDate);
            }
        }
    }
}
