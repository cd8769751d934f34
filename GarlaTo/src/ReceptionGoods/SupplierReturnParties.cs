/*
 * A modal picker that loads the supplier-return party rows for one supplier into a read-only grid,
 * and lets the user choose a row with Enter, a double-click or the accept button. Typing in the
 * grid builds a prefix buffer. SearchRow matches that buffer against the string cells of the
 * search column and jumps to the first matching row, laying textBoxName over the match.
 * timerAutoSearch clears the buffer after AutoSearchDelay seconds without a keystroke. User cell
 * changes and scrolling clear it at once. changeCurrentCell lets SearchRow move the current cell
 * without triggering that reset.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace GarlaTo.ReceptionGoods {
  public partial class SupplierReturnParties : Form {
    /// <summary>
    /// Delay in seconds; the timer interval is this times 1000, so 2 gives 2000 ms.
    /// </summary>
    private const int autoSearchDelayDefault = 2;
    private StringBuilder autoSearchBuffer = new StringBuilder(128);
    /// <summary>
    /// Index of the column being searched; -1 when no cell is current, which turns the search off.
    /// </summary>
    private int autoSearchColumn = 0;
    private bool autoSearch = true;
    private int autoSearchDelay = autoSearchDelayDefault;
    private int? partyId = null;
    private bool checkRest = true;
    private int supplierId = 0;

    public BindingSource PartiesBindingSource {
      get { return supplierReturnPartiesBindingSource; }
    }

    public bool AutoSearch {
      get { return autoSearch; }
      set {
        autoSearch = value;
      }
    }
    public int AutoSearchDelay {
      get { return autoSearchDelay; }
      set {
        // The timer is restarted only if it was already running, so changing the delay never
        // starts an idle timer.
        var enabled = timerAutoSearch.Enabled;
        if(enabled) timerAutoSearch.Stop();
        autoSearchDelay = value;
        timerAutoSearch.Interval = autoSearchDelay * 1000;
        if(enabled) timerAutoSearch.Start();
      }
    }
    /// <summary>
    /// Ends the current search once the idle delay passes; stopping the timer keeps it from firing
    /// again before the next keystroke.
    /// </summary>
    private void timerAutoSearch_Tick(object sender, EventArgs e) {
      textBoxName.Hide();
      autoSearchBuffer.Length = 0;
      timerAutoSearch.Stop();
    }
    /// <summary>
    /// Null when no cell is current; otherwise the cast assumes each bound item is a DataRowView
    /// over the typed table.
    /// </summary>
    public GarlaTo.DataSets.waybillsData.SupplierReturnPartiesRow CurrentRow {
      get {
        return partiesGridView.CurrentCell != null ? (GarlaTo.DataSets.waybillsData.SupplierReturnPartiesRow)((DataRowView)partiesGridView.CurrentCell.OwningRow.DataBoundItem).Row : null;
      }
    }

    public SupplierReturnParties()
      : this(null, checkRest: true, supplierId: 0) {
    }
    public SupplierReturnParties(int? partyId, bool checkRest, int supplierId) {
      InitializeComponent();
      textBoxName.Hide();
      // Replaces the timer's default interval with the one derived from the delay.
      timerAutoSearch.Interval = autoSearchDelay * 1000;
      this.partyId = partyId;
      this.checkRest = checkRest;
      this.supplierId = supplierId;
    }
    /// <summary>
    /// Флаг смены ячейки в гриде.
    /// </summary>
    private bool changeCurrentCell = false;

    private void SupplierReturnParties_Load(object sender, EventArgs e) {
      try {
        // ClearBeforeFill is set, so this replaces the table's rows with those for supplierId.
        supplierReturnPartiesTableAdapter.Fill(waybillsData.SupplierReturnParties, supplierId);
      }
      catch(SqlException exc) {
        // SQL errors also show the stored procedure name and line number; after any error the form
        // still opens.
        MessageBox.Show(this,
          string.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message),
          GarlaTo.Properties.Resources.strError,
          MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
      catch(Exception exc) {
        MessageBox.Show(this,
          exc.Message,
          GarlaTo.Properties.Resources.strError,
          MessageBoxButtons.OK,
          MessageBoxIcon.Error);
      }

      // Starts the dialog with no result, so it stays open until a row is chosen or a button is
      // pressed.
      DialogResult = System.Windows.Forms.DialogResult.None;
    }
    private void SupplierReturnParties_FormClosed(object sender, FormClosedEventArgs e) {
      timerAutoSearch.Stop();
      textBoxName.Hide();
    }
    private void partiesGridView_KeyDown(object sender, KeyEventArgs e) {
      // Marking Enter as handled stops the grid from moving to the next row, so the Return branch
      // in KeyPress accepts the row the user is on.
      if(e.KeyCode == Keys.Return) e.Handled = true;
    }
    private void partiesGridView_KeyPress(object sender, KeyPressEventArgs e) {
      // Stopping the timer here restarts the idle countdown from the latest keystroke, because
      // SearchRow starts it again.
      timerAutoSearch.Stop();
      if(e.KeyChar == ' ' || e.KeyChar == '-' || e.KeyChar == '+' || char.IsLetterOrDigit(e.KeyChar)) {
        autoSearchBuffer.Append(e.KeyChar);
        SearchRow();
      }
      else if(e.KeyChar == (char)Keys.Back) {
        if(autoSearchBuffer.Length > 0) {
          autoSearchBuffer.Remove(autoSearchBuffer.Length - 1, 1);
          SearchRow();
        }
        else Console.Beep();
      }
      else if(e.KeyChar == (char)Keys.Return) {
        if(partiesGridView.CurrentCell != null)
          DialogResult = System.Windows.Forms.DialogResult.OK;
      }
      else {
        // Any other character ends the search.
        textBoxName.Hide();
        autoSearchBuffer.Length = 0;
      }
    }
    /// <summary>
    /// Only searches when the column is in range and holds strings. It scans rows in display order
    /// and the first case-insensitive prefix match wins.
    /// </summary>
    private void SearchRow() {
      if(autoSearchColumn >= 0 &&
         autoSearchColumn < partiesGridView.Columns.Count &&
         partiesGridView.Columns[autoSearchColumn].ValueType == typeof(string)) {
        bool found = false;
        DataGridViewRow row;
        DataGridViewCell cell;
        DataGridViewRowCollection rows = partiesGridView.Rows;
        string cellText;
        string autoText = autoSearchBuffer.ToString();
        for(int i = 0, count = rows.Count;i < count; i++) {
          row = rows[i];
          cell = row.Cells[autoSearchColumn];
          if(cell.Value is string) {
            cellText = (string)cell.Value;
            if(cellText.StartsWith(autoText, StringComparison.OrdinalIgnoreCase)) {
              found = true;
              textBoxName.Hide();
              changeCurrentCell = true;
              // Keeps the current column while switching rows; the flag stops CurrentCellChanged
              // from clearing the buffer during this move.
              partiesGridView.CurrentCell = row.Cells[partiesGridView.CurrentCell.ColumnIndex];
              changeCurrentCell = false;
              Rectangle rect = partiesGridView.GetCellDisplayRectangle(autoSearchColumn, i, true);
              textBoxName.AutoSize = false;
              textBoxName.Font = cell.Style.Font != null ? cell.Style.Font : partiesGridView.Font;
              textBoxName.Location = new Point(rect.X, rect.Y);
              textBoxName.Size = new Size(rect.Width, rect.Height);
              textBoxName.Text = cellText;
              // For example, the buffer "asp" matching "Aspirin" selects the last 4 characters,
              // "irin", so only the untyped tail is highlighted.
              textBoxName.SelectionStart = autoText.Length;
              textBoxName.SelectionLength = cellText.Length - autoText.Length;
              textBoxName.Show();
              break;
            }
          }
        }
        if(!found) {
          // Drops the last character, so the buffer stays at the longest prefix that matched:
          // "aspx" becomes "asp".
          autoSearchBuffer.Remove(autoSearchBuffer.Length - 1, 1);
          Console.Beep();
        }
        timerAutoSearch.Start();
      }
    }
    private void partiesGridView_CurrentCellChanged(object sender, EventArgs e) {
      if(!changeCurrentCell) {
        timerAutoSearch.Stop();
        textBoxName.Hide();
        autoSearchBuffer.Length = 0;
        // Moving to another column makes that column the search column.
        autoSearchColumn = partiesGridView.CurrentCell != null ? partiesGridView.CurrentCell.ColumnIndex : -1;
      }
    }
    private void partiesGridView_Scroll(object sender, ScrollEventArgs e) {
      if(!changeCurrentCell) {
        timerAutoSearch.Stop();
        textBoxName.Hide();
        autoSearchBuffer.Length = 0;
      }
    }
    private void partiesGridView_MouseDoubleClick(object sender, MouseEventArgs e) {
      DataGridView.HitTestInfo info = partiesGridView.HitTest(e.X, e.Y);
      // Hits on headers or empty space are ignored; only a double-click on a cell selects it and
      // closes the dialog with OK.
      if(info.Type == DataGridViewHitTestType.Cell) {
        partiesGridView.CurrentCell = partiesGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
        DialogResult = System.Windows.Forms.DialogResult.OK;
      }
    }
  }
}
