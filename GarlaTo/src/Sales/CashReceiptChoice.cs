using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Properties;

namespace GarlaTo.Sales
{
    /// <summary>
    /// Выбор чека: the cash receipts, newest first; the chosen one's id, date and number. A
    /// receipt's lines are viewed from here (Check).
    /// </summary>
    public partial class CashReceiptChoice : Form
    {
        public CashReceiptChoice()
        {
            InitializeComponent();
        }

        private DataSets.Sales.ChecksRow CurrentCheck
        {
            get
            {
                return checksGridView.CurrentRow == null ? null
                    : ((DataRowView)checksGridView.CurrentRow.DataBoundItem).Row as DataSets.Sales.ChecksRow;
            }
        }

        public int DocId { get { return CurrentCheck.Id; } }
        public DateTime DocDate { get { return CurrentCheck.DocDate; } }
        public string DocNumber { get { return CurrentCheck.DocNumber; } }

        private void CashReceiptChoice_Load(object sender, EventArgs e)
        {
            try
            {
                checksTableAdapter.Fill(sales.Checks);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            if (CurrentCheck != null)
                new Check(CurrentCheck).ShowDialog(this);
        }

        private void checksGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
                DialogResult = DialogResult.OK;
        }

        private void checksGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter chooses the receipt instead of moving to the next row
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                DialogResult = DialogResult.OK;
            }
        }

        private void CashReceiptChoice_FormClosing(object sender, FormClosingEventArgs e)
        {
            // a receipt must be chosen to return against it
            if (DialogResult == DialogResult.OK && CurrentCheck == null)
                e.Cancel = true;
        }
    }
}
