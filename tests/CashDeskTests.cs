/*
 * Opens and closes a register shift through the open-cash and close-cash forms the main menu
 * creates, and checks both the shift rows in the database and the text in the register's tape
 * file. The register is picked by its serial in grid column 1. Its context menu is reached by
 * calling the form's private MouseDown handler with a right click, and a timer answers Yes to each
 * confirmation. The test starts from a fresh kkm directory with no open shift for the serial, and
 * the close step depends on the open step having run first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GarlaTo.Sales;
using Xunit;

namespace GarlaTo.Tests
{
    /// <summary>
    /// The register shift jobs as the main menu starts them, on the fiscal register stand-in
    /// whose serial number GarlaTo.exe.config gives.
    /// </summary>
    [Collection("Database")]
    public class CashDeskTests
    {
        /// <summary>
        /// The register's serial, matched against grid column 1 and against KkmNumber in the SQL.
        /// </summary>
        private const string Serial = "00000001";
        private readonly DatabaseFixture database;
        /// <summary>
        /// The tape file under the test's base directory, whose whole text the assertions search
        /// for each printout.
        /// </summary>
        private readonly string tape = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "kkm", "tape.txt");

        public CashDeskTests(DatabaseFixture database)
        {
            this.database = database;
        }

        private static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>
        /// Right-clicks the row of the register, as a user picks it for the context menu.
        /// </summary>
        private static void RightClickRegister(Form form, string gridName, string handler)
        {
            DataGridView grid = Field<DataGridView>(form, gridName);
            // Single fails the test if the serial is missing from the grid or listed twice.
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => Serial.Equals(r.Cells[1].Value));
            // The click point lies 2 pixels inside the first cell of that row, so the handler
            // receives a location within the row.
            System.Drawing.Rectangle cell = grid.GetCellDisplayRectangle(0, row.Index, false);
            // The private handler is invoked through reflection the way the grid would raise it,
            // with the grid as sender and a right-button MouseEventArgs.
            form.GetType().GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form,
                new object[] { grid, new MouseEventArgs(MouseButtons.Right, 1, cell.X + 2, cell.Y + 2, 0) });
        }

        /// <summary>
        /// Clicks the menu item and answers Yes to every message box it shows; returns their count.
        /// </summary>
        private static int ClickAnsweringYes(ToolStripMenuItem item)
        {
            int boxes = 0;
            // Each message box is counted and given Yes, so the action goes on past every
            // confirmation.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms.Cast<Form>().ToList())
                    if (open.GetType().Name == "MessageBoxForm" && open.Visible)
                    {
                        boxes++;
                        open.DialogResult = DialogResult.Yes;
                    }
            };
            timer.Start();
            item.PerformClick();
            timer.Stop();
            return boxes;
        }

        /// <summary>
        /// Counts the rows showing the test serial; 0 means the form does not offer the register
        /// and 1 means it offers it once.
        /// </summary>
        private static int Registers(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Count(r => Serial.Equals(r.Cells[1].Value));
        }

        [Fact]
        public void OpensAndClosesTheShiftOnTheDatabaseAndTheRegister()
        {
            // a new register, with no shift open, connected at start
            if (Directory.Exists(Path.GetDirectoryName(tape)))
                Directory.Delete(Path.GetDirectoryName(tape), true);
            // Closing every open shift of this serial lets a shift left open by an earlier run not
            // hide the register from the open form.
            database.Scalar(@"UPDATE CD.CashRegisterShifts SET CloseDate = GETDATE() WHERE CloseDate IS NULL
AND CashRegisterId IN (SELECT Id FROM CD.CashRegisters WHERE KkmNumber = @p0)", Serial);
            using (FirstForm main = new FirstForm())
            {
                main.Show();

                main.openCashToolStripMenuItem.PerformClick();
                // The form is read back from the Tag of the menu item that opened it.
                OpenCash open = (OpenCash)main.openCashToolStripMenuItem.Tag;
                Assert.Equal(1, Registers(Field<DataGridView>(open, "closedCashRegisters")));
                RightClickRegister(open, "closedCashRegisters", "closedCashRegisters_MouseDown");
                // Opening must raise exactly two boxes, both answered Yes; any other count fails
                // the test.
                Assert.Equal(2, ClickAnsweringYes(Field<ToolStripMenuItem>(open, "openToolStripMenuItem")));

                // Exactly one open shift must exist for the serial, with MW holding the
                // administrator's login.
                Assert.Equal(1, database.Scalar(@"SELECT COUNT(*) FROM CD.CashRegisterShifts s INNER JOIN CD.CashRegisters r ON r.Id = s.CashRegisterId
WHERE r.KkmNumber = @p0 AND s.CloseDate IS NULL AND s.MW = @p1", Serial, DatabaseFixture.Admin));
                Assert.Contains("ОТКРЫТИЕ СМЕНЫ", File.ReadAllText(tape));
                // the register with an open shift is not offered again
                Field<ToolStripMenuItem>(open, "refreshToolStripMenuItem").PerformClick();
                // After a refresh, the register with an open shift no longer appears.
                Assert.Equal(0, Registers(Field<DataGridView>(open, "closedCashRegisters")));

                main.closeCashToolStripMenuItem.PerformClick();
                CloseCash close = (CloseCash)main.closeCashToolStripMenuItem.Tag;
                Assert.Equal(1, Registers(Field<DataGridView>(close, "openedCashRegisters")));
                // The report is printed from the close form before closing, and its text must
                // reach the tape.
                Field<ToolStripMenuItem>(close, "printReportToolStripMenuItem").PerformClick();
                Assert.Contains("БЕЗ ГАШЕНИЯ", File.ReadAllText(tape));
                RightClickRegister(close, "openedCashRegisters", "openedCashRegisters_MouseDown");
                // Closing also needs two Yes answers. Afterwards no shift of the register is open
                // and the tape holds the closing text.
                Assert.Equal(2, ClickAnsweringYes(Field<ToolStripMenuItem>(close, "closeToolStripMenuItem")));

                Assert.Equal(0, database.Scalar(@"SELECT COUNT(*) FROM CD.CashRegisterShifts s INNER JOIN CD.CashRegisters r ON r.Id = s.CashRegisterId
WHERE r.KkmNumber = @p0 AND s.CloseDate IS NULL", Serial));
                Assert.Contains("ЗАКРЫТА", File.ReadAllText(tape));
                // After a refresh, the closed register drops out of the close form as well.
                Field<ToolStripMenuItem>(close, "refreshToolStripMenuItem").PerformClick();
                Assert.Equal(0, Registers(Field<DataGridView>(close, "openedCashRegisters")));
            }
        }
    }
}
