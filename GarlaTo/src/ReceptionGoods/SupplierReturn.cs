/*
 * A WinForms editor for one supplier return document: the header row lives in the parent
 * SupplierReturns form's data set, and the document's lines are held in this form's own
 * waybillsData. Load fills the supplier list, then either creates a new header row (Insert) or
 * uses the row the parent grid points at (Edit), loads that document's lines and binds the
 * supplier and note controls to the header. Adding, editing and deleting lines only change the
 * in-memory table through the SupplierReturnLine dialog. Save writes the header and then the lines
 * and accepts the changes. Closing and printing first check for unsaved changes. Across these
 * handlers, supplierDocId and the supplier combo's Enabled state are kept in step with whether any
 * lines remain.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using GarlaTo.Util;
using GarlaTo.DataSets;
using GarlaTo.DataSets.waybillsDataTableAdapters;
using GarlaTo.Reports;
using SupplierReturnsRow = GarlaTo.DataSets.waybillsData.SupplierReturnsRow;
using SupplierReturnLinesRow = GarlaTo.DataSets.waybillsData.SupplierReturnLinesRow;
using SupplierReturnPartiesRow = GarlaTo.DataSets.waybillsData.SupplierReturnPartiesRow;

namespace GarlaTo.ReceptionGoods
{
  public partial class SupplierReturn : Form
  {
    /// <summary>
    /// Header row being edited. On Edit it is taken from the parent grid in the constructor, and on
    /// Insert it is created in Load; it stays null when neither path sets it.
    /// </summary>
    private GarlaTo.DataSets.waybillsData.SupplierReturnsRow supplierReturnsRow = null;
    /// <summary>
    /// Chosen by the caller. It decides what Load does, and whether Save moves the parent grid to
    /// the last row and copies the header Id onto the lines.
    /// </summary>
    private ActionType actionType;
    /// <summary>
    /// The parent form, which owns the header data set and its table adapter.
    /// </summary>
    private SupplierReturns supplierReturns;
    /// <summary>
    /// SupplierDocId shared by the current lines. Load and Refresh set it from the minimum over the
    /// lines, the first line added to an empty table sets it, and deleting the last line clears it.
    /// It is passed to every SupplierReturnLine dialog.
    /// </summary>
    private int? supplierDocId = null;
    /// <summary>
    /// Cell under the last right-click or double-click. Each mouse press clears it, and it decides
    /// whether the context menu's update and delete items are enabled.
    /// </summary>
    private DataGridViewCell clickedCell = null;
    /// <summary>
    /// Caption template copied from the designer Text before SetCaption overwrites it: {0} is the
    /// number, {1} the date, {2} the sum.
    /// </summary>
    private readonly string textFormat;

    /// <summary>
    /// Null when there is no parent form; in that case the Insert branch of Load throws, and the
    /// exception is reported in a message box.
    /// </summary>
    private waybillsData supplierReturnsWaybillsData
    {
      get { return supplierReturns != null ? supplierReturns.waybillsData : null; }
    }

    private SupplierReturnsTableAdapter supplierReturnsTableAdapter
    {
      get { return supplierReturns != null ? supplierReturns.supplierReturnsTableAdapter : null; }
    }

    /// <summary>
    /// 0 when there is no header row; this value is passed to the lines Fill and to both reports.
    /// </summary>
    private int docId
    {
      get { return supplierReturnsRow != null ? supplierReturnsRow.Id : 0; }
    }

    private string docNumber
    {
      get { return supplierReturnsRow != null ? supplierReturnsRow.DocNumber : Properties.Resources.strUndefined; }
    }

    private string docDate
    {
      // The "d" format gives the current culture's short date.
      get { return supplierReturnsRow != null ? supplierReturnsRow.DocDate.ToString("d") : Properties.Resources.strUndefined; }
    }

    private decimal sum
    {
      get
      {
        // The aggregate returns DBNull when there are no lines, and the type check turns that into
        // 0. Example: lines summing 20.00 and 5.50 give 25.50.
        object sum = waybillsData.SupplierReturnLines.Compute("sum(RetailSum)", null);
        return sum is decimal ? (decimal)sum : 0;
      }
    }

    private int supplierId
    {
      // 0 when nothing is selected or the bound value is not an int, for example DBNull on a new
      // header.
      get { return comboBoxSupplier.SelectedValue is int ? (int)comboBoxSupplier.SelectedValue : 0; }
    }

    public SupplierReturn()
    {
    }

    /// <summary>
    /// InitializeComponent must run first, so that textFormat captures the designer caption. Update
    /// and Delete stay disabled until the grid gets a current cell.
    /// </summary>
    public SupplierReturn(ActionType actionType, SupplierReturns supplierReturns)
    {
      InitializeComponent();
      textFormat = this.Text;
      this.actionType = actionType;
      this.supplierReturns = supplierReturns;
      this.toolStripButtonUpdate.Enabled = false;
      this.toolStripButtonDelete.Enabled = false;
      // The cast assumes the parent grid is bound to SupplierReturnsRow views; with no current
      // cell the header stays null.
      if (actionType == ActionType.Edit && supplierReturns != null && supplierReturns.supplierReturnsGridView.CurrentCell != null)
        this.supplierReturnsRow = (SupplierReturnsRow)((DataRowView)(supplierReturns.supplierReturnsGridView.CurrentCell.OwningRow.DataBoundItem)).Row;
    }

    private void SetCaption()
    {
      // Example: number "15", its short date and a sum of 25.5 shown as "25.50", with the
      // separators depending on the culture.
      this.Text = string.Format(textFormat, docNumber, docDate, sum.ToString("N2"));
    }

    private void SupplierReturn_Load(object sender, EventArgs e)
    {
      try
      {
        // Contragents are filled before SelectedValue is bound, so the combo has items to match
        // SupplierId against.
        contragentsTableAdapter.Fill(dictionary.Contragents);
        switch (this.actionType)
        {
          case ActionType.Insert:
            // The new row goes straight into the parent's SupplierReturns table with the date,
            // timestamp and login filled in. Answering No on close rejects it, which removes it
            // again.
            this.supplierReturnsRow = this.supplierReturnsWaybillsData.SupplierReturns.NewSupplierReturnsRow();
            this.supplierReturnsRow.DocDate = DateTime.Today;
            this.supplierReturnsRow.MD = DateTime.Now;
            this.supplierReturnsRow.MW = FirstForm.Login;
            this.supplierReturnsWaybillsData.SupplierReturns.AddSupplierReturnsRow(this.supplierReturnsRow);
            break;

          case ActionType.Edit:
            break;

          // Any other action type loads no lines and binds nothing; only the caption is set.
          default:
            SetCaption();
            return;
        }
        // ClearBeforeFill is set in the designer, so this replaces whatever lines the table held.
        this.supplierReturnLinesTableAdapter.Fill(this.waybillsData.SupplierReturnLines, this.docId);
        // These bindings write into the header row only when the pending edit ends. That is why
        // Save, Print and FormClosing call EndCurrentEdit before checking RowState.
        this.comboBoxSupplier.DataBindings.Add("SelectedValue", this.supplierReturnsRow, "SupplierId");
        this.textBoxNote.DataBindings.Add("Text", this.supplierReturnsRow, "Note");
        // The supplier can be changed only while no non-deleted lines exist, so lines added later
        // stay under the supplier they were chosen for.
        this.comboBoxSupplier.Enabled = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.CurrentRows).Length == 0;
        // min(SupplierDocId) is DBNull on an empty table, and then supplierDocId keeps its
        // previous value.
        object suppDoc = waybillsData.SupplierReturnLines.Compute("min(SupplierDocId)", null);
        if (suppDoc is int) this.supplierDocId = (int)suppDoc;
      }
      catch (System.Data.SqlClient.SqlException se)
      {
        // SQL errors show the stored procedure and line number. The caption is refreshed after
        // both success and failure.
        MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      SetCaption();
    }

    private void SupplierReturn_FormClosing(object sender, FormClosingEventArgs e)
    {
      // With no header row there is nothing to check, so closing proceeds.
      if (this.supplierReturnsRow == null) return;
      BindingManagerBase cm = BindingContext[this.supplierReturnsRow];
      if (cm != null) cm.EndCurrentEdit();
      // The document counts as changed when the header is not Unchanged, or when any line is Added
      // or Deleted.
      int delRowCount = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Deleted).Length;
      int addRowCount = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Added).Length;
      if (supplierReturnsRow.RowState != DataRowState.Unchanged || delRowCount > 0 || addRowCount > 0)
      {
        switch (MessageBox.Show(this, Properties.Resources.strDocIsChanged, Properties.Resources.strConfirmation, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1))
        {
          case DialogResult.Yes:
            // Save reports its own errors and leaves the row states untouched when it fails. The
            // re-check below therefore keeps the form open if anything is still unsaved.
            toolStripButtonSave_Click(toolStripButtonSave, EventArgs.Empty);
            delRowCount = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Deleted).Length;
            addRowCount = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Added).Length;
            if (supplierReturnsRow.RowState != DataRowState.Unchanged || delRowCount > 0 || addRowCount > 0) e.Cancel = true;
            break;
          case DialogResult.No:
            // RejectChanges on an Added header removes it from the parent table; lines are rolled
            // back to their loaded state.
            supplierReturnsRow.RejectChanges();
            waybillsData.SupplierReturnLines.RejectChanges();
            break;
          default:
            // Cancel, or dismissing the box, keeps the form open.
            e.Cancel = true;
            break;
        }
      }
    }

    private void SupplierReturn_Resize(object sender, EventArgs e)
    {
      // Example: with a panel width of 637, a label left of 8 and a combo left of 86, the width is
      // 543. The controls then end 8 pixels from the right edge, matching the label's left margin.
      int clientWidth = panelHeader.ClientSize.Width - labelSupplier.Left - comboBoxSupplier.Left;
      comboBoxSupplier.Width = clientWidth;
      textBoxNote.Width = clientWidth;
    }

    /// <summary>
    /// Update and delete are offered only when the right-click landed on a cell.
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

    private void linesGridView_MouseDown(object sender, MouseEventArgs e)
    {
      // Cleared on every press, so a right-click on a header or empty area leaves update and
      // delete disabled.
      clickedCell = null;
      if (e.Button == MouseButtons.Right)
      {
        DataGridView.HitTestInfo hitTestInfo = linesGridView.HitTest(e.X, e.Y);
        // A right-click on a cell also makes it current, so the menu commands act on the row under
        // the pointer.
        if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
          linesGridView.CurrentCell = clickedCell = linesGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
      }
    }

    /// <summary>
    /// The toolbar's update and delete buttons follow whether the grid has a current cell.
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
        // Reloading from the database clears the table, dropping unsaved added, deleted and edited
        // lines. supplierDocId is not cleared when the result is empty.
        supplierReturnLinesTableAdapter.Fill(this.waybillsData.SupplierReturnLines, this.docId);
        comboBoxSupplier.Enabled = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.CurrentRows).Length == 0;
        object suppDoc = waybillsData.SupplierReturnLines.Compute("min(SupplierDocId)", null);
        if (suppDoc is int) this.supplierDocId = (int)suppDoc;
      }
      catch (System.Data.SqlClient.SqlException se)
      {
        MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
        // Ends the pending binding edit so that the supplier and note reach the header row before
        // it is written.
        BindingManagerBase cm = BindingContext[this.supplierReturnsRow];
        if (cm != null) cm.EndCurrentEdit();
        // Deleted and added lines are counted before Update, because the adapter accepts their
        // changes and resets the row states.
        int delRowCount = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Deleted).Length;
        int addRowCount = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Added).Length;
        // The header is written first. On Insert its Id is then copied onto every non-deleted
        // line, because a deleted row's fields cannot be set.
        this.supplierReturnsTableAdapter.Update(this.supplierReturnsRow);
        if (this.actionType == ActionType.Insert)
        {
          // On Insert, the parent grid moves to its last row, keeping the current column or using
          // column 0.
          this.supplierReturns.supplierReturnsGridView.CurrentCell = this.supplierReturns.supplierReturnsGridView.Rows[this.supplierReturns.supplierReturnsGridView.Rows.Count - 1].Cells[this.supplierReturns.supplierReturnsGridView.CurrentCell?.ColumnIndex ?? 0];
          for (int i = 0, Total = waybillsData.SupplierReturnLines.Rows.Count; i < Total; i++)
            if (waybillsData.SupplierReturnLines[i].RowState != DataRowState.Deleted)
              waybillsData.SupplierReturnLines[i].DocId = supplierReturnsRow.Id;
        }
        this.supplierReturnLinesTableAdapter.Update(this.waybillsData.SupplierReturnLines);
        this.supplierReturnsRow.SupplierName = comboBoxSupplier.Text;
        // Example: a header with 5 lines, after 1 deletion and 2 additions, is recorded as 5 - 1 +
        // 2 = 6.
        this.supplierReturnsRow.Lines = supplierReturnsRow.Lines - delRowCount + addRowCount;
        this.supplierReturnsRow.DocSum = sum;
        // Accepting the changes makes the dirty checks in FormClosing and Print see the document
        // as saved. If an exception occurs first, the rows stay dirty.
        this.supplierReturnsRow.AcceptChanges();
        this.waybillsData.SupplierReturnLines.AcceptChanges();
      }
      catch (System.Data.SqlClient.SqlException se)
      {
        MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }

    private void toolStripPrint_Click(object sender, EventArgs e)
    {
      // Printing works from docId, meaning what the database holds, so unsaved changes must be
      // saved first. Answering No, or a save that fails, skips the report choice.
      BindingManagerBase cm = BindingContext[this.supplierReturnsRow];
      if (cm != null) cm.EndCurrentEdit();
      bool changed = supplierReturnsRow.RowState != DataRowState.Unchanged || waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Deleted).Length > 0 || waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Added).Length > 0;
      if (changed)
      {
        if (MessageBox.Show(this, Properties.Resources.strDocIsChanged, Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
        {
          try
          {
            toolStripButtonSave_Click(toolStripButtonSave, EventArgs.Empty);
            changed = supplierReturnsRow.RowState != DataRowState.Unchanged || waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Deleted).Length > 0 || waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.Added).Length > 0;
          }
          catch (System.Data.SqlClient.SqlException se)
          {
            MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
          catch (Exception ex)
          {
            MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
          }
        }
      }
      if (!changed)
      {
        // The chosen row index picks the report: row 0 opens SupplierReturnRpt0 and row 1 opens
        // SupplierReturnRpt1, both for this docId.
        ChoiceReport choiceReport = new ChoiceReport();
        choiceReport.ReportsGridView.Rows.Add(new object[] { 0, "Акт возврата" });
        choiceReport.ReportsGridView.Rows.Add(new object[] { 1, "Накладная ТОРГ-12" });
        if (choiceReport.ShowDialog(this) == DialogResult.OK && choiceReport.ReportsGridView.CurrentCell != null)
        {
          switch (choiceReport.ReportsGridView.CurrentCell.RowIndex)
          {
            case 0:
              SupplierReturnRpt0 supplierReturnRpt0 = new SupplierReturnRpt0(docId);
              supplierReturnRpt0.ShowDialog(this);
              break;
            case 1:
              SupplierReturnRpt1 supplierReturnRpt1 = new SupplierReturnRpt1(docId);
              supplierReturnRpt1.ShowDialog(this);
              break;
          }
        }
      }
    }

    private void toolStripInsert_Click(object sender, EventArgs e)
    {
      // The dialog receives the current supplier and supplierDocId; its PartyRow supplies the
      // party data for the new line.
      SupplierReturnLine supplierReturnLine = new SupplierReturnLine(ActionType.Insert, supplierId, supplierDocId);
      if (supplierReturnLine.ShowDialog(this) == DialogResult.OK)
      {
        try
        {
          SupplierReturnPartiesRow supplierReturnPartiesRow = supplierReturnLine.PartyRow;
          SupplierReturnLinesRow supplierReturnLinesRow = waybillsData.SupplierReturnLines.NewSupplierReturnLinesRow();
          supplierReturnLinesRow.DocId = this.docId;
          supplierReturnLinesRow.PartyId = supplierReturnPartiesRow.Id;
          supplierReturnLinesRow.Name = supplierReturnPartiesRow.Name;
          supplierReturnLinesRow.ManufacturerId = supplierReturnPartiesRow.ManufacturerId;
          supplierReturnLinesRow.ManufacturerName = supplierReturnPartiesRow.ManufacturerName;
          supplierReturnLinesRow.RetailPrice = supplierReturnPartiesRow.RetailPrice;
          supplierReturnLinesRow.Qntty = supplierReturnLine.Qntty;
          // Example: a quantity of 3 at a retail price of 12.40 gives a RetailSum of 37.20.
          supplierReturnLinesRow.RetailSum = (decimal)supplierReturnLinesRow.Qntty * supplierReturnPartiesRow.RetailPrice;
          supplierReturnLinesRow.SupplierDocId = supplierReturnPartiesRow.SupplierDocId;
          supplierReturnLinesRow.Note = supplierReturnLine.Note;
          supplierReturnLinesRow.MD = DateTime.Now;
          supplierReturnLinesRow.MW = FirstForm.Login;
          // Checked before the row is added: the first line in an empty table decides
          // supplierDocId for the lines after it.
          if (waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.CurrentRows).Length == 0)
            this.supplierDocId = supplierReturnPartiesRow.SupplierDocId;
          this.waybillsData.SupplierReturnLines.AddSupplierReturnLinesRow(supplierReturnLinesRow);
          comboBoxSupplier.Enabled = waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.CurrentRows).Length == 0;
          // Adding the line locks the supplier and selects the new last row, keeping the current
          // column or using column 0.
          linesGridView.CurrentCell = linesGridView.Rows[linesGridView.Rows.Count - 1].Cells[linesGridView.CurrentCell?.ColumnIndex ?? 0];
        }
        catch (System.Data.SqlClient.SqlException se)
        {
          MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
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
          // Party, manufacturer and price are passed only so the dialog can show them. Only Qntty
          // and Note are copied back, and RetailSum is recomputed from the stored price.
          SupplierReturnLinesRow supplierReturnLinesRow = (SupplierReturnLinesRow)((DataRowView)(linesGridView.CurrentCell.OwningRow.DataBoundItem)).Row;
          SupplierReturnLine supplierReturnLine = new SupplierReturnLine(ActionType.Edit, supplierId, supplierDocId);
          supplierReturnLine.Party = supplierReturnLinesRow.PartyId;
          supplierReturnLine.Manufacturer = supplierReturnLinesRow.ManufacturerName;
          supplierReturnLine.Qntty = supplierReturnLinesRow.Qntty;
          supplierReturnLine.Price = supplierReturnLinesRow.RetailPrice;
          supplierReturnLine.Note = supplierReturnLinesRow.Note;
          if (supplierReturnLine.ShowDialog(this) == DialogResult.OK)
          {
            supplierReturnLinesRow.Qntty = supplierReturnLine.Qntty;
            supplierReturnLinesRow.RetailSum = (decimal)supplierReturnLine.Qntty * supplierReturnLinesRow.RetailPrice;
            supplierReturnLinesRow.Note = supplierReturnLine.Note;
            SetCaption();
          }
        }
        catch (System.Data.SqlClient.SqlException se)
        {
          MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
      }
    }

    private void toolStripDelete_Click(object sender, EventArgs e)
    {
      SupplierReturnLinesRow supplierRetLinesRow;
      // Asks for confirmation with the line's name. Delete removes an Added row outright and marks
      // a loaded row as Deleted until Save.
      if (this.linesGridView.CurrentCell != null && (supplierRetLinesRow = (SupplierReturnLinesRow)((DataRowView)this.linesGridView.CurrentCell.OwningRow.DataBoundItem).Row) != null && MessageBox.Show(this, string.Format(Properties.Resources.strDeleteDocLine, supplierRetLinesRow.Name), Properties.Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
      {
        try
        {
          supplierRetLinesRow.Delete();
          // Once no lines remain, supplierDocId is cleared and the supplier can be chosen again;
          // otherwise it stays locked.
          if (waybillsData.SupplierReturnLines.Select(null, null, DataViewRowState.CurrentRows).Length == 0)
          {
            this.supplierDocId = null;
            comboBoxSupplier.Enabled = true;
          }
          else
            comboBoxSupplier.Enabled = false;
        }
        catch (System.Data.SqlClient.SqlException se)
        {
          // On failure the row's deletion is rolled back.
          supplierRetLinesRow.RejectChanges();
          MessageBox.Show(this, string.Format("{0} ({1}): {2}", se.Procedure, se.LineNumber, se.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        catch (Exception ex)
        {
          supplierRetLinesRow.RejectChanges();
          MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        SetCaption();
      }
    }

    private void linesGridView_KeyDown(object sender, KeyEventArgs e)
    {
      // Marking Enter as handled stops the grid's default move to the next row. KeyPress still
      // receives '\r' and opens the editor for the current line.
      if (e.KeyCode == Keys.Return) e.Handled = true;
    }

    private void linesGridView_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (e.KeyChar == '\r' && linesGridView.CurrentCell != null) toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
    }

    private void linesGridView_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Only a double-click on a cell selects that line and opens the editor; headers and empty
      // space are ignored.
      DataGridView.HitTestInfo hitTestInfo = linesGridView.HitTest(e.X, e.Y);
      if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
      {
        linesGridView.CurrentCell = clickedCell = linesGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
        toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
      }
    }
  }
}
