/*
 * Shows a modal list of parties in a read-only grid, loaded once on Load through the table adapter
 * and optionally positioned on a given party id. Typing while the grid has focus builds a search
 * prefix, and the first row whose cell in the search column starts with it becomes current. The
 * matched value is drawn in a text box laid over that cell, with the untyped rest selected. A
 * timer clears the prefix after a pause, and a user-driven cell change or a scroll clears it at
 * once. Enter or a double-click on a cell closes the dialog with OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using GarlaTo.DataSets;

namespace GarlaTo.Stock
{
    public partial class PartyChoice : Form
    {
        #region Поля
        /// <summary>
        /// Characters typed so far for the incremental search.
        /// </summary>
        private StringBuilder autoSearchBuffer = new StringBuilder(128);
        /// <summary>
        /// Grid column searched by SearchRow; it follows the current cell's column and is -1 when
        /// there is no current cell.
        /// </summary>
        private int autoSearchColumn = 0;
        private bool autoSearch = true;
        /// <summary>
        /// Seconds without a keystroke before the search prefix is dropped.
        /// </summary>
        private int autoSearchDelay = 2;
        private int? partyId = null;
        private bool checkRest = true;
        private int? supplierId = null;
        private int? supplierDocId = null;
        /// <summary>
        /// Set only while SearchRow moves the current cell, so the CurrentCellChanged and Scroll
        /// handlers leave the search state alone.
        /// </summary>
        private bool changeCurrentCell = false;
        #endregion

        #region Свойства
        public BindingSource PartiesBindingSource
        {
            get { return partiesBindingSource; }
        }

        public bool AutoSearch
        {
            get { return autoSearch; }
            set { autoSearch = value; }
        }

        public int AutoSearchDelay
        {
            get { return autoSearchDelay; }
            set
            {
                // The timer is stopped and restarted so that a running countdown starts over with
                // the new interval.
                bool timerEnabled = timerAutoSearch.Enabled;
                if (timerEnabled)
                    timerAutoSearch.Stop();
                autoSearchDelay = value;
                // Seconds become milliseconds, so the default of 2 gives 2000; a value of 0 or
                // less makes the Windows Forms timer throw.
                timerAutoSearch.Interval = autoSearchDelay * 1000;
                if (timerEnabled)
                    timerAutoSearch.Start();
            }
        }

        /// <summary>
        /// Fires once per pause, because it stops the timer after hiding the overlay and emptying
        /// the prefix.
        /// </summary>
        private void timerAutoSearch_Tick(object sender, EventArgs e)
        {
          textBoxName.Hide();
          autoSearchBuffer.Length = 0;
          timerAutoSearch.Stop();
        }

        public DataSets.Dictionary.PartiesRow CurrentRow
        {
            get
            {
                // Returns null when there is no current cell.
                return partiesGridView.CurrentCell != null ?
                  ((DataRowView)partiesGridView.CurrentCell.OwningRow.DataBoundItem).Row as DataSets.Dictionary.PartiesRow :
                  null;
            }
        }
        #endregion

        #region Методы
        public PartyChoice() :
          this(null, true, null, null)
        {
        }

        public PartyChoice(int? partyId, bool checkRest, int? supplierId, int? supplierDocId)
        {
            InitializeComponent();
            textBoxName.Hide();

            timerAutoSearch.Interval = autoSearchDelay * 1000;

            this.partyId = partyId;
            this.checkRest = checkRest;
            this.supplierId = supplierId;
            // A document filter is kept only together with a supplier: (null, true, null, 7)
            // stores null for both.
            this.supplierDocId = supplierId != null ? supplierDocId : null;
        }
        #endregion

        #region Обработчики событий
        private void PartyChoice_Load(object sender, EventArgs e)
        {
            int currentRowIndex = 0;
            try
            {
                // ClearBeforeFill is set, so the Parties table is replaced rather than appended
                // to.
                partiesTableAdapter.Fill(dictionary.Parties, null, checkRest, supplierId, supplierDocId);
                DataSets.Dictionary.PartiesRow partiesRow;
                // The short-circuit chain positions the grid only if the id is given and found;
                // the table's row index is used directly as the grid row index.
                if (partyId != null && (partiesRow = dictionary.Parties.FindById((int)partyId)) != null && (currentRowIndex = dictionary.Parties.Rows.IndexOf(partiesRow)) >= 0)
                    partiesGridView.CurrentCell = partiesGridView[nameDataGridViewTextBoxColumn.Index, currentRowIndex];
            }
            catch (System.Data.SqlClient.SqlException ex)
            { MessageBox.Show(this, String.Format("{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message), Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            catch (Exception ex)
            { MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error); }
            // The result is reset to None so the form stays open after loading.
            DialogResult = DialogResult.None;
        }

        private void PartyChoice_FormClosed(object sender, FormClosedEventArgs e)
        {
          timerAutoSearch.Stop();
          textBoxName.Hide();
        }

        private void partiesGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter handled keeps the grid from moving down a row; KeyPress still gets
            // character 13 and accepts the current row.
            if (e.KeyCode == Keys.Enter)
                e.Handled = true;
        }

        private void partiesGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
          timerAutoSearch.Stop();

          // Spaces, hyphens, plus signs, letters and digits extend the prefix; Backspace shortens
          // it, Enter accepts, and any other key cancels the search.
          if (e.KeyChar == ' ' || e.KeyChar == '-' || e.KeyChar == '+' || Char.IsLetterOrDigit(e.KeyChar))
          {
            autoSearchBuffer.Append(e.KeyChar);
            SearchRow();
          }
          else
            if (e.KeyChar == 8)
            {
              if (autoSearchBuffer.Length > 0)
              {
                autoSearchBuffer.Remove(autoSearchBuffer.Length - 1, 1);
                SearchRow();
              }
              else
                Console.Beep();
            }
            else
              if (e.KeyChar == 13)
              {
                if (partiesGridView.CurrentCell != null)
                  DialogResult = DialogResult.OK;
              }
              else
              {
                textBoxName.Hide();
                autoSearchBuffer.Length = 0;
              }
        }

        /// <summary>
        /// Scans rows from the top and stops at the first case-insensitive prefix match, so with
        /// "ab" typed, "Abc" is chosen before a later "abd".
        /// </summary>
        private void SearchRow()
        {
          // Searching is skipped unless the search column holds strings; -1 fails the range check.
          if (autoSearchColumn >= 0 && autoSearchColumn < partiesGridView.Columns.Count && partiesGridView.Columns[autoSearchColumn].ValueType == typeof(String))
          {
            bool found = false;
            DataGridViewRow dgvRow;
            DataGridViewCell dgvCell;
            DataGridViewRowCollection dgvRows = partiesGridView.Rows;
            String cellValue;
            String autoSearchText = autoSearchBuffer.ToString();

            for (int i = 0, rowCnt = dgvRows.Count; i < rowCnt; i++)
            {
              dgvRow = dgvRows[i];
              dgvCell = dgvRow.Cells[autoSearchColumn];
              if (dgvCell.Value is String)
              {
                cellValue = (String)dgvCell.Value;
                if (cellValue.StartsWith(autoSearchText, StringComparison.OrdinalIgnoreCase))
                {
                  found = true;
                  textBoxName.Hide();
                  changeCurrentCell = true;
                  // The row changes but the current column is kept.
                  partiesGridView.CurrentCell = dgvRow.Cells[partiesGridView.CurrentCell.ColumnIndex];
                  changeCurrentCell = false;

                  Rectangle cellRect = partiesGridView.GetCellDisplayRectangle(autoSearchColumn, i, true);
                  textBoxName.AutoSize = false;
                  textBoxName.Font = dgvCell.Style.Font != null ? dgvCell.Style.Font : partiesGridView.Font;
                  textBoxName.Location = new Point(cellRect.X, cellRect.Y);
                  textBoxName.Size = new Size(cellRect.Width, cellRect.Height);
                  textBoxName.Text = cellValue;
                  // With "ab" typed over "Abcde", the selection starts at 2 and covers 3
                  // characters, highlighting "cde".
                  textBoxName.SelectionStart = autoSearchText.Length;
                  textBoxName.SelectionLength = cellValue.Length - autoSearchText.Length;
                  textBoxName.Show();
                  break;
                }
              }
            }

            if (!found)
            {
              // A character that matches nothing is dropped again: "abx" with no match reverts to
              // "ab".
              autoSearchBuffer.Remove(autoSearchBuffer.Length - 1, 1);
              Console.Beep();
            }

            // Each search restarts the countdown, so the prefix lasts until the delay passes after
            // the last keystroke.
            timerAutoSearch.Start();
          }
        }

        private void partiesGridView_CurrentCellChanged(object sender, EventArgs e)
        {
          // Only a cell change made by the user resets the search and takes the new column as the
          // search column.
          if (!changeCurrentCell)
          {
            timerAutoSearch.Stop();
            textBoxName.Hide();
            autoSearchBuffer.Length = 0;
            autoSearchColumn = partiesGridView.CurrentCell != null ?
              partiesGridView.CurrentCell.ColumnIndex : -1;
          }
        }

        private void partiesGridView_Scroll(object sender, ScrollEventArgs e)
        {
          // Scrolling moves cells away from the overlay, so the overlay and prefix are discarded
          // unless SearchRow caused the scroll.
          if (!changeCurrentCell)
          {
            timerAutoSearch.Stop();
            textBoxName.Hide();
            autoSearchBuffer.Length = 0;
          }
        }

        private void partiesGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hitTestInfo = partiesGridView.HitTest(e.X, e.Y);
            // Double-clicks on headers or empty area are ignored.
            if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
            {
                partiesGridView.CurrentCell = partiesGridView.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
    }
}
