using System;
using System.Configuration;
using System.IO;
using System.Windows.Forms;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// Price tags of the parties listed in an XML document &lt;r&gt;&lt;i v="partyId"/&gt;…&lt;/r&gt;.
    /// </summary>
    public partial class ZennikOnly : Form
    {
        private readonly string xml;
        private DataSets.Reports reports = new DataSets.Reports();
        private DataSets.ReportsTableAdapters.ZennikTableAdapter zennikTableAdapter = new DataSets.ReportsTableAdapters.ZennikTableAdapter();

        public ZennikOnly(string xml)
        {
            InitializeComponent();
            this.xml = xml;
        }

        private void ZennikOnly_Load(object sender, EventArgs e)
        {
            try
            {
                Zennik.FileName = Path.Combine(ConfigurationManager.AppSettings["ReportsPath"], "ReceptionGoods/Zennik.rpt");
                Zennik.Load();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void Zennik_InitReport(object sender, EventArgs e)
        {
            Zennik.SetDataSource(reports);
        }

        private void Zennik_RefreshReport(object sender, EventArgs e)
        {
            zennikTableAdapter.Fill(reports.Zennik, xml);
        }
    }
}
