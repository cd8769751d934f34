/*
 * Builds the main window's menu handlers: they open one child window per job, run the file
 * exchange, show reports and export to suppliers, and at load they connect the cash-desk devices
 * named in the configuration. ShowForm is the common path. A menu item's Tag holds the window that
 * is open for it, and ShowForm only reads that Tag, so setting and clearing it falls to whoever
 * creates the window. RunSync and ShowReport wrap exchange jobs and report loaders so that their
 * exceptions end in a message box. The static Login must be set before the window is built; it is
 * passed on to plug-in forms.
 */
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

        /// <summary>
        /// Login is read only here for the title and in ShowGarlaToForm, so it must already hold
        /// the entered user when the window is constructed.
        /// </summary>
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
            // One try covers both devices, so a failure while setting up the register also leaves
            // the display unconnected; the error is shown and the main window still opens.
            try
            {
                CashRecorderConfig recorder = ConfigurationManager.GetSection("cashRecorder") as CashRecorderConfig;
                // GetSection with "as" yields null when the section is absent or of another type,
                // and then that device is simply not set up.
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
            // Other values in Tag, such as the shift id the sale handler stores, fail the "as
            // Form" test and lead to a new window being created.
            Form form = item.Tag as Form;
            if (form == null)
            {
                // The factory gets the item so the new window can record itself in the Tag;
                // ShowForm does not store it, so without that each click opens another window.
                form = create(item);
                // MdiParent is set before Show so that the window opens inside the main window
                // rather than as a separate top-level one.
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

        private void waybillsImportListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(waybillsImportListToolStripMenuItem, item =>
            {
                // This form's constructor takes no menu item, so the lambda keeps the Tag itself:
                // it stores the window and clears the Tag on FormClosed so the next click builds a
                // new one.
                Form form = new GarlaTo.ReceptionGoods.WaybillsImportList();
                item.Tag = form;
                form.FormClosed += delegate { item.Tag = null; };
                return form;
            });
        }

        private void supplierReturnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(supplierReturnsToolStripMenuItem, item => new GarlaTo.ReceptionGoods.SupplierReturns(item));
        }

        /// <summary>
        /// Runs an exchange job with its progress window; an error is shown, and the status line
        /// tells how it ended.
        /// </summary>
        private void RunSync(Func<Sync.State, string> job)
        {
            // The using block disposes the progress window once the job returns or throws.
            using (Sync.State state = new Sync.State())
            {
                // Show is modeless, with this window as owner, and the job runs synchronously in
                // the same thread right after it.
                state.Show(this);
                try
                {
                    string done = job(state);
                    // A cancelled job's own summary is discarded. For example, an upload cancelled
                    // during Prepare still returns its table count, but the status line shows the
                    // fixed interrupted text.
                    lblMessage.Text = state.Cancelled ? "Обмен прерван" : done;
                }
                catch (Exception ex)
                {
                    // On an exception the status line keeps whatever text it had before.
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
                // Because of the short-circuit, the file dialog only appears after the period
                // dialog returns OK, and cancelling either dialog ends the handler.
                if (period.ShowDialog(this) != DialogResult.OK || file.ShowDialog(this) != DialogResult.OK)
                    return;
                RunSync(state =>
                {
                    // This database's own department comes first.
                    DataSets.Sync.SyncInfosDataTable infos = new DataSets.SyncTableAdapters.SyncInfosTableAdapter().GetData();
                    Sync.Upload.Prepare(state, period.BeginDate, period.EndDate, Data.Sync.IsOffice);
                    // Save runs only when Prepare was not cancelled. infos[0] is the first row the
                    // adapter returns; an empty table throws there, and RunSync shows the error.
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
                    // Process runs only when Load was not cancelled, and the error log is checked
                    // in either case.
                    Sync.Download.Load(state, file.FileName);
                    if (!state.Cancelled)
                        Sync.Download.Process(state);
                    // Errors collected by the download are shown as a warning, but the summary is
                    // still returned, so the status line reports the tables even when some rows
                    // failed.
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

        private void disgathersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(disgathersToolStripMenuItem, item => new Stock.Disgathers(item));
        }

        private void shiftsOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(shiftsOutToolStripMenuItem, item => new Stock.ShiftsOut(item));
        }

        private void shiftsInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(shiftsInToolStripMenuItem, item => new Stock.ShiftsIn(item));
        }

        /// <summary>
        /// Opens a plug-in form as IGarlaToForm asks: connection, login and the menu item (or the
        /// common property the form takes instead).
        /// </summary>
        private void ShowGarlaToForm(ToolStripMenuItem menuItem, Func<IGarlaToForm> create, object commonProperty = null)
        {
            // Connection, login and common property are assigned before ShowForm shows the window,
            // so they are already set when its Load event runs.
            ShowForm(menuItem, item =>
            {
                IGarlaToForm form = create();
                form.ConnectionString = Properties.Settings.Default.ValmeTorConnectionString;
                form.Login = Login;
                // The goods report passes the ReportsPath setting; if that setting is missing it
                // is null, and the menu item is passed instead.
                form.CommonProperty = commonProperty ?? item;
                // The cast throws if the implementation is not a Form.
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

        private void goodsReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowGarlaToForm(goodsReportToolStripMenuItem, () => new global::Reports.GoodsReport.InputParamForm(), ConfigurationManager.AppSettings["ReportsPath"]);
        }

        /// <summary>
        /// Asks the parameters of a report loader (see Reports.ReportParams), loads its DataSet and
        /// shows it in the report form of Reports.dll.
        /// </summary>
        private void ShowReport(ToolStripMenuItem item, int dates, int departments, bool document, Func<Reports.ReportParams, string, System.Data.DataSet> load)
        {
            // The menu item's text titles both the parameter dialog and the report window.
            string title = item.Text;
            // Unlike ShowForm, nothing is kept in the Tag here, so each confirmed dialog opens
            // another report window.
            using (Reports.ReportParams dialog = new Reports.ReportParams(title, dates, departments, document))
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    try
                    {
                        // load reads the dialog's properties after it has closed but before the
                        // using block disposes it; errors from the loader or the report form are
                        // shown below.
                        global::Reports.GoodsReport.PrintForm form = new global::Reports.GoodsReport.PrintForm(load(dialog, Properties.Settings.Default.ValmeTorConnectionString), 0, 0, 0);
                        form.Text = title;
                        form.InitReport(ConfigurationManager.AppSettings["ReportsPath"]);
                        form.MdiParent = this;
                        form.Show();
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
        }

        private void restReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport(restReportToolStripMenuItem, 1, 2, false, (p, cs) =>
            {
                global::Reports.Rest.DataSet ds = new global::Reports.Rest.DataSet();
                // This loader is given only the department name and the first date.
                global::Reports.Rest.DataLoader.GetData(ds.Data, cs, p.DepartmentName, p.DateF);
                return ds;
            });
        }

        /// <summary>
        /// The department filter is the loader's own SQL text: the department's id, an int.
        /// </summary>
        private void turnoverBookToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport(turnoverBookToolStripMenuItem, 2, 2, false, (p, cs) =>
            {
                global::Reports.TurnoverBook.DataSet ds = new global::Reports.TurnoverBook.DataSet();
                // With no department chosen the filter is empty; with id 5 it becomes "AND
                // dd.DepartmentId = 5".
                global::Reports.TurnoverBook.DataLoader.GetData(ds.Data, cs, p.DepartmentId == null ? "" : "AND dd.DepartmentId = " + p.DepartmentId.Value, p.DateF, p.DateT);
                return ds;
            });
        }

        /// <summary>
        /// The department filter names the loader's parameter @DepartName, which holds the name.
        /// </summary>
        private void goodsTransferToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport(goodsTransferToolStripMenuItem, 2, 2, false, (p, cs) =>
            {
                global::Reports.GoodsTransfer.DataSet ds = new global::Reports.GoodsTransfer.DataSet();
                // The name is always passed as the value, but the clause that uses @DepartName is
                // added only when a department was chosen; otherwise the filter text is empty.
                global::Reports.GoodsTransfer.DataLoader.GetData(ds.Data, cs, p.DepartmentName, p.DateF, p.DateT, null, p.DepartmentId == null ? "" : "AND CO.Departments.Name = @DepartName");
                return ds;
            });
        }

        private void roznDocIncomeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport(roznDocIncomeToolStripMenuItem, 2, 0, false, (p, cs) =>
            {
                global::Reports.RoznDocIncome.DataSet ds = new global::Reports.RoznDocIncome.DataSet();
                global::Reports.RoznDocIncome.DataLoader.GetData(ds.Data, cs, p.DateF, p.DateT);
                return ds;
            });
        }

        private void workingLivesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport(workingLivesToolStripMenuItem, 1, 1, false, (p, cs) =>
            {
                global::Reports.WorkingLives.DataSet ds = new global::Reports.WorkingLives.DataSet();
                // When no department is chosen, 0 is passed as its id.
                global::Reports.WorkingLives.DataLoader.GetData(ds.Data, cs, p.DateF, p.DepartmentId ?? 0);
                return ds;
            });
        }

        private void coordinationPricesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowReport(coordinationPricesToolStripMenuItem, 0, 0, true, (p, cs) =>
            {
                global::Reports.ReportCoordinationPrices.DataSet ds = new global::Reports.ReportCoordinationPrices.DataSet();
                // The report asks for neither dates nor departments, only a document, and both
                // tables are filled by its id.
                global::Reports.ReportCoordinationPrices.DataLoader.GetInfo(ds.Info, cs, p.DocumentId);
                global::Reports.ReportCoordinationPrices.DataLoader.GetData(ds.Data, cs, p.DocumentId);
                return ds;
            });
        }

        private void requisitionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(requisitionsToolStripMenuItem, item => new ReceptionGoods.Orders());
        }

        /// <summary>
        /// Loads the price list of every supplier of the settings file (Setting.xml).
        /// </summary>
        private void loadPricesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from loading the price lists ends in the error box.
                new Util.Orders.PricesLoad().Load();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Unloads the orders of a requisition for a department to the suppliers' folders.
        /// </summary>
        private void unloadOrderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Unload runs only after OK, with the number and department the dialog returned.
            using (Util.Orders.UnloadOrder dialog = new Util.Orders.UnloadOrder())
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    new Util.Orders.OrdersUnload().Unload(dialog.DocNumber, dialog.DepartmentId);
        }

        /// <summary>
        /// Exports the stock of the goods of the supplier VALMEDORContragentId (organisation
        /// VALMEDOROrgId) to ASSORT.DBF in the folder VALMEDORPath of the configuration.
        /// </summary>
        private void valmedorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ToVALMEDOR.VALMEDORUnloader unloader = new ToVALMEDOR.VALMEDORUnloader();
                unloader.ConnectionString = Properties.Settings.Default.ValmeTorConnectionString;
                // The configured folder is taken relative to the application folder; if it is a
                // rooted path, Path.Combine returns it unchanged.
                unloader.Path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                    ConfigurationManager.AppSettings["VALMEDORPath"]);
                // int.Parse throws when either id setting is missing or not a number, and the
                // catch below shows that message.
                unloader.SaveData(unloader.GetData(int.Parse(ConfigurationManager.AppSettings["VALMEDORContragentId"]),
                    int.Parse(ConfigurationManager.AppSettings["VALMEDOROrgId"])));
                // The information box shows the unloader's PathToOldFile as its text.
                MessageBox.Show(this, unloader.PathToOldFile, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the sale on the open shift of the attached register: the item's Tag gets the
        /// shift's id (the Tag protocol of CashOperation).
        /// </summary>
        private void cashReceiptToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // A Form in the Tag means a sale window is already open: the shift lookup is skipped
            // and ShowForm activates that window.
            if (!(cashReceiptToolStripMenuItem.Tag is Form))
            {
                DataSets.Sales.CashRegisterCloseDataTable shifts = new DataSets.Sales.CashRegisterCloseDataTable();
                // Shifts are looked up by the serial number of the register connected at load.
                new DataSets.SalesTableAdapters.CashRegisterCloseTableAdapter().Fill(shifts, CashRecorder.SerialNumber);
                // With no row found, the user is warned and no window opens.
                if (shifts.Count == 0)
                {
                    MessageBox.Show(this, "Смена на кассе не открыта. Откройте смену.", Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The first row's id goes into the Tag. ShowForm then finds no Form there and
                // creates the sale window, which receives the item and so the shift id.
                cashReceiptToolStripMenuItem.Tag = shifts[0].id;
            }
            ShowForm(cashReceiptToolStripMenuItem, item => new CashReceipt(item));
        }

        private void customerReturnToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(customerReturnToolStripMenuItem, item => new CustomerReturn(item));
        }

        private void checkReturnsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowForm(checkReturnsToolStripMenuItem, item => new CheckReturns(item));
        }
    }
}
