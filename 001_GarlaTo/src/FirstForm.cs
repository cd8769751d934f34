using System;
using System.Configuration;
using System.Windows.Forms;
using GarlaTo.Sales;
using GarlaTo.Util;

namespace GarlaTo
{
    /// <summary>
    /// The main MDI window: the menu of every job and the status line.
    /// </summary>
    public partial class FirstForm : Form
    {
        /// <summary>
        /// The login the user entered at start; documents record it as their author (MW).
        /// </summary>
        public static string Login;

        public FirstForm()
        {
            InitializeComponent();
            Text = "GarlaTo — " + Login;
        }

        /// <summary>
        /// Connects the fiscal register and the customer display of the cash desk, where the
        /// configuration has their sections.
        /// </summary>
        private void FirstForm_Load(object sender, EventArgs e)
        {
            try
            {
                CashRecorderConfig recorder = ConfigurationManager.GetSection("cashRecorder") as CashRecorderConfig;
                if (recorder != null)
                {
                    CashRecorder.PortName = recorder.PortName;
                    CashRecorder.BaudRate = recorder.BaudRate;
                    CashRecorder.Timeout = recorder.Timeout;
                    CashRecorder.CashRegister = new CashRegister(recorder.Password);
                    CashRecorder.Password = recorder.Password;
                    // Shift reports are printed by the register's Admin user.
                    CashRecorder.password = CashRecorder.Administrator.Password;
                    CashRecorder.Open();
                }
                CashDisplayConfig display = ConfigurationManager.GetSection("cashDisplay") as CashDisplayConfig;
                if (display != null)
                {
                    CashDisplay.PortName = display.PortName;
                    CashDisplay.BaudRate = display.BaudRate;
                    CashDisplay.Open();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Brings up the form that the menu item holds in its Tag while it is open, or opens a new
        /// one.
        /// </summary>
        private void ShowForm(ToolStripMenuItem item, Func<ToolStripMenuItem, Form> create)
        {
            Form form = item.Tag as Form;
            if (form == null)
            {
                form = create(item);
                form.MdiParent = this;
                form.Show();
            }
            else
                form.Activate();
        }

        private void openCashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(openCashToolStripMenuItem, item => new OpenCash(item));
        }

        private void closeCashToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(closeCashToolStripMenuItem, item => new CloseCash(item));
        }

        /// <summary>
        /// Opens the sale on the open shift of the attached register: the item's Tag gets the
        /// shift's id (the Tag protocol of CashOperation).
        /// </summary>
        private void cashReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!(cashReceiptToolStripMenuItem.Tag is Form))
            {
                DataSets.Sales.CashRegisterCloseDataTable shifts = new DataSets.Sales.CashRegisterCloseDataTable();
                new DataSets.SalesTableAdapters.CashRegisterCloseTableAdapter().Fill(shifts, CashRecorder.SerialNumber);
                if (shifts.Count == 0)
                {
                    MessageBox.Show(this, "Смена на кассе не открыта. Откройте смену.", Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                cashReceiptToolStripMenuItem.Tag = shifts[0].id;
            }
            ShowForm(cashReceiptToolStripMenuItem, item => new CashReceipt(item));
        }
    }
}
