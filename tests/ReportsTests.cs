/*
 * Runs the Reports library's forms and data loaders over documents the test writes by SQL into a
 * department of its own, then checks the rows each returns. WriteDocuments must run first, since
 * it sets department and invoice. The forms open through FirstForm's menu items, and their private
 * controls are reached by reflection through Field. mark tags every name, number and bar code of
 * one test, and day places its documents on a random day at least eighty years ahead.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// The reports of Reports.dll over a supplier invoice and a sale that each test writes on days
    /// of its own far ahead, so that no other document falls in between.
    /// </summary>
    [Collection("Database")]
    public class ReportsTests
    {
        private readonly DatabaseFixture database;
        /// <summary>
        /// A six-digit random string added to names, numbers and the bar code, so that rows of this
        /// test can be found among everyone else's.
        /// </summary>
        private readonly string mark = new Random().Next(100000, 1000000).ToString();
        /// <summary>
        /// A random midnight up to 29999 days after 1 January 2100; documents go on day+1 and
        /// day+2, and report periods start at day.
        /// </summary>
        private readonly DateTime day = new DateTime(2100, 1, 1).AddDays(new Random().Next(0, 30000));
        /// <summary>
        /// Set by WriteDocuments; zero until it has run.
        /// </summary>
        private int department, invoice;

        public ReportsTests(DatabaseFixture database)
        {
            this.database = database;
        }

        /// <summary>
        /// Appends SELECT SCOPE_IDENTITY() so that the batch returns the identity of the row just
        /// inserted; SQL Server returns it as numeric, hence Convert.ToInt32 rather than a cast.
        /// </summary>
        private int Insert(string sql, params object[] args)
        {
            return Convert.ToInt32(database.Scalar(sql + "; SELECT SCOPE_IDENTITY()", args));
        }

        /// <summary>
        /// Reads a private instance field of a form by name; GetField returns null for a wrong
        /// name, so a misspelt name fails with NullReferenceException.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// In a department of its own: 10 received on day+1 at 15.00 (the invoice), 3 sold on day+2.
        /// </summary>
        private void WriteDocuments()
        {
            department = Insert("INSERT INTO CO.Departments (Name) VALUES (@p0)", "Отдел " + mark);
            int supplier = Insert("INSERT INTO CA.Contragents (Name, ShortName, IsSeller) VALUES (N'Поставщик', @p0, 1)", "П" + mark);
            int assortment = Insert("INSERT INTO CA.Assortment (Name) VALUES (@p0)", "Товар " + mark);
            int goods = Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 1, 1)", assortment);
            // The type-2 document is the invoice of the summary, at 10:00 on day+1; the supplier's
            // own document date reuses @p1.
            invoice = Insert(@"INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, DepartmentId, ContragentId, ContragentDocNumber, ContragentDocDate)
VALUES (2, @p0, @p1, @p2, @p3, @p4, @p1)", "В" + mark, day.AddDays(1).AddHours(10), department, supplier, "N" + mark);
            // 10 bought at 11.00 with 10 % VAT and a registry price of 9.50; ReadyBefore day+100
            // is the date the WorkingLives check relies on.
            int inputLine = Insert(@"INSERT INTO CD.InputLines (DocId, GoodsId, DocQntty, Qntty, SupplierPrice, NDSTax, ReestrPrice, ReadyBefore, ContragentId, ContragentDocDate)
VALUES (@p0, @p1, 10, 10, 11.00, 10, 9.50, @p2, @p3, @p4)", invoice, goods, day.AddDays(100), supplier, day.AddDays(1));
            // Rest 7 is the 10 received minus the 3 sold; the bar code is mark, by which the party
            // is looked up again later.
            int party = Insert(@"INSERT INTO CD.Parties (DocId, InputLineId, GoodsId, DepartmentId, RetailPrice, BarCode, RestQntty)
VALUES (@p0, @p1, @p2, @p3, 15.00, @p4, 7)", invoice, inputLine, goods, department, mark);
            // +10 at a retail sum of 150.00 = 10 × 15.00.
            Insert("INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum) VALUES (@p0, @p1, 10, 150.00)", invoice, party);
            int sale = Insert("INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, DepartmentId) VALUES (3, @p0, @p1, @p2)", "Ч" + mark, day.AddDays(2).AddHours(12), department);
            // The sale takes 3 out: -3 and -45.00 = 3 × 15.00.
            Insert("INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum) VALUES (@p0, @p1, -3, -45.00)", sale, party);
        }

        [Fact]
        public void GoodsReportShowsTheStockAndTheDocumentsOfThePeriod()
        {
            WriteDocuments();
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.goodsReportToolStripMenuItem.PerformClick();
                // The menu click opens the parameter form as an MDI child; Single fails if none or
                // more than one is open.
                Form parameters = main.MdiChildren.Single(f => f is global::Reports.GoodsReport.InputParamForm);
                // The period day..day+5 covers both documents, on day+1 and day+2.
                Field<DateTimePicker>(parameters, "dtpDateF").Value = day;
                Field<DateTimePicker>(parameters, "dtpDateT").Value = day.AddDays(5);
                // button1 runs the report, which opens the PrintForm that is checked next.
                Field<Button>(parameters, "button1").PerformClick();

                Form print = main.MdiChildren.Single(f => f is global::Reports.GoodsReport.PrintForm);
                var report = (global::Reports.GoodsReport.DataSet)Field<DataSet>(print, "dataSet");
                var info = (global::Reports.GoodsReport.DataSet.InfoRow)report.Info.Rows[0];
                Assert.Equal("Аптека", info.AptekaName);
                // the stock before and after the documents of the test differs by their sum
                Assert.Equal(150.00m - 45.00m, global::Reports.Util.Common.RestToDate(Properties.Settings.Default.ValmeTorConnectionString, day.AddDays(3)) - info.RestBegin);
                Assert.Equal(150.00m - 45.00m, info.RestEnd - new global::Reports.Util.Data(Properties.Settings.Default.ValmeTorConnectionString).SumFromDateE(day, null, null));
                Assert.Equal(0m, info.Discount);
                Assert.Equal(new object[] { "П" + mark, day.AddDays(1).AddHours(10), "N" + mark, 150.00m }, report.DataInput.Rows.Cast<DataRow>().Single().ItemArray.Take(4));
                // Columns 0, 1 and 3 of the single output row; its date is day+2 without the 12:00
                // the sale was written with.
                Assert.Equal(new object[] { "Чек", day.AddDays(2), 45.00m }, new[] { 0, 1, 3 }.Select(i => report.DataOutput.Rows.Cast<DataRow>().Single()[i]));
                Assert.EndsWith("GoodsReport/CrystalReport.rpt", Field<CrystalDecisions.CrystalReports.Engine.ReportDocument>(print, "report").FileName);
            }
        }

        [Fact]
        public void LoadersReturnTheRowsOfTheTestDocuments()
        {
            WriteDocuments();
            string cs = Properties.Settings.Default.ValmeTorConnectionString, name = "Отдел " + mark;

            // the turnover sheet as the Отчёты menu opens it, for the department of the test
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                // The menu item shows ReportParams as a dialog and PerformClick blocks until it
                // closes, so a timer ticking inside that dialog's message loop fills the period
                // and department and sets DialogResult.OK, which closes it.
                Timer timer = new Timer { Interval = 50 };
                timer.Tick += delegate
                {
                    // ToList copies OpenForms first, since a form can close while the loop runs;
                    // the Visible and DialogResult.None checks keep the dialog from being filled
                    // twice.
                    foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                        if (open is Reports.ReportParams && open.Visible && open.DialogResult == DialogResult.None)
                        {
                            Field<DateTimePicker>(open, "dtpDateF").Value = day;
                            Field<DateTimePicker>(open, "dtpDateT").Value = day.AddDays(5);
                            Field<ComboBox>(open, "comboBoxDepartment").SelectedValue = department;
                            open.DialogResult = DialogResult.OK;
                        }
                };
                timer.Start();
                main.turnoverBookToolStripMenuItem.PerformClick();
                timer.Stop();
                // The turnover sheet opens in the GoodsReport PrintForm as well, with a
                // TurnoverBook dataset inside.
                Form print = main.MdiChildren.Single(f => f is global::Reports.GoodsReport.PrintForm);
                DataTable turnover = ((global::Reports.TurnoverBook.DataSet)Field<DataSet>(print, "dataSet")).Data;
                // Start rest 0, 10 in, 3 out and 7 at the end: 0 + 10 − 3 = 7.
                Assert.Equal(new object[] { name, 15.00m, 0, 10, 3, 7, 3 },
                    new[] { "DepartName", "RoznPrice", "StartRest", "IncomeCount", "ExpenceCount", "EndRest", "CashExpenceCount" }.Select(c => turnover.Rows.Cast<DataRow>().Single()[c]));
            }

            var rest = new global::Reports.Rest.DataSet();
            global::Reports.Rest.DataLoader.GetData(rest.Data, cs, name, day.AddDays(5));
            // The loader may return other departments too, so the row is picked by department
            // name.
            Assert.Equal(7, rest.Data.Rows.Cast<DataRow>().Single(r => name.Equals(r["DepartName"]))["Rest"]);

            var income = new global::Reports.RoznDocIncome.DataSet();
            global::Reports.RoznDocIncome.DataLoader.GetData(income.Data, cs, day, day.AddDays(5));
            DataRow invoiceRow = income.Data.Rows.Cast<DataRow>().Single();
            // Only the invoice falls in the period; VatPercent comes back as a byte, and AptSum is
            // the retail 150.00.
            Assert.Equal(new object[] { "В" + mark, (byte)10, 150.00m }, new[] { "DocNum", "VatPercent", "AptSum" }.Select(c => invoiceRow[c]));
            // 100.00 equals 10 × 11.00 / 1.10; rounded to two places, since the loaded value may
            // carry more decimals.
            Assert.Equal(100.00m, Math.Round((decimal)invoiceRow["Sum"], 2));

            var transfer = new global::Reports.GoodsTransfer.DataSet();
            // The last argument is a SQL condition added to the loader's query, with @DepartName
            // bound to name.
            global::Reports.GoodsTransfer.DataLoader.GetData(transfer.Data, cs, name, day, day.AddDays(5), null, "AND CO.Departments.Name = @DepartName");
            // Sorted by date: the invoice brings 10 in, the sale takes 3 out.
            Assert.Equal(new[] { "10 0 В" + mark, "0 3 Ч" + mark },
                transfer.Data.Rows.Cast<DataRow>().OrderBy(r => r["DocDate"]).Select(r => r["IncomeCount"] + " " + r["ExpenceCount"] + " " + r["DocNumber"]));

            var lives = new global::Reports.WorkingLives.DataSet();
            // At day+101, which lies after ReadyBefore (day+100), the party is listed with its
            // rest of 7.
            global::Reports.WorkingLives.DataLoader.GetData(lives.Data, cs, day.AddDays(101), department);
            Assert.Equal(7, lives.Data.Rows.Cast<DataRow>().Single()["RestQntty"]);
            // GetData adds to the table, so it is cleared before loading again; at day+100 itself
            // nothing is listed.
            lives.Data.Clear();
            global::Reports.WorkingLives.DataLoader.GetData(lives.Data, cs, day.AddDays(100), department);
            Assert.Empty(lives.Data.Rows);

            var prices = new global::Reports.ReportCoordinationPrices.DataSet();
            global::Reports.ReportCoordinationPrices.DataLoader.GetInfo(prices.Info, cs, invoice);
            global::Reports.ReportCoordinationPrices.DataLoader.GetData(prices.Data, cs, invoice);
            // DocNum is the supplier's number N+mark, not the invoice's own В+mark; the lines give
            // the registry price 9.50 and the 10 received.
            Assert.Equal("N" + mark, prices.Info[0].DocNum);
            Assert.Equal(9.50m, prices.Data[0].ReestPrice);
            Assert.Equal(10, prices.Data[0].Qntty);

            // a move dated the day after the period's last day (the end date the dialog passes) is
            // in none of the turnover's columns: what came in and went out still makes up the end rest
            int party = (int)database.Scalar("SELECT Id FROM CD.Parties WHERE BarCode = @p0", mark);
            int late = Insert("INSERT INTO CA.Documents (DocTypeId, DocNumber, DocDate, DepartmentId) VALUES (2, @p0, @p1, @p2)", "П" + mark, day.AddDays(6), department);
            // 5 at 75.00 = 5 × 15.00; were it counted, income would be 15 and the end rest 12.
            Insert("INSERT INTO CA.GoodsDocLines (DocId, PartyId, Qntty, RetailSum) VALUES (@p0, @p1, 5, 75.00)", late, party);
            var turnoverBook = new global::Reports.TurnoverBook.DataSet();
            // Here the end date day+6 is the same day as the late document, and the department is
            // filtered by a condition built from its id.
            global::Reports.TurnoverBook.DataLoader.GetData(turnoverBook.Data, cs, "AND dd.DepartmentId = " + department, day, day.AddDays(6));
            Assert.Equal(new object[] { 0, 10, 3, 7 },
                new[] { "StartRest", "IncomeCount", "ExpenceCount", "EndRest" }.Select(c => turnoverBook.Data.Rows.Cast<DataRow>().Single()[c]));
        }
    }
}
