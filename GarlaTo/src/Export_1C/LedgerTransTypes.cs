/*
 * Shows the stored ledger transaction types in a read-only grid and lets the user add, edit and
 * delete them through the LedgerTransType dialog. Loading the form triggers a refresh, which fills
 * the typed table behind the grid's binding source. Each insert, edit or delete changes one row of
 * that table in memory and then writes only that row with the table adapter; if the write fails,
 * the row's changes are rolled back and the error is shown. The toolbar buttons and the context
 * menu items share the same click handlers. The host sets ConnectionString and Login, and links a
 * menu item, through the IGarlaToForm members.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using IntegrationInterface;
using GarlaTo.DataSets;
using GarlaTo.Properties;
using GarlaTo.Util;

namespace GarlaTo.Export_1C
{
    public partial class LedgerTransTypes : Form, IGarlaToForm
    {
        /// <summary>
        /// Holds the designer-created components that were given this container, such as the
        /// context menu and the binding source; Dispose in the designer part disposes them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Menu item linked to this open form through its Tag; it is set by the constructor or by
        /// CommonProperty, and its Tag is cleared when the form closes.
        /// </summary>
        private ToolStripMenuItem menuItem = null;
        /// <summary>
        /// Cell under the last right-click or double-click; null after any other mouse press. The
        /// context menu uses it to decide whether editing and deleting are offered.
        /// </summary>
        private DataGridViewCell clickedCell = null;
        /// <summary>
        /// Login value from the Login property; it is stored only in rows created by
        /// toolStripInsert_Click, together with the creation time.
        /// </summary>
        private string mw = null;

        /// <summary>
        /// Creates the form without a linked menu item.
        /// </summary>
        public LedgerTransTypes()
            : this(null)
        {
        }

        /// <summary>
        /// InitializeComponent runs first, so the grid, adapter and dataset exist before any
        /// property or event can reach them.
        /// </summary>
        public LedgerTransTypes(ToolStripMenuItem menuItem)
        {
            InitializeComponent();

            this.menuItem = menuItem;
            // Points the menu item's Tag at this instance so the item can find the open form;
            // LedgerTransTypes_FormClosed clears it again.
            if (menuItem != null)
                menuItem.Tag = this;
        }

        private void LedgerTransTypes_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        /// <summary>
        /// Load starts the first fill, so ConnectionString has to be set before the form is shown
        /// if that fill is to use it.
        /// </summary>
        private void LedgerTransTypes_Load(object sender, EventArgs e)
        {
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        /// <summary>
        /// Update and Delete are enabled only when the right-click that opened the menu hit a data
        /// cell. For example, a right-click on a column header or on the empty area below the rows
        /// leaves clickedCell null, and only Create stays available.
        /// </summary>
        private void contextMenuStrip_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (clickedCell != null)
            {
                updateToolStripMenuItem.Enabled = true;
                deleteToolStripMenuItem.Enabled = true;
            }
            else
            {
                updateToolStripMenuItem.Enabled = false;
                deleteToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Every mouse press first clears clickedCell. Only a right-click on a data cell records
        /// that cell and makes it current, so the context menu then acts on the row the user
        /// clicked rather than on the previously selected row.
        /// </summary>
        private void gridView_MouseDown(object sender, MouseEventArgs e)
        {
            clickedCell = null;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = gridView.HitTest(e.X, e.Y);
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    gridView.CurrentCell = clickedCell = gridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
            }
        }

        /// <summary>
        /// Keeps the toolbar Update and Delete buttons in step with the selection. When the table
        /// is empty after a fill, CurrentCell is null and both buttons are disabled.
        /// </summary>
        private void gridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (gridView.CurrentCell != null)
            {
                toolStripButtonUpdate.Enabled = true;
                toolStripButtonDelete.Enabled = true;
            }
            else
            {
                toolStripButtonUpdate.Enabled = false;
                toolStripButtonDelete.Enabled = false;
            }
        }

        private void gridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Блокируем переход на новую строку при нажатии Return.
            if (e.KeyCode == Keys.Return)
            {
                // Handled is set but not SuppressKeyPress, so gridView_KeyPress below still
                // receives the Return character.
                e.Handled = true;
            }
        }

        private void gridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // При нажатии Return открываем форму для исправления текущей записи.
            if (e.KeyChar == 13 && gridView.CurrentCell != null)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }

        /// <summary>
        /// A double-click outside the data cells, for example on a header, does nothing. On a cell,
        /// the cell is made current first because toolStripUpdate_Click edits whichever row is
        /// current.
        /// </summary>
        private void gridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = gridView.HitTest(e.X, e.Y);
            if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
            {
                gridView.CurrentCell = clickedCell = gridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);   // Открываем форму для исправления записи.
            }
        }

        /// <summary>
        /// The designer sets ClearBeforeFill on the adapter, so each refresh replaces the table's
        /// rows instead of appending to them. For an SqlException the message also shows the
        /// procedure name and line number reported by the server.
        /// </summary>
        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                ledgerTransTypesTableAdapter.Fill(export_1C.LedgerTransTypes);
            }
            catch (SqlException ex)
            {
                System.Windows.Forms.MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                    Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message,
                    Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The dialog only gathers values. The row is added to the table only after OK is returned,
        /// and Cancel leaves the table unchanged.
        /// </summary>
        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            LedgerTransType frmLedgerTransType = new LedgerTransType(ActionType.Create, this);
            if (frmLedgerTransType.ShowDialog(this) == DialogResult.OK)
            {
                // Declared before the try block so the catch blocks can see whether the row was
                // already added.
                DataSets.Export_1C.LedgerTransTypesRow ledgerTransTypesRow = null;
                try
                {
                    // Besides the dialog values, the new row stores the current local time and the
                    // login held in mw.
                    ledgerTransTypesRow = export_1C.LedgerTransTypes.AddLedgerTransTypesRow(
                        frmLedgerTransType.TransTypeName,
                        frmLedgerTransType.DtAccountId, frmLedgerTransType.DtAccountNumber,
                        frmLedgerTransType.DtSubcontoId1, frmLedgerTransType.DtSubcontoName1,
                        frmLedgerTransType.DtSubcontoId2, frmLedgerTransType.DtSubcontoName2,
                        frmLedgerTransType.DtSubcontoId3, frmLedgerTransType.DtSubcontoName3,
                        frmLedgerTransType.DtSubcontoId4, frmLedgerTransType.DtSubcontoName4,
                        frmLedgerTransType.DtSubcontoId5, frmLedgerTransType.DtSubcontoName5,
                        frmLedgerTransType.CtAccountId, frmLedgerTransType.CtAccountNumber,
                        frmLedgerTransType.CtSubcontoId1, frmLedgerTransType.CtSubcontoName1,
                        frmLedgerTransType.CtSubcontoId2, frmLedgerTransType.CtSubcontoName2,
                        frmLedgerTransType.CtSubcontoId3, frmLedgerTransType.CtSubcontoName3,
                        frmLedgerTransType.CtSubcontoId4, frmLedgerTransType.CtSubcontoName4,
                        frmLedgerTransType.CtSubcontoId5, frmLedgerTransType.CtSubcontoName5,
                        frmLedgerTransType.TransTypeNote,
                        DateTime.Now, mw);
                    // Only this one row is sent to the database; other rows with pending changes
                    // are not written.
                    ledgerTransTypesTableAdapter.Update(ledgerTransTypesRow);

                    // Переходим на новую запись в конце списка без обновления DataGridView.
                    gridView.CurrentCell = gridView.Rows[gridView.Rows.Count - 1].Cells[gridView.CurrentCell != null ? gridView.CurrentCell.ColumnIndex : 0];
                }
                catch (SqlException ex)
                {
                    // RejectChanges on a row that is still in the Added state removes it from the
                    // table, so a failed save leaves no unsaved row in the grid. The row is null
                    // when AddLedgerTransTypesRow itself threw.
                    if (ledgerTransTypesRow != null)
                        ledgerTransTypesRow.RejectChanges();
                    System.Windows.Forms.MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                        Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    if (ledgerTransTypesRow != null)
                        ledgerTransTypesRow.RejectChanges();
                    System.Windows.Forms.MessageBox.Show(this, ex.Message,
                        Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Used by the toolbar button, the context menu, Return and double-click; all of them act
        /// on the current cell's row.
        /// </summary>
        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            if (gridView.CurrentCell != null)
            {
                // The grid is bound through the BindingSource to a DataTable, so each bound item
                // is a DataRowView wrapping the typed row.
                DataSets.Export_1C.LedgerTransTypesRow ledgerTransTypesRow =
                    (DataSets.Export_1C.LedgerTransTypesRow)((DataRowView)gridView.CurrentCell.OwningRow.DataBoundItem).Row;
                if (ledgerTransTypesRow != null)
                {
                    LedgerTransType frmLedgerTransType = new LedgerTransType(ActionType.Edit, this);
                    frmLedgerTransType.TransTypeName = ledgerTransTypesRow.Name;
                    frmLedgerTransType.TransTypeNote = ledgerTransTypesRow.Note;
                    // Only the identifiers, name and note are passed to the dialog. The account
                    // numbers and subconto names are read back from it after OK and copied into
                    // the row together with the identifiers.
                    frmLedgerTransType.DtAccountId = ledgerTransTypesRow.DebitLedgerAccountId;
                    frmLedgerTransType.DtSubcontoId1 = ledgerTransTypesRow.DebitSubcontoTypeId1;
                    frmLedgerTransType.DtSubcontoId2 = ledgerTransTypesRow.DebitSubcontoTypeId2;
                    frmLedgerTransType.DtSubcontoId3 = ledgerTransTypesRow.DebitSubcontoTypeId3;
                    frmLedgerTransType.DtSubcontoId4 = ledgerTransTypesRow.DebitSubcontoTypeId4;
                    frmLedgerTransType.DtSubcontoId5 = ledgerTransTypesRow.DebitSubcontoTypeId5;
                    frmLedgerTransType.CtAccountId = ledgerTransTypesRow.CreditLedgerAccountId;
                    frmLedgerTransType.CtSubcontoId1 = ledgerTransTypesRow.CreditSubcontoTypeId1;
                    frmLedgerTransType.CtSubcontoId2 = ledgerTransTypesRow.CreditSubcontoTypeId2;
                    frmLedgerTransType.CtSubcontoId3 = ledgerTransTypesRow.CreditSubcontoTypeId3;
                    frmLedgerTransType.CtSubcontoId4 = ledgerTransTypesRow.CreditSubcontoTypeId4;
                    frmLedgerTransType.CtSubcontoId5 = ledgerTransTypesRow.CreditSubcontoTypeId5;
                    if (frmLedgerTransType.ShowDialog(this) == DialogResult.OK)
                    {
                        try
                        {
                            // Field assignments are not written until the Update call below. If
                            // any step fails, RejectChanges in the catch blocks restores every
                            // column to its last accepted value.
                            ledgerTransTypesRow.Name = frmLedgerTransType.TransTypeName;
                            ledgerTransTypesRow.Note = frmLedgerTransType.TransTypeNote;
                            ledgerTransTypesRow.DebitLedgerAccountId = frmLedgerTransType.DtAccountId;
                            ledgerTransTypesRow.DebitLedgerAccountNumber = frmLedgerTransType.DtAccountNumber;
                            ledgerTransTypesRow.DebitSubcontoTypeId1 = frmLedgerTransType.DtSubcontoId1;
                            ledgerTransTypesRow.DebitSubcontoTypeName1 = frmLedgerTransType.DtSubcontoName1;
                            ledgerTransTypesRow.DebitSubcontoTypeId2 = frmLedgerTransType.DtSubcontoId2;
                            ledgerTransTypesRow.DebitSubcontoTypeName2 = frmLedgerTransType.DtSubcontoName2;
                            ledgerTransTypesRow.DebitSubcontoTypeId3 = frmLedgerTransType.DtSubcontoId3;
                            ledgerTransTypesRow.DebitSubcontoTypeName3 = frmLedgerTransType.DtSubcontoName3;
                            ledgerTransTypesRow.DebitSubcontoTypeId4 = frmLedgerTransType.DtSubcontoId4;
                            ledgerTransTypesRow.DebitSubcontoTypeName4 = frmLedgerTransType.DtSubcontoName4;
                            ledgerTransTypesRow.DebitSubcontoTypeId5 = frmLedgerTransType.DtSubcontoId5;
                            ledgerTransTypesRow.DebitSubcontoTypeName5 = frmLedgerTransType.DtSubcontoName5;
                            ledgerTransTypesRow.CreditLedgerAccountId = frmLedgerTransType.CtAccountId;
                            ledgerTransTypesRow.CreditLedgerAccountNumber = frmLedgerTransType.CtAccountNumber;
                            ledgerTransTypesRow.CreditSubcontoTypeId1 = frmLedgerTransType.CtSubcontoId1;
                            ledgerTransTypesRow.CreditSubcontoTypeName1 = frmLedgerTransType.CtSubcontoName1;
                            ledgerTransTypesRow.CreditSubcontoTypeId2 = frmLedgerTransType.CtSubcontoId2;
                            ledgerTransTypesRow.CreditSubcontoTypeName2 = frmLedgerTransType.CtSubcontoName2;
                            ledgerTransTypesRow.CreditSubcontoTypeId3 = frmLedgerTransType.CtSubcontoId3;
                            ledgerTransTypesRow.CreditSubcontoTypeName3 = frmLedgerTransType.CtSubcontoName3;
                            ledgerTransTypesRow.CreditSubcontoTypeId4 = frmLedgerTransType.CtSubcontoId4;
                            ledgerTransTypesRow.CreditSubcontoTypeName4 = frmLedgerTransType.CtSubcontoName4;
                            ledgerTransTypesRow.CreditSubcontoTypeId5 = frmLedgerTransType.CtSubcontoId5;
                            ledgerTransTypesRow.CreditSubcontoTypeName5 = frmLedgerTransType.CtSubcontoName5;
                            ledgerTransTypesTableAdapter.Update(ledgerTransTypesRow);
                        }
                        catch (SqlException ex)
                        {
                            ledgerTransTypesRow.RejectChanges();
                            System.Windows.Forms.MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                                Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        catch (Exception ex)
                        {
                            ledgerTransTypesRow.RejectChanges();
                            System.Windows.Forms.MessageBox.Show(this, ex.Message,
                                Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Asks for confirmation with the type's name, and Yes is the default button.
        /// </summary>
        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            if (gridView.CurrentCell != null)
            {
                DataSets.Export_1C.LedgerTransTypesRow ledgerTransTypesRow =
                    (DataSets.Export_1C.LedgerTransTypesRow)((DataRowView)gridView.CurrentCell.OwningRow.DataBoundItem).Row;
                if (ledgerTransTypesRow != null &&
                    System.Windows.Forms.MessageBox.Show(this, String.Format("Удалить тип проводки '{0}' ?", ledgerTransTypesRow.Name), Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        // Delete only marks the row in the table; Update then sends the deletion
                        // to the database and, when it succeeds, the row leaves the table.
                        ledgerTransTypesRow.Delete();
                        ledgerTransTypesTableAdapter.Update(ledgerTransTypesRow);
                    }
                    catch (SqlException ex)
                    {
                        // When the write fails, the row is still marked Deleted, and RejectChanges
                        // brings it back into the grid. The call is skipped when the row is
                        // already out of the table.
                        if (ledgerTransTypesRow.RowState != DataRowState.Detached)
                            ledgerTransTypesRow.RejectChanges();
                        System.Windows.Forms.MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                            Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        if (ledgerTransTypesRow.RowState != DataRowState.Detached)
                            ledgerTransTypesRow.RejectChanges();
                        System.Windows.Forms.MessageBox.Show(this, ex.Message,
                            Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        #region IGarlaToForm Members

        /// <summary>
        /// The host exchanges the linked menu item through this property. Assigning a value that is
        /// not a ToolStripMenuItem throws InvalidCastException, and a non-null item gets this form
        /// in its Tag.
        /// </summary>
        public object CommonProperty
        {
            get { return menuItem; }
            set 
            { 
                menuItem = (ToolStripMenuItem)value;
                if (menuItem != null)
                    menuItem.Tag = this;
            }
        }

        /// <summary>
        /// Reads and writes the connection string of the adapter's own connection, which refreshes
        /// and saves use.
        /// </summary>
        public string ConnectionString
        {
            get { return ledgerTransTypesTableAdapter.Connection.ConnectionString; }
            set { ledgerTransTypesTableAdapter.Connection.ConnectionString = value; }
        }

        /// <summary>
        /// Stores the login that toolStripInsert_Click writes into each new row.
        /// </summary>
        public string Login
        {
            get { return mw; }
            set { mw = value; }
        }

        /// <summary>
        /// Returns this form instance itself.
        /// </summary>
        public Form MailForm
        {
            get { return this; }
        }

        #endregion
    }
}
