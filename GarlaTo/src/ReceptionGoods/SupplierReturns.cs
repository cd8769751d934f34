/*
 * Shows the returns to suppliers in a grid filled by a table adapter. Rows are deleted in place
 * after a confirmation, while insert and edit open a modal SupplierReturn dialog that is given
 * this form. An optional menu item is linked to the form through its Tag, which is set when the
 * form is built and cleared when it closes. The list is refreshed on load, and errors are shown in
 * a message box.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using GarlaTo.Util;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// The list of returns to suppliers: create, edit (SupplierReturn), delete, refresh.
    /// </summary>
    public partial class SupplierReturns : Form
    {
        private ToolStripMenuItem menuItem;

        public SupplierReturns() :
            this(null)
        {
        }

        public SupplierReturns(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            // While the form exists, the menu item's Tag refers to it; FormClosed clears it again.
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        private void SupplierReturns_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        private void SupplierReturns_Load(object sender, EventArgs e)
        {
            // Loading reuses the refresh handler, so both show errors the same way.
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        private void ShowError(Exception ex)
        {
            // SQL errors also show the procedure and line, e.g. "procName (12): message".
            SqlException sql = ex as SqlException;
            MessageBox.Show(this, sql != null ? string.Format("{0} ({1}): {2}", sql.Procedure, sql.LineNumber, sql.Message) : ex.Message,
                Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                supplierReturnsTableAdapter.Fill(waybillsData.SupplierReturns);
            }
            catch (Exception ex)
            {
                ShowError(ex);
            }
        }

        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            new SupplierReturn(ActionType.Insert, this).ShowDialog(this);
        }

        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            if (supplierReturnsGridView.CurrentCell != null)
                new SupplierReturn(ActionType.Edit, this).ShowDialog(this);
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            if (supplierReturnsGridView.CurrentCell == null)
                return;
            // The grid is bound through a DataRowView, whose Row is the typed SupplierReturnsRow.
            DataSets.waybillsData.SupplierReturnsRow row = (DataSets.waybillsData.SupplierReturnsRow)((DataRowView)supplierReturnsGridView.CurrentCell.OwningRow.DataBoundItem).Row;
            if (MessageBox.Show(this, string.Format(Properties.Resources.strDeleteDoc, row.DocNumber, row.DocDate),
                Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                try
                {
                    // Delete only marks the row; Update then sends just this row to the database.
                    row.Delete();
                    supplierReturnsTableAdapter.Update(row);
                }
                catch (Exception ex)
                {
                    // On failure the deletion mark is undone, so the row stays in the grid.
                    row.RejectChanges();
                    ShowError(ex);
                }
            }
        }

        private void supplierReturnsGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // RowIndex is -1 for the header row, so header double-clicks are ignored.
            if (e.RowIndex >= 0)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }
    }
}
