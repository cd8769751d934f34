/*
 * Lists disassembly documents in a grid that is filled from the table adapter on load and on
 * Refresh, and opens a Disgather dialog, either new or for the current row, with this form passed
 * in. A menu item given to the constructor holds this form in its Tag until FormClosed clears it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    /// <summary>
    /// The list of disassembly documents: create, view (Disgather), refresh.
    /// </summary>
    public partial class Disgathers : Form
    {
        /// <summary>
        /// Menu item that opened this form, or null when built with the parameterless constructor.
        /// </summary>
        private ToolStripMenuItem menuItem;

        public Disgathers() :
            this(null)
        {
        }

        public Disgathers(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        private void Disgathers_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        private void Disgathers_Load(object sender, EventArgs e)
        {
            // Load reuses the Refresh handler, so the first fill gets the same error handling.
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        private void ShowError(Exception ex)
        {
            // A SqlException is shown with its procedure and line, as "proc (12): text"; any other
            // exception shows only its Message.
            SqlException sql = ex as SqlException;
            MessageBox.Show(this, sql != null ? string.Format("{0} ({1}): {2}", sql.Procedure, sql.LineNumber, sql.Message) : ex.Message,
                Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                disgathersTableAdapter.Fill(stock.Disgathers);
            }
            catch (Exception ex)
            {
                // A failed fill only shows a message; the form stays open with whatever rows the
                // table already holds.
                ShowError(ex);
            }
        }

        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            new Disgather(ActionType.New, this).ShowDialog(this);
        }

        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            // CurrentCell is null when the grid has no rows, so no dialog opens.
            if (disgathersGridView.CurrentCell != null)
                new Disgather(ActionType.Update, this).ShowDialog(this);
        }

        private void disgathersGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }
    }
}
