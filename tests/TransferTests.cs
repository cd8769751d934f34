/*
 * Drives the WinForms screens opened from FirstForm's transfer menu items to test outgoing and
 * incoming stock transfers end to end against the shared database. StockData seeds documents,
 * batches and departments. The tests press toolstrip buttons through Click, whose 50 ms timer
 * keeps running inside the modal loops PerformClick enters. It answers every message box Yes and
 * hands each tick to a per-test callback that fills in dialogs. File dialogs are filled by Answer.
 * Results are checked both in the forms' datasets and by SQL.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.Stock;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// Internal transfers as the Склад menu starts them: out from an invoice, out to a transfer
    /// file, in from that file.
    /// </summary>
    [Collection("Database")]
    public class TransferTests
    {
        private readonly DatabaseFixture database;
        /// <summary>
        /// Seeding helper over the same fixture; its Department is the home department that
        /// documents are issued from.
        /// </summary>
        private readonly StockData data;
        /// <summary>
        /// Target department for transfers; xUnit builds a new instance per test, so each test
        /// creates its own.
        /// </summary>
        private readonly int branch;

        public TransferTests(DatabaseFixture database)
        {
            this.database = database;
            data = new StockData(database);
            branch = Department("Филиал " + data.Department);
        }

        private int Department(string name)
        {
            // The one parameter fills both Name and ShortName; the value Insert returns is used as
            // the department id.
            return data.Insert("INSERT INTO CO.Departments (Name, ShortName) VALUES (@p0, @p0)", name);
        }

        /// <summary>
        /// Walks up the base types until one declares the field, because GetField with these flags
        /// finds no private field declared on a base class; a name no type declares ends on a null
        /// type and throws.
        /// </summary>
        private static T Field<T>(object form, string name)
        {
            Type type = form.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public) == null)
                type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// Clicks the button while tick answers each modal window it finds (it returns true when it
        /// has answered one); returns the texts of the message boxes, which it answers Yes.
        /// </summary>
        private static string[] Click(ToolStripItem item, Func<bool> tick)
        {
            var boxes = new System.Collections.Generic.List<string>();
            // A Windows Forms timer ticks on the UI thread, so it keeps firing inside ShowDialog
            // loops and can touch the forms they wait on.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                // Copies OpenForms to a list first, so forms closing while the loop runs can't
                // disturb it.
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                    {
                        boxes.Add(Field<string>(open, "msgbox_text"));
                        // Setting DialogResult ends the box's modal loop with Yes.
                        open.DialogResult = DialogResult.Yes;
                    }
                // The result is ignored here; a callback that keeps returning false is simply
                // called again on the next tick.
                tick();
            };
            timer.Start();
            // Returns only after every dialog the handler opened has closed, which is why the
            // timer is started first.
            item.PerformClick();
            timer.Stop();
            return boxes.ToArray();
        }

        /// <summary>
        /// Types the file name into the file dialog while it is shown and presses its Save/Open.
        /// </summary>
        private static bool Answer(FileDialog dialog, string fileName)
        {
            // Reads Mono's FileDialog internals by field name: its form, file name box and
            // Save/Open button.
            Form form = Field<Form>(dialog, "form");
            // Mono's dialog lists its folder on a thread of its own: pressed too early, it waits
            // for that thread for good
            if (form == null || !form.Visible || form.Tag == null && (form.Tag = DateTime.Now) != null || DateTime.Now - (DateTime)form.Tag < TimeSpan.FromSeconds(1))
                return false;
            // Reached only once the first visible tick has stored the time in the form's Tag and a
            // second has passed, roughly twenty 50 ms ticks after the dialog appeared.
            Field<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
            Field<Button>(dialog, "openSaveButton").PerformClick();
            return true;
        }

        /// <summary>
        /// Selects exactly the rows whose first cell holds one of the ids, which assumes that
        /// column is the int document Id.
        /// </summary>
        private static void Select(DataGridView grid, params int[] ids)
        {
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                if (ids.Contains((int)row.Cells[0].Value))
                    row.Selected = true;
        }

        private int Scalar(string sql, params object[] args)
        {
            // Convert.ToInt32 accepts whichever numeric type the query returns, such as int from
            // COUNT or decimal from SUM.
            return Convert.ToInt32(database.Scalar(sql, args));
        }

        [Fact]
        public void TransferFromAnInvoiceMovesWhatIsLeftOfEachLine()
        {
            // Document type 2 dated yesterday stands as the invoice, numbered П- plus its id.
            int invoice = data.Document(2, data.Department, DateTime.Today.AddDays(-1));
            database.Scalar("UPDATE CA.Documents SET DocNumber = @p1 WHERE Id = @p0", invoice, "П-" + invoice);
            // Three batches of the invoice with 10, 4 and 0; the transfer is expected to take 10
            // and 4 and to skip the third.
            int whole = data.Party(data.Department, 10, invoice), part = data.Party(data.Department, 4, invoice), none = data.Party(data.Department, 0, invoice);

            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.shiftsOutToolStripMenuItem.PerformClick();
                // The test relies on the menu click leaving the opened list form in the item's
                // Tag.
                ShiftsOut list = (ShiftsOut)main.shiftsOutToolStripMenuItem.Tag;
                Click(Field<ToolStripButton>(list, "toolStripButtonByIncome"), () =>
                {
                    // Waits until the dialog is visible with its rows loaded, then picks the
                    // branch, selects only the invoice row and closes with OK.
                    ShiftOutByIncome dialog = Application.OpenForms.OfType<ShiftOutByIncome>().FirstOrDefault(f => f.Visible && f.gridView.Rows.Count > 0);
                    if (dialog == null)
                        return false;
                    dialog.comboBoxDepartment.SelectedValue = branch;
                    dialog.gridView.ClearSelection();
                    dialog.gridView.Rows.Cast<DataGridViewRow>().Single(r => (int)((System.Data.DataRowView)r.DataBoundItem)["Id"] == invoice).Selected = true;
                    dialog.DialogResult = DialogResult.OK;
                    return true;
                });
                // the skipped line is not counted
                Assert.Equal(2, list.stock.ShiftsOut.Single(r => r.RowState != System.Data.DataRowState.Deleted && !r.IsNull("ParentId") && r.ParentId == invoice).Lines);
            }

            // The outgoing transfer (type 4) is found as the invoice's child aimed at the branch.
            int doc = Scalar("SELECT Id FROM CA.Documents WHERE ParentId = @p0 AND DocTypeId = 4 AND ShiftDepartmentId = @p1", invoice, branch);
            Assert.Equal(-10, Scalar("SELECT Qntty FROM CA.GoodsDocLines WHERE DocId = @p0 AND PartyId = @p1", doc, whole));
            Assert.Equal(-4, Scalar("SELECT Qntty FROM CA.GoodsDocLines WHERE DocId = @p0 AND PartyId = @p1", doc, part));
            // Note comes back as a string, so the expected value is the text -6 rather than a
            // number.
            Assert.Equal("-6", database.Scalar("SELECT Note FROM CA.GoodsDocLines WHERE DocId = @p0 AND PartyId = @p1", doc, part));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM CA.GoodsDocLines WHERE DocId = @p0 AND PartyId = @p1", doc, none));
            // All batches of the invoice end at 0 left: 10 and 4 moved out, the third was already
            // empty.
            Assert.Equal(0, Scalar("SELECT SUM(RestQntty) FROM CD.Parties WHERE DocId = @p0", invoice));
        }

        /// <summary>
        /// Builds an outgoing transfer (type 4) from the home department to the given one, with one
        /// line taking qntty as a negative quantity; its Р- number later reappears as the incoming
        /// document's ContragentDocNumber.
        /// </summary>
        private int Transfer(int department, int party, int qntty)
        {
            int doc = data.Document(4, data.Department, DateTime.Today);
            database.Scalar("UPDATE CA.Documents SET ShiftDepartmentId = @p1, DocNumber = @p2 WHERE Id = @p0", doc, department, "Р-" + doc);
            data.Line(doc, party, -qntty);
            return doc;
        }

        [Fact]
        public void ExportedTransfersComeInWithTheirLinesAndAreEdited()
        {
            int first = Transfer(branch, data.Party(data.Department, 0), 3), second = Transfer(branch, data.Party(data.Department, 0), 5);
            string folder = Path.Combine(Path.GetTempPath(), "transfer-" + Guid.NewGuid().ToString("N")), file = Path.Combine(folder, "transfer");
            Directory.CreateDirectory(folder);

            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.shiftsOutToolStripMenuItem.PerformClick();
                ShiftsOut listOut = (ShiftsOut)main.shiftsOutToolStripMenuItem.Tag;
                // Both transfers go into one file; Assert.Empty below means the upload showed no
                // message box.
                Select(listOut.shiftsOutGridView, first, second);
                Field<SaveFileDialog>(listOut, "saveFileDialog").InitialDirectory = folder;
                Assert.Empty(Click(Field<ToolStripButton>(listOut, "toolStripButtonUpload"), () => Answer(Field<SaveFileDialog>(listOut, "saveFileDialog"), file)));

                main.shiftsInToolStripMenuItem.PerformClick();
                ShiftsIn listIn = (ShiftsIn)main.shiftsInToolStripMenuItem.Tag;
                Field<OpenFileDialog>(listIn, "openFileDialog").InitialDirectory = folder;
                // Loading that file is expected to create one incoming document (type 5) per
                // exported transfer.
                Assert.Empty(Click(Field<ToolStripButton>(listIn, "toolStripButtonDownload"), () => Answer(Field<OpenFileDialog>(listIn, "openFileDialog"), file)));

                foreach (int doc in new[] { first, second })
                {
                    int incoming = Scalar("SELECT Id FROM CA.Documents WHERE ParentId = @p0 AND DocTypeId = 5 AND ShiftDepartmentId = @p1", doc, branch);
                    Assert.Equal("Р-" + doc, database.Scalar("SELECT ContragentDocNumber FROM CA.Documents WHERE Id = @p0", incoming));
                    Assert.Equal(DateTime.Today.ToString("dd.MM.yyyy"), listIn.stock.ShiftsIn.Single(r => r.Id == incoming).ContragentDocDateStr);
                    // Packs quantity and goods into one number, quantity times 1000 plus goods id:
                    // 3 units of goods 57 give 3057 on both sides. One comparison thus checks that
                    // the sent quantity became the branch batch's rest for the same goods, as long
                    // as goods ids stay below 1000.
                    Assert.Equal(database.Scalar(@"SELECT -SUM(l.Qntty) * 1000 + MIN(p.GoodsId) FROM CA.GoodsDocLines l INNER JOIN CD.Parties p ON p.Id = l.PartyId WHERE l.DocId = @p0", doc),
                        database.Scalar(@"SELECT SUM(p.RestQntty) * 1000 + MIN(p.GoodsId) FROM CD.Parties p WHERE p.DocId = @p0 AND p.DepartmentId = @p1", incoming, branch));
                }

                // the second document's real quantity is 4, and its line is blocked by ticking its box and saved at once
                int changed = Scalar("SELECT Id FROM CA.Documents WHERE ParentId = @p0 AND DocTypeId = 5", second);
                // The row is found through its bound ShiftsInRow and made current, so the Update
                // button opens this document.
                DataGridViewRow listRow = listIn.shiftsInGridView.Rows.Cast<DataGridViewRow>().Single(r => ((DataSets.Stock.ShiftsInRow)((System.Data.DataRowView)r.DataBoundItem).Row).Id == changed);
                listIn.shiftsInGridView.CurrentCell = listRow.Cells[0];
                // edited keeps the callback from acting twice while the form stays visible over
                // many ticks; blocked carries a count read inside the form out to the asserts.
                bool edited = false;
                int blocked = 0;
                Click(Field<ToolStripButton>(listIn, "toolStripButtonUpdate"), () =>
                {
                    ShiftIn form = Application.OpenForms.OfType<ShiftIn>().FirstOrDefault(f => f.Visible);
                    if (form == null || edited)
                        return false;
                    edited = true;
                    DataGridView lines = Field<DataGridView>(form, "linesGridView");
                    // Aims at the centre of the first line's checkbox cell and calls
                    // DataGridView's protected mouse handlers, so the grid toggles the box as for
                    // a real click.
                    System.Drawing.Rectangle box = lines.GetCellDisplayRectangle(Field<DataGridViewColumn>(form, "blockedDataGridViewCheckBoxColumn").Index, 0, false);
                    MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, box.X + box.Width / 2, box.Y + box.Height / 2, 0);
                    foreach (string mouse in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                        typeof(DataGridView).GetMethod(mouse, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lines, new object[] { click });
                    // after this tick, so that the timer answers the boxes they show
                    form.BeginInvoke((Action)delegate
                    {
                        Field<ToolStripButton>(form, "toolStripButtonSave").PerformClick();
                        // Counted before the quantity change, so it reflects only what the Save
                        // button wrote.
                        blocked = Scalar("SELECT COUNT(*) FROM CD.Parties WHERE DocId = @p0 AND Blocked = 1", changed);
                        // a change left at closing is saved on the answer Yes
                        Field<DataSets.Stock>(form, "stock").ShiftInLines[0]["Qntty"] = 4;
                        form.Close();
                    });
                    return true;
                });
                // 4 replaces the 5 that was sent, read as the batch's rest.
                Assert.Equal(4, Scalar("SELECT RestQntty FROM CD.Parties WHERE DocId = @p0", changed));
                Assert.Equal(1, blocked);

                // and deleted, with the batches it made
                listIn.shiftsInGridView.ClearSelection();
                listRow.Selected = true;
                // The delete shows only message boxes, which Click answers Yes, so the callback
                // does nothing.
                Click(Field<ToolStripButton>(listIn, "toolStripButtonDelete"), () => false);
                Assert.Equal(0, Scalar("SELECT COUNT(*) FROM CA.Documents WHERE Id = @p0", changed));
                // The incoming document's batches are removed together with it.
                Assert.Equal(0, Scalar("SELECT COUNT(*) FROM CD.Parties WHERE DocId = @p0", changed));
            }
        }

        [Fact]
        public void TransfersToTwoDepartmentsAreNotExportedTogether()
        {
            // A second target department, so the two selected transfers disagree on their
            // destination.
            int other = Department("Склад " + data.Department);
            int first = Transfer(branch, data.Party(data.Department, 0), 1), second = Transfer(other, data.Party(data.Department, 0), 1);

            using (FirstForm main = new FirstForm())
            {
                main.Show();
                main.shiftsOutToolStripMenuItem.PerformClick();
                ShiftsOut list = (ShiftsOut)main.shiftsOutToolStripMenuItem.Tag;
                Select(list.shiftsOutGridView, first, second);
                bool asked = false;
                // The only box expected is the department error, and asked stays false because no
                // save dialog was ever answered.
                Assert.Equal(new[] { Properties.Resources.strShiftOutUploadDepartmentError },
                    Click(Field<ToolStripButton>(list, "toolStripButtonUpload"), () => asked |= Answer(Field<SaveFileDialog>(list, "saveFileDialog"), "")));
                Assert.False(asked);
            }
        }
    }
}
