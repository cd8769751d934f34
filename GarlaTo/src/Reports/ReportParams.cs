using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarlaTo.Reports
{
    /// <summary>
    /// The parameters of a report loader of Reports.dll, as much of them as it takes: one date or a
    /// period, a department, a supplier invoice.
    /// </summary>
    public partial class ReportParams : Form
    {
        /// <summary>
        /// dates: 0, 1 (a date) or 2 (a period); departments: 0 none, 1 one department, 2 one or
        /// all; document: a supplier invoice.
        /// </summary>
        public ReportParams(string title, int dates, int departments, bool document)
        {
            InitializeComponent();
            Text = title;
            int top = 12;
            Place(ref top, dates > 0, labelDateF, dtpDateF);
            Place(ref top, dates > 1, labelDateT, dtpDateT);
            if (dates == 1)
                labelDateF.Text = "Дата";
            Place(ref top, departments > 0, labelDepartment, comboBoxDepartment);
            Place(ref top, document, labelDocument, comboBoxDocument);
            buttonAccept.Top = buttonCancel.Top = top + 8;
            ClientSize = new System.Drawing.Size(ClientSize.Width, buttonAccept.Bottom + 12);
            string connectionString = Properties.Settings.Default.ValmeTorConnectionString;
            if (departments > 0)
            {
                DataTable list = global::Reports.CommanData.Departs.List(connectionString).Copy();
                if (departments == 2)
                {
                    DataRow all = list.NewRow();
                    all["Name"] = "(все)";
                    list.Rows.InsertAt(all, 0);
                }
                comboBoxDepartment.DisplayMember = "Name";
                comboBoxDepartment.ValueMember = "Id";
                comboBoxDepartment.DataSource = list;
            }
            if (document)
                using (SqlDataAdapter adapter = new SqlDataAdapter(@"SELECT d.Id, d.DocNumber, d.DocDate, c.Name
FROM CA.Documents AS d LEFT OUTER JOIN CA.Contragents AS c ON c.Id = d.ContragentId
WHERE d.DocTypeId = 2 ORDER BY d.DocDate DESC", connectionString))
                {
                    DataTable list = new DataTable();
                    adapter.Fill(list);
                    list.Columns.Add("Text", typeof(string));
                    foreach (DataRow row in list.Rows)
                        row["Text"] = string.Format("№ {0} от {1:d}, {2}", row["DocNumber"], row["DocDate"], row["Name"]);
                    comboBoxDocument.DisplayMember = "Text";
                    comboBoxDocument.ValueMember = "Id";
                    comboBoxDocument.DataSource = list;
                }
        }

        private static void Place(ref int top, bool shown, Label label, Control control)
        {
            label.Visible = control.Visible = shown;
            if (shown)
            {
                label.Top = top + 3;
                control.Top = top;
                top += 26;
            }
        }

        /// <summary>
        /// The first day (its start).
        /// </summary>
        public DateTime DateF
        {
            get { return dtpDateF.Value.Date; }
        }

        /// <summary>
        /// The start of the day after the last day.
        /// </summary>
        public DateTime DateT
        {
            get { return dtpDateT.Value.Date.AddDays(1); }
        }

        /// <summary>
        /// Null for all departments.
        /// </summary>
        public int? DepartmentId
        {
            get { return comboBoxDepartment.SelectedValue as int?; }
        }

        public string DepartmentName
        {
            get { return DepartmentId == null ? null : comboBoxDepartment.Text; }
        }

        public int DocumentId
        {
            get { return comboBoxDocument.SelectedValue as int? ?? 0; }
        }
    }
}
