/*
 * Drives supplier returns from FirstForm's menu. A helper opens a new return from the list, picks
 * the test supplier, adds one line of the test's party and saves. It also answers message boxes
 * and child forms through ReceptionTests.Answering. The tests then check the document, its line
 * and the party's rest in the database. The last test writes a return through the table adapters
 * and opens both of its printed forms.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using GarlaTo.DataSets;
using GarlaTo.ReceptionGoods;
using Xunit;
using static GarlaTo.Tests.ReceptionTests;

namespace GarlaTo.Tests
{
    /// <summary>
    /// Returns to suppliers as the main menu's list opens them, and their printed forms.
    /// </summary>
    [Collection("Database")]
    public class SupplierReturnTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;
        /// <summary>
        /// Created for each test by the constructor, with a rest of 10.
        /// </summary>
        private readonly int party;

        public SupplierReturnTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
            party = data.Party(data.Department, 10);
        }

        /// <summary>
        /// From the list, a new return of the supplier with one line of the party, saved (the line
        /// then deleted and the return saved again, where asked) and closed; returns the message
        /// boxes shown and the list.
        /// </summary>
        private List<string> Return(FirstForm main, int qntty, DialogResult boxAnswer, out SupplierReturns list, bool deleteAfterSave = false)
        {
            main.Show();
            main.supplierReturnsToolStripMenuItem.PerformClick();
            // After the click the list form is found in the menu item's Tag.
            SupplierReturns returns = list = (SupplierReturns)main.supplierReturnsToolStripMenuItem.Tag;
            // The three delegates that follow take the forms this click opens: each returns false
            // for a form that is not its type and true once it has handled one.
            return Answering(() => Field<ToolStripButton>(returns, "toolStripButtonInsert").PerformClick(), boxAnswer,
                form =>
                {
                    if (!(form is SupplierReturn)) return false;
                    Field<ComboBox>(form, "comboBoxSupplier").SelectedValue = data.Supplier;
                    // BeginInvoke queues the clicks on the form's message loop, so they run after
                    // the form is up, not inside this handler.
                    form.BeginInvoke((MethodInvoker)delegate
                    {
                        // Insert opens the line dialog, taken by the second handler; its party
                        // button opens the party picker, taken by the third.
                        Field<ToolStripButton>(form, "toolStripButtonInsert").PerformClick();
                        Field<ToolStripButton>(form, "toolStripButtonSave").PerformClick();
                        if (deleteAfterSave)
                        {
                            Field<ToolStripButton>(form, "toolStripButtonDelete").PerformClick();
                            Field<ToolStripButton>(form, "toolStripButtonSave").PerformClick();
                            // lines a failed save left changed are dropped, so that the form closes
                            Field<waybillsData>(form, "waybillsData").SupplierReturnLines.RejectChanges();
                        }
                        form.Close();
                    });
                    return true;
                },
                form =>
                {
                    SupplierReturnLine line = form as SupplierReturnLine;
                    if (line == null) return false;
                    line.BeginInvoke((MethodInvoker)delegate
                    {
                        // The party is chosen before the quantity is set and OK is clicked.
                        Field<Button>(line, "buttonParty").PerformClick();
                        line.Qntty = qntty;
                        Field<Button>(line, "buttonOk").PerformClick();
                    });
                    return true;
                },
                form =>
                {
                    if (!(form is SupplierReturnParties)) return false;
                    DataGridView grid = Field<DataGridView>(form, "partiesGridView");
                    // Single finds the test's party by its Id; CurrentCell must be set to a
                    // visible cell, and doing so makes that row current for buttonAccept.
                    DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (int)((DataRowView)r.DataBoundItem)["Id"] == party);
                    grid.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
                    Field<Button>(form, "buttonAccept").PerformClick();
                    return true;
                });
        }

        private object Rest()
        {
            return database.Scalar("SELECT RestQntty FROM CD.Parties WHERE Id = @p0", party);
        }

        [Fact]
        public void ReturnOfPartOfAPartySavesTheDocumentAndLowersTheStock()
        {
            using (FirstForm main = new FirstForm())
            {
                SupplierReturns list;
                // No message box for 3 of 10. The saved document has one line worth 45.00 = 3 ×
                // 15.00, a line of -3, and the rest falls to 10 − 3 = 7.
                Assert.Empty(Return(main, 3, DialogResult.OK, out list));
                waybillsData.SupplierReturnsRow doc = list.waybillsData.SupplierReturns.Single(r => r.RowState != DataRowState.Deleted && r.SupplierId == data.Supplier);
                Assert.Equal(1, doc.Lines);
                Assert.Equal(45.00m, doc.DocSum);
                Assert.Equal(-3, database.Scalar("SELECT Qntty FROM CA.GoodsDocLines WHERE DocId = @p0 AND PartyId = @p1", doc.Id, party));
                Assert.Equal(8, database.Scalar("SELECT DocTypeId FROM CA.Documents WHERE Id = @p0 AND ContragentId = @p1", doc.Id, data.Supplier));
                Assert.Equal(7, Rest());
            }
        }

        [Fact]
        public void ReturnLargerThanThePartysRestIsRefused()
        {
            using (FirstForm main = new FirstForm())
            {
                SupplierReturns list;
                // 12 is more than the rest of 10: an error box is shown and answered No, the rest
                // stays 10 and no negative line is written.
                Assert.Contains(Properties.Resources.strError, Return(main, 12, DialogResult.No, out list));
                Assert.Equal(10, Rest());
                Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.GoodsDocLines WHERE PartyId = @p0 AND Qntty < 0", party));
            }
        }

        [Fact]
        public void ALineDeletedAfterTheFirstSaveIsDeletedByTheNextSave()
        {
            using (FirstForm main = new FirstForm())
            {
                SupplierReturns list;
                // The line deleted after the first save is gone after the second, with no error
                // box; the rest is back to 10.
                Assert.DoesNotContain(Properties.Resources.strError, Return(main, 3, DialogResult.Yes, out list, true));
                Assert.Equal(10, Rest());
                Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.GoodsDocLines WHERE PartyId = @p0 AND Qntty < 0", party));
            }
        }

        [Fact]
        public void BothPrintedFormsGetTheHeaderAndLines()
        {
            waybillsData returns = new waybillsData();
            waybillsData.SupplierReturnsRow doc = returns.SupplierReturns.NewSupplierReturnsRow();
            doc.DocDate = DateTime.Today;
            doc.SupplierId = data.Supplier;
            doc.MW = DatabaseFixture.Admin;
            returns.SupplierReturns.AddSupplierReturnsRow(doc);
            // Update writes the header and fills doc.Id, which the line needs next.
            new DataSets.waybillsDataTableAdapters.SupplierReturnsTableAdapter().Update(doc);
            waybillsData.SupplierReturnLinesRow line = returns.SupplierReturnLines.NewSupplierReturnLinesRow();
            line.DocId = doc.Id;
            line.PartyId = party;
            line.Qntty = 3;
            line.MW = DatabaseFixture.Admin;
            returns.SupplierReturnLines.AddSupplierReturnLinesRow(line);
            new DataSets.waybillsDataTableAdapters.SupplierReturnLinesTableAdapter().Update(returns.SupplierReturnLines);

            using (SupplierReturnRpt0 act = new SupplierReturnRpt0(doc.Id))
            {
                act.Show();
                // DoEvents runs the messages queued while the form was shown before the fields are
                // checked.
                Application.DoEvents();
                Assert.Equal(string.Format("Акт возврата №{0} от {1:d}", doc.DocNumber, DateTime.Today), act.Text);
                global::Reports.ShortageReport.DataSet printed = Field<global::Reports.ShortageReport.DataSet>(act, "shortageDataSet");
                Assert.Equal("Фармацевт-Поставщик", printed.Info.Rows[0]["SupplierName"]);
                // The act shows the retail sum, 3 × 15.00 = 45.00.
                Assert.Equal(45.00m, printed.Data.Rows.Cast<DataRow>().Single()["RetailSum"]);
                act.Close();
            }
            using (SupplierReturnRpt1 invoice = new SupplierReturnRpt1(doc.Id))
            {
                invoice.Show();
                Application.DoEvents();
                Assert.Equal(string.Format("Возвратная накладная №{0} от {1:d}", doc.DocNumber, DateTime.Today), invoice.Text);
                Reports.Torg12.DataSet printed = Field<Reports.Torg12.DataSet>(invoice, "torg12DataSet");
                Assert.Equal(doc.DocNumber, printed.Info.Rows[0]["Number"]);
                // The invoice shows the supplier sum, 3 × 12.50 = 37.50.
                Assert.Equal(37.50m, printed.Data.Rows.Cast<DataRow>().Single()["SupplierSum"]);
                invoice.Close();
            }
        }
    }
}
