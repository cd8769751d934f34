/*
 * Each test drives the cash desk forms the way the cashier would, reaching private fields and
 * handlers through reflection. A WinForms timer polls the open forms every 50 ms and closes each
 * new visible modal dialog with the result that the current answer delegate returns, recording it
 * in seen. The constructor makes sure the register with this serial has an open shift row, opens
 * its session, opens the receipt from the main menu and creates a receipt. Tests seed goods and
 * batches through StockData, then check batch rests and document rows in the database and the text
 * added to tape.txt since the sale began.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GarlaTo.Sales;
using GarlaTo.Util;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// Selling at the cash desk (Sales/CashReceipt) as the main menu opens it on the open shift of
    /// the register stand-in, and customers' returns (Sales/CustomerReturn, CheckReturns): the keys
    /// and boxes the cashier uses, the dialogs answered as they come.
    /// </summary>
    [Collection("Database")]
    public class CashReceiptTests : IDisposable
    {
        private const string Serial = "00000001";
        private readonly DatabaseFixture database;
        private readonly StockData data;
        /// <summary>
        /// The tests note the file's length before a sale and read from that position, so only the
        /// check printed by this test is examined.
        /// </summary>
        private readonly string tape = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kkm", "tape.txt");
        private readonly FirstForm main = new FirstForm();
        /// <summary>
        /// This is a message-loop timer, so its ticks run on the UI thread only while a loop is
        /// pumping: inside a modal dialog's own loop, or while Pump calls DoEvents.
        /// </summary>
        private readonly System.Windows.Forms.Timer dialogs = new System.Windows.Forms.Timer { Interval = 50 };
        private readonly List<Form> seen = new List<Form>();
        /// <summary>
        /// Holds the forms already given a result, so a dialog that is still visible after its
        /// result was set is not answered twice on the next tick.
        /// </summary>
        private readonly HashSet<Form> answered = new HashSet<Form>();
        private readonly CashReceipt receipt;
        // answers the modal dialogs as they come up; None leaves one open
        private Func<Form, DialogResult> answer = form => DialogResult.None;

        public CashReceiptTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
            dialogs.Tick += delegate
            {
                List<Form> forms = Application.OpenForms.Cast<Form>().Where(open => open.Visible).ToList();
                // Forms that are no longer open or visible are dropped, so the set only tracks
                // dialogs that are still showing.
                answered.RemoveWhere(open => !forms.Contains(open));
                foreach (Form open in forms)
                    if (open.Modal && !answered.Contains(open))
                    {
                        // A None result leaves the dialog alone, and the delegate is asked again
                        // about it on the next tick.
                        DialogResult result = answer(open);
                        if (result != DialogResult.None)
                        {
                            answered.Add(open);
                            seen.Add(open);
                            // Setting DialogResult on a modal form closes it and makes its
                            // ShowDialog call return that value.
                            open.DialogResult = result;
                        }
                    }
            };
            dialogs.Start();
            // a shift open in the database and on the register
            database.Scalar(@"INSERT INTO CD.CashRegisterShifts (CashRegisterId, OpenDate, MW) SELECT Id, GETDATE(), 'admin' FROM CD.CashRegisters r
WHERE KkmNumber = @p0 AND NOT EXISTS (SELECT * FROM CD.CashRegisterShifts s WHERE s.CashRegisterId = r.Id AND s.CloseDate IS NULL)", Serial);
            main.Show();
            // The register session is opened after the database shift exists, and before the
            // receipt form is opened.
            CashRecorder.OpenSession();
            main.cashReceiptToolStripMenuItem.PerformClick();
            // After the menu item is clicked, its Tag holds the form it opened, which is how the
            // test gets hold of the receipt.
            receipt = (CashReceipt)main.cashReceiptToolStripMenuItem.Tag;
            // A new receipt is started so that scanned lines have a document to go into.
            Click("toolStripButtonCreate");
        }

        public void Dispose()
        {
            // Any prompt that closing raises is answered No. The answer is set before Close
            // because the timer must still be running to reply to such a prompt.
            answer = form => DialogResult.No;
            receipt.Close();
            main.Dispose();
            // The timer is stopped last, so dialogs raised while the forms close still get
            // answered.
            dialogs.Stop();
        }

        /// <summary>
        /// Walks up the base types with DeclaredOnly, because GetField does not return private
        /// fields declared on a base class. It returns null when no type declares the name, and
        /// Field then fails with a NullReferenceException.
        /// </summary>
        private static FieldInfo FieldOf(Type type, string name)
        {
            for (; type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null)
                    return field;
            }
            return null;
        }

        private static T Field<T>(object form, string name)
        {
            return (T)FieldOf(form.GetType(), name).GetValue(form);
        }

        private void Click(string button)
        {
            Field<ToolStripItem>(receipt, button).PerformClick();
        }

        /// <summary>
        /// Types text into the box and presses Enter in it, as the scanner or the cashier does.
        /// </summary>
        private void Enter(string box, string text, CashOperation form = null)
        {
            form = form ?? receipt;
            TextBox textBox = Field<TextBox>(form, box);
            textBox.Text = text;
            // Calls the handler named box plus _KeyPress that CashOperation declares, passing a
            // carriage return, so the form behaves as if Enter had been pressed in the box. If no
            // such method exists, GetMethod returns null and the call throws.
            typeof(CashOperation).GetMethod(box + "_KeyPress", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { textBox, new KeyPressEventArgs('\r') });
        }

        private void KeyInSearchGrid(Keys key)
        {
            // Sends the key straight to the search grid's KeyDown handler on CashOperation,
            // without needing focus or a real keystroke.
            typeof(CashOperation).GetMethod("searchedGoods_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(receipt, new object[] { Field<DataGridView>(receipt, "searchedGoods"), new KeyEventArgs(key) });
        }

        private static void Pump(Func<bool> until)
        {
            // Runs at most 200 rounds of 20 ms, about four seconds, processing messages so that
            // timer ticks and dialogs shown after the sale can happen. On timeout it returns
            // quietly, and the assertions that follow fail.
            for (int i = 0; i < 200 && !until(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        private int Goods(string name, int retailPack)
        {
            // Inserts the assortment first, then goods that refer to it, with manufacturer and
            // country 0 and a wholesale pack of 1.
            int assortment = data.Insert("INSERT INTO CA.Assortment (Name) VALUES (@p0)", name);
            return data.Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 1, @p1)", assortment, retailPack);
        }

        /// <summary>
        /// A batch of the goods with a barcode of its own.
        /// </summary>
        private int Party(int goods, decimal price, int rest, out string barcode)
        {
            // The barcode is 13 characters: 46 followed by the clock ticks modulo 10^11, padded to
            // 11 digits.
            barcode = "46" + (DateTime.Now.Ticks % 100000000000L).ToString("D11");
            // The batch belongs to a new type 2 document in the test department, dated today, and
            // rest is its quantity in stock.
            return data.Insert(@"INSERT INTO CD.Parties (DocId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty) VALUES (@p0, @p1, @p2, @p3, @p4, @p5)",
                data.Document(2, data.Department, DateTime.Today), goods, data.Department, price, barcode, rest);
        }

        private int Rest(int party)
        {
            return (int)database.Scalar("SELECT RestQntty FROM CD.Parties WHERE Id = @p0", party);
        }

        [Fact]
        public void SellsTwoLinesWritesThemOffTheBatchesAndPrintsTheChange()
        {
            string barcodeA, barcodeB;
            int partyA = Party(data.Goods, 15.00m, 10, out barcodeA);
            int partyB = Party(data.Goods, 20.00m, 10, out barcodeB);
            // Length of the tape before this sale, used later as the reading position.
            long printed = new FileInfo(tape).Length;
            CashPayInfo info = null;
            answer = form =>
            {
                if (form is CashPaid)
                    ((CashPaid)form).numericUpDownPaid.Value = 100;
                else if (form is CashPayInfo)
                    info = (CashPayInfo)form;
                return DialogResult.OK;
            };

            Enter("textBoxBarcode", barcodeA);
            Enter("textBoxBarcode", barcodeB);
            // three of the second line, typed into the receipt's quantity column
            DataGridView lines = Field<DataGridView>(receipt, "cashRegisterLines");
            // Editing the quantity cell recalculates the receipt: 15.00 + 3 × 20.00 = 75.00, so
            // paying 100 gives 25.00 change.
            lines.Rows[1].Cells["qnttyDataGridViewTextBoxColumn"].Value = 3;
            Assert.Equal(75.00m, receipt.Sum);
            Click("toolStripButtonClose");
            // The payment info dialog comes up only after the sale is written, so the test pumps
            // messages until the dialog is captured.
            Pump(() => info != null);

            Assert.Equal(75.00m.ToString("N2"), info.textBoxSum.Text);
            Assert.Equal(25.00m.ToString("N2"), info.textBoxChange.Text);
            // Each batch loses what was sold from it: 10 − 1 = 9 and 10 − 3 = 7.
            Assert.Equal(9, Rest(partyA));
            Assert.Equal(7, Rest(partyB));
            // The sale is stored as type 3 document lines tied to a shift, with the sum negative:
            // −75.00 across both batches.
            Assert.Equal(-75.00m, database.Scalar(@"SELECT SUM(l.RetailSum) FROM CA.GoodsDocLines l INNER JOIN CA.Documents d ON d.Id = l.DocId
WHERE d.DocTypeId = 3 AND l.PartyId IN (@p0, @p1) AND d.CashRegisterShiftId IS NOT NULL", partyA, partyB));
            string check;
            using (FileStream stream = new FileStream(tape, FileMode.Open, FileAccess.Read))
            {
                stream.Position = printed;
                check = new StreamReader(stream).ReadToEnd();
            }
            Assert.Contains("3 X 20.00", check);
            Assert.Matches(@"СДАЧА\s+=25\.00", check);
            // a new receipt is started at once
            Assert.Equal(0, lines.Rows.Count);
        }

        [Fact]
        public void DiscountedCashSaleGivesTheChangeFromTheDiscountedSum()
        {
            string barcode;
            Party(data.Goods, 15.00m, 10, out barcode);
            CashPayInfo info = null;
            answer = form =>
            {
                if (form is CashPaid)
                {
                    // The 10 % discount is set before the payment amount is entered and the dialog
                    // is confirmed.
                    Field<NumericUpDown>(form, "numericUpDownDiscount").Value = 10;
                    return Paid((CashPaid)form, 20.00m);
                }
                // Any other form keeps the last payment info captured; OK is still returned for
                // every form.
                info = form as CashPayInfo ?? info;
                return DialogResult.OK;
            };

            Enter("textBoxBarcode", barcode);
            Click("toolStripButtonClose");
            Pump(() => info != null);

            // 15.00 less 10 % is 13.50, so 20.00 gives 6.50 back
            Assert.Equal(13.50m.ToString("N2"), info.textBoxSum.Text);
            Assert.Equal(6.50m.ToString("N2"), info.textBoxChange.Text);
        }

        [Fact]
        public void RefusesACashPaymentBelowTheSum()
        {
            string barcode;
            int party = Party(data.Goods, 15.00m, 10, out barcode);
            // The first payment dialog is paid 14.99, one short of 15.00. Once a payment dialog is
            // in seen, the repeated one is cancelled.
            answer = form => form is CashPaid ? (seen.OfType<CashPaid>().Any() ? DialogResult.Cancel : Paid((CashPaid)form, 14.99m)) : DialogResult.OK;

            Enter("textBoxBarcode", barcode);
            Click("toolStripButtonClose");

            // paid too little: an error, the payment asked again, then cancelled
            Assert.Equal(3, seen.Count);
            Assert.Equal("MessageBoxForm", seen[1].GetType().Name);
            // After the cancel, nothing is written off and no document line refers to the batch.
            Assert.Equal(10, Rest(party));
            Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.GoodsDocLines WHERE PartyId = @p0", party));
        }

        [Fact]
        public void CardPaymentIsForWhatTheBatchHeldWhenALineWasScannedPastIt()
        {
            string barcode;
            // The batch holds one unit at 50.00, but it is scanned twice below, so the receipt
            // shows 100.00. The card payment and the check are for only the 50.00 the batch held,
            // and its rest drops to 0.
            int party = Party(data.Goods, 50.00m, 1, out barcode);
            long printed = new FileInfo(tape).Length;
            CashPayInfo info = null;
            answer = form =>
            {
                if (form is CashPaid)
                    Field<ComboBox>(form, "comboBoxPayment").SelectedValue = (int)TypePayment.PAYMENTCARD;
                else if (form is CashPayInfo)
                    info = (CashPayInfo)form;
                return DialogResult.OK;
            };

            Enter("textBoxBarcode", barcode);
            Enter("textBoxBarcode", barcode);
            Assert.Equal(100.00m, receipt.Sum);
            Click("toolStripButtonClose");
            Pump(() => info != null);

            Assert.Equal(50.00m.ToString("N2"), info.textBoxSum.Text);
            Assert.Equal(0, Rest(party));
            string check;
            using (FileStream stream = new FileStream(tape, FileMode.Open, FileAccess.Read))
            {
                stream.Position = printed;
                check = new StreamReader(stream).ReadToEnd();
            }
            Assert.Matches(@"ПЛАТ\. КАРТОЙ\s+=50\.00", check);
        }

        private static DialogResult Paid(CashPaid form, decimal sum)
        {
            form.numericUpDownPaid.Value = sum;
            return DialogResult.OK;
        }

        [Fact]
        public void RecordsARefusalOfGoodsAskedFor()
        {
            string name = "Отказ " + Guid.NewGuid();
            int goods = Goods(name, 1);
            // Every dialog that comes up during the refusal is confirmed with Yes.
            answer = form => DialogResult.Yes;

            Field<TextBox>(receipt, "textBoxName").Text = name;
            // The quantity refused is taken from this box, and the test expects 3 in the type 14
            // document line.
            Field<NumericUpDown>(receipt, "numericUpDown1").Value = 3;
            Field<Button>(receipt, "btnRefusal").PerformClick();

            Assert.Equal(3, database.Scalar(@"SELECT l.Qntty FROM CD.ManageDocLines l INNER JOIN CA.Documents d ON d.Id = l.DocId
WHERE d.DocTypeId = 14 AND l.GoodsId = @p0 AND d.MW = @p1", goods, DatabaseFixture.Admin));
        }

        [Fact]
        public void UnpacksAPackOfTenIntoUnitsThatAddUpToItsPrice()
        {
            string name = "Упаковка " + Guid.NewGuid(), barcode;
            int unit = Goods(name + " (шт.)", 1), pack = Goods(name, 10);
            // Links the pack to its unit goods through ChildId and allows the pack to be unpacked.
            database.Scalar("UPDATE CA.Goods SET ChildId = @p0, AllowUnPack = 1 WHERE Id = @p1", unit, pack);
            // Two packs at 12.35 each. Unpacking one pack should leave 1.
            int party = Party(pack, 12.35m, 2, out barcode);
            string units = null;
            answer = form =>
            {
                if (form is Stock.CashDisgather)
                    units = Field<TextBox>(form, "textBoxQntty2").Text;
                return DialogResult.OK;
            };

            Enter("textBoxName", name);
            // F11 in the search grid starts unpacking. The unpack dialog's second quantity box is
            // read before the dialog is confirmed.
            KeyInSearchGrid(Keys.F11);

            Assert.Equal("9", units);
            Assert.Equal(1, Rest(party));
            // one unit at 12.35 - 9 x 1.23 = 1.28, nine at the floored 12.35 / 10
            Assert.Equal(1, database.Scalar("SELECT RestQntty FROM CD.Parties WHERE GoodsId = @p0 AND RetailPrice = 1.28", unit));
            Assert.Equal(9, database.Scalar("SELECT RestQntty FROM CD.Parties WHERE GoodsId = @p0 AND RetailPrice = 1.23", unit));
        }

        /// <summary>
        /// A receipt of qntty units of a new batch written as the sale writes it (Data.Cash), and a
        /// return against it opened from the menu, the receipt chosen in its list.
        /// </summary>
        private CustomerReturn ReturnAgainstAReceipt(int qntty, out int party, out string barcode)
        {
            // The batch starts with 10 units at 15.00. The receipt written below through Data.Cash
            // takes qntty units from it, just as a sale does.
            party = Party(data.Goods, 15.00m, 10, out barcode);
            int shift = (int)database.Scalar(@"SELECT s.Id FROM CD.CashRegisterShifts s INNER JOIN CD.CashRegisters r ON r.Id = s.CashRegisterId
WHERE r.KkmNumber = @p0 AND s.CloseDate IS NULL", Serial);
            Data.Cash cash = new Data.Cash(Properties.Settings.Default.DIAptekaConnectionString);
            int receiptId = cash.CreateNewDoc2(DateTime.Now, 9000, shift, null, 1, false, "", DateTime.Now, DatabaseFixture.Admin);
            cash.InsertNewLine2(receiptId, party, qntty, qntty * 15.00m, 0, "", DateTime.Now, DatabaseFixture.Admin);
            answer = form =>
            {
                // Only the receipt choice dialog gets a row selected, the one with the receipt
                // written here. Every dialog is confirmed with OK.
                DataGridView checks = form is CashReceiptChoice ? Field<DataGridView>(form, "checksGridView") : null;
                if (checks != null)
                    checks.CurrentCell = checks.Rows.Cast<DataGridViewRow>()
                        .Single(row => ((DataSets.Sales.ChecksRow)((System.Data.DataRowView)row.DataBoundItem).Row).Id == receiptId).Cells[0];
                return DialogResult.OK;
            };
            main.customerReturnToolStripMenuItem.PerformClick();
            CustomerReturn customerReturn = (CustomerReturn)main.customerReturnToolStripMenuItem.Tag;
            Field<ToolStripItem>(customerReturn, "toolStripButtonCreate").PerformClick();
            // Creating the return must tie it to the chosen receipt.
            Assert.Equal(receiptId, customerReturn.ContragentDocId);
            return customerReturn;
        }

        [Fact]
        public void ReturnOfALineOfAReceiptPutsItBackAndIsListedWithItsSum()
        {
            int party;
            string barcode;
            CustomerReturn customerReturn = ReturnAgainstAReceipt(3, out party, out barcode);

            // Scanning the barcode in the return adds one unit of the batch.
            Enter("textBoxBarcode", barcode, customerReturn);
            Field<ToolStripItem>(customerReturn, "toolStripButtonClose").PerformClick();

            // Selling 3 took the batch from 10 to 7, and returning one puts it at 8.
            Assert.Equal(8, Rest(party));
            main.checkReturnsToolStripMenuItem.PerformClick();
            DataGridView returns = Field<DataGridView>(main.checkReturnsToolStripMenuItem.Tag, "checkReturnsGridView");
            DataSets.Sales.CheckReturnsRow listed = returns.Rows.Cast<DataGridViewRow>()
                .Select(row => (DataSets.Sales.CheckReturnsRow)((System.Data.DataRowView)row.DataBoundItem).Row)
                .Single(row => row.Id == customerReturn.NewDoc.Id);
            // The returns list shows this return with the sum of its one unit at 15.00.
            Assert.Equal(15.00m, listed.DocSum);
        }

        [Fact]
        public void ReturnCannotExceedWhatTheReceiptSold()
        {
            int party;
            string barcode;
            CustomerReturn customerReturn = ReturnAgainstAReceipt(2, out party, out barcode);
            Enter("textBoxBarcode", barcode, customerReturn);

            // five of the two sold, typed into the return's quantity column: refused with a message
            DataGridView lines = Field<DataGridView>(customerReturn, "cashRegisterLines");
            // Five is more than the two sold, so the edit is refused, a message box is shown and
            // the cell falls back to 1.
            lines.Rows[0].Cells["qnttyDataGridViewTextBoxColumn"].Value = 5;

            Assert.Equal("MessageBoxForm", seen.Last().GetType().Name);
            Assert.Equal(1, lines.Rows[0].Cells["qnttyDataGridViewTextBoxColumn"].Value);
            // Selling 2 took the batch to 8, and the one unit scanned back makes 9.
            Assert.Equal(9, Rest(party));

            // two, all it sold: taken, and nothing is left to return on the receipt line
            lines.Rows[0].Cells["qnttyDataGridViewTextBoxColumn"].Value = 2;
            // Setting the quantity to 2 returns the second unit too, bringing the batch back to
            // 10.
            Assert.Equal(10, Rest(party));
            Assert.Equal(0, customerReturn.SearchedGoodsRow.Qntty);
        }
    }
}
