/*
 * Drives the assortment list and details forms opened from the main window. Private controls are
 * reached by reflection, and a timer closes message boxes so that modal dialogs do not block the
 * test. One test saves a new item, adds the same goods twice, filters and refreshes the list, then
 * tries a save that must be refused, and checks each step against rows read back through the
 * fixture. The steps share one main window and must run in order, because the details form, the
 * item id and the list filter carry over from step to step.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.Dictionary;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// The assortment dictionary as the main menu opens it: an item and its goods added through
    /// the details form, and the list's filter.
    /// </summary>
    [Collection("Database")]
    public class AssortmentTests
    {
        private readonly DatabaseFixture database;

        public AssortmentTests(DatabaseFixture database)
        {
            this.database = database;
        }

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, so the
        /// call fails with NullReferenceException, and a wrong T fails the cast.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Clicks the button and closes every message box it shows; returns their texts.
        /// </summary>
        internal static string Click(Form form, string button)
        {
            // Stays empty when no message box appears, which is what the callers' Assert.Equal("",
            // …) checks.
            string boxes = "";
            // A Windows Forms timer ticks on the UI thread, so it still fires while PerformClick
            // is held inside a message box's modal loop, and that is how the box gets answered.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // The open forms are copied with ToList, so the loop walks a snapshot rather than
                // the live collection.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                    {
                        // Joins every private string field the box holds with spaces, so a
                        // substring check on the result can find the message text.
                        boxes += string.Join(" ", open.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                            .Where(f => f.FieldType == typeof(string)).Select(f => f.GetValue(open)));
                        open.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            // The named control must be a Button or a ToolStripButton; any other type fails the
            // cast.
            object control = form.GetType().GetField(button, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
            if (control is Button)
                ((Button)control).PerformClick();
            else
                ((ToolStripButton)control).PerformClick();
            timer.Stop();
            return boxes;
        }

        [Fact]
        public void AddsAnItemWithItsGoodsRefusesTheSameGoodsTwiceAndFindsItByTheFilter()
        {
            // A manufacturer and a country are inserted so that the combo boxes set to index 0
            // below have at least one item.
            database.Scalar("INSERT INTO CO.Manufacturers (Name) VALUES (N'Фармстандарт')");
            database.Scalar("INSERT INTO CO.Countries (Name) VALUES (N'Россия')");
            // The random number keeps the name unique across runs on the same database, so the
            // lookups by name match only this run's rows.
            string name = "Цитрамон табл. №" + new Random().Next(1000000);
            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.assortmentToolStripMenuItem.PerformClick();
                Form list = main.MdiChildren.OfType<Assortment>().FirstOrDefault();
                Click(list, "addButton");
                Form details = main.MdiChildren.OfType<AssortmentDetails>().Single();
                Field<TextBox>(details, "txbName").Text = name;
                Field<CheckBox>(details, "chbGNVLS").Checked = true;
                // An empty result means Save raised no message box. The row is then looked up by
                // name together with GNVLS = 1, which shows the check box was saved.
                Assert.Equal("", Click(details, "btnSave"));
                object id = database.Scalar("SELECT Id FROM CA.Assortment WHERE Name = @p0 AND GNVLS = 1", name);
                Assert.NotNull(id);

                Field<ComboBox>(details, "cbManufacturer").SelectedIndex = 0;
                Field<ComboBox>(details, "cbCountry").SelectedIndex = 0;
                Field<NumericUpDown>(details, "nudRetailPack").Value = 10;
                // The first add must pass silently. The second, with the same manufacturer,
                // country and retail pack of 10, must be refused with the expected message and
                // leave exactly one Goods row and one grid row.
                Assert.Equal("", Click(details, "btnGoodsAdd"));
                Assert.Contains("Такой товар уже есть", Click(details, "btnGoodsAdd"));
                Assert.Equal(1, database.Scalar("SELECT COUNT(*) FROM CA.Goods WHERE AssortmentId = @p0 AND RetailPack = 10", id));
                DataGridView goods = Field<DataGridView>(details, "dgvGoods");
                Assert.Equal(1, goods.Rows.Count);
                Assert.Equal(10, goods.Rows[0].Cells["retailPackColumn"].Value);

                Field<ToolStripTextBox>(list, "txbFilter").Text = name;
                Assert.NotNull(Field<ToolStripButton>(list, "btnFiltr").Image);
                // Filtering on the exact name leaves only this item, and column 1 of the grid
                // holds its name.
                Click(list, "btnFiltr");
                DataGridView grid = Field<DataGridView>(list, "dgvAssortment");
                Assert.Equal(1, grid.RowCount);
                Assert.Equal(name, grid.Rows[0].Cells[1].Value);

                // Обновить reads the list anew and keeps the filter
                database.Scalar("INSERT INTO CA.Assortment (Name) VALUES (@p0)", name + " (2)");
                // The row inserted straight into the database also contains the filter text, so a
                // refresh that keeps the filter must show two rows.
                Click(list, "refreshButton");
                Assert.Equal(2, grid.RowCount);

                // a new item whose value does not parse is refused and not added
                Click(list, "addButton");
                // The first details form is still open, so the new one is picked out as the form
                // that is not it.
                AssortmentDetails refused = main.MdiChildren.OfType<AssortmentDetails>().Single(f => f != details);
                Field<TextBox>(refused, "txbName").Text = name + " (3)";
                Field<TextBox>(refused, "txbBeforeOverdue").Text = "36120,50";
                // A non-empty result means a message box was shown, and the zero count below then
                // shows that nothing was written.
                Assert.NotEqual("", Click(refused, "btnSave"));
                Assert.Equal(0, database.Scalar("SELECT COUNT(*) FROM CA.Assortment WHERE Name = @p0", name + " (3)"));
            }
        }
    }
}
