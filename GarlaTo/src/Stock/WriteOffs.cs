/*
 * Lists write-off documents from the Stock data set and opens the WriteOff dialog to create or
 * edit them. When a menu item is passed in, its Tag points at this form until the form closes, so
 * the item can reach the open list. Load runs the same refresh as the toolbar button. Delete,
 * refresh and grid double-click all act on the current grid row, and database errors go through
 * ShowError.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    /// <summary>
    /// The list of write-off documents: create, edit (WriteOff), delete, refresh.
    /// </summary>
    public partial class WriteOffs : Form
    {
        private ToolStripMenuItem menuItem;

        public WriteOffs() :
            this(null)
        {
        }

        public WriteOffs(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            // Tag is cleared again in WriteOffs_FormClosed, so a non-null Tag means the list is
            // open.
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        private void WriteOffs_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        private void WriteOffs_Load(object sender, EventArgs e)
        {
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        private void ShowError(Exception ex)
        {
            SqlException sql = ex as SqlException;
            // SQL errors also show the procedure name and line so the failing statement can be
            // found.
            MessageBox.Show(this, sql != null ? string.Format("{0} ({1}): {2}", sql.Procedure, sql.LineNumber, sql.Message) : ex.Message,
                Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                writeOffsTableAdapter.Fill(stock.WriteOffs);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            new WriteOff(ActionType.New, this).ShowDialog(this);
        }

        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            // Nothing happens when the grid has no current row, for example when the list is
            // empty.
            if (writeOffsGridView.CurrentCell != null)
                new WriteOff(ActionType.Update, this).ShowDialog(this);
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            if (writeOffsGridView.CurrentCell == null)
                return;
            DataSets.Stock.WriteOffsRow row = (DataSets.Stock.WriteOffsRow)((DataRowView)writeOffsGridView.CurrentCell.OwningRow.DataBoundItem).Row;
            if (MessageBox.Show(this, string.Format(Properties.Resources.strDeleteDoc, row.DocNumber, row.DocDate),
                Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Delete only marks the row; Update sends the delete to the database. If that
                    // throws, RejectChanges restores the row in the grid, so it still matches the
                    // database.
                    row.Delete();
                    writeOffsTableAdapter.Update(row);
                }
                catch (Exception ex)
                {
                    row.RejectChanges();
                    ShowError(ex);
                }
            }
        }

        private void writeOffsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the column header, which is not a document.
            if (e.RowIndex >= 0)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }
    }
}
