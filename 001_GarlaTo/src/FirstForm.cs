using System;
using System.Configuration;
using System.Windows.Forms;
using IntegrationInterface;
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
        /// Runs an exchange job with its progress window; an error is shown, and the status line
        /// tells how it ended.
        /// </summary>
        private void RunSync(Func<Sync.State, string> job)
        {
            using (Sync.State state = new Sync.State())
            {
                state.Show(this);
                try
                {
                    string done = job(state);
                    lblMessage.Text = state.Cancelled ? "Обмен прерван" : done;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void uploadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (Sync.SyncPeriod period = new Sync.SyncPeriod())
            using (SaveFileDialog file = new SaveFileDialog())
            {
                file.Filter = "Файлы обмена (*.sync)|*.sync|Все файлы (*.*)|*.*";
                if (period.ShowDialog(this) != DialogResult.OK || file.ShowDialog(this) != DialogResult.OK)
                    return;
                RunSync(state =>
                {
                    // This database's own department comes first.
                    DataSets.Sync.SyncInfosDataTable infos = new DataSets.SyncTableAdapters.SyncInfosTableAdapter().GetData();
                    Sync.Upload.Prepare(state, period.BeginDate, period.EndDate, Data.Sync.IsOffice);
                    if (!state.Cancelled)
                        Sync.Upload.Save(state, infos[0], file.FileName);
                    return string.Format("Выгружено таблиц: {0}, файл {1}", Sync.Upload.Tables.Count, file.FileName);
                });
            }
        }

        private void downloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog file = new OpenFileDialog())
            {
                file.Filter = "Файлы обмена (*.sync)|*.sync|Все файлы (*.*)|*.*";
                if (file.ShowDialog(this) != DialogResult.OK)
                    return;
                RunSync(state =>
                {
                    Sync.Download.Load(state, file.FileName);
                    if (!state.Cancelled)
                        Sync.Download.Process(state);
                    if (Sync.Download.ErrorLog.Length > 0)
                        MessageBox.Show(this, Sync.Download.ErrorLog.ToString(), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return string.Format("Загружено таблиц: {0} из отделения «{1}»", Sync.Download.Tables.Length, Sync.Download.SyncInfo.DepartmentName);
                });
            }
        }

        private void writeOffsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(writeOffsToolStripMenuItem, item => new Stock.WriteOffs(item));
        }

        private void repricesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(repricesToolStripMenuItem, item => new Stock.Reprices(item));
        }

        private void waybillsImportListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(waybillsImportListToolStripMenuItem, item =>
            {
                Form form = new GarlaTo.ReceptionGoods.WaybillsImportList();
                item.Tag = form;
                form.FormClosed += delegate { item.Tag = null; };
                return form;
            });
        }

        /// <summary>
        /// Opens a plug-in form as IGarlaToForm asks: connection, login and the menu item.
        /// </summary>
        private void ShowGarlaToForm(ToolStripMenuItem menuItem, Func<IGarlaToForm> create)
        {
            ShowForm(menuItem, item =>
            {
                IGarlaToForm form = create();
                form.ConnectionString = Properties.Settings.Default.ValmeTorConnectionString;
                form.Login = Login;
                form.CommonProperty = item;
                return (Form)form;
            });
        }

        private void ledgerAccountsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGarlaToForm(ledgerAccountsToolStripMenuItem, () => new Export_1C.LedgerAccounts());
        }

        private void ledgerTransTypesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGarlaToForm(ledgerTransTypesToolStripMenuItem, () => new Export_1C.LedgerTransTypes());
        }

        private void partiesListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(partiesListToolStripMenuItem, item => new PartiesList());
        }

        private void assortmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(assortmentToolStripMenuItem, item => new Dictionary.Assortment());
        }

        private void requisitionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(requisitionsToolStripMenuItem, item => new ReceptionGoods.Orders());
        }
    }
}
