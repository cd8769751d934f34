/*
 * Lists current stock batches from the CurrentParty table of the Util dataset, which a
 * BindingSource feeds to a read-only grid. On load, InitAll fills the department combo box with
 * every department plus a leading all-departments entry, picks the current department when the
 * query returns one, fills the table and shows the retail total. Changing the department or
 * clicking refresh goes through Refresh1, which reads the days box, clears the name filter,
 * reloads and recomputes the total. Double-clicking a row opens that batch's detail form, and the
 * price-tag button passes the selected batch ids to a report as XML.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GarlaTo.DataSets.UtilTableAdapters;
using GarlaTo.ReceptionGoods;
using System.Xml;
using GarlaTo.Util;

namespace GarlaTo.Sales
{
    public partial class PartiesList : Form
    {
        /// <summary>
        /// Set to the department id passed to PopulatePartyTable after each load; it starts at
        /// -100, the id of the all-departments entry.
        /// </summary>
        private Int32 curDeptCashe = -100;
        /// <summary>
        /// Makes cbDepartments_SelectedIndexChanged ignore its first call after the form opens, so
        /// that event does not trigger a reload; every later call runs Refresh1.
        /// </summary>
        private bool IsLoad = true;
        public PartiesList()
        {
            InitializeComponent();
            
        }

        private void InitAll()
        {
            ComboBox cb = cbDepartments.ComboBox;
            GarlaTo.DataSets.UtilTableAdapters.UtilQueries tmpUtilQueries = new UtilQueries();
            Int32? curDeptId = tmpUtilQueries.CurrentDepartment();       

            GarlaTo.DataSets.Util.DepartmentsDataTable dt = null;
            GarlaTo.DataSets.UtilTableAdapters.DepartmentsTableAdapter ta = new DepartmentsTableAdapter();
            dt = ta.GetData();
            GarlaTo.DataSets.Util.DepartmentsRow dr = dt.NewDepartmentsRow();
            // The row added at index 0 carries Id -100, which is also the id passed to
            // PopulatePartyTable when no current department is returned.
            dr.Id = -100;
            dr.Name = "По всем подразделениям";
            dt.Rows.InsertAt(dr, 0);
            cb.ValueMember = "Id";
            cb.DisplayMember = "Name";
            cb.DataSource = dt;
            if (curDeptId.HasValue) 
            {
                GarlaTo.Data.Party.PopulatePartyTable(util.CurrentParty, curDeptId.Value, 0);
                curDeptCashe = curDeptId.Value;                            
                // The handler is detached while the current department is selected, so this
                // selection does not run Refresh1 and reload the table that was just filled with 0
                // days.
                cbDepartments.SelectedIndexChanged -= cbDepartments_SelectedIndexChanged;
                cb.SelectedValue = curDeptId.Value;
                cbDepartments.SelectedIndexChanged += cbDepartments_SelectedIndexChanged;
            }
            else GarlaTo.Data.Party.PopulatePartyTable(util.CurrentParty, -100, 0);

            // The total is read from the grid rows, so it counts only what the binding already
            // shows from the freshly filled table.
            lblSummApt.Text = GetSum2();
        }

        private void PartiesList_Load(object sender, EventArgs e)
        {
            InitAll();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // Wildcards on both sides match names that contain the text anywhere; for input a*b
            // the filter becomes FullName LIKE '*a[*]b*'.
            currentPartyBindingSource.Filter = "FullName LIKE '*" + EscapeFilterValue(txbFilter.Text) + "*'";
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            currentPartyBindingSource.Filter = String.Empty;
        }

        private void dataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            
            // A RowIndex of -1 means the column header was double-clicked, and there is no row to
            // open for it.
            if (e.RowIndex < 0) return;

            DataRowView drv = dataGridView1.Rows[e.RowIndex].DataBoundItem as DataRowView;
            GarlaTo.DataSets.Util.CurrentPartyRow cpr = drv.Row as GarlaTo.DataSets.Util.CurrentPartyRow;

            
            // cpr.Id is the batch id, the same field that the hidden PartyIdColumn shows; the
            // detail form shares this form's MDI parent.
            PartyesDetail pd = new PartyesDetail(cpr.Id);
            pd.MdiParent = this.MdiParent;
            pd.Show();
        }

        #region Private Members
        /// <summary>
        /// Asks the database for the overall sum and returns an empty string when the query yields
        /// null.
        /// </summary>
        private String GetSumm()
        {            
            GarlaTo.DataSets.UtilTableAdapters.UtilQueries tmp = new UtilQueries();
            decimal? summ = tmp.AllPartySumm();
            if (summ.HasValue)
            {                
                return summ.Value.ToString();
            }
            return String.Empty;                      
        }

        /// <summary>
        /// Adds up RestQntty times RetailPrice over the grid rows, so rows hidden by the name
        /// filter are left out; 3 units at 10.50 and 1 unit at 4 give 35.50. Rows that are not
        /// bound to a DataRowView are skipped.
        /// </summary>
        private String GetSum2()
        {
            decimal summ = 0;
            foreach(DataGridViewRow dr in dataGridView1.Rows)
            { 
                DataRowView drv = dr.DataBoundItem as DataRowView;
                if (drv == null) continue;
                GarlaTo.DataSets.Util.CurrentPartyRow cpr = drv.Row as GarlaTo.DataSets.Util.CurrentPartyRow;
                summ += ((decimal)cpr.RestQntty * cpr.RetailPrice);
            }
            return summ.ToString();
        }

        /// <summary>
        /// Prepares text for a DataView LIKE pattern: *, %, [ and ] are wrapped in brackets so they
        /// match literally, and single quotes are doubled so the value stays inside the string
        /// literal. Null or empty input is returned as it is.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (String.IsNullOrEmpty(value)) return value;
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') sb.Append('[').Append(c).Append(']');
                else if (c == '\'') sb.Append("''");
                else sb.Append(c);
            }
            return sb.ToString();
        }

        #endregion

        private void btnRefreshSumm_Click(object sender, EventArgs e)
        {
            Refresh1();
        }

        private void cbDepartments_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoad)
            {
                IsLoad = false;
            }
            else Refresh1();            
        }

        /// <summary>
        /// When the days text is not an integer, the method shows a message and returns without
        /// reloading. The filter is cleared before the reload so the new total covers every loaded
        /// row. The cast of SelectedValue relies on the department Id values being int.
        /// </summary>
        private void Refresh1()
        {
            int days;            
            if (!int.TryParse(txbDeys.Text, out days))
            {
                MessageBox.Show("Введите целое цисло");
                txbDeys.Focus();
                return;
            }

            currentPartyBindingSource.Filter = String.Empty;
            ComboBox cb = cbDepartments.ComboBox;
            int deptId = (int)cb.SelectedValue;
            GarlaTo.Data.Party.PopulatePartyTable(util.CurrentParty, deptId, days);
            curDeptCashe = deptId;
            lblSummApt.Text = GetSum2();
        }

        private void txbFilter_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                currentPartyBindingSource.Filter = "FullName LIKE '*" + EscapeFilterValue(txbFilter.Text) + "*'";
            }
        }

        /// <summary>
        /// An empty box is reset to 0 and accepted. Any other text that is not an integer cancels
        /// validation, which keeps the focus in the box.
        /// </summary>
        private void txbDeys_Validating(object sender, CancelEventArgs e)
        {
            string text = txbDeys.Text;
            if (String.IsNullOrEmpty(text))
            {
                txbDeys.Text = "0";
                e.Cancel = false;
                return;
            }
            int days;
            if (int.TryParse(text, out days))
            {
                e.Cancel = false;
                return;
            }
            
            MessageBox.Show("Введите целое цисло");
            e.Cancel = true;
            txbDeys.Focus();
        }

        /// <summary>
        /// For ids 5 and 7, builds &lt;r&gt;&lt;i v="5"/&gt;&lt;i v="7"/&gt;&lt;/r&gt;, and the
        /// XmlDocument itself is returned as the node. An empty list throws DIException.
        /// </summary>
        private XmlNode CreateXML(List<int> partyIDs)
        {
            if (partyIDs.Count < 1) throw new DIException("Ошибка! Нужно выбрать одну или несколько строк!");
            XmlDocument xmlDoc = new XmlDocument();

            // Create the root element
            XmlElement rootNode = xmlDoc.CreateElement("r");
            xmlDoc.AppendChild(rootNode);

            foreach (int id in partyIDs )
            {
                XmlElement childNode = xmlDoc.CreateElement("i");
                XmlAttribute attribute = xmlDoc.CreateAttribute("v");
                attribute.InnerText = id.ToString();
                childNode.Attributes.Append(attribute);                
                rootNode.AppendChild(childNode);
            } 

            return xmlDoc;
        }

        /// <summary>
        /// Reads the hidden PartyIdColumn value of each selected row and hands the XML text to the
        /// price-tag report. Any exception raised while collecting the ids or opening the report
        /// ends the handler without a message.
        /// </summary>
        private void toolStripButton3_Click(object sender, EventArgs e)
        {

            List<int> ids = new List<int>();

            if (dataGridView1.SelectedRows == null) return;
            if ( dataGridView1.SelectedRows.Count < 1)
            {
                return;
            }
            try {
                foreach (DataGridViewRow dr in dataGridView1.SelectedRows)
                {
                    ids.Add( System.Convert.ToInt32( dr.Cells["PartyIdColumn"].Value)  );
                }
                string xml = CreateXML(ids).OuterXml; 
                ZennikOnly report = new ZennikOnly(CreateXML(ids).OuterXml);
                report.Show();
            }
            catch ( Exception e1)
            {
                return; 
            }
        }

        /// <summary>
        /// The price-tag button stays enabled only while at least one row counts as selected.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.SelectedRows == null) toolStripButton3.Enabled = false;
            else
                if (dataGridView1.SelectedRows.Count > 0) toolStripButton3.Enabled = true;
                else toolStripButton3.Enabled = false;
        }

        /// <summary>
        /// Picks the barcode routine from the BarcodePrinter setting; any other printer type shows
        /// a message saying no label printer is set.
        /// </summary>
        private void toolStripButton4_Click(object sender, EventArgs e)
        {
            SettingFile sf = GarlaTo.Util.Setting2.GetSetting(); 
            switch (sf.BarcodePrinter) {
                case BarCodePrinterType.BZB:
                    ShtrihProcess();
                    break;
                case BarCodePrinterType.ZEBRA:
                    ZebraShtrihProcess();
                    break;
                default:
                    ErrorPrintBarCode();
                    break;
            }
        }

        private void ErrorPrintBarCode()
        {
            MessageBox.Show("Не задан принтер штрихэтикеток");
        }

        private void ZebraShtrihProcess()
        {
            
        }

        private void ShtrihProcess()
        {
            
        }

        /// <summary>
        /// Returns at most the first 50 characters; shorter strings come back unchanged.
        /// </summary>
        private string KString(string s)
        {
            if (s.Length < 50) return s;
            else return s.Substring(0, 50);
        }
    }
}
