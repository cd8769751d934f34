using System;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Sales
{
    /// <summary>
    /// Оплата чека: the sum the customer pays, the kind of payment (Util.Payments.Common) and the
    /// discount in percent.
    /// </summary>
    public partial class CashPaid : Form
    {
        public CashPaid()
        {
            InitializeComponent();
            comboBoxPayment.DataSource = new Util.Payments.Common().Payments;
            comboBoxPayment.DisplayMember = "Value";
            comboBoxPayment.ValueMember = "Key";
        }

        public TypePayment Payment
        {
            get { return (TypePayment)(int)comboBoxPayment.SelectedValue; }
        }

        public byte Discount
        {
            get { return (byte)numericUpDownDiscount.Value; }
        }

        private void CashPaid_Shown(object sender, EventArgs e)
        {
            numericUpDownPaid.Focus();
        }

        /// <summary>
        /// What the cashier types replaces the value.
        /// </summary>
        private void numericUpDown_Enter(object sender, EventArgs e)
        {
            NumericUpDown box = (NumericUpDown)sender;
            box.Select(0, box.Text.Length);
        }
    }
}
