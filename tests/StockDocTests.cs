/*
 * Tests write-offs, repricings and transfers against the shared database, both through the typed
 * dataset's table adapters and through the forms opened from the main menu. Most tests start from
 * a party of 5 that StockData writes in a department of its own. They check the rest on that party
 * and the rows in the documents table after headers and lines are saved, refused, deleted or
 * printed. Header and Reprice build and save documents directly. Answering closes the dialogs a
 * form step opens, and Print uses it to run a form's print handler.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.DataSets.StockTableAdapters;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// Write-offs and repricings as their forms save them: the headers through the list's adapter,
    /// the lines through the document's, and the repricing act as RepriceRpt prints it; a
    /// transfer's print saving it first.
    /// </summary>
    [Collection("Database")]
    public class StockDocTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;

        public StockDocTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
        }

        private int Rest(int party)
        {
            // The party's rest as it is now in the database; the cast requires the party to exist.
            return (int)database.Scalar("SELECT RestQntty FROM CD.Parties WHERE Id = @p0", party);
        }

        private static T Header<T>(Func<T> create, Action<T> add) where T : DataSets.Stock.StockDocRow
        {
            // The row is made and added through the typed table's own delegates but not saved; the
            // caller's adapter Update does that.
            T row = create();
            row.DocDate = DateTime.Today;
            row.MD = DateTime.Now;
            row.MW = FirstForm.Login;
            add(row);
            return row;
        }

        /// <summary>
        /// A saved repricing of qntty of the party at newPrice, as Reprice saves it.
        /// </summary>
        private DataSets.Stock.RepricesRow Reprice(DataSets.Stock stock, int party, int qntty, decimal newPrice)
        {
            DataSets.Stock.RepricesRow doc = Header(stock.Reprices.NewRepricesRow, stock.Reprices.AddRepricesRow);
            // doc.Id is read on the next lines, so the header is saved first and its id filled in
            // by the adapter.
            new RepricesTableAdapter().Update(doc);
            DataSets.Stock.RepriceLinesRow line = stock.RepriceLines.NewRepriceLinesRow();
            line.DocId = doc.Id;
            line.OldPartyId = party;
            // 15.00 is the retail price StockData.Party gives every party.
            line.OldRetailPrice = 15.00m;
            line.NewRetailPrice = newPrice;
            line.Qntty = qntty;
            // Reason 3 reads back as "Потеря качества" when the lines are filled again.
            line.ReasonId = 3;
            line.QualityLossMark = "помята упаковка";
            line.MD = DateTime.Now;
            line.MW = FirstForm.Login;
            stock.RepriceLines.AddRepriceLinesRow(line);
            // Update on the whole dataset saves the one added line, which creates the new party.
            new RepriceLinesTableAdapter().Update(stock);
            return doc;
        }

        [Fact]
        public void WriteOffTakesTheQuantityOffThePartyAndItsDeletionGivesItBack()
        {
            int party = data.Party(data.Department, 5);
            DataSets.Stock stock = new DataSets.Stock();
            WriteOffsTableAdapter writeOffs = new WriteOffsTableAdapter();
            DataSets.Stock.WriteOffsRow doc = Header(stock.WriteOffs.NewWriteOffsRow, stock.WriteOffs.AddWriteOffsRow);
            // Saving the header fills in the Id and DocNumber the database assigned, which the
            // next two asserts check.
            writeOffs.Update(doc);
            Assert.True(doc.Id > 0);
            Assert.NotEmpty(doc.DocNumber);

            DataSets.Stock.WriteOffLinesRow line = stock.WriteOffLines.NewWriteOffLinesRow();
            line.DocId = doc.Id;
            line.PartyId = party;
            line.RetailPrice = 15.00m;
            line.Qntty = 2;
            // 2 × 15.00.
            line.RetailSum = 30.00m;
            line.ReasonId = 1;
            line.Note = "витрина";
            line.MD = DateTime.Now;
            line.MW = FirstForm.Login;
            stock.WriteOffLines.AddWriteOffLinesRow(line);
            WriteOffLinesTableAdapter lines = new WriteOffLinesTableAdapter();
            // Saving the line takes its 2 off the party: 5 − 2 = 3.
            lines.Update(stock);
            Assert.Equal(3, Rest(party));

            // Filling again by document id brings back the reason name and the goods name with the
            // line.
            lines.Fill(stock.WriteOffLines, doc.Id);
            DataSets.Stock.WriteOffLinesRow saved = stock.WriteOffLines.Single();
            Assert.Equal(2, saved.Qntty);
            Assert.Equal(30.00m, saved.RetailSum);
            Assert.Equal("Истёк срок годности", saved.ReasonName);
            Assert.Equal("Анальгин табл. 500мг №10", saved.Name);
            // The id is kept in a local, so the lookup and the final query use a plain value once
            // the list table is refilled.
            int docId = doc.Id;
            writeOffs.Fill(stock.WriteOffs);
            DataSets.Stock.WriteOffsRow listed = stock.WriteOffs.Single(r => r.Id == docId);
            // The list row sums its document: one line worth 30.00.
            Assert.Equal(1, listed.Lines);
            Assert.Equal(30.00m, listed.DocSum);

            // more than the party holds is refused, and the stock stays
            saved.Qntty = 6;
            Assert.Throws<SqlException>(() => lines.Update(stock.WriteOffLines));
            Assert.Equal(3, Rest(party));
            // Rejecting restores the saved quantity of 2 in the row, so the deletion below works
            // from what the database holds.
            stock.WriteOffLines.RejectChanges();

            // Deleting the header through the list's adapter gives the 2 back, 3 + 2 = 5, and
            // removes the document.
            listed.Delete();
            writeOffs.Update(stock.WriteOffs);
            Assert.Equal(5, Rest(party));
            Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.Documents WHERE Id = @p0", docId));
        }

        private static object Member(object form, string name)
        {
            // Unlike Field in ReceptionTests, this finds only non-public instance fields.
            return form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Types the note, its focus kept, and clicks Печать, which asks to save (Yes), then shows
        /// the print, which is closed.
        /// </summary>
        private static void Print(Form form, string note)
        {
            TextBox textBoxNote = (TextBox)Member(form, "textBoxNote");
            textBoxNote.Focus();
            textBoxNote.Text = note;
            // The print handler is invoked directly with a null sender.
            Answering(() => form.GetType().GetMethod("toolStripPrint_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, EventArgs.Empty }));
        }

        /// <summary>
        /// Does the step, answering each message Yes (an error's OK) and closing any other dialog.
        /// </summary>
        private static void Answering(Action step)
        {
            // A Windows Forms timer ticks through the message loop, so it closes dialogs while a
            // modal one is showing. This version has no deadline and records no captions. It
            // answers every visible modal form on each tick.
            Timer answering = new Timer { Interval = 50 };
            answering.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                    open.DialogResult = open.GetType().Name == "MessageBoxForm" ? DialogResult.Yes : DialogResult.Cancel;
            };
            answering.Start();
            step();
            answering.Stop();
        }

        [Fact]
        public void ClosingWithOkKeepsTheDocumentOpenWhenItsLinesAreRefused()
        {
            int party = data.Party(data.Department, 5);
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                // Opening the two lists from the menu leaves them in the items' Tags; the document
                // forms below take them from there.
                main.writeOffsToolStripMenuItem.PerformClick();
                main.repricesToolStripMenuItem.PerformClick();
                using (Stock.WriteOff writeOff = new Stock.WriteOff(Util.ActionType.New, (Stock.WriteOffs)main.writeOffsToolStripMenuItem.Tag))
                using (Stock.Reprice reprice = new Stock.Reprice(Util.ActionType.Add, (Stock.Reprices)main.repricesToolStripMenuItem.Tag))
                {
                    // The lines come from each form's own dataset, so that saving the form
                    // includes them.
                    DataSets.Stock.WriteOffLinesRow writeOffLine = ((DataSets.Stock)Member(writeOff, "stock")).WriteOffLines.NewWriteOffLinesRow();
                    DataSets.Stock.RepriceLinesRow repriceLine = ((DataSets.Stock)Member(reprice, "stock")).RepriceLines.NewRepriceLinesRow();
                    foreach (Form form in new Form[] { writeOff, reprice })
                        form.Show();
                    // 6 of a party that holds 5, which the database refuses
                    writeOffLine.PartyId = repriceLine.OldPartyId = party;
                    writeOffLine.Qntty = repriceLine.Qntty = 6;
                    writeOffLine.ReasonId = repriceLine.ReasonId = 1;
                    writeOffLine.MD = repriceLine.MD = DateTime.Now;
                    writeOffLine.MW = repriceLine.MW = FirstForm.Login;
                    writeOffLine.RetailPrice = repriceLine.OldRetailPrice = 15.00m;
                    repriceLine.NewRetailPrice = 12.00m;
                    // The rows are added only after both forms are shown.
                    writeOffLine.Table.Rows.Add(writeOffLine);
                    repriceLine.Table.Rows.Add(repriceLine);

                    foreach (Form form in new Form[] { writeOff, reprice })
                    {
                        // Closing with OK makes the form save. The database refuses the line, the
                        // error box is answered, and the form must stay open.
                        Answering(() => { form.DialogResult = DialogResult.OK; form.Close(); });
                        Assert.True(form.Visible);
                    }
                    // The rows are still Added, not accepted, and the party's rest is untouched.
                    Assert.Equal(System.Data.DataRowState.Added, writeOffLine.RowState);
                    Assert.Equal(System.Data.DataRowState.Added, repriceLine.RowState);
                    Assert.Equal(5, Rest(party));
                }
            }
        }

        [Fact]
        public void PrintOfANewRepricingOrTransferSavesItsHeaderWithTheNoteTyped()
        {
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.repricesToolStripMenuItem.PerformClick();
                main.shiftsOutToolStripMenuItem.PerformClick();
                // Both forms are opened for a new document: the repricing with Add and the
                // transfer with Insert.
                using (Stock.Reprice form = new Stock.Reprice(Util.ActionType.Add, (Stock.Reprices)main.repricesToolStripMenuItem.Tag))
                using (Stock.ShiftOut transfer = new Stock.ShiftOut(Util.ActionType.Insert, (Stock.ShiftsOut)main.shiftsOutToolStripMenuItem.Tag))
                {
                    form.Show();
                    Print(form, "уценка по сроку");
                    // The form's header row holds the id of the document that printing saved.
                    Assert.Equal("уценка по сроку", database.Scalar("SELECT Note FROM CA.Documents WHERE Id = @p0", ((DataSets.Stock.RepricesRow)Member(form, "repricesRow")).Id));
                    transfer.Show();
                    Print(transfer, "на Садовую");
                    Assert.Equal("на Садовую", database.Scalar("SELECT Note FROM CA.Documents WHERE Id = @p0", ((DataSets.Stock.ShiftsOutRow)Member(transfer, "shiftsOutRow")).Id));
                }
            }
        }

        [Fact]
        public void PrintOfANewWriteOffSavesItOnceAndAFailingLineMovesNoStock()
        {
            int party = data.Party(data.Department, 5);
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.writeOffsToolStripMenuItem.PerformClick();
                using (Stock.WriteOff form = new Stock.WriteOff(Util.ActionType.New, (Stock.WriteOffs)main.writeOffsToolStripMenuItem.Tag))
                {
                    form.Show();
                    DataSets.Stock stock = (DataSets.Stock)Member(form, "stock");
                    DataSets.Stock.WriteOffLinesRow line = stock.WriteOffLines.NewWriteOffLinesRow();
                    // The line points at the header row the form holds for the new write-off.
                    line.DocId = ((DataSets.Stock.WriteOffsRow)Member(form, "writeOffsRow")).Id;
                    line.PartyId = party;
                    line.RetailPrice = 15.00m;
                    line.Qntty = 2;
                    line.RetailSum = 30.00m;
                    line.ReasonId = 1;
                    line.MD = DateTime.Now;
                    line.MW = FirstForm.Login;
                    stock.WriteOffLines.AddWriteOffLinesRow(line);

                    Print(form, "бой при выкладке");
                    // The query must find exactly the document of the party's line; printing saved
                    // it with its line, 5 − 2 = 3.
                    Assert.Equal(9, database.Scalar("SELECT d.DocTypeId FROM CA.Documents d INNER JOIN CA.GoodsDocLines l ON l.DocId = d.Id WHERE l.PartyId = @p0", party));
                    Assert.Equal("бой при выкладке", database.Scalar("SELECT Note FROM CA.Documents WHERE Id = @p0", ((DataSets.Stock.WriteOffsRow)Member(form, "writeOffsRow")).Id));
                    Assert.Equal(3, Rest(party));

                    // Closing with OK after printing must not apply the line a second time, so the
                    // rest stays 3.
                    form.DialogResult = DialogResult.OK;
                    form.Close();
                    Assert.Equal(3, Rest(party));
                }
            }

            // a line whose statement fails (its document does not exist) leaves the stock as it was
            DataSets.Stock orphan = new DataSets.Stock();
            DataSets.Stock.WriteOffLinesRow failing = orphan.WriteOffLines.NewWriteOffLinesRow();
            failing.DocId = -1;
            failing.PartyId = party;
            failing.Qntty = 1;
            failing.ReasonId = 1;
            failing.MW = FirstForm.Login;
            orphan.WriteOffLines.AddWriteOffLinesRow(failing);
            // The adapter throws, and the party's rest is still the 3 left by the write-off above.
            Assert.Throws<SqlException>(() => new WriteOffLinesTableAdapter().Update(orphan));
            Assert.Equal(3, Rest(party));
        }

        [Fact]
        public void RepricingMovesTheQuantityOntoAPartyAtTheNewPrice()
        {
            int party = data.Party(data.Department, 5);
            DataSets.Stock stock = new DataSets.Stock();
            // 3 of the 5 are repriced, so the old party keeps 5 − 3 = 2.
            DataSets.Stock.RepricesRow doc = Reprice(stock, party, 3, 12.00m);
            Assert.Equal(2, Rest(party));

            RepriceLinesTableAdapter lines = new RepriceLinesTableAdapter();
            lines.Fill(stock.RepriceLines, doc.Id);
            DataSets.Stock.RepriceLinesRow line = stock.RepriceLines.Single();
            Assert.Equal(party, line.OldPartyId);
            Assert.Equal(15.00m, line.OldRetailPrice);
            Assert.Equal(12.00m, line.NewRetailPrice);
            Assert.Equal("Потеря качества", line.ReasonName);
            // The new party holds the 3 repriced units at 12.00.
            int newParty = (int)line["NewPartyId"];
            Assert.Equal(12.00m, database.Scalar("SELECT RetailPrice FROM CD.Parties WHERE Id = @p0", newParty));
            Assert.Equal(3, Rest(newParty));
            // The new party gets a barcode different from the old one.
            Assert.NotEqual(line["OldBarCode"], line["NewBarCode"]);

            // a changed line moves the new quantity at the new price
            line.Qntty = 4;
            line.NewRetailPrice = 11.00m;
            // Saving again moves the new quantity instead of adding to the old: old 5 − 4 = 1 and
            // new 4, at 11.00.
            lines.Update(stock);
            Assert.Equal(1, Rest(party));
            Assert.Equal(4, Rest(newParty));
            Assert.Equal(11.00m, database.Scalar("SELECT RetailPrice FROM CD.Parties WHERE Id = @p0", newParty));
        }

        [Fact]
        public void RepriceActPrintsTheDocumentsHeaderAndLines()
        {
            int party = data.Party(data.Department, 5);
            // 2 of the party are repriced from 15.00 to 13.50.
            DataSets.Stock.RepricesRow doc = Reprice(new DataSets.Stock(), party, 2, 13.50m);
            using (Stock.RepriceRpt form = new Stock.RepriceRpt(doc.Id))
            {
                form.Show();
                // Pending messages are processed before the title and the report data are read.
                Application.DoEvents();
                // The title is built from the document number and today's short date.
                Assert.Equal(string.Format("Акт об уценке ТМЦ №{0} от {1:d}", doc.DocNumber, DateTime.Today), form.Text);
                DataSets.Reports reports = (DataSets.Reports)typeof(Stock.RepriceRpt).GetField("reports", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(doc.Id, reports.Mx15_Info[0]["Id"]);
                DataSets.Reports.Mx15_DataRow line = reports.Mx15_Data.Single();
                Assert.Equal(2, line["Qntty"]);
                // 2 × 15.00 = 30.00 before and 2 × 13.50 = 27.00 after.
                Assert.Equal(30.00m, line["OldRetailSum"]);
                Assert.Equal(27.00m, line["NewRetailSum"]);
                form.Close();
            }
        }
    }
}
