/*
 * Edits one reprice document: a header row from the parent Reprices form's dataset, and its lines
 * in this form's own Stock dataset. Load creates the header (Add) or takes the parent grid's
 * current row (Edit), then fills the lines for docId. The toolbar, context menu, Enter key and
 * double-click add, edit and delete lines in memory only. Closing with OK runs Save, which writes
 * the header through the parent's adapter, then the lines, and adjusts the header's Lines count;
 * any other close rejects both. Print first calls Changed, so unsaved edits are saved or the
 * action is dropped.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarlaTo.Util;
using GarlaTo.DataSets;
using GarlaTo.DataSets.StockTableAdapters;

namespace GarlaTo.Stock
{
    public partial class Reprice : Form
    {
        /// <summary>
        /// Chosen by the caller; Add and Edit are handled in Load, and Save reads it again to
        /// choose the extra steps for a new header.
        /// </summary>
        private ActionType actionType;
        /// <summary>
        /// The parent list form; its dataset, table adapter and grid are used directly, so header
        /// edits show in its list at once.
        /// </summary>
        private Reprices reprices;
        /// <summary>
        /// Header being edited. In Edit mode it is set in the constructor, in Add mode only in
        /// Load; most handlers dereference it without a null check.
        /// </summary>
        private DataSets.Stock.RepricesRow repricesRow = null;
        /// <summary>
        /// Caption template read from the designer Text, where {0} takes the document number and
        /// {1} its date; kept because SetCaption overwrites Text.
        /// </summary>
        private readonly string textFormat;
        /// <summary>
        /// Cell under the last right-click, or null after any other mouse press; the context menu
        /// uses it to enable Update and Delete.
        /// </summary>
        private DataGridViewCell clickedCell = null;

        /// <summary>
        /// Null-safe access to the parent's dataset and adapter, for a form built without a parent.
        /// </summary>
        private DataSets.Stock repricesStock { get { return reprices == null ? null : reprices.stock; } }
        private RepricesTableAdapter repricesTableAdapter { get { return reprices == null ? null : reprices.repricesTableAdapter; } }

        /// <summary>
        /// Zero while no header row is known; it is the key passed to the line adapter and the
        /// report.
        /// </summary>
        private int docId { get { return repricesRow == null ? 0 : repricesRow.Id; } }
        private string docNumber { get { return repricesRow == null ? Properties.Resources.strUndefined : repricesRow.DocNumber; } }
        /// <summary>
        /// Formatted with "d", the short date pattern of the current culture.
        /// </summary>
        private string docDate { get { return repricesRow == null ? Properties.Resources.strUndefined : repricesRow.DocDate.ToString("d"); } }

        public Reprice() : this(0, null) { }
        /// <summary>
        /// Update and Delete stay off until the grid reports a current cell.
        /// </summary>
        public Reprice(ActionType actionType, Reprices reprices)
        {
            InitializeComponent();
            textFormat = Text;
            this.actionType = actionType;
            this.reprices = reprices;
            toolStripButtonUpdate.Enabled = false;
            toolStripButtonDelete.Enabled = false;
            // In Edit mode the header is the row under the parent grid's current cell; with no
            // current cell it stays null and Load in Add mode is the only other place that sets
            // it.
            if (actionType == ActionType.Edit && reprices != null && reprices.repricesGridView.CurrentCell != null) repricesRow = (DataSets.Stock.RepricesRow)((DataRowView)reprices.repricesGridView.CurrentCell.OwningRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Called after loads and line changes so the caption shows the current number and date.
        /// </summary>
        private void SetCaption()
        {
            Text = string.Format(textFormat, docNumber, docDate);
        }

        private void Reprice_Load(object sender, EventArgs e)
        {
            try
            {
                switch (actionType)
                {
                    // The new header is dated today, stamped with time and login, and added to the
                    // parent's table, so it appears in the parent list before it is saved; the
                    // goto then runs the Edit steps for it.
                    case ActionType.Add:
                        repricesRow = repricesStock.Reprices.NewRepricesRow();
                        repricesRow.DocDate = DateTime.Today;
                        repricesRow.MD = DateTime.Now;
                        repricesRow.MW = FirstForm.Login;
                        repricesStock.Reprices.AddRepricesRow(repricesRow);
                        goto case ActionType.Edit;
                    case ActionType.Edit:
                        // ClearBeforeFill is set, so the lines table holds only this document's
                        // lines.
                        repriceLinesTableAdapter.Fill(stock.RepriceLines, docId);
                        // Binds the note box to the header row, so typed text reaches the row
                        // through the binding.
                        textBoxNote.DataBindings.Add("Text", repricesRow, "Note");
                        break;
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Runs even after a failed load, so the caption always leaves the designer template.
            SetCaption();
        }

        private void Reprice_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (DialogResult == DialogResult.OK)
                    Save();
                else
                {
                    // For a header added in Load, RejectChanges removes the row from the parent's
                    // table; for an existing one it restores the original values.
                    repricesRow.RejectChanges();
                    stock.RepriceLines.RejectChanges();
                }
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form stays open with what is not saved, so the edits are not lost.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }

        private void Reprice_Resize(object sender, EventArgs e)
        {
            // Widens the note box to follow the header panel on resize.
            textBoxNote.Width = panelHeader.ClientSize.Width - labelNote.Left - textBoxNote.Left;
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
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

        private void linesGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Cleared on every press, so a left click or a right click off a cell leaves the
            // context menu without Update and Delete.
            clickedCell = null;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo info = linesGridView.HitTest(e.X, e.Y);
                // The right-clicked cell also becomes current, so the menu commands act on the row
                // under the mouse.
                if (info.Type == DataGridViewHitTestType.Cell) linesGridView.CurrentCell = clickedCell = linesGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
            }
        }

        /// <summary>
        /// Keeps the toolbar's Update and Delete in step with whether the grid has a current row.
        /// </summary>
        private void linesGridView_CurrentCellChanged(object sender, EventArgs e)
        {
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
                // Re-reads the lines from the database; with ClearBeforeFill, unsaved line edits
                // are dropped.
                repriceLinesTableAdapter.Fill(stock.RepriceLines, docId);
            }
            catch (SqlException ex)
            {
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            SetCaption();
        }

        /// <summary>
        /// Saves the document as closing with OK does: the header first, then its lines with the
        /// header's Id.
        /// </summary>
        private void Save()
        {
            // Counted before the updates, since after Update the rows no longer carry Added or
            // Deleted states; a line added and deleted before saving is in neither count.
            int deleted = stock.RepriceLines.Select(null, null, DataViewRowState.Deleted).Length;
            int added = stock.RepriceLines.Select(null, null, DataViewRowState.Added).Length;
            repricesTableAdapter.Update(repricesRow);
            if (actionType == ActionType.Add)
            {
                // A new header was appended to the parent's table, so the parent grid moves to its
                // last row, keeping the current column or using column 0.
                reprices.repricesGridView.CurrentCell = reprices.repricesGridView.Rows[reprices.repricesGridView.Rows.Count - 1].Cells[reprices.repricesGridView.CurrentCell != null ? reprices.repricesGridView.CurrentCell.ColumnIndex : 0];
                // In Add mode every line is given the header's Id as it is after the header
                // update, replacing the docId they got on insert.
                for (int i = 0, count = stock.RepriceLines.Rows.Count; i < count; i++) stock.RepriceLines[i].DocId = repricesRow.Id;
            }
            repriceLinesTableAdapter.Update(stock.RepriceLines);
            // Net change in the line count, e.g. 3 added and 1 deleted add 2 to Lines.
            repricesRow.Lines += added - deleted;
            // Accepted only after both updates; if either throws, the rows keep their changes and
            // the caller keeps the form open.
            repricesRow.AcceptChanges();
            stock.RepriceLines.AcceptChanges();
        }

        private bool Changed()
        {
            // If the header or lines have unsaved changes, the user is asked to save them. The
            // method returns true while changes remain, after No or a failed save. A click on the
            // toolbar leaves the focus in the note box, so the note typed is written first.
            BindingContext[repricesRow].EndCurrentEdit();
            bool changed = repricesRow.RowState != DataRowState.Unchanged || Common.HasChanges(stock.RepriceLines);
            if (changed)
            {
                if (MessageBox.Show(this, Properties.Resources.strDocIsChanged, Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        Save();
                        changed = false;
                    }
                    catch (SqlException ex)
                    {
                        MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
            return changed;
        }

        /// <summary>
        /// Runs only when Changed returns false, so the report, built from docId, reads the saved
        /// document.
        /// </summary>
        private void toolStripPrint_Click(object sender, EventArgs e)
        {
            if (!Changed())
            {
                RepriceRpt repriceRpt = new RepriceRpt(docId);
                repriceRpt.ShowDialog(this);
            }
        }

        private void toolStripButtonLabels_Click(object sender, EventArgs e)
        {
            if (!Changed())
            {
                MessageBox.Show(this, "Печать этикеток и ценников", "Доделать", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// The new line goes only into the local table and reaches the database through Save.
        /// </summary>
        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            RepriceLine line = new RepriceLine(ActionType.Insert);
            if (line.ShowDialog(this) == DialogResult.OK)
            {
                try
                {
                    DataSets.Dictionary.PartiesRow partyRow = line.PartyRow;
                    DataSets.Stock.RepriceLinesRow row = stock.RepriceLines.NewRepriceLinesRow();
                    row.DocId = docId;
                    // Party data are copied from the chosen party; the old price is the party's
                    // current retail price, while the new price and quantity come from the dialog.
                    row.OldPartyId = partyRow.Id;
                    row.Name = partyRow.Name;
                    row.ManufacturerId = partyRow.ManufacturerId;
                    row.ManufacturerName = partyRow.ManufacturerName;
                    row.NewRetailPrice = line.NewPrice;
                    row.OldRetailPrice = partyRow.RetailPrice;
                    row.Qntty = line.Qntty;
                    row.ReasonId = line.ReasonId;
                    row.ReasonName = line.ReasonName;
                    row.ReasonText = line.ReasonText;
                    row.QualityLossMark = line.QualityLossMark;
                    row.Note = line.Note;
                    row.MD = DateTime.Now;
                    row.MW = FirstForm.Login;
                    stock.RepriceLines.AddRepriceLinesRow(row);
                    // Makes the new line current, assuming it is the grid's last row, and keeps
                    // the current column or uses column 0.
                    linesGridView.CurrentCell = linesGridView.Rows[linesGridView.Rows.Count - 1].Cells[linesGridView.CurrentCell != null ? linesGridView.CurrentCell.ColumnIndex : 0];
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                    // The dialog is prefilled from the selected line, but on OK only quantity, new
                    // price, reason, quality mark and note are written back; party, manufacturer
                    // and old price stay as they were.
                    DataSets.Stock.RepriceLinesRow oldRow = (DataSets.Stock.RepriceLinesRow)((DataRowView)linesGridView.CurrentCell.OwningRow.DataBoundItem).Row;
                    RepriceLine line = new RepriceLine(ActionType.Edit);
                    line.Party = oldRow.OldPartyId;
                    line.Manufacturer = oldRow.ManufacturerName;
                    line.Qntty = oldRow.Qntty;
                    line.OldPrice = oldRow.OldRetailPrice;
                    line.NewPrice = oldRow.NewRetailPrice;
                    line.ReasonId = oldRow.ReasonId;
                    line.ReasonText = oldRow.ReasonText;
                    line.QualityLossMark = oldRow.QualityLossMark;
                    line.Note = oldRow.Note;
                    if (line.ShowDialog(this) == DialogResult.OK)
                    {
                        oldRow.Qntty = line.Qntty;
                        oldRow.NewRetailPrice = line.NewPrice;
                        oldRow.ReasonId = line.ReasonId;
                        oldRow.ReasonName = line.ReasonName;
                        oldRow.ReasonText = line.ReasonText;
                        oldRow.QualityLossMark = line.QualityLossMark;
                        oldRow.Note = line.Note;
                        SetCaption();
                    }
                }
                catch (SqlException ex)
                {
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            DataSets.Stock.RepriceLinesRow oldRow;
            // Asks for confirmation, naming the line, before marking it for deletion.
            if (linesGridView.CurrentCell != null && (oldRow = (DataSets.Stock.RepriceLinesRow)((DataRowView)linesGridView.CurrentCell.OwningRow.DataBoundItem).Row) != null && MessageBox.Show(this, string.Format(Properties.Resources.strDeleteDocLine, oldRow.Name), Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                try
                {
                    // The row is marked Deleted for Save to remove; a line added since the last
                    // save is removed from the table at once.
                    oldRow.Delete();
                }
                catch (SqlException ex)
                {
                    oldRow.RejectChanges();
                    MessageBox.Show(this, string.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex)
                {
                    oldRow.RejectChanges();
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                SetCaption();
            }
        }

        private void linesGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is marked handled here; KeyPress then opens the edit dialog for it.
            if (e.KeyCode == Keys.Return) e.Handled = true;
        }

        private void linesGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter on a current row opens the same edit dialog as the Update button.
            if (e.KeyChar == '\r' && linesGridView.CurrentCell != null) toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }

        private void linesGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only a double-click on a data cell opens the editor; headers and empty grid area are
            // ignored.
            DataGridView.HitTestInfo info = linesGridView.HitTest(e.X, e.Y);
            if (info.Type == DataGridViewHitTestType.Cell)
            {
                // The clicked cell is made current before editing, since toolStripUpdate_Click
                // edits the current row.
                linesGridView.CurrentCell = clickedCell = linesGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
            }
        }
    }
}
