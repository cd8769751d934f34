/*
 * Edits one stock write-off document in a modal dialog: a header row taken from, or added to, the
 * owner WriteOffs form's Stock data set, plus its lines, loaded into this form's own Stock data
 * set. Load fills the lines for the header's Id and binds the note box to the header. The toolbar,
 * the context menu, the Enter key and a double-click add, edit or delete lines in memory through
 * the WriteOffLine dialog, and the caption total is refreshed after each change. The database is
 * written only by Save, which runs when the dialog closes with OK or before printing; any other
 * close rolls back the header and the lines.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarlaTo.DataSets;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    public partial class WriteOff : Form
    {
        /// <summary>
        /// Owner list form. Its data set and header adapter are reached through the two properties
        /// below, which yield null when no owner was passed in.
        /// </summary>
        private WriteOffs writeOffs;
        /// <summary>
        /// Caption pattern taken from the designer's Text: {0} is the number, {1} the date and {2}
        /// the sum. It is kept because SetCaption overwrites Text each time it runs.
        /// </summary>
        private readonly string textFormat;

        private DataSets.Stock writeOffsStock { get { return writeOffs != null ? writeOffs.stock : null; } }
        private GarlaTo.DataSets.StockTableAdapters.WriteOffsTableAdapter writeOffsTableAdapter { get { return writeOffs != null ? writeOffs.writeOffsTableAdapter : null; } }

        #region Properties

        /// <summary>
        /// Load adds a header when this is New and uses the header picked in the owner when it is
        /// Update; with any other value Load fills nothing.
        /// </summary>
        private ActionType actionType;

        /// <summary>
        /// 0 stands for no header row; Fill and the report then use Id 0.
        /// </summary>
        int docId { get { return writeOffsRow != null ? writeOffsRow.Id : 0; } }
        string docNumber { get { return writeOffsRow != null ? writeOffsRow.DocNumber : Properties.Resources.strUndefined; } }
        string docDate { get { return writeOffsRow != null ? writeOffsRow.DocDate.ToString("d") : Properties.Resources.strUndefined; } }
        decimal sum
        {
            get
            {
                // Compute returns DBNull when there are no rows to add up, so the sum falls back
                // to 0.
                object sum = stock.WriteOffLines.Compute("sum(RetailSum)", null);
                return sum is decimal ? (decimal)sum : 0;
            }
        }

        #endregion Properties

        #region CTOR

        /// <summary>
        /// No owner and the default action, so the owner-based properties return null and no header
        /// row is set here.
        /// </summary>
        public WriteOff() : this(default(ActionType), null)
        {
        }

        /// <summary>
        /// Header row being edited. It is set in the constructor for Update and in Load for New, is
        /// bound to the note box, and is written by Save.
        /// </summary>
        DataSets.Stock.WriteOffsRow writeOffsRow = null;

        public WriteOff(ActionType actionType, WriteOffs writeOffs)
        {
            InitializeComponent();

            // Read right after InitializeComponent and before any SetCaption, while the
            // placeholders are still in Text.
            textFormat = this.Text;

            this.actionType = actionType;
            this.writeOffs = writeOffs;

            // Stay disabled until CurrentCellChanged finds a current cell in the lines grid.
            toolStripButtonUpdate.Enabled = false;
            toolStripButtonDelete.Enabled = false;

            // The header is the row under the owner grid's current cell; if there is none,
            // writeOffsRow stays null and docId is 0.
            if (actionType == ActionType.Update)
                if (writeOffs != null)
                    if (writeOffs.writeOffsGridView.CurrentCell != null)
                        writeOffsRow = (DataSets.Stock.WriteOffsRow)((DataRowView)writeOffs.writeOffsGridView.CurrentCell.OwningRow.DataBoundItem).Row;
        }

        #endregion CTOR

        #region Methods

        private void SetCaption()
        {
            // For example, number 17, today's short date and lines totalling 1234.5 give the sum
            // text with two decimals, as in 1,234.50 under a culture that groups digits with
            // commas.
            this.Text = string.Format(textFormat, docNumber, docDate, sum.ToString("N2"));
        }

        #endregion Methods

        #region Forms events

        private void WriteOff_Load(object sender, EventArgs e)
        {
            try
            {
                switch (actionType)
                {
                    case ActionType.New:
                        // A new header row is added straight to the owner's table so it appears in
                        // the list. Cancel removes it again in FormClosing.
                        writeOffsRow = writeOffsStock.WriteOffs.NewWriteOffsRow();
                        writeOffsRow.DocDate = DateTime.Today;
                        writeOffsRow.MD = DateTime.Now;
                        writeOffsRow.MW = FirstForm.Login;
                        writeOffsStock.WriteOffs.AddWriteOffsRow(writeOffsRow);
                        break;
                    case ActionType.Update:
                        break;
                }

                if (actionType == ActionType.New || actionType == ActionType.Update)
                {
                    // ClearBeforeFill is set, so the table is emptied first and then holds only
                    // the rows stored for this Id.
                    writeOffLinesTableAdapter.Fill(stock.WriteOffLines, docId);

                    // Two-way binding: typed text is pushed into writeOffsRow.Note, so Cancel's
                    // RejectChanges also undoes the note.
                    textBoxNote.DataBindings.Add("Text", writeOffsRow, "Note");
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                    exception.Procedure, exception.LineNumber, exception.Message),
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even after an error, so the caption then shows strUndefined or a zero sum
            // instead of the raw placeholders.
            SetCaption();
        }

        private void WriteOff_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any result other than OK, which includes closing a modal dialog with the
                // window's close box, discards the edits.
                if (DialogResult == System.Windows.Forms.DialogResult.OK)
                    Save();
                else
                {
                    writeOffsRow.RejectChanges();
                    stock.WriteOffLines.RejectChanges();
                }
            }
            catch (SqlException exception)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                    exception.Procedure, exception.LineNumber, exception.Message),
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form stays open with what is not saved, so the edits are not lost.
                e.Cancel = true;
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Saves the document as closing with OK does: the header first, then its lines with the
        /// header's Id.
        /// </summary>
        private void Save()
        {
            // Counted before the adapters run, because after they accept the changes, Deleted rows
            // are gone and Added rows are Unchanged.
            int deletedCount = stock.WriteOffLines.Select(null, null, DataViewRowState.Deleted).Length;
            int addedCount = stock.WriteOffLines.Select(null, null, DataViewRowState.Added).Length;

            // The header must be written before the lines: for New, the loop below copies
            // writeOffsRow.Id as it stands after this call.
            writeOffsTableAdapter.Update(writeOffsRow);

            if (actionType == ActionType.New)
            {
                // Moves the owner grid to its last row, where the new header appears, keeping the
                // current column or falling back to column 0.
                writeOffs.writeOffsGridView.CurrentCell = writeOffs.writeOffsGridView.Rows[
                    writeOffs.writeOffsGridView.Rows.Count - 1].Cells[
                    writeOffs.writeOffsGridView.CurrentCell != null ? writeOffs.writeOffsGridView.CurrentCell.ColumnIndex : 0];

                // Lines added before the header was saved carry the earlier docId, so each one is
                // rewritten.
                for (int i = 0, cnt = stock.WriteOffLines.Rows.Count; i < cnt; i++)
                    stock.WriteOffLines[i].DocId = writeOffsRow.Id;
            }

            writeOffLinesTableAdapter.Update(stock.WriteOffLines);

            // Keeps the header's line count in step without recounting: 5 lines, 1 deleted and 2
            // added give 6.
            writeOffsRow.Lines = writeOffsRow.Lines - deletedCount + addedCount;
            writeOffsRow.DocSum = sum;

            // Lines and DocSum were set after the header update and are not sent by this method;
            // AcceptChanges marks them as unchanged so the owner's list shows the new totals with
            // no pending edit.
            writeOffsRow.AcceptChanges();
            stock.WriteOffLines.AcceptChanges();
        }

        private void WriteOff_Resize(object sender, EventArgs e)
        {
            // Stretches the note box so that its right margin equals the label's left margin:
            // panel width 637, label at 8 and box at 89 give 540, ending at 629.
            textBoxNote.Width = panelHeader.ClientSize.Width - labelNote.Left - textBoxNote.Left;
        }

        #endregion Forms events

        #region Toolbar events

        #region DataGridView events

        /// <summary>
        /// Set only by a right-click on a cell and cleared by every mouse-down; it decides which
        /// context menu items are offered.
        /// </summary>
        DataGridViewCell clickedCell = null;

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A menu opened over a header or empty space offers only Refresh and Insert.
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

        #endregion DataGridView events

        private void linesGridView_MouseDown(object sender, MouseEventArgs e)
        {
            clickedCell = null;

            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTest = linesGridView.HitTest(e.X, e.Y);
                // A right-click also moves the current cell, because the update and delete
                // handlers act on CurrentCell, not on clickedCell.
                if (hitTest.Type == DataGridViewHitTestType.Cell)
                    linesGridView.CurrentCell = clickedCell =
                        linesGridView.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
            }
        }

        private void linesGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // The grid has no current cell when it is empty, for example after Refresh loads a
            // document with no lines.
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
                // Reloads from the database; since the table is cleared first, line edits not yet
                // saved are dropped, and the header row is left as it is.
                writeOffLinesTableAdapter.Fill(stock.WriteOffLines, docId);
            }
            catch (SqlException exception)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                    exception.Procedure, exception.LineNumber, exception.Message),
                    Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetCaption();
        }

        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            // Printing needs the saved state, because the report is built from docId only. A click
            // on the toolbar leaves the focus in the note box, so the note typed is written into
            // the header first.
            BindingContext[writeOffsRow].EndCurrentEdit();
            // Either an edited header or changed lines mean the stored document differs from what
            // is on screen.
            bool hasChanges = writeOffsRow.RowState != DataRowState.Unchanged || Common.HasChanges(stock.WriteOffLines);

            if (hasChanges)
            {
                if (MessageBox.Show(this, Properties.Resources.strDocIsChanged,
                    Properties.Resources.strConfirmation, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        Save();
                        hasChanges = false;
                    }
                    catch (SqlException exception)
                    {
                        MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                            exception.Procedure, exception.LineNumber, exception.Message),
                            Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception exception)
                    {
                        MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            // The report is shown only with no changes or after a successful save; answering No or
            // a failed save skips it.
            if (!hasChanges)
            {
                // The report receives only the Id and does not take in this form's data.
                WriteOffRpt writeOffRpt = new WriteOffRpt(docId);
                writeOffRpt.ShowDialog(this);
            }
        }

        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            WriteOffLine wfl = new WriteOffLine(ActionType.New);

            if (wfl.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    DataSets.Dictionary.PartiesRow partyRow = wfl.PartyRow;
                    DataSets.Stock.WriteOffLinesRow writeOffLineRow = stock.WriteOffLines.NewWriteOffLinesRow();
                    // For a new document this Id is replaced in Save once the header has been
                    // stored.
                    writeOffLineRow.DocId = docId;
                    writeOffLineRow.PartyId = partyRow.Id;
                    writeOffLineRow.Name = partyRow.Name;
                    writeOffLineRow.ManufacturerId = partyRow.ManufacturerId;
                    writeOffLineRow.ManufacturerName = partyRow.ManufacturerName;
                    writeOffLineRow.RetailPrice = partyRow.RetailPrice;
                    writeOffLineRow.Qntty = wfl.Qntty;
                    // Sum of the line from the party's price: 12.50 × 3 gives 37.50.
                    writeOffLineRow.RetailSum = partyRow.RetailPrice * wfl.Qntty;
                    writeOffLineRow.ReasonId = wfl.ReasonId;
                    writeOffLineRow.ReasonName = wfl.ReasonName;
                    writeOffLineRow.ReasonText = wfl.ReasonText;
                    writeOffLineRow.QualityLossMark = wfl.QualityLossMark;
                    writeOffLineRow.Note = wfl.Note;
                    writeOffLineRow.MD = DateTime.Now;
                    writeOffLineRow.MW = FirstForm.Login;
                    // The row exists only in memory and is sent to the database by Save.
                    stock.WriteOffLines.AddWriteOffLinesRow(writeOffLineRow);
                    // Selects the last grid row, where the added row appears, keeping the current
                    // column or falling back to the first one.
                    linesGridView.CurrentCell = linesGridView.Rows[linesGridView.Rows.Count - 1].Cells[linesGridView.CurrentCell != null ? linesGridView.CurrentCell.ColumnIndex : 0];
                }
                catch (SqlException exception)
                {
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                        exception.Procedure, exception.LineNumber, exception.Message),
                        Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                    // The grid row is mapped back to its typed data row through the DataRowView it
                    // is bound to.
                    DataSets.Stock.WriteOffLinesRow writeOffLineRow = (DataSets.Stock.WriteOffLinesRow)((DataRowView)linesGridView.CurrentCell.OwningRow.DataBoundItem).Row;
                    WriteOffLine wfl = new WriteOffLine(ActionType.Update);
                    wfl.Party = writeOffLineRow.PartyId;
                    wfl.Manufacturer = writeOffLineRow.ManufacturerName;
                    wfl.Qntty = writeOffLineRow.Qntty;
                    wfl.Price = writeOffLineRow.RetailPrice;
                    wfl.ReasonId = writeOffLineRow.ReasonId;
                    wfl.ReasonText = writeOffLineRow.ReasonText;
                    wfl.QualityLossMark = writeOffLineRow.QualityLossMark;
                    wfl.Note = writeOffLineRow.Note;

                    if (wfl.ShowDialog(this) == DialogResult.OK)
                    {
                        // Only these fields are copied back; the party and RetailPrice stay as
                        // they were, and the sum is recomputed from the stored price, so 12.50
                        // with a quantity of 4 gives 50.00.
                        writeOffLineRow.Qntty = wfl.Qntty;
                        writeOffLineRow.RetailSum = writeOffLineRow.RetailPrice * wfl.Qntty;
                        writeOffLineRow.ReasonId = wfl.ReasonId;
                        writeOffLineRow.ReasonName = wfl.ReasonName;
                        writeOffLineRow.ReasonText = wfl.ReasonText;
                        writeOffLineRow.QualityLossMark = wfl.QualityLossMark;
                        writeOffLineRow.Note = wfl.Note;

                        SetCaption();
                    }
                }
                catch (SqlException exception)
                {
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                        exception.Procedure, exception.LineNumber, exception.Message),
                        Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            DataSets.Stock.WriteOffLinesRow writeOffLineRow = null;

            if (linesGridView.CurrentCell != null)
                writeOffLineRow = (DataSets.Stock.WriteOffLinesRow)((DataRowView)linesGridView.CurrentCell.OwningRow.DataBoundItem).Row;

            // Short-circuits: with no current row, no question is asked and nothing is deleted.
            if (writeOffLineRow == null ? false : MessageBox.Show(this, string.Format(Properties.Resources.strDeleteDocLine, writeOffLineRow.Name),
                Properties.Resources.strConfirmation, MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // A loaded row is marked Deleted for Save, and a row added in this session
                    // disappears at once; in both cases Compute no longer counts it in the sum.
                    writeOffLineRow.Delete();
                }
                catch (SqlException exception)
                {
                    // Puts the row back in its state before Delete so that the grid and the sum
                    // stay consistent.
                    writeOffLineRow.RejectChanges();
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}",
                        exception.Procedure, exception.LineNumber, exception.Message),
                        Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exception)
                {
                    writeOffLineRow.RejectChanges();
                    MessageBox.Show(this, exception.Message, Properties.Resources.strError,
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SetCaption();
            }
        }

        #endregion Toolbar events

        #region Button events

        private void linesGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Handled stops the grid from moving to the next row; KeyPress still fires because the
            // key is not suppressed.
            if (e.KeyCode == Keys.Enter) e.Handled = true;
        }

        private void linesGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a row opens the same editor as the Update button.
            if (e.KeyChar == (char)Keys.Return && linesGridView.CurrentCell != null)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }

        private void linesGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTest = linesGridView.HitTest(e.X, e.Y);
            // Double-clicks on headers or empty space are ignored; a cell becomes current first,
            // so the editor opens for that row.
            if (hitTest.Type == DataGridViewHitTestType.Cell)
            {
                linesGridView.CurrentCell = clickedCell =
                    linesGridView.Rows[hitTest.RowIndex].Cells[hitTest.ColumnIndex];
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
            }
        }

        #endregion Button events
    }
}
