using System;
using System.Windows.Forms;

namespace GarlaTo.Stock
{
    /// <summary>
    /// Choice of supplier invoices to move to another department ("Из прихода" of ShiftsOut): the
    /// caller reads the selected rows of gridView and the department of comboBoxDepartment.
    /// </summary>
    public partial class ShiftOutByIncome : Form
    {
        public ShiftOutByIncome()
        {
            InitializeComponent();
        }

        private void ShiftOutByIncome_Load(object sender, EventArgs e)
        {
            try
            {
                departmentsTableAdapter.Fill(dictionary.Departments);
                shiftOutByIncomeTableAdapter.Fill(stock.ShiftOutByIncome);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
