/*
 * Edits one internal outgoing stock document: a header row that lives in the parent list form's
 * ShiftsOut table and its lines, held in this form's own Stock dataset. Load either adds a new
 * header row to the parent's table (Insert) or takes the row under the list grid's current cell
 * (Update), then fills the lines for that header's Id and binds department and note to it. Lines
 * are added, changed and deleted in memory through the ShiftOutLine dialog and reach the database
 * only on Save. Save writes the header first, then the lines, then refreshes the header's totals;
 * closing and printing both check for pending changes and go through Save. After each change the
 * caption is rebuilt from the number, the date and the sum of RetailSum.
 */
using System;
using System.Windows.Forms;

using GarlaTo.DataSets.StockTableAdapters;

namespace GarlaTo.Stock
{
    public partial class ShiftOut : Form
    {
        /// <summary>
        /// Set by the caller. Only Insert and Update lead Load to create or bind a header row; with
        /// None, shiftsOutRow stays null.
        /// </summary>
        private Util.ActionType actionType;
        /// <summary>
        /// The parent list form. The header row belongs to its dataset and adapter, reached through
        /// the two properties below, so the list shows edits made here.
        /// </summary>
        private ShiftsOut shiftsOut;
        private DataSets.Stock.ShiftsOutRow shiftsOutRow = null;
        private DataSets.Stock shiftsOutStock { get { return shiftsOut != null ? shiftsOut.stock : null; } }
        private ShiftsOutTableAdapter shiftsOutTableAdapter { get { return shiftsOut != null ? shiftsOut.shiftsOutTableAdapter : null; } }

        /// <summary>
        /// The designer caption with {0} number, {1} date and {2} sum placeholders. The constructor
        /// captures it before SetCaption first overwrites Text.
        /// </summary>
        private readonly string textFormat;

        /// <summary>
        /// 0 when there is no header row. Load and Refresh fill lines with this value, and new
        /// lines take it as DocId until Save copies the saved header's Id into them.
        /// </summary>
        private int docId { get { return shiftsOutRow != null ? shiftsOutRow.Id : 0; } }
        private string docNumber { get { return shiftsOutRow != null ? shiftsOutRow.DocNumber : Properties.Resources.strUndefined; } }
        private string docDate { get { return shiftsOutRow != null ? shiftsOutRow.DocDate.ToString("d") : Properties.Resources.strUndefined; } }
        /// <summary>
        /// Compute gives DBNull for an empty table, which is not a decimal, so zero lines give 0.
        /// Two lines of 10.50 and 4.00 give 14.50.
        /// </summary>
        private decimal sum { get { object value = stock.ShiftOutLines.Compute("sum(RetailSum)", null); return value is decimal ? (decimal)value : 0; } }
        /// <summary>
        /// Set only by a right-click or double-click on a grid cell. The context menu uses it to
        /// decide whether Update and Delete are offered.
        /// </summary>
        DataGridViewCell clickedCell = null;

        /// <summary>
        /// Builds the form with no action and no parent.
        /// </summary>
        public ShiftOut() : this(Util.ActionType.None, null) { }

        public ShiftOut(Util.ActionType actionType, ShiftsOut shiftsOut)
        {
            InitializeComponent();

            // Read right after InitializeComponent, while Text still holds the designer's format
            // string.
            textFormat = Text;

            this.actionType = actionType;
            this.shiftsOut = shiftsOut;

            // Both buttons stay off until the grid reports a current cell.
            toolStripButtonUpdate.Enabled = false;
            toolStripButtonDelete.Enabled = false;

            // For Update, the header is the row behind the parent grid's current cell. If that
            // grid has no current cell, no row is taken.
            if (actionType == Util.ActionType.Update && shiftsOut != null)
                if (shiftsOut.shiftsOutGridView.CurrentCell != null)
                    shiftsOutRow = (DataSets.Stock.ShiftsOutRow)((System.Data.DataRowView)shiftsOut.shiftsOutGridView.CurrentCell.OwningRow.DataBoundItem).Row;
        }

        private void SetCaption()
        {
            Text = String.Format(textFormat, docNumber, docDate, sum.ToString("N2"));
        }

        private void ShiftOut_Load(object sender, EventArgs e)
        {
            try
            {
                // Departments are loaded before the combo is bound, so the bound DepartmentId can
                // find its item in the list.
                departmentsTableAdapter.Fill(dictionary.Departments);

                switch (actionType)
                {
                    case Util.ActionType.Insert:
                        // The new header is added to the parent's table at once, dated today and
                        // stamped with the modification time and login.
                        shiftsOutRow = shiftsOutStock.ShiftsOut.NewShiftsOutRow();
                        shiftsOutRow.DocDate = DateTime.Today;
                        shiftsOutRow.MD = DateTime.Now;
                        shiftsOutRow.MW = FirstForm.Login;
                        shiftsOutStock.ShiftsOut.AddShiftsOutRow(shiftsOutRow);
                        break;
                }

                if (actionType == Util.ActionType.Insert || actionType == Util.ActionType.Update)
                {
                    // ClearBeforeFill is set in the designer, so this replaces any rows the table
                    // already held.
                    shiftOutLinesTableAdapter.Fill(stock.ShiftOutLines, docId);

                    // The controls bind to the row object itself. BindingContext[shiftsOutRow] in
                    // Save, close and print returns this manager, so EndCurrentEdit can push
                    // control values into the row.
                    comboBoxDepartment.DataBindings.Add("SelectedValue", shiftsOutRow, "DepartmentId");
                    textBoxNote.DataBindings.Add("Text", shiftsOutRow, "Note");
                }
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // SQL errors also show the procedure and line number reported by the server.
                MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Runs even after a failed load, so the caption always loses its raw placeholders.
            SetCaption();
        }

        private void ShiftOut_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Pushes the department and note still held in the controls into the row, so RowState
            // reflects them.
            BindingManagerBase manager = BindingContext[shiftsOutRow];
            if (manager != null)
                manager.EndCurrentEdit();

            // Only deleted and added line rows are counted here, together with the header's
            // RowState.
            int deleted = stock.ShiftOutLines.Select(null, null, System.Data.DataViewRowState.Deleted).Length;
            int added = stock.ShiftOutLines.Select(null, null, System.Data.DataViewRowState.Added).Length;

            if ((shiftsOutRow.RowState != System.Data.DataRowState.Unchanged || deleted > 0 || added > 0))
                switch (MessageBox.Show(this, Properties.Resources.strDocIsChanged, Properties.Resources.strConfirmation, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
                {
                    case DialogResult.Yes:
                        // Save shows its own errors. Counting again afterwards tells whether it
                        // succeeded; if anything is still pending, closing is cancelled so the
                        // edits are kept.
                        toolStripButtonSave_Click(toolStripButtonSave, EventArgs.Empty);

                        deleted = stock.ShiftOutLines.Select(null, null, System.Data.DataViewRowState.Deleted).Length;
                        added = stock.ShiftOutLines.Select(null, null, System.Data.DataViewRowState.Added).Length;

                        if (shiftsOutRow.RowState != System.Data.DataRowState.Unchanged || deleted > 0 || added > 0)
                            e.Cancel = true;

                        break;

                    case DialogResult.No:
                        // Rejecting an Added header removes it from the parent's table, so a new
                        // document that was never saved disappears from the list.
                        shiftsOutRow.RejectChanges();
                        stock.ShiftOutLines.RejectChanges();
                        break;

                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;

                    default:
                        break;
                }
        }

        private void ShiftOut_Resize(object sender, EventArgs e)
        {
            // Keeps the right margin equal to the label's left margin. At a width of 898 that is
            // 898 - 8 - 104 = 786 for both fields.
            int width = panelHeader.ClientSize.Width - labelDepartment.Left - comboBoxDepartment.Left;
            comboBoxDepartment.Width = width;
            textBoxNote.Width = width;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Update and Delete are offered only when the right-click landed on a cell.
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

        private void linesGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared on every press, so a left click, or a right-click on a header or empty area,
            // leaves the menu without row actions.
            clickedCell = null;

            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = linesGridView.HitTest(e.X, e.Y);
                // A right-click also moves the current cell, so the menu's Update and Delete act
                // on the clicked row.
                if (info.Type == DataGridViewHitTestType.Cell)
                    linesGridView.CurrentCell = clickedCell = linesGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
            }
        }

        private void linesGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // The toolbar buttons follow the current cell rather than clickedCell.
            if (linesGridView.CurrentCell != null)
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

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                departmentsTableAdapter.Fill(dictionary.Departments);
                // Rereads the lines from the database; with ClearBeforeFill, line edits held only
                // in memory are replaced by what was stored.
                shiftOutLinesTableAdapter.Fill(stock.ShiftOutLines, docId);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            SetCaption();
        }

        private void toolStripButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                BindingManagerBase manager = BindingContext[shiftsOutRow];
                if (manager != null)
                    manager.EndCurrentEdit();

                // Taken before any write, because a successful adapter Update accepts the rows and
                // the counts would then read zero.
                int deleted = stock.ShiftOutLines.Select(null, null, System.Data.DataViewRowState.Deleted).Length;
                int added = stock.ShiftOutLines.Select(null, null, System.Data.DataViewRowState.Added).Length;

                // The header is written first, so the lines can then be given shiftsOutRow.Id.
                shiftsOutTableAdapter.Update(shiftsOutRow);

                if (actionType == Util.ActionType.Insert)
                {
                    // The new header row was appended to the list, so the list grid's last row is
                    // selected, in the current column or else the first.
                    shiftsOut.shiftsOutGridView.CurrentCell = shiftsOut.shiftsOutGridView.Rows[shiftsOut.shiftsOutGridView.Rows.Count - 1].Cells[shiftsOut.shiftsOutGridView.CurrentCell != null ? shiftsOut.shiftsOutGridView.CurrentCell.ColumnIndex : 0];

                    // On insert, every line still carries the DocId from before the save and takes
                    // the header's Id here.
                    for (int i = 0, count = stock.ShiftOutLines.Rows.Count; i < count; i++)
                        stock.ShiftOutLines[i].DocId = shiftsOutRow.Id;
                }

                shiftOutLinesTableAdapter.Update(stock.ShiftOutLines);

                // Display columns of the list row. Lines is adjusted by the pending counts: 5
                // lines with 1 deleted and 2 added gives 6. DocSum is the current sum of
                // RetailSum.
                shiftsOutRow.DepartmentName = comboBoxDepartment.Text;
                shiftsOutRow.Lines = shiftsOutRow.Lines - deleted + added;
                shiftsOutRow.DocSum = sum;

                // These display columns are written after the save, so accepting them keeps the
                // header Unchanged for the close and print checks.
                shiftsOutRow.AcceptChanges();
                stock.ShiftOutLines.AcceptChanges();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            // The report receives only docId, so printing goes ahead only when nothing is pending.
            // If the user answers No or the save fails, nothing is printed. A click on the toolbar
            // leaves the focus in the header, so its values are written into the row first.
            BindingContext[shiftsOutRow].EndCurrentEdit();
            // The header's RowState and the line table's pending changes together decide whether
            // the document must be saved first.
            bool isChanged = shiftsOutRow.RowState != System.Data.DataRowState.Unchanged || Util.Common.HasChanges(stock.ShiftOutLines);

            if (isChanged)
                if (MessageBox.Show(this, Properties.Resources.strDocIsChanged, Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        // Saved as the Save button saves, the header first. It reports its own errors,
                        // so a failure is seen in the changes still pending.
                        toolStripButtonSave_Click(toolStripButtonSave, EventArgs.Empty);
                        isChanged = shiftsOutRow.RowState != System.Data.DataRowState.Unchanged || Util.Common.HasChanges(stock.ShiftOutLines);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }

            if (!isChanged)
            {
                ShiftOutRpt shiftOutRpt = new ShiftOutRpt(docId);
                shiftOutRpt.ShowDialog(this);
            }
        }

        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            // On OK, a new line is built from the chosen party. Name, manufacturer and price are
            // copied into the line so the grid can show them without a lookup.
            ShiftOutLine form = new ShiftOutLine(Util.ActionType.Insert);
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    DataSets.Dictionary.PartiesRow partyRow = form.PartyRow;
                    DataSets.Stock.ShiftOutLinesRow row = stock.ShiftOutLines.NewShiftOutLinesRow();
                    row.DocId = docId;
                    row.PartyId = partyRow.Id;
                    row.Name = partyRow.Name;
                    row.ManufacturerId = partyRow.ManufacturerId;
                    row.ManufacturerName = partyRow.ManufacturerName;
                    row.RetailPrice = partyRow.RetailPrice;
                    row.Qntty = form.Qntty;
                    // The line sum comes from the dialog and is not recalculated here.
                    row.RetailSum = form.Sum;
                    row.Note = form.Note;
                    row.MD = DateTime.Now;
                    row.MW = FirstForm.Login;
                    stock.ShiftOutLines.AddShiftOutLinesRow(row);

                    // The new row is the grid's last row, so it is selected, keeping the current
                    // column or else taking the first.
                    linesGridView.CurrentCell = linesGridView.Rows[linesGridView.Rows.Count - 1].Cells[linesGridView.CurrentCell != null ? linesGridView.CurrentCell.ColumnIndex : 0];
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                SetCaption();
            }
        }

        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            if (linesGridView.CurrentCell != null)
            {
                try
                {
                    // The row behind the grid's current row. Only quantity, sum and note are taken
                    // back from the dialog; party and price are shown but stay as they were.
                    DataSets.Stock.ShiftOutLinesRow row = (DataSets.Stock.ShiftOutLinesRow)((System.Data.DataRowView)linesGridView.CurrentCell.OwningRow.DataBoundItem).Row;
                    ShiftOutLine form = new ShiftOutLine(Util.ActionType.Update);
                    form.Party = row.PartyId;
                    form.Manufacturer = row.ManufacturerName;
                    form.Qntty = row.Qntty;
                    form.Price = row.RetailPrice;
                    form.Note = row.Note;
                    if (form.ShowDialog(this) == DialogResult.OK)
                    {
                        row.Qntty = form.Qntty;
                        row.RetailSum = form.Sum;
                        row.Note = form.Note;

                        SetCaption();
                    }
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            DataSets.Stock.ShiftOutLinesRow row;

            // The short-circuit order gets the row only when a cell is current, and shows the
            // confirmation, with the line's name, only after that.
            if (linesGridView.CurrentCell != null && (row = (DataSets.Stock.ShiftOutLinesRow)((System.Data.DataRowView)linesGridView.CurrentCell.OwningRow.DataBoundItem).Row) != null && MessageBox.Show(this, String.Format(Properties.Resources.strDeleteDocLine, row.Name), Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // This only marks the line Deleted, or removes it outright if it was never
                    // saved. The database changes on Save.
                    row.Delete();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    row.RejectChanges();
                    MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    row.RejectChanges();
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }

                SetCaption();
            }
        }

        private void linesGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter handled stops the grid from moving to the next row. KeyPress still
            // follows, because SuppressKeyPress is not set.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
        }

        private void linesGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter opens the edit dialog for the current line.
            if (e.KeyChar == '\r' && linesGridView.CurrentCell != null)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }

        private void linesGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo info = linesGridView.HitTest(e.X, e.Y);
            // Only a double-click on a cell opens the edit dialog. It first makes that cell
            // current, so the dialog edits the clicked row.
            if (info.Type == DataGridViewHitTestType.Cell)
            {
                linesGridView.CurrentCell = clickedCell = linesGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
            }
        }
    }
}
