/*
 * Lists repricing documents in a grid that is filled from the table adapter on load and on
 * Refresh, opens a Reprice dialog to add a document or edit the current one, and deletes the
 * current document after confirmation. A menu item given to the constructor holds this form in its
 * Tag until FormClosed clears it, so while the form is open the Tag points to it.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    /// <summary>
    /// The list of repricing documents: create, edit (Reprice), delete, refresh.
    /// </summary>
    public partial class Reprices : Form
    {
        private ToolStripMenuItem menuItem;

        public Reprices() :
            this(null)
        {
        }

        public Reprices(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        private void Reprices_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        private void Reprices_Load(object sender, EventArgs e)
        {
            // Load reuses the Refresh handler, so the first fill gets the same error handling.
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        private void ShowError(Exception ex)
        {
            SqlException sql = ex as SqlException;
            // A SqlException is shown with its procedure and line, as "proc (12): text"; any other
            // exception shows only its Message.
            MessageBox.Show(this, sql != null ? string.Format("{0} ({1}): {2}", sql.Procedure, sql.LineNumber, sql.Message) : ex.Message,
                Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                repricesTableAdapter.Fill(stock.Reprices);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            new Reprice(ActionType.Add, this).ShowDialog(this);
        }

        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            // With an empty grid CurrentCell is null and nothing opens.
            if (repricesGridView.CurrentCell != null)
                new Reprice(ActionType.Edit, this).ShowDialog(this);
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            if (repricesGridView.CurrentCell == null)
                return;
            // The grid is bound through a binding source, so the bound item is a DataRowView whose
            // Row is the typed Reprices row.
            DataSets.Stock.RepricesRow row = (DataSets.Stock.RepricesRow)((DataRowView)repricesGridView.CurrentCell.OwningRow.DataBoundItem).Row;
            if (MessageBox.Show(this, string.Format(Properties.Resources.strDeleteDoc, row.DocNumber, row.DocDate),
                Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Delete only marks the row; the adapter's Update then sends the deletion to
                    // the database for this single row.
                    row.Delete();
                    repricesTableAdapter.Update(row);
                }
                catch (Exception ex)
                {
                    // If the database rejects the delete, RejectChanges undoes the mark, so the
                    // row is back in the grid unchanged.
                    row.RejectChanges();
                    ShowError(ex);
                }
            }
        }

        private void repricesGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header double-clicks come with RowIndex -1 and are ignored.
            if (e.RowIndex >= 0)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }
    }
}
