/*
 * A viewer form for the Torg13 report of one document. On Load the report file is located through
 * the ReportsPath app setting and loaded. InitReport binds the shared Reports dataset.
 * RefreshReport fills its info and data tables for docId and writes the document number and date
 * into the caption.
 */
using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace GarlaTo.Stock
{
    public partial class ShiftOutRpt : Form
    {
        private int docId;
        /// <summary>
        /// The caption template taken from the designer Text, with {0} for the number and {1:d} for
        /// the date; it is kept because Text is overwritten later.
        /// </summary>
        private string textFormat;

        /// <summary>
        /// The parameterless constructor uses document id 0.
        /// </summary>
        public ShiftOutRpt() :
            this(0)
        { }

        private DataSets.Reports reports = new DataSets.Reports();
        private DataSets.ReportsTableAdapters.Torg13_InfoTableAdapter infoTableAdapter = new DataSets.ReportsTableAdapters.Torg13_InfoTableAdapter();
        private DataSets.ReportsTableAdapters.Torg13_DataTableAdapter dataTableAdapter = new DataSets.ReportsTableAdapters.Torg13_DataTableAdapter();

        public ShiftOutRpt(int docId)
        {
            InitializeComponent();
            this.docId = docId;
            textFormat = this.Text;
        }

        private void ShiftOutRpt_Load(object sender, EventArgs e)
        {
            try
            {
                Torg13.FileName = Path.Combine(ConfigurationManager.AppSettings["ReportsPath"], "Stock/Torg13.rpt");
                Torg13.Load();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Torg13_InitReport(object sender, EventArgs e)
        {
            Torg13.SetDataSource(reports);
        }

        private void Torg13_RefreshReport(object sender, EventArgs e)
        {
            infoTableAdapter.Fill(reports.Torg13_Info, docId);
            dataTableAdapter.Fill(reports.Torg13_Data, docId);
            // With no info row, the caption keeps the raw template.
            if (reports.Torg13_Info.Count > 0)
            {
                DataSets.Reports.Torg13_InfoRow row = reports.Torg13_Info[0];
                Text = string.Format(textFormat, row.DocNumber, row.DocDate);
            }
        }
    }
}
