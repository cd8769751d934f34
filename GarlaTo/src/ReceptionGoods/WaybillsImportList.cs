/*
 * Lists a supplier's waybill files, turns one into a supplier invoice on a double-click and lets
 * the user edit that invoice. The supplier choice sets the folder and format, ListFiles fills the
 * list, and a double-click reuses the invoice cached in takenIn, finds one already recorded for
 * the file, or calls TakeIn. TakeIn reads the header and lines through the format-specific
 * loaders, then writes each line with a goods link and a retail price. ShowInvoice keeps the shown
 * invoice in the invoice field, which the header, line and transfer buttons all require.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using GarlaTo.Data;
using GarlaTo.DataSets;
using GarlaTo.DataSets.waybillsDataTableAdapters;
using GarlaTo.Setting;
using GarlaTo.Util;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// Приём накладных поставщиков: the waybill files of the chosen supplier's folder; a
    /// double-click on a file takes it in as a supplier invoice (or shows the invoice it was
    /// taken in as), whose header can be edited and lines added or edited by hand.
    /// </summary>
    public partial class WaybillsImportList : Form
    {
        /// <summary>
        /// Null until a supplier is chosen; the save-path and double-click handlers do nothing
        /// while it is null.
        /// </summary>
        private IdNamePair supplier;
        private readonly waybillsData data = new waybillsData();
        private readonly SupplierInvoicesTableAdapter invoicesTableAdapter = new SupplierInvoicesTableAdapter();
        private readonly CurrentNaklTableAdapter currentNaklTableAdapter = new CurrentNaklTableAdapter();
        /// <summary>
        /// The invoice each file was taken in as, by the file's full name.
        /// </summary>
        private readonly Dictionary<string, int> takenIn = new Dictionary<string, int>();
        /// <summary>
        /// The invoice on screen, or null; set only through ShowInvoice, so the header boxes, the
        /// lines grid and this field stay in step.
        /// </summary>
        private waybillsData.SupplierInvoicesRow invoice;

        public WaybillsImportList()
        {
            InitializeComponent();
            // Every format, EMPTY included, is offered; EMPTY lists no files and cannot be taken
            // in.
            foreach (NkldType type in Enum.GetValues(typeof(NkldType)))
                cbNkldType.Items.Add(type);
            cbNkldType.SelectedItem = NkldType.EMPTY;
            dgvLines.DataSource = data.CurrentNakl;
        }

        private void btnSupplier_Click(object sender, EventArgs e)
        {
            IdNamePair chosen = new IdNamePair();
            // SellerList writes the choice back through the ref argument; a cancelled dialog
            // leaves Name null.
            using (SellerList sellers = new SellerList(ref chosen))
                sellers.ShowDialog(this);
            if (chosen.Name == null) return;
            supplier = chosen;
            txbSupplier.Text = supplier.Name;
            // With no stored folder the box is emptied, and ListFiles then shows nothing.
            txbPath.Text = GarlaTo.Util.Setting.GetWaybillsPath(supplier.Name) ?? string.Empty;
            cbNkldType.SelectedItem = GarlaTo.Util.Setting.GetWaybillsNkldType(supplier.Name);
            ListFiles();
        }

        private void btnSavePath_Click(object sender, EventArgs e)
        {
            if (supplier == null) return;
            // The folder and format are stored per supplier name, and the list is rebuilt from
            // them.
            GarlaTo.Util.Setting.SetWaybillsPath(supplier.Name, txbPath.Text, (NkldType)cbNkldType.SelectedItem);
            ListFiles();
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            ListFiles();
        }

        /// <summary>
        /// The waybill files of the supplier's folder in its format.
        /// </summary>
        private void ListFiles()
        {
            lbNaklList.Items.Clear();
            // Listing anew drops the shown invoice, so no header stays visible for a file that may
            // no longer be listed.
            ShowInvoice(null);
            if (string.IsNullOrEmpty(txbPath.Text)) return;
            try
            {
                // Formats with no case here, EMPTY among them, leave the list empty without an
                // error.
                switch ((NkldType)cbNkldType.SelectedItem)
                {
                    case NkldType.TALTALIA_SST:
                        lbNaklList.Items.AddRange(Util.File.GetSSTFiles(txbPath.Text));
                        break;
                    case NkldType.MORON:
                    case NkldType.APTEKA2002:
                    case NkldType.CIA:
                        lbNaklList.Items.AddRange(Util.File.GetDBFFiles(txbPath.Text));
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows the invoice the chosen file was taken in as, and takes the file in first when it
        /// has not been yet.
        /// </summary>
        public void lbNaklList_DoubleClick(object sender, EventArgs e)
        {
            string file = lbNaklList.SelectedItem as string;
            if (file == null || supplier == null) return;
            string path = txbPath.Text;
            NkldType type = (NkldType)cbNkldType.SelectedItem;
            // The full name is the cache key, so the same file name in two folders maps to two
            // invoices.
            string fullName = Path.Combine(path, file);
            try
            {
                int docId;
                // A file already opened in this session is fetched by its invoice Id alone.
                if (takenIn.TryGetValue(fullName, out docId))
                    invoicesTableAdapter.FillById(data.SupplierInvoices, docId);
                else
                {
                    // Otherwise an invoice already recorded for this supplier and file is looked
                    // for, and the file is taken in only when none is found.
                    invoicesTableAdapter.Fill(data.SupplierInvoices, supplier.ID, file);
                    if (data.SupplierInvoices.Count == 0)
                        invoicesTableAdapter.FillById(data.SupplierInvoices, TakeIn(path, file, type, GetWaybillInfo(path, file, type)));
                    // The Id is cached even when the invoice was found rather than created, so
                    // later double-clicks skip the search.
                    takenIn[fullName] = data.SupplierInvoices[0].Id;
                }
                ShowInvoice(data.SupplierInvoices[0]);
            }
            catch (Exception ex)
            {
                // The inner exception's message is added on a second line, since the outer message
                // alone may not show the cause.
                MessageBox.Show(this, ex.Message + (ex.InnerException == null ? string.Empty : "\n" + ex.InnerException.Message),
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private static WaybillInfo GetWaybillInfo(string path, string file, NkldType type)
        {
            switch (type)
            {
                case NkldType.TALTALIA_SST: return Util.File.GetWaybillInfoTaltalia(path, file);
                case NkldType.APTEKA2002: return Util.File.GetWaybillInfoApteka2002(path, file);
                case NkldType.CIA: return Util.File.GetWaybillInfoCia(path, file);
                case NkldType.MORON: return Util.File.GetWaybillInfo(path, file);
            }
            // Reached for EMPTY and any format without a header reader, before anything is
            // written.
            throw new DIException("Не задан формат накладных поставщика");
        }

        private static waybillsData.MoronDataTable GetData(string path, string file, NkldType type)
        {
            switch (type)
            {
                case NkldType.TALTALIA_SST: return Util.File.GetTaltaliaData(path, file);
                case NkldType.APTEKA2002: return Util.File.GetApteka2002Data(path, file);
                case NkldType.CIA: return Util.File.GetCIAData(path, file);
                // The default covers MORON and any other value; GetWaybillInfo has already
                // rejected unsupported formats by the time TakeIn calls this.
                default: return Util.File.GetMoronData(path, file);
            }
        }

        /// <summary>
        /// Writes the file as a supplier invoice: the header, then each line with the supplier's
        /// goods code linked to our goods (chosen by the user for a code not linked yet) and a
        /// retail price by the department's markup rules. Returns the invoice's Id.
        /// </summary>
        private int TakeIn(string path, string file, NkldType type, WaybillInfo info)
        {
            waybillsData.MoronDataTable lines = GetData(path, file, type);
            // The header is written first, so every line below can refer to its Id.
            waybillsData.SupplierInvoiceDocInsertDataTable doc = Nkld.SupplierInvoiceDocInsert(DateTime.Today, null, supplier.ID,
                info.DateWaybill, info.NumWayBill, DateTime.Today, file, DateTime.Now, FirstForm.Login);
            int docId = doc[0].Id;
            // Records the file name against the new invoice.
            invoicesTableAdapter.SetWaybillFile(docId, file);
            // Markups follow the rules of the department the new document was created for.
            PriceCalculation prices = new PriceCalculation(doc[0].DepartmentId);
            waybillsData.SupplierGoodsLinksDataTable links = new waybillsData.SupplierGoodsLinksDataTable();
            // The supplier's existing code links are loaded once; links made below are added to
            // this table too.
            new SupplierGoodsLinksTableAdapter().Fill(links, supplier.ID);
            // Certifying organisations, looked up by name for each line.
            waybillsData.SetificatedOrgDataTable orgs = new SetificatedOrgTableAdapter().GetData();

            foreach (waybillsData.MoronRow row in lines)
            {
                // A failing line is reported and skipped; lines already written stay, and the loop
                // goes on with the next.
                try
                {
                    int code = (int)row.KODNLKLEK;
                    DataRow[] linked = links.Select("GoodsCode = " + code);
                    waybillsData.GoodsVsContragentsInsertRow link;
                    if (linked.Length > 0)
                        link = (waybillsData.GoodsVsContragentsInsertRow)linked[0];
                    else
                    {
                        object goodsId;
                        using (NewGoods choice = new NewGoods())
                        {
                            choice.Text = "Выбор товара: " + row["NAMLEK"];
                            // A line the user does not match to any goods is left out of the
                            // invoice, without an error.
                            if (choice.ShowDialog(this) != DialogResult.OK || choice.SelectedId == null) continue;
                            goodsId = choice.SelectedId;
                        }
                        // Importing the new link means a later line with the same supplier code
                        // finds it and does not ask again.
                        links.ImportRow(Links.AddNewLink((int)goodsId, supplier.ID, code, row["NAMLEK"] as string,
                            row["NAMSTRANA"] as string, row["NAMZAVOD"] as string, null)[0]);
                        link = links[links.Count - 1];
                    }

                    int count = (int)row.COUNT;
                    decimal price = (decimal)row.CENAPROD;
                    // A missing CENAPRBNDS falls back to CENAPROD, which makes the difference
                    // written below zero.
                    decimal net = (decimal)(row["CENAPRBNDS"] as double? ?? row.CENAPROD);
                    double markup = prices.Calculate(price);
                    // For example, a price of 100.00 with a markup of 25 gives 125.00; midpoints
                    // such as 12.345 round up to 12.35.
                    decimal retailPrice = Math.Round(price * (1 + (decimal)markup / 100), 2, MidpointRounding.AwayFromZero);
                    // Single quotes are doubled so that a name containing one stays a valid filter
                    // literal.
                    DataRow[] org = orgs.Select("Name = '" + (row["NAMEPRINT"] as string ?? string.Empty).Replace("'", "''") + "'");
                    // With price 110, net 100 and count 3, the line gets 300 as net times count
                    // and 30 as the difference; an organisation not found by name is written as Id
                    // 1.
                    Nkld.SupplierInvoiceLinesInsert(docId, link.GoodsId, row["EAN13"] as string, count, count, link.Id,
                        (decimal?)(row["CENARAS"] as double?), price, net * count, row["NACIMP"] as double?, row["NACOPT"] as double?,
                        row["SERIJ"] as string, Date(row, "SROKGOD"), null, (byte?)(row["PRCNDS"] as double?), (price - net) * count,
                        (decimal?)(row["CENAREE"] as double?), Date(row, "DATAREE"), row["NUMDECLARE"] as string, row["NUMBER"] as string,
                        Date(row, "SROK"), org.Length > 0 ? ((waybillsData.SetificatedOrgRow)org[0]).Id : 1, markup, retailPrice,
                        null, DateTime.Now, FirstForm.Login);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message + "\n" + row["NAMLEK"], Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            return docId;
        }

        /// <summary>
        /// A date of the file; the loaders write 01.01.1900 where the file has none.
        /// </summary>
        private static DateTime? Date(DataRow row, string column)
        {
            // The as-cast turns DBNull into null, and a lifted comparison with null is false, so
            // missing dates come back null as well.
            DateTime? date = row[column] as DateTime?;
            return date > new DateTime(1900, 1, 1) ? date : null;
        }

        private void ShowInvoice(waybillsData.SupplierInvoicesRow row)
        {
            invoice = row;
            // With no invoice, the header box and the add-line and transfer buttons are all
            // disabled together.
            gbInvoice.Enabled = btnAddLine.Enabled = btnTransfer.Enabled = row != null;
            if (row == null)
            {
                data.CurrentNakl.Clear();
                lblSums.Text = string.Empty;
                return;
            }
            txbDocNumber.Text = row.DocNumber;
            dtpDocDate.Value = row.DocDate;
            txbContragentDocNumber.Text = row.ContragentDocNumber;
            dtpContragentDocDate.Value = row.ContragentDocDate;
            dtpPaymentDate.Value = row.PaymentDate;
            txbNote.Text = row.Note;
            lblSums.Text = string.Format("Строк: {0}   сумма поставщика: {1:N2}   розничная сумма: {2:N2}", row.Lines, row.SupplierSum, row.RetailSum);
            // The lines grid is bound to CurrentNakl, so refilling it shows this invoice's lines.
            currentNaklTableAdapter.Fill(data.CurrentNakl, row.Id);
        }

        private void btnSaveHeader_Click(object sender, EventArgs e)
        {
            if (invoice == null) return;
            try
            {
                // The stored ContragentId and MD are sent back unchanged; only the typed header
                // fields change.
                Nkld.SupplierInvoiceDocUpdate(dtpDocDate.Value.Date, txbDocNumber.Text, invoice.ContragentId, dtpContragentDocDate.Value.Date,
                    txbContragentDocNumber.Text, dtpPaymentDate.Value.Date, txbNote.Text, DateTime.Now, FirstForm.Login, invoice.Id, invoice.MD);
            }
            catch (Exception ex)
            {
                // The header typed stays in the boxes, so it can be saved again.
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // The saved row is fetched again so the shown header, sums and MD match the database.
            invoicesTableAdapter.FillById(data.SupplierInvoices, invoice.Id);
            ShowInvoice(data.SupplierInvoices[0]);
        }

        private void btnAddLine_Click(object sender, EventArgs e)
        {
            if (invoice == null) return;
            // A new line is attached to the shown invoice's Id.
            ShowLine(new AddRowWithInnerGoods(invoice.Id, this));
        }

        /// <summary>
        /// Sends the invoice to another department over its sync service (NewSync): an outgoing
        /// transfer here, an incoming one with the invoice's lines there.
        /// </summary>
        private void btnTransfer_Click(object sender, EventArgs e)
        {
            if (invoice == null) return;
            using (ArrivalTransfer transfer = new ArrivalTransfer())
            {
                if (transfer.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    // NewSync is pointed at the program's own database before each run.
                    NewSync.Data.Common.ConnectionString = Properties.Settings.Default.ValmeTorConnectionString;
                    // the sync log goes to the program's folder (NewSync's own default is C:\Log\)
                    NewSync.Log.Logger.LogDirectoryPath = AppDomain.CurrentDomain.BaseDirectory;
                    // Only the invoice Id goes to the runner; the target department and service
                    // address come from the dialog.
                    new NewSync.Runner().FromArrivalToInternalCharge(invoice.Id, transfer.DepartmentId, FirstForm.Login, transfer.ServiceUrl);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void dgvLines_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) return;
            // The row is edited in place with ActionType.Update, unlike the new line made by the
            // add button.
            DataRowView view = dgvLines.Rows[e.RowIndex].DataBoundItem as DataRowView;
            ShowLine(new AddRowWithInnerGoods((waybillsData.CurrentNaklRow)view.Row, ActionType.Update));
        }

        /// <summary>
        /// The line form hides itself instead of closing: once hidden it is let go, and the
        /// invoice is shown anew with the line edited.
        /// </summary>
        private void ShowLine(AddRowWithInnerGoods line)
        {
            line.VisibleChanged += delegate
            {
                if (line.Visible) return;
                // Dispose is posted rather than called, so the form is not disposed inside its own
                // VisibleChanged handler.
                BeginInvoke((MethodInvoker)line.Dispose);
                // After an edit, the double-click handler is rerun to reload the selected file's
                // invoice, its lines and its sums.
                if (line.OpenAction == ActionType.Update)
                    lbNaklList_DoubleClick(lbNaklList, EventArgs.Empty);
            };
            // Shown modeless, so the list stays usable while a line is open.
            line.Show();
        }
    }
}
