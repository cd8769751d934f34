using System;
using System.Windows.Forms;

namespace GarlaTo.Reports
{
    /// <summary>
    /// Choice of one of the printed forms the caller lists in ReportsGridView (number, name).
    /// </summary>
    public partial class ChoiceReport : Form
    {
        public ChoiceReport()
        {
            InitializeComponent();
        }

        public DataGridView ReportsGridView
        {
            get { return reportsGridView; }
        }

        private void reportsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                DialogResult = DialogResult.OK;
        }
    }
}
