/*
 * Exercises the ordering screens of the main form end to end: calculating and saving a
 * requisition's order, reopening and exporting it, filtering, switching goods, loading suppliers'
 * price files and unloading orders into suppliers' folders. The constructor builds fresh data for
 * each test through StockData: a new department holding 5 of the goods, 20 daily documents taking
 * 10 each, and three offers at 10, 12 and 14. Clicks that open modal dialogs block, so Accept runs
 * a WinForms timer that fills the dialog through prepare, records message box texts and closes
 * every visible modal form with OK, then compares the recorded texts with the expected list.
 * Private controls and data sets of the forms are reached by field name through reflection, and
 * WithSuppliers swaps the suppliers' settings file in and out around a job.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.DataSets;
using GarlaTo.ReceptionGoods;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// A purchase order built from a requisition, as the main menu starts it: the needs from the
    /// department's sales, the automatic ordering over the suppliers' offers, saving, reopening
    /// and the CSV export.
    /// </summary>
    [Collection("Database")]
    public class OrderTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;
        private readonly int department;
        private readonly int[] offers;

        /// <summary>
        /// A department that sold 10 of the goods on each of the last 20 days at 15.00 and has 5
        /// left; three suppliers offer the goods at 10 (5 in stock), 12 and 14.
        /// </summary>
        public OrderTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
            // xUnit builds a new instance for each test, so each test gets its own department and
            // its sales and stock are not mixed with other tests'.
            department = data.Insert("INSERT INTO CO.Departments (Name) VALUES (N'Аптека на Садовой')");
            database.Scalar("UPDATE CA.Goods SET DefekturaAggregate = 1 WHERE Id = @p0", data.Goods);
            int party = data.Party(department, 5);
            // Days 1 to 20 back each get their own document with one -10 line on the party of 5,
            // 200 units in all; this total drives the calculated need.
            for (int day = 1; day <= 20; day++)
                data.Line(data.Document(3, department, DateTime.Today.AddDays(-day)), party, -10);
            // Only the cheapest offer, from the StockData supplier, is limited to 5 in stock; the
            // other two get new suppliers with 100 each.
            offers = new[] { Offer(data.Supplier, 10m, 5), Offer(Supplier(), 12m, 100), Offer(Supplier(), 14m, 100) };
        }

        /// <summary>
        /// Each call inserts a new seller with the same name; callers tell them apart by the
        /// returned Id.
        /// </summary>
        private int Supplier()
        {
            return data.Insert("INSERT INTO CA.Contragents (Name, IsSeller) VALUES (N'Фарм-Оптовик', 1)");
        }

        /// <summary>
        /// The returned link Id is what the order's offer rows hold as GoodsVsContragentsId, so
        /// tests find an offer's row by it.
        /// </summary>
        private int Offer(int supplier, decimal price, int qntty)
        {
            int code = data.Insert(@"INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName)
VALUES (@p0, @p1, 101, N'Анальгин 0,5 N10')", data.Goods, supplier);
            data.Insert(@"INSERT INTO PR.PriceLinesParsed (ContragentId, GoodsVsContragentsId, GoodsId, Price, Qntty)
VALUES (@p0, @p1, @p2, @p3, @p4)", supplier, code, data.Goods, price, qntty);
            return code;
        }

        /// <summary>
        /// GetField returns null for a wrong name, so a renamed field shows up as a
        /// NullReferenceException here.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Clicks and accepts the dialog the click opens, after prepare has filled it in; a
        /// message box on the way is closed and its text kept in messages.
        /// </summary>
        private void Accept<T>(Action click, Action<T> prepare, params string[] expected) where T : Form
        {
            // A WinForms timer ticks through the message loop, which keeps running inside the
            // modal dialog's own loop, so the handler sees the dialog while click is still
            // blocked.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // ToList takes a snapshot because setting DialogResult closes the form and changes
                // OpenForms during the loop.
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    // The message box form is recognized by its type name and its text read from
                    // its private field msgbox_text.
                    if (dialog.GetType().Name == "MessageBoxForm")
                        messages.Add((string)dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                    else if (dialog is T)
                        prepare((T)dialog);
                    // Every visible modal form, message boxes included, gets OK, which closes it
                    // and lets click return.
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                click();
            }
            finally
            {
                // Stopped in finally so the timer never acts on dialogs of a later step.
                timer.Stop();
            }
            // Exactly the expected texts in the order shown; clearing readies the list for the
            // next Accept.
            Assert.Equal(expected, messages);
            messages.Clear();
        }

        /// <summary>
        /// Filled by the timer handler and emptied after each Accept; each test instance has its
        /// own list.
        /// </summary>
        private readonly System.Collections.Generic.List<string> messages = new System.Collections.Generic.List<string>();

        /// <summary>
        /// One entry per offer in the order given, null where no quantity is set; Single throws if
        /// an offer has no row or more than one.
        /// </summary>
        private static int?[] Ordered(waybillsData ds, int[] offers)
        {
            return offers.Select(o => ds.OrderS.Single(s => s.GoodsVsContragentsId == o))
                .Select(s => s.IsOrderQnttyNull() ? (int?)null : s.OrderQntty).ToArray();
        }

        [Fact]
        public void CalculatesOrdersSavesReopensAndExports()
        {
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                Accept<Form>(main.requisitionsToolStripMenuItem.PerformClick, f => { });
                Orders orders = main.MdiChildren.OfType<Orders>().Single();
                Accept<Form>(Field<ToolStripButton>(orders, "toolStripButtonCreate").PerformClick, f => { });
                Order order = main.MdiChildren.OfType<Order>().Single();
                waybillsData ds = Field<waybillsData>(order, "waybillsData");
                // The department is chosen before the calculation so the need comes from this
                // test's sales only.
                Field<ToolStripComboBox>(order, "toolStripComboBoxDepartment").ComboBox.SelectedValue = department;

                Accept<CalcOrder>(Field<ToolStripButton>(order, "toolStripButtonCalcOrder").PerformClick, calc =>
                {
                    calc.ForDaysPeek = 1;
                    calc.PeekCoeff = 2;
                    calc.UseThirdCategory = false;
                    calc.StoreCoef = 0.06f;
                    calc.IputCost = 1;
                    calc.PriceForRound = 80;
                    calc.Aggregative = true;
                });
                // Wilson's size of 200 sold at 15.00: sqrt(2 * 200 * 1 / (0.06 * 15)) = 21.08, less 5 in stock
                waybillsData.OrderMRow goods = ds.OrderM.Single(m => m.Id == data.Goods);
                // 21.08 less 5 is 16.08, and the need of 17 shows it is rounded up.
                Assert.Equal(17, goods.NeedQntty);

                // the cheapest offer first, as far as its stock goes
                Accept<OrderParams>(Field<ToolStripButton>(order, "toolStripButtonAggregative").PerformClick, p => p.MinPercent = 0);
                // The need of 17 takes all 5 at 10, the remaining 12 at 12, and nothing at 14.
                Assert.Equal(new int?[] { 5, 12, null }, Ordered(ds, offers));
                // by hand, as the offers grid writes its cell
                ds.OrderS.Single(s => s.GoodsVsContragentsId == offers[2]).OrderQntty = 3;
                Assert.Equal(new int?[] { 5, 12, 3 }, Ordered(ds, offers));
                Accept<Form>(Field<ToolStripButton>(order, "toolStripButtonSave").PerformClick, f => { });
                int requisition = Field<waybillsData.RequisitionsRow>(order, "requisitionsRow").Id;
                // Saving writes one DocTypeId 11 document per supplier with a quantity, three
                // here, each with the department Id as text in Note.
                Assert.Equal(3, database.Scalar(@"SELECT COUNT(*) FROM CA.Documents WHERE DocTypeId = 11 AND ParentId = @p0
AND DepartmentId = @p1 AND Note = @p2", requisition, department, department.ToString()));
                // 5 × 10 + 12 × 12 + 3 × 14 = 50 + 144 + 42 = 236.
                Assert.Equal(236m, database.Scalar(@"SELECT SUM(l.QnttySum) FROM CD.ManageDocLines l
INNER JOIN CA.Documents d ON d.Id = l.DocId WHERE d.ParentId = @p0", requisition));
                // No pending changes means the save accepted the rows.
                Assert.Null(ds.OrderLines.GetChanges());
                // the binding of the note writes it again on closing, which asks to save: not now
                Accept<Form>(order.Close, f => { }, "Заказ изменён. Сохранить изменения?");

                // Reopening from the list must bring back the three quantities, including the one
                // set by hand.
                Accept<Form>(Field<ToolStripButton>(orders, "toolStripButtonOpen").PerformClick, f => { });
                order = main.MdiChildren.OfType<Order>().Single();
                ds = Field<waybillsData>(order, "waybillsData");
                Assert.Equal(new int?[] { 5, 12, 3 }, Ordered(ds, offers));

                // A new temporary folder keeps the export apart from other tests and runs.
                string file = Path.Combine(Folder("order"), "order.csv");
                SaveFileDialog sfd = Field<SaveFileDialog>(order, "sfd");
                // The save dialog opens at this path, so clicking its accept button in prepare
                // writes the file here.
                sfd.InitialDirectory = Path.GetDirectoryName(file);
                sfd.FileName = file;
                try
                {
                    Accept<Form>(Field<ToolStripButton>(order, "toolStripButton1").PerformClick, dialog => dialog.AcceptButton.PerformClick());
                }
                catch (Win32Exception)
                {
                    // no program here opens the file
                }
                // The file is read as code page 1251, with one header line and one line per goods
                // row.
                string[] lines = File.ReadAllLines(file, System.Text.Encoding.GetEncoding(1251));
                Assert.Equal(ds.OrderM.Count + 1, lines.Length);
                // 20 is the total ordered, 5 + 12 + 3, and 236,00 the sum written with a comma.
                Assert.Contains("Анальгин табл. 500мг №10;;;1;5;;20;;236,00", lines);
            }
        }

        /// <summary>
        /// Other goods, offered at 9 by a supplier of their own only.
        /// </summary>
        private int OtherGoods(int code)
        {
            // A separate StockData supplies the other goods and their own supplier; code keeps
            // their link apart from the one inserted with code 101.
            StockData other = new StockData(database);
            int link = other.Insert(@"INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName)
VALUES (@p0, @p1, @p2, N'Анальгин 0,5 N10')", other.Goods, other.Supplier, code);
            other.Insert(@"INSERT INTO PR.PriceLinesParsed (ContragentId, GoodsVsContragentsId, GoodsId, Price, Qntty)
VALUES (@p0, @p1, @p2, 9, 50)", other.Supplier, link, other.Goods);
            return other.Goods;
        }

        /// <summary>
        /// A new order of a new requisition, opened from the list of requisitions.
        /// </summary>
        private Order NewOrder(FirstForm main)
        {
            main.Show();
            // The same start as in the first test: open the list of requisitions, then create a
            // new order.
            Accept<Form>(main.requisitionsToolStripMenuItem.PerformClick, f => { });
            Accept<Form>(Field<ToolStripButton>(main.MdiChildren.OfType<Orders>().Single(), "toolStripButtonCreate").PerformClick, f => { });
            return main.MdiChildren.OfType<Order>().Single();
        }

        private static object[] Prices(Order order)
        {
            // Prices in the offers grid's row order as shown.
            return Field<DataGridView>(order, "slaveGridView").Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells["priceDataGridViewTextBoxColumn"].Value).ToArray();
        }

        [Fact]
        public void RecalculatingOverAPeriodWithoutSalesLeavesTheGoodsWithoutANeed()
        {
            using (FirstForm main = new FirstForm())
            {
                Order order = NewOrder(main);
                waybillsData ds = Field<waybillsData>(order, "waybillsData");
                Field<ToolStripComboBox>(order, "toolStripComboBoxDepartment").ComboBox.SelectedValue = department;
                ToolStripButton calculate = Field<ToolStripButton>(order, "toolStripButtonCalcOrder");

                // With the dialog's defaults, the need is computed from the recent sales.
                Accept<CalcOrder>(calculate.PerformClick, calc => { });
                Assert.False(ds.OrderM.Single(m => m.Id == data.Goods).IsNeedQnttyNull());
                // a month two years back, when the department sold nothing
                Accept<CalcOrder>(calculate.PerformClick, calc =>
                {
                    calc.PeriodBegin = DateTime.Today.AddYears(-2);
                    calc.PeriodEnd = DateTime.Today.AddYears(-2).AddMonths(1);
                });
                // Over a period with no sales, the need is left null rather than zero.
                Assert.True(ds.OrderM.Single(m => m.Id == data.Goods).IsNeedQnttyNull());
            }
        }

        [Fact]
        public void RefreshingKeepsTheDepartmentOfTheRequisition()
        {
            using (FirstForm main = new FirstForm())
            {
                Order order = NewOrder(main);
                ComboBox departments = Field<ToolStripComboBox>(order, "toolStripComboBoxDepartment").ComboBox;
                departments.SelectedValue = department;
                // Saving first gives the requisition an Id to look up later.
                Accept<Form>(Field<ToolStripButton>(order, "toolStripButtonSave").PerformClick, f => { });
                int requisition = Field<waybillsData.RequisitionsRow>(order, "requisitionsRow").Id;

                Accept<Form>(Field<ToolStripButton>(order, "toolStripButtonRefresh").PerformClick, f => { });
                Assert.Equal(department, departments.SelectedValue);
                Accept<Form>(order.Close, f => { }, "Заказ изменён. Сохранить изменения?");
                // After the refresh and closing, the stored requisition still carries the chosen
                // department.
                Assert.Equal(department, database.Scalar("SELECT ShiftDepartmentId FROM CA.Documents WHERE Id = @p0", requisition));
            }
        }

        [Fact]
        public void FilterKeepsTheGoodsOfTheChosenSupplier()
        {
            OtherGoods(102);
            // The supplier of the offer at 12, which the filter will select.
            int supplier = (int)database.Scalar("SELECT ContragentId FROM CA.GoodsVsContragents WHERE Id = @p0", offers[1]);
            // a name of its own: Mono's list of the filter dialog checks its items by their text
            database.Scalar("UPDATE CA.Contragents SET Name = @p1 WHERE Id = @p0", supplier, "Оптовик " + supplier);
            using (FirstForm main = new FirstForm())
            {
                Order order = NewOrder(main);
                Accept<OrderFilter>(Field<ToolStripButton>(order, "toolStripButtonFilter").PerformClick, filter =>
                    Field<CheckedListBox>(filter, "checkedListBoxSuppliers").SetItemChecked(
                        Field<waybillsData>(filter, "waybillsData").Suppliers.Select(s => s.Id).ToList().IndexOf(supplier) + 1, true));
                // Only the goods this supplier offers remain; the other goods, offered by their
                // own supplier, are filtered out.
                Assert.Equal(new[] { data.Goods }, Field<DataGridView>(order, "masterGridView").Rows.Cast<DataGridViewRow>()
                    .Select(r => ((waybillsData.OrderMRow)((System.Data.DataRowView)r.DataBoundItem).Row).Id));
                // the goods' offers, cheapest first
                Assert.Equal(new object[] { 10m, 12m, 14m }, Prices(order));
            }
        }

        [Fact]
        public void ChoosingGoodsWithFewerOffersAfterALaterOfferShowsTheirOffers()
        {
            int otherGoods = OtherGoods(103);
            using (FirstForm main = new FirstForm())
            {
                Order order = NewOrder(main);
                DataGridView master = Field<DataGridView>(order, "masterGridView"), slave = Field<DataGridView>(order, "slaveGridView");
                // DoEvents lets the grid's pending events run, so the offers grid follows the
                // chosen goods before the next step.
                Action<int> choose = id =>
                {
                    master.CurrentCell = master.Rows.Cast<DataGridViewRow>()
                        .Single(r => ((waybillsData.OrderMRow)((System.Data.DataRowView)r.DataBoundItem).Row).Id == id).Cells[1];
                    Application.DoEvents();
                };
                choose(data.Goods);
                // The third offer row exists only for these goods; the other goods have a single
                // offer.
                slave.CurrentCell = slave.Rows[2].Cells[1];
                // Mono ended the program here
                choose(otherGoods);
                // Only the other goods' own offer at 9 is listed.
                Assert.Equal(new object[] { 9m }, Prices(order));
                choose(data.Goods);
                Assert.Equal(new object[] { 10m, 12m, 14m }, Prices(order));
            }
        }
    
        /// <summary>
        /// Saves the suppliers of the settings file for the job, and puts the file back after it.
        /// </summary>
        private void WithSuppliers(Action job, params GarlaTo.Util.OrderInfo[] suppliers)
        {
            // null records that there was no file, so the finally block deletes the one written
            // for the job instead of restoring it.
            string saved = File.Exists(GarlaTo.Util.Setting2.Path) ? File.ReadAllText(GarlaTo.Util.Setting2.Path) : null;
            GarlaTo.Util.SettingFile setting = new GarlaTo.Util.SettingFile();
            setting.Orders = suppliers.ToList();
            GarlaTo.Util.Setting2.Save(setting);
            try
            {
                job();
            }
            finally
            {
                if (saved == null)
                    File.Delete(GarlaTo.Util.Setting2.Path);
                else
                    File.WriteAllText(GarlaTo.Util.Setting2.Path, saved);
            }
        }

        private static string Folder(string name)
        {
            // The GUID in "N" form is 32 hex digits, so every call gets a new folder.
            string folder = Path.Combine(Path.GetTempPath(), "garlato-" + name + "-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void LoadsKatrenTaltaliaAndAHoldingPricesMatchingKnownCodes()
        {
            int katren = Supplier(), taltalia = Supplier(), aHolding = Supplier();
            // A random six-digit code keeps these price lines apart from rows left by other runs.
            int code = new Random().Next(100000, 1000000);
            // All three suppliers link the goods to the same code, so one price line of each file
            // matches them.
            foreach (int supplier in new[] { katren, taltalia, aHolding })
                data.Insert(@"INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName)
VALUES (@p0, @p1, @p2, N'Анальгин 0,5 N10')", data.Goods, supplier, code);
            string katrenFile = Path.Combine(Folder("katren"), "price.txt"), taltaliaFolder = Folder("taltalia");
            // The second line's code, code + 1, has no link and is expected among the unmatched
            // lines.
            File.WriteAllText(katrenFile, code + "|7|Анальгин 0,5 N10|Фармстандарт|11.50|12.00|40|01.06.2028|10|1|\r\n"
                + (code + 1) + "|8|Аспирин 0,5 N20|Байер|120.00||5|01.01.2029|10|1|\r\n", System.Text.Encoding.GetEncoding(1251));
            // Taltalia's PricePath is a folder; the price is read from price.sst inside it, and
            // code + 2 again has no link.
            File.WriteAllText(Path.Combine(taltaliaFolder, "price.sst"), "[Header]\r\nКод;Наименование;Производитель;;Остаток;Цена;Годен до\r\n[Body]\r\n"
                + code + ";Анальгин 0,5 N10;Фармстандарт;;30;11.20;2028-06-01\r\n" + (code + 2) + ";Цитрамон N10;Дальхимфарм;;8;25.00;2028-01-01\r\n",
                System.Text.Encoding.GetEncoding(1251));
            // the register price keeps its kopecks
            string aHoldingFile = Path.Combine(Folder("aholding"), "price.csv");
            File.WriteAllText(aHoldingFile, "Код;Наименование;Производитель;;Остаток;Цена;Цена реестра;;Годен до;\r\n"
                + code + ";Анальгин 0,5 N10;Фармстандарт;;25;11.80;10.55;;2028-06-01;\r\n", System.Text.Encoding.GetEncoding(1251));
            WithSuppliers(() =>
            {
                using (FirstForm main = new FirstForm())
                {
                    main.Show();
                    // One success message is expected after all three files are loaded.
                    Accept<Form>(main.loadPricesToolStripMenuItem.PerformClick, f => { }, "Загрузка прайсов успешно выполнена!");
                }
            },
            new GarlaTo.Util.OrderInfo { Note = "2", PriceType = GarlaTo.Util.PriceType.KATREN, ContragentId = katren, PricePath = katrenFile },
            new GarlaTo.Util.OrderInfo { Note = "2", PriceType = GarlaTo.Util.PriceType.TALTALIA, ContragentId = taltalia, PricePath = taltaliaFolder },
            new GarlaTo.Util.OrderInfo { Note = "2", PriceType = GarlaTo.Util.PriceType.A_HOLDING, ContragentId = aHolding, PricePath = aHoldingFile });

            // The Katren line's second field, 7, is kept as Note, and its first price, 11.50, as
            // Price.
            Assert.Equal(11.50m, database.Scalar(@"SELECT Price FROM PR.PriceLinesParsed WHERE ContragentId = @p0 AND GoodsId = @p1 AND Note = '7'", katren, data.Goods));
            Assert.Equal(11.20m, database.Scalar(@"SELECT Price FROM PR.PriceLinesParsed WHERE ContragentId = @p0 AND GoodsId = @p1 AND Qntty = 30", taltalia, data.Goods));
            Assert.Equal(10.55m, database.Scalar(@"SELECT ReestrPrice FROM PR.PriceLinesParsed WHERE ContragentId = @p0 AND GoodsId = @p1 AND Price = 11.80", aHolding, data.Goods));
            // Unmatched lines land in PriceLinesNOTParsed with their supplier's name for the
            // goods.
            Assert.Equal("Аспирин 0,5 N20", database.Scalar("SELECT GoodsName FROM PR.PriceLinesNOTParsed WHERE ContragentId = @p0 AND GoodsCode = @p1", katren, code + 1));
            Assert.Equal("Цитрамон N10", database.Scalar("SELECT GoodsName FROM PR.PriceLinesNOTParsed WHERE ContragentId = @p0 AND GoodsCode = @p1", taltalia, code + 2));
        }

        [Fact]
        public void UnloadsTheOrderOfADepartmentToTaltaliaAndKatren()
        {
            int katren = Supplier(), taltalia = Supplier();
            string number = "U" + new Random().Next(1000000, 10000000);
            // The requisition is DocTypeId 13 with the department as ShiftDepartmentId; the dialog
            // finds it by number and department.
            int requisition = data.Insert(@"INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ShiftDepartmentId)
VALUES (13, @p0, GETDATE(), @p1)", number, department);
            int[] codes = { 5101, 5102 };
            int[] suppliers = { katren, taltalia };
            // Katren gets code 5101 with 6 units for 69.00, Taltalia 5102 with 7 for 80.50, both
            // 11.50 each.
            for (int i = 0; i < 2; i++)
            {
                int order = data.Insert(@"INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, ParentId, DepartmentId, ContragentId, Note)
VALUES (11, @p0, GETDATE(), @p1, @p2, @p3, @p4)", number, requisition, department, suppliers[i], department.ToString());
                int link = data.Insert(@"INSERT INTO CA.GoodsVsContragents (GoodsId, ContragentId, GoodsCode, GoodsName)
VALUES (@p0, @p1, @p2, N'Анальгин 0,5 N10')", data.Goods, suppliers[i], codes[i]);
                data.Insert(@"INSERT INTO CD.ManageDocLines (DocId, GoodsVsContragentsId, GoodsId, Qntty, QnttySum)
VALUES (@p0, @p1, @p2, @p3, @p4)", order, link, data.Goods, 6 + i, (6 + i) * 11.5m);
            }
            string katrenFolder = Folder("katren-order"), taltaliaFolder = Folder("taltalia-order");
            // The Katren order goes into a subfolder named after the department, which has to
            // exist already; Taltalia writes straight into its folder.
            Directory.CreateDirectory(Path.Combine(katrenFolder, department.ToString()));
            WithSuppliers(() =>
            {
                using (FirstForm main = new FirstForm())
                {
                    main.Show();
                    Accept<GarlaTo.Util.Orders.UnloadOrder>(main.unloadOrderToolStripMenuItem.PerformClick, dialog =>
                    {
                        dialog.DocNumber = number;
                        dialog.DepartmentId = department;
                    });
                }
            },
            new GarlaTo.Util.OrderInfo { Note = department.ToString(), OrderType = GarlaTo.Util.OrderType.KATREN, ContragentId = katren, OrderPath = katrenFolder },
            new GarlaTo.Util.OrderInfo { Note = department.ToString(), OrderType = GarlaTo.Util.OrderType.TALTALIA, ContragentId = taltalia, OrderPath = taltaliaFolder });

            // Taltalia's line is the supplier's code and the quantity, each followed by a
            // semicolon.
            Assert.Equal(new[] { "5102;7;" }, File.ReadAllLines(Path.Combine(taltaliaFolder, "order.sst")));
            // code, the supplier's own id (none in a price), shelf life (none), price, quantity
            string[] katrenLine = File.ReadAllLines(Path.Combine(katrenFolder, department.ToString(), "Order.txt")).Single().Split('|');
            Assert.Equal(new[] { "5101", "0", "" }, katrenLine.Take(3));
            // 11.5 is the line's 69.00 for 6 units.
            Assert.Equal(11.5m, decimal.Parse(katrenLine[3]));
            Assert.Equal("6", katrenLine[4]);
        }
}
}
