/*
 * Shows the internal expense documents from the ShiftsOut table of the Stock data set in a
 * read-only grid and acts on them from the toolbar, the context menu and the keyboard. From here
 * the user can refresh the list, open the ShiftOut editor to create or edit a document, and delete
 * the selected rows. The user can also build new documents from incoming documents picked in
 * ShiftOutByIncome, or export the selected documents to a binary file. The current grid cell
 * controls the toolbar's Edit and Delete buttons, and clickedCell, set by right-click or
 * double-click, controls the matching context-menu items. While the form is open, the Tag of the
 * menu item that opened it points at the form.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using Util = GarlaTo.Util;
using Data = GarlaTo.Data;

namespace GarlaTo.Stock
{
    public partial class ShiftsOut : Form
	{
		/// <summary>
		/// Delegates to the menu-item constructor with null, so no menu item is linked to this
		/// form.
		/// </summary>
		public ShiftsOut():
            this(null)
        {
        }

        /// <summary>
        /// Links the form to the menu item that opened it: its Tag points at this form until
        /// ShiftsOut_FormClosed clears it.
        /// </summary>
        public ShiftsOut(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            // The upload header adapter is a field created outside the designer setup, so
            // ClearBeforeFill is set here; with it, each Fill in the export loop replaces the
            // previous document's header rows instead of appending to them.
            shiftOutUploadTableAdapter.ClearBeforeFill = true;
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        /// <summary>
        /// Undoes only the Tag link made in the constructor; a null menuItem means there is nothing
        /// to clear.
        /// </summary>
        private void ShiftsOut_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        /// <summary>
        /// Edit and Delete stay disabled until CurrentCellChanged reports a current cell; the list
        /// is then loaded through the same handler as the Refresh button.
        /// </summary>
        private void ShiftsOut_Load(object sender, EventArgs e)
        {
            toolStripButtonUpdate.Enabled = false;
            toolStripButtonDelete.Enabled = false;
            this.toolStripRefresh_Click(this.toolStripButtonRefresh, EventArgs.Empty);
        }

        /// <summary>
        /// Reloads the ShiftsOut table. SQL errors are shown with the server procedure name and
        /// line number, and any other error with its message only.
        /// </summary>
        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                shiftsOutTableAdapter.Fill(stock.ShiftsOut);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, ex.Procedure + " (" + ex.LineNumber.ToString() + "): " + ex.Message,
                            Properties.Resources.strError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message,
                            Properties.Resources.strError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Opens the ShiftOut editor modally in insert mode, passing this list form to it.
        /// </summary>
        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            ShiftOut form = new ShiftOut(Util.ActionType.Insert, this);
            form.ShowDialog(this);
        }

        /// <summary>
        /// The editor opens in update mode only when the grid has a current cell; Enter and
        /// double-click also call this handler.
        /// </summary>
        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            if (shiftsOutGridView.CurrentCell != null)
            {
                ShiftOut form = new ShiftOut(Util.ActionType.Update, this);
                form.ShowDialog(this);
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            // All selected rows are copied into an array before anything is deleted, because
            // deleted rows drop out of the bound view and would shift SelectedRows during the
            // loop.
            int count = shiftsOutGridView.SelectedRows.Count;
            if (count > 0)
            {
                DataSets.Stock.ShiftsOutRow[] row = new DataSets.Stock.ShiftsOutRow[count];
                int cnt = 0;
                for (; cnt < count; cnt++)
                    row[cnt] = (DataSets.Stock.ShiftsOutRow)((DataRowView)(shiftsOutGridView.SelectedRows[cnt].DataBoundItem)).Row;
                // The confirmation uses the plural resource when more than one row is selected. It
                // gets the count, then the number and date of the first selected row, as format
                // arguments 0, 1 and 2.
                if (MessageBox.Show(this,
                                    String.Format(count > 1 ? Properties.Resources.strDeleteShiftsOut : Properties.Resources.strDeleteShiftOut,
                                                  count,
                                                  row[0].DocNumber, row[0].DocDate),
                                    Properties.Resources.strConfirmation,
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Every row is marked deleted, then one adapter Update sends them all. On any
                    // exception, RejectChanges on each row brings it back in the local table, so
                    // the grid shows it again.
                    try
                    {
                        for (cnt = 0; cnt < count; cnt++)
                            row[cnt].Delete();
                        shiftsOutTableAdapter.Update(stock.ShiftsOut);
                    }
                    catch (SqlException ex)
                    {
                        for (cnt = 0; cnt < count; cnt++)
                            row[cnt].RejectChanges();
                        MessageBox.Show(this, ex.Procedure + " (" + ex.LineNumber.ToString() + "): " + ex.Message,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        for (cnt = 0; cnt < count; cnt++)
                            row[cnt].RejectChanges();
                        MessageBox.Show(this, ex.Message,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Creates one expense document for each selected incoming document in the ShiftOutByIncome
        /// dialog, all for the department chosen there.
        /// </summary>
        private void toolStripButtonByIncome_Click(object sender, EventArgs e)
        {
            ShiftOutByIncome form = new ShiftOutByIncome();
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                DataGridViewSelectedRowCollection rows = form.gridView.SelectedRows;
                if (rows.Count > 0)
                {
                    try
                    {
                        // One timestamp and one login are taken once, so every header row and line
                        // row written in this run carries the same MD and MW values.
                        DateTime timeNow = DateTime.Now;
                        string login = FirstForm.Login;
                        int departmentId = (int)form.comboBoxDepartment.SelectedValue;
                        string departmentName = form.comboBoxDepartment.Text;
                        for (int i = rows.Count - 1; i >= 0; i--)
                        {
                            DataSets.Stock.ShiftOutByIncomeRow rowIncome = (DataSets.Stock.ShiftOutByIncomeRow)((DataRowView)(rows[i].DataBoundItem)).Row;
                            // Incoming rows whose RID is not null are skipped; only rows with a
                            // null RID get a new document.
                            if (!rowIncome.IsRIDNull())
                                continue;
                            // The header is added and written at once; the line rows below take
                            // their DocId from rowShiftOut.Id after this Update.
                            DataSets.Stock.ShiftsOutRow rowShiftOut = stock.ShiftsOut.NewShiftsOutRow();
                            rowShiftOut.ParentId = rowIncome.Id;
                            rowShiftOut.DepartmentId = departmentId;
                            rowShiftOut.DepartmentName = departmentName;
                            // DocDate holds only today's date, while MD keeps the full time of the
                            // run.
                            rowShiftOut.DocDate = DateTime.Today;
                            rowShiftOut.MD = timeNow;
                            rowShiftOut.MW = login;
                            rowShiftOut.DocNumber = rowIncome.DocNumber;
                            stock.ShiftsOut.AddShiftsOutRow(rowShiftOut);
                            shiftsOutTableAdapter.Update(rowShiftOut);
                            decimal sum = 0;
                            try
                            {
                                // Loads the candidate lines of this incoming document; any line
                                // whose RestQntty is below 1 gets no expense line.
                                shiftOutLinesByIncomeTableAdapter.Fill(stock.ShiftOutLinesByIncome, rowIncome.Id);
                                for (int cnt = 0; cnt < stock.ShiftOutLinesByIncome.Count; cnt++)
                                {
                                    DataSets.Stock.ShiftOutLinesByIncomeRow rowByIncome = stock.ShiftOutLinesByIncome[cnt];
                                    if (rowByIncome.RestQntty < 1)
                                        continue;
                                    DataSets.Stock.ShiftOutLinesRow rowLines = stock.ShiftOutLines.NewShiftOutLinesRow();
                                    rowLines.DocId = rowShiftOut.Id;
                                    rowLines.PartyId = rowByIncome.PartyId;
                                    // When the remainder is smaller than the incoming quantity,
                                    // only the remainder is written. For example, Qntty 10 and
                                    // RestQntty 4 give a line with Qntty 4, RetailSum taken from
                                    // RestSum and Note "-6". With Qntty 5 and RestQntty 5 the full
                                    // quantity and RetailSum are used.
                                    if (rowByIncome.Qntty > rowByIncome.RestQntty)
                                    {
                                        // Списание по разнице
                                        rowLines.Qntty = rowByIncome.RestQntty;
                                        rowLines.RetailSum = rowByIncome.RestSum;
                                        rowLines.Note = (rowByIncome.RestQntty - rowByIncome.Qntty).ToString();
                                    }
                                    else
                                    {
                                        rowLines.Qntty = rowByIncome.Qntty;
                                        rowLines.RetailSum = rowByIncome.RetailSum;
                                    }
                                    rowLines.MD = timeNow;
                                    rowLines.MW = login;
                                    stock.ShiftOutLines.AddShiftOutLinesRow(rowLines);
                                    shiftOutLinesTableAdapter.Update(rowLines);
                                    // The running total of the written lines' RetailSum becomes
                                    // the header's DocSum.
                                    sum = sum + rowLines.RetailSum;
                                }
                                // Counts the rows with RestQntty >= 1, which is the same set the
                                // loop wrote, because the loop skipped every row below 1.
                                rowShiftOut.Lines = stock.ShiftOutLinesByIncome.Select("RestQntty >= 1").Length;
                                rowShiftOut.DocSum = sum;
                                // AcceptChanges marks the new Lines and DocSum values as
                                // unchanged, so they stay in the local row for display and a later
                                // adapter Update does not send them.
                                rowShiftOut.AcceptChanges();
                            }
                            catch (Exception ex)
                            {
                                // If writing the lines fails, the full exception text is shown and
                                // the header is removed through ShiftOutDelete with its Id and MD.
                                // The loop then goes on to the next incoming document.
                                MessageBox.Show(ex.ToString());
                                Data.ShiftOut.ShiftOutDelete(rowShiftOut.Id, rowShiftOut.MD);
                            }
                        }
                    }
                    catch (SqlException ex)
                    {
                        // An exception that reaches here stops the loop, so the remaining selected
                        // incoming documents are not processed.
                        MessageBox.Show(this, ex.Procedure + " (" + ex.LineNumber.ToString() + "): " + ex.Message,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        /// <summary>
        /// Exports the selected documents to one file chosen by the user; every selected document
        /// must belong to the same department.
        /// </summary>
        private void toolStripButtonUpload_Click(object sender, EventArgs e)
        {
            int count = shiftsOutGridView.SelectedRows.Count;
            if (count < 1)
                return;

            // The suggested file name comes from the first selected row. ContragentDocNumberFromId
            // is called with its Id; null or DBNull keeps the fixed default name, and otherwise
            // slashes and backslashes become underscores, so "12/3\4" becomes "12_3_4".
            DataGridViewRow row0 = shiftsOutGridView.SelectedRows[0];
            DataRowView dv0 = (row0.DataBoundItem as DataRowView);
            if (dv0 == null)
                return;
            DataSets.Stock.ShiftsOutRow rowi0 = (dv0.Row as DataSets.Stock.ShiftsOutRow);
            int si0 = rowi0.Id;

            var qr = new DataSets.StockTableAdapters.StockQueries();
            object co;
            co = qr.ContragentDocNumberFromId(si0);
            string cn = "Файл выгрузки";
            if (!Convert.IsDBNull(co) && (co != null))
            {
                cn = Convert.ToString(co);
                cn = cn.Replace('/', '_');
                cn = cn.Replace('\\', '_');
            }
            saveFileDialog.FileName = cn;

            if (count > 0)
            {
                DataSets.Stock.ShiftsOutRow[] row = new DataSets.Stock.ShiftsOutRow[count];
                int cnt = 0;
                for (; cnt < count; cnt++)
                    row[cnt] = (DataSets.Stock.ShiftsOutRow)((DataRowView)(shiftsOutGridView.SelectedRows[cnt].DataBoundItem)).Row;

                // Each row is checked against the first row's department, and the first mismatch
                // aborts with an error before the save dialog opens.
                int departmentFirst = row[0].DepartmentId;
                cnt = 1;
                for (; cnt < count; cnt++)
                    if (row[cnt].DepartmentId != departmentFirst)
                    {
                        MessageBox.Show(this, Properties.Resources.strShiftOutUploadDepartmentError,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    System.IO.BinaryWriter wrt = null;
                    try
                    {
                        // An existing file is deleted first because OpenWrite does not truncate,
                        // so a shorter export would keep the old trailing bytes.
                        if (System.IO.File.Exists(saveFileDialog.FileName))
                            System.IO.File.Delete(saveFileDialog.FileName);
                        wrt = new System.IO.BinaryWriter(System.IO.File.OpenWrite(saveFileDialog.FileName));
                        // The file starts with the department Id and the document count as 4-byte
                        // little-endian ints. Then, from the last selected row to the first, each
                        // document's header table and its lines table follow, as written by
                        // Util.DataTable.Save.
                        wrt.Write(departmentFirst);
                        wrt.Write(count);
                        for (cnt = count - 1; cnt >= 0; cnt--)
                        {
                            int id = row[cnt].Id;
                            shiftOutUploadTableAdapter.Fill(stock.ShiftOutUpload, id);
                            shiftOutLinesUploadTableAdapter.Fill(stock.ShiftOutLinesUpload, id);
                            Util.DataTable.Save(null, stock.ShiftOutUpload, wrt);
                            Util.DataTable.Save(null, stock.ShiftOutLinesUpload, wrt);
                        }
                    }
                    catch (SqlException exs)
                    {
                        MessageBox.Show(this, exs.Procedure + " (" + exs.LineNumber.ToString() + "): " + exs.Message,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message,
                                    Properties.Resources.strError,
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        // Closing the writer closes the file stream on success and on error alike;
                        // a file that was partly written when an error occurred stays on disk.
                        if (wrt != null) wrt.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Edit and Delete in the menu are enabled only when the last mouse press was a right-click
        /// on a cell; Refresh and Create are always available.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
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

        private void shiftsOutGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Every mouse press clears clickedCell. A right-click on a cell also makes that cell
            // current, so with full-row selection the menu acts on the row under the pointer.
            clickedCell = null;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hit = shiftsOutGridView.HitTest(e.X, e.Y);
                if (hit.Type == DataGridViewHitTestType.Cell)
                    shiftsOutGridView.CurrentCell = clickedCell = shiftsOutGridView.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
            }
        }

        /// <summary>
        /// The toolbar's Edit and Delete buttons follow whether the grid has a current cell.
        /// </summary>
        private void shiftsOutGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (shiftsOutGridView.CurrentCell != null)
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

        private void shiftsOutGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Return as handled stops the grid's own Enter move to the next row, while
            // KeyPress still fires, because only SuppressKeyPress would block it.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
        }

        private void shiftsOutGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a row opens the editor for that row, just like the Edit button.
            if (e.KeyChar == '\r' && (shiftsOutGridView.CurrentCell != null))
                this.toolStripUpdate_Click(this.toolStripButtonUpdate, EventArgs.Empty);
        }

        private void shiftsOutGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click counts only on a data cell, not on headers or empty space; that cell
            // becomes current before the editor opens.
            DataGridView.HitTestInfo hit = shiftsOutGridView.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.Cell)
            {
                shiftsOutGridView.CurrentCell = clickedCell = shiftsOutGridView.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                this.toolStripUpdate_Click(this.toolStripButtonUpdate, EventArgs.Empty);
            }
        }
    }
}
