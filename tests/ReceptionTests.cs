/*
 * Drives the supplier-invoice import form from the main menu against the shared test database and
 * checks what it writes. Each test instance creates its own supplier and two goods, told apart
 * from other tests' rows by a random suffix, and writes .sst waybill files into a temporary folder
 * of its own. Open brings up WaybillsImportList through the menu, picks the supplier in SellerList
 * and sets the folder, and TakeIn double-clicks a listed file. Dialogs opened along the way are
 * answered by a timer in Answering, which also returns the captions of message boxes. Results are
 * read back with SQL from the documents, parties, input lines and supplier-code tables. Private
 * controls and handlers are reached by reflection through Field and Call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GarlaTo.ReceptionGoods;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// Supplier invoices taken in from a supplier's .sst waybill files and added to by hand, in
    /// the form the main menu opens.
    /// </summary>
    [Collection("Database")]
    public class ReceptionTests
    {
        /// <summary>
        /// Every waybill starts with this header section; Waybill appends the body lines after it.
        /// </summary>
        private const string Header = "[Header]\r\n4521;15.03.2024\r\n[Body]\r\n";
        private readonly DatabaseFixture database;
        private readonly StockData data;
        /// <summary>
        /// Eight hex characters of a new GUID. They are added to the supplier's and goods' names
        /// and to the folder name, so this instance's rows and files stay apart from those of other
        /// tests; Choose, for example, filters by "Цитрамон " + suffix.
        /// </summary>
        private readonly string suffix = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// Ids returned by SCOPE_IDENTITY for this instance's own rows. Invoice and most assertions
        /// look rows up by supplier, so they only see this test's documents.
        /// </summary>
        private readonly int supplier, linkedGoods, newGoods;
        private readonly string folder;

        public ReceptionTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
            supplier = data.Insert("INSERT INTO CA.Contragents (Name, IsSeller) VALUES (@p0, 1)", "Поставщик " + suffix);
            linkedGoods = Goods("Аспирин " + suffix);
            newGoods = Goods("Цитрамон " + suffix);
            // the supplier's code 777 is linked already, 778 is not
            data.Insert("INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName) VALUES (@p0, @p1, 777, N'Аспирин')", linkedGoods, supplier);
            // The folder name carries the suffix, so each test lists only the files it wrote
            // itself.
            folder = Path.Combine(Path.GetTempPath(), "garlato-waybills-" + suffix);
            Directory.CreateDirectory(folder);
        }

        private int Goods(string name)
        {
            // A goods row needs an assortment row to point at. This inserts the assortment first,
            // then the goods with manufacturer and country 0 and packs of 1, and returns the goods
            // id.
            int assortment = data.Insert("INSERT INTO CA.Assortment (Name) VALUES (@p0)", name);
            return data.Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 1, 1)", assortment);
        }

        private static string Line(int code, string name, int qntty, string price, string priceNoTax)
        {
            // Builds one semicolon-separated body line. The code appears three times: as the code
            // field, inside the certificate field, and as the end of the barcode. The dates that
            // the first test checks come from here: 31.01.2027 is read as ReadyBefore, 05.02.2024
            // as ReestrDate, and 01.02.2024 inside the certificate field as CertificateDate.
            return string.Format("{0};{1};Фармстандарт;Россия;{2};{3};90.50;{4};;12.5;;10130000/1;С-{0}^РОСС RU.01^01.02.2024 ЦСМ г.Москва;;01.01.2024;31.01.2027;46012345{0};05.02.2024;95.25;10",
                code, name, qntty, price, priceNoTax);
        }

        private void Waybill(string file, params string[] lines)
        {
            // The lines are joined with CRLF and the last line has no line break after it. The
            // text is encoded in windows-1251, so the Cyrillic names are written in that code
            // page. The file name is the name the form lists and the number it saves as
            // ContragentDocNumber.
            System.IO.File.WriteAllText(Path.Combine(folder, file), Header + string.Join("\r\n", lines), Encoding.GetEncoding("windows-1251"));
        }

        internal static T Field<T>(object form, string name)
        {
            // Finds an instance field of the form's runtime type, public or not. If no field has
            // that name, GetField returns null and the call throws NullReferenceException.
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
        }

        internal static void Call(object form, string method, params object[] args)
        {
            // Invokes an instance method by name, such as an event handler. An exception thrown
            // inside the method comes out wrapped in TargetInvocationException.
            form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(form, args);
        }

        private static List<string> Answering(Action action, params Func<Form, bool>[] answers)
        {
            // Same as the overload below, with every message box answered OK.
            return Answering(action, DialogResult.OK, answers);
        }

        /// <summary>
        /// Runs the action while a timer answers the dialogs it opens: each answer takes the form it
        /// is for once, message boxes are answered boxAnswer; returns the captions of the message
        /// boxes.
        /// </summary>
        internal static List<string> Answering(Action action, DialogResult boxAnswer, params Func<Form, bool>[] answers)
        {
            // Message box captions, in the order the ticks find the boxes.
            List<string> boxes = new List<string>();
            // Forms already handled. Without this set, a form still open on a later tick would be
            // answered again: a message box would be counted twice, or an answer would run a
            // second time on the same form.
            HashSet<Form> answered = new HashSet<Form>();
            DateTime deadline = DateTime.Now.AddMinutes(1);
            // A Windows Forms timer ticks on the UI thread through the message loop. Its ticks
            // therefore run while a modal dialog opened by the action is pumping messages, and
            // they close that dialog from inside its own loop.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // a dialog left open past the deadline is cancelled, so that the test fails instead of hanging
                if (DateTime.Now > deadline)
                {
                    // Once the minute has passed, later message boxes are answered No, and every
                    // visible modal form is cancelled on each tick.
                    boxAnswer = DialogResult.No;
                    foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                        open.DialogResult = DialogResult.Cancel;
                }
                // The open forms are copied to a list first, because closing forms while the loop
                // runs changes Application.OpenForms.
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !answered.Contains(f)).ToList())
                    if (open.GetType().Name == "MessageBoxForm")
                    {
                        boxes.Add(open.Text);
                        open.DialogResult = boxAnswer;
                        answered.Add(open);
                    }
                    else if (answers.Any(answer => answer(open)))
                        answered.Add(open);
            };
            timer.Start();
            try
            {
                // The action runs synchronously. Any dialog it shows is closed by the ticks above
                // before the action returns.
                action();
            }
            finally
            {
                // The timer is stopped even when the action throws, so it does not go on answering
                // forms during later steps.
                timer.Stop();
            }
            // An empty list means no message box appeared, which the tests assert with
            // Assert.Empty.
            return boxes;
        }

        private Func<Form, bool> Choose(string goodsName)
        {
            // Claims only a NewGoods form. It types the name into the filter, runs the find
            // handler and clicks OK, and returns true so that Answering marks the form handled.
            return form =>
            {
                if (!(form is NewGoods)) return false;
                Field<TextBox>(form, "txbFilter").Text = goodsName;
                Call(form, "btnFind_Click", form, EventArgs.Empty);
                Field<Button>(form, "btnOk").PerformClick();
                return true;
            };
        }

        private Func<Form, bool> Seller()
        {
            return form =>
            {
                // Claims only the form whose type name is SellerList.
                if (form.GetType().Name != "SellerList") return false;
                DataGridView grid = Field<DataGridView>(form, "dgv");
                // Single requires exactly one grid row bound to this test's supplier, and throws
                // otherwise.
                int row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["Id"] == supplier).Index;
                // The double-click handler is called with column 0 of that row, as if the user had
                // double-clicked it to choose the seller.
                Call(form, "dataGridView1_CellDoubleClick", grid, new DataGridViewCellEventArgs(0, row));
                return true;
            };
        }

        /// <summary>
        /// Opens the form from the main menu, chooses the supplier and sets its folder of .sst
        /// files.
        /// </summary>
        private WaybillsImportList Open(FirstForm main)
        {
            // The main form is shown before its menu item is clicked.
            main.Show();
            main.waybillsImportListToolStripMenuItem.PerformClick();
            // Opening the form from the menu leaves it in the item's Tag, which is how the test
            // gets hold of the form.
            WaybillsImportList list = (WaybillsImportList)main.waybillsImportListToolStripMenuItem.Tag;
            // The supplier button opens SellerList as a modal dialog, which Seller answers.
            Answering(() => Field<Button>(list, "btnSupplier").PerformClick(), Seller());
            Field<TextBox>(list, "txbPath").Text = folder;
            Field<ComboBox>(list, "cbNkldType").SelectedItem = Util.NkldType.TALTALIA_SST;
            // After the path is saved, the list shows the folder's files; the first test asserts
            // that its file is listed.
            Field<Button>(list, "btnSavePath").PerformClick();
            return list;
        }

        private static List<string> TakeIn(WaybillsImportList list, string file, params Func<Form, bool>[] answers)
        {
            // The double-click handler works on the selected file, so the file is selected first;
            // TakeIn then returns the captions of any message boxes.
            list.lbNaklList.SelectedItem = file;
            return Answering(() => list.lbNaklList_DoubleClick(list.lbNaklList, EventArgs.Empty), answers);
        }

        private int Invoice()
        {
            // The supplier's invoice, which has DocTypeId 2, the type StockData.Party also uses.
            // The Scalar result is cast to int, so this requires such a row to exist for the
            // supplier.
            return (int)database.Scalar("SELECT Id FROM CA.Documents WHERE DocTypeId = 2 AND ContragentId = @p0", supplier);
        }

        [Fact]
        public void TakesInAnSstWaybillWithItsPartiesAndTheSuppliersCodes()
        {
            // Code 777 is already linked to linkedGoods and 778 is not. Their prices with tax are
            // 118.00 and 55.00, and without tax 100.00 and 50.00.
            Waybill("4521.001", Line(777, "Аспирин табл.", 12, "118.00", "100.00"), Line(778, "Цитрамон табл.", 3, "55.00", "50.00"));
            using (FirstForm main = new FirstForm())
            {
                WaybillsImportList list = Open(main);
                Assert.Contains("4521.001", list.lbNaklList.Items.Cast<string>());
                // Only 778 is unknown, so NewGoods opens once and Choose picks newGoods. No
                // message box may appear.
                Assert.Empty(TakeIn(list, "4521.001", Choose("Цитрамон " + suffix)));

                int invoice = Invoice();
                Assert.Equal("4521.001", database.Scalar("SELECT ContragentDocNumber FROM CA.Documents WHERE Id = @p0", invoice));
                // each line a party in stock, at the retail price of the markup rules (25 % from 50 to 500)
                Assert.Equal(147.50m, database.Scalar("SELECT RetailPrice FROM CD.Parties WHERE DocId = @p0 AND GoodsId = @p1 AND RestQntty = 12", invoice, linkedGoods));
                // Both retail prices come from the price with tax: 118.00 × 1.25 = 147.50 above
                // and 55.00 × 1.25 = 68.75 here. The quantities 12 and 3 in the queries tell the
                // two parties apart.
                Assert.Equal(68.75m, database.Scalar("SELECT RetailPrice FROM CD.Parties WHERE DocId = @p0 AND GoodsId = @p1 AND RestQntty = 3", invoice, newGoods));
                // The invoice's document lines carry both quantities: 12 + 3 = 15.
                Assert.Equal(15, database.Scalar("SELECT SUM(Qntty) FROM CA.GoodsDocLines WHERE DocId = @p0", invoice));
                // the file's dates read day first, in the culture the program runs in (scripts/test.sh): a day above 12 and one of 12 or less
                Assert.Equal(new DateTime(2027, 1, 31), database.Scalar("SELECT ReadyBefore FROM CD.InputLines WHERE DocId = @p0 AND GoodsId = @p1", invoice, linkedGoods));
                Assert.Equal(new DateTime(2024, 2, 5), database.Scalar("SELECT ReestrDate FROM CD.InputLines WHERE DocId = @p0 AND GoodsId = @p1", invoice, linkedGoods));
                Assert.Equal(new DateTime(2024, 2, 1), database.Scalar("SELECT CertificateDate FROM CD.InputLines WHERE DocId = @p0 AND GoodsId = @p1", invoice, linkedGoods));
                // the code the user linked is the supplier's code of the chosen goods now
                Assert.Equal(newGoods, database.Scalar("SELECT GoodsId FROM CA.GoodsVsContragents WHERE ContragentId = @p0 AND GoodsCode = 778", supplier));
                // One grid row for each line of the file.
                Assert.Equal(2, Field<DataGridView>(list, "dgvLines").Rows.Count);
                // the stock list of the department has the parties
                DataSets.Util util = new DataSets.Util();
                // The stock list must include both of the invoice's parties, checked by their
                // lowest and highest Id.
                Data.Party.PopulatePartyTable(util.CurrentParty, 0, 0);
                int[] listed = util.CurrentParty.Select(row => row.Id).ToArray();
                Assert.Contains((int)database.Scalar("SELECT MIN(Id) FROM CD.Parties WHERE DocId = @p0", invoice), listed);
                Assert.Contains((int)database.Scalar("SELECT MAX(Id) FROM CD.Parties WHERE DocId = @p0", invoice), listed);

                // the file once more shows the same invoice, also with its header edited and the program started anew
                TakeIn(list, "4521.001");
                Field<TextBox>(list, "txbContragentDocNumber").Text = "А-77";
                Field<Button>(list, "btnSaveHeader").PerformClick();
                // A second main form opens the list anew and must find the same invoice, held in
                // the form's invoice field.
                using (FirstForm again = new FirstForm())
                {
                    WaybillsImportList reopened = Open(again);
                    Assert.Empty(TakeIn(reopened, "4521.001"));
                    Assert.Equal(invoice, Field<DataSets.waybillsData.SupplierInvoicesRow>(reopened, "invoice").Id);
                }
                // After the file was taken in twice and opened once more, the supplier still has a
                // single document.
                Assert.Equal(1, database.Scalar("SELECT COUNT(*) FROM CA.Documents WHERE ContragentId = @p0", supplier));
                Assert.Equal("А-77", database.Scalar("SELECT ContragentDocNumber FROM CA.Documents WHERE Id = @p0", invoice));

                // changed by another user since it was shown: refused with a message, the number typed kept
                database.Scalar("UPDATE CA.Documents SET MD = @p1 WHERE Id = @p0", invoice, DateTime.Now.AddMinutes(1));
                Field<TextBox>(list, "txbContragentDocNumber").Text = "А-78";
                // Exactly one message box is shown, and the form keeps what was typed.
                Assert.Single(Answering(() => Field<Button>(list, "btnSaveHeader").PerformClick()));
                Assert.Equal("А-78", Field<TextBox>(list, "txbContragentDocNumber").Text);
                Assert.Equal("А-77", database.Scalar("SELECT ContragentDocNumber FROM CA.Documents WHERE Id = @p0", invoice));
            }
        }

        [Fact]
        public void AddsALineByHandAsAParty()
        {
            Waybill("4522.001", Line(777, "Аспирин табл.", 12, "118.00", "100.00"));
            using (FirstForm main = new FirstForm())
            {
                WaybillsImportList list = Open(main);
                // Code 777 is linked, so taking this file in opens no goods dialog.
                TakeIn(list, "4522.001");
                // The add-line form is found visible after PerformClick returns, so it is shown
                // without blocking the click.
                Field<Button>(list, "btnAddLine").PerformClick();
                AddRowWithInnerGoods line = Application.OpenForms.OfType<AddRowWithInnerGoods>().Single(form => form.Visible);
                Controls.Selecter goods = Field<Controls.Selecter>(line, "selecter1");
                // The goods are set on the selector directly, both its value and its text, rather
                // than picked through its dialog.
                goods.SelectedValue = newGoods;
                goods.SelectedText = "Цитрамон " + suffix;
                Field<TextBox>(line, "txbCount").Text = "5";
                Field<TextBox>(line, "txbPriceSupplaerWithNDS").Text = "110";
                // A 20 % markup on 110 gives the retail price typed below: 110 × 1.20 = 132.
                Field<TextBox>(line, "txbMarkUp").Text = "20";
                Field<TextBox>(line, "txbRetailPrice").Text = "132";
                // Saving the line hides the form, which the next assertion checks.
                Field<Button>(line, "button2").PerformClick();
                Assert.False(line.Visible);

                int invoice = Invoice();
                Assert.Equal(5, database.Scalar("SELECT RestQntty FROM CD.Parties WHERE DocId = @p0 AND GoodsId = @p1 AND RetailPrice = 132", invoice, newGoods));
                Assert.Equal(110.00m, database.Scalar("SELECT SupplierPrice FROM CD.InputLines WHERE DocId = @p0 AND GoodsId = @p1", invoice, newGoods));
                // the list shows the invoice with the new line
                Assert.Equal(2, Field<DataGridView>(list, "dgvLines").Rows.Count);
            }
        }

        [Fact]
        public void ReportsALineTheParserCannotReadAndTakesInTheRest()
        {
            // The second line has only three fields, so the parser cannot read it.
            Waybill("4523.001", Line(777, "Аспирин табл.", 12, "118.00", "100.00"), "779;Анальгин;Фармстандарт");
            using (FirstForm main = new FirstForm())
            {
                WaybillsImportList list = Open(main);
                // One message box, captioned "Ошибка", and the first line is still saved as the
                // invoice's only input line.
                Assert.Equal(new[] { "Ошибка" }, TakeIn(list, "4523.001"));
                Assert.Equal(1, database.Scalar("SELECT COUNT(*) FROM CD.InputLines WHERE DocId = @p0", Invoice()));
            }
        }
    }
}
