/*
 * Drives pack disassembly through a Disgather form opened over the disgathers list. Private
 * handlers and fields are reached by reflection, and a timer answers both the batch picker and the
 * message boxes. StockData and direct SQL build two batches whose goods unpack into child goods:
 * one divides evenly and one does not. The refused batch is tried first and the good one second,
 * and the shared box count shows which steps raised messages. Quantities and prices are read from
 * the form's dataset and from the database.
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
    /// Disassembly of a pack as the user does it: the list from the main menu, a new Disgather,
    /// the batch picked in PartyChoice, Save.
    /// </summary>
    [Collection("Database")]
    public class DisgatherTests
    {
        private readonly DatabaseFixture database;
        private readonly StockData data;

        public DisgatherTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
        }

        /// <summary>
        /// Returns a private field's value, or, when no field has that name, invokes the private
        /// method of that name with args.
        /// </summary>
        private static object Member(object form, string name, params object[] args)
        {
            FieldInfo field = form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
            return field != null ? field.GetValue(form)
                : form.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
        }

        /// <summary>
        /// A batch of 3 packs of 10 at 15.55 whose goods split into packs of childPack.
        /// </summary>
        private int UnpackableParty(int childPack)
        {
            int assortment = data.Insert("INSERT INTO CA.Assortment (Name) VALUES (N'Но-шпа табл. 40мг')");
            int child = data.Insert("INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack) VALUES (@p0, 0, 0, 1, @p1)", assortment, childPack);
            // The parent goods hold 10 retail units, may be unpacked and name the child goods. A
            // child pack of 1 divides 10; a pack of 3 does not.
            int parent = data.Insert(@"INSERT INTO CA.Goods (AssortmentId, ManufacturerId, CountryId, WholesalePack, RetailPack, ChildId, AllowUnPack)
VALUES (@p0, 0, 0, 1, 10, @p1, 1)", assortment, child);
            int party = data.Party(data.Department, 3);
            // The 3-pack batch that StockData makes is switched to the parent goods at 15.55 a
            // pack.
            database.Scalar("UPDATE CD.Parties SET GoodsId = @p0, RetailPrice = 15.55 WHERE Id = @p1", parent, party);
            return party;
        }

        /// <summary>
        /// Answers the dialogs the user would: picks the batch Party in PartyChoice and closes
        /// (and counts) message boxes.
        /// </summary>
        private int Party, boxes;

        private Timer Answering()
        {
            // The timer runs until the using block in the test disposes it, so it answers every
            // dialog of every step.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open is Stock.PartyChoice && open.Visible && open.DialogResult == DialogResult.None)
                    {
                        DataGridView grid = (DataGridView)Member(open, "partiesGridView");
                        // Rows are matched on the Id of their bound data row, not on a displayed
                        // cell.
                        DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (int)((DataRowView)r.DataBoundItem)["Id"] == Party);
                        if (row != null)
                            grid.CurrentCell = row.Cells[2];
                        // The picker is confirmed when the batch is found and cancelled otherwise.
                        open.DialogResult = row != null ? DialogResult.OK : DialogResult.Cancel;
                    }
                    else if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                    {
                        boxes++;
                        open.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void SplitsOnePackIntoUnitsOnNewPartiesAndRefusesAPackThatDoesNotDivide()
        {
            // Both batches are built before the forms open. The odd batch uses child packs of 3,
            // which cannot split 10 units.
            int party = UnpackableParty(1);
            int odd = UnpackableParty(3);
            using (Timer answering = Answering())
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.disgathersToolStripMenuItem.PerformClick();
                Stock.Disgathers list = (Stock.Disgathers)main.disgathersToolStripMenuItem.Tag;

                using (Stock.Disgather refused = new Stock.Disgather(Util.ActionType.New, list))
                {
                    refused.Show();
                    Party = odd;
                    // The handler opens the picker, the timer picks the odd batch, and the refusal
                    // raises the single box counted.
                    Member(refused, "buttonParty_Click", null, EventArgs.Empty);
                    Assert.Equal(1, boxes);
                    // the refused batch is not kept in the document either
                    Assert.True(((DataSets.Stock)Member(refused, "stock")).Disgather[0].IsQntty1Null());
                    Assert.True(((DataSets.Stock)Member(refused, "stock")).Disgather[0].IsNull("PartyId"));
                    Assert.Equal("", ((TextBox)Member(refused, "textBoxName0")).Text);
                    // Сохранить after the refusal is refused too, and writes nothing
                    Member(refused, "buttonAccept_Click", null, EventArgs.Empty);
                    // Saving the refused document raises a second box.
                    Assert.Equal(2, boxes);
                    refused.Close();
                }
                // The odd batch keeps all 3 packs and has no document lines.
                Assert.Equal(3, database.Scalar("SELECT RestQntty FROM CD.Parties WHERE Id = @p0", odd));
                Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.GoodsDocLines WHERE PartyId = @p0", odd));

                using (Stock.Disgather form = new Stock.Disgather(Util.ActionType.New, list))
                {
                    form.Show();
                    Party = party;
                    Member(form, "buttonParty_Click", null, EventArgs.Empty);
                    DataSets.Stock.DisgatherRow row = ((DataSets.Stock)Member(form, "stock")).Disgather[0];
                    // One pack of 10 at 15.55 splits into 1 unit at 1.60 and 9 at 1.55, and 1 ×
                    // 1.60 + 9 × 1.55 = 15.55, so the units carry the pack's full price.
                    Assert.Equal(1, row.Qntty1);
                    Assert.Equal(1.60m, row.RetailPrice1);
                    Assert.Equal(9, row.Qntty2);
                    Assert.Equal(1.55m, row.RetailPrice2);
                    Assert.Equal("9", ((TextBox)Member(form, "textBoxQntty2")).Text);
                    // The text box may show a comma as the decimal separator under the current
                    // culture, so the comma is replaced before comparing.
                    Assert.Equal("1.60", ((TextBox)Member(form, "textBoxPrice1")).Text.Replace(',', '.'));

                    ((TextBox)Member(form, "textBoxNote")).Text = "Вскрыта упаковка";
                    Member(form, "buttonAccept_Click", null, EventArgs.Empty);
                    row = ((DataSets.Stock)Member(form, "stock")).Disgather[0];
                    // After saving, the document has a number, the two barcodes differ, and the
                    // list's dataset ends with this document.
                    Assert.NotEmpty(row.DocNumber);
                    Assert.Equal(row.Barcode1, ((TextBox)Member(form, "textBoxBarcode1")).Text);
                    Assert.NotEqual(row.Barcode1, row.Barcode2);
                    Assert.Equal(row.Id, list.stock.Disgathers.Last().Id);

                    // The source batch drops from 3 packs to 2, and the batches on the new
                    // document hold 10 units worth 15.55 in all, matching the split shown on the
                    // form.
                    Assert.Equal(2, database.Scalar("SELECT RestQntty FROM CD.Parties WHERE Id = @p0", party));
                    Assert.Equal(10, database.Scalar("SELECT SUM(RestQntty) FROM CD.Parties WHERE DocId = @p0", row.Id));
                    Assert.Equal(15.55m, database.Scalar("SELECT SUM(RestQntty * RetailPrice) FROM CD.Parties WHERE DocId = @p0", row.Id));
                    Assert.Equal("Вскрыта упаковка", database.Scalar("SELECT Note FROM CA.Documents WHERE Id = @p0", row.Id));
                    form.Close();
                }
                // The count is still 2, so the successful split and save raised no message box.
                Assert.Equal(2, boxes);
            }
        }
    }
}
