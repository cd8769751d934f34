/*
 * Shows the inbound internal documents held in stock.ShiftsIn in a read-only grid and handles the
 * commands on them. Refresh reloads the table through shiftsInTableAdapter. Create and Edit open
 * the modal ShiftIn dialog, passing this form. Delete removes the selected rows through the same
 * adapter and restores them if saving fails. Load reads a binary file of documents, writes each
 * header and its lines to the database through two separate adapters, and appends a matching row
 * to the grid. The toolbar follows the grid's current cell, while the context menu follows the
 * cell last hit by a right-click.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.IO;

namespace GarlaTo.Stock
{
    using GarlaTo.DataSets;
    using GarlaTo.Properties;
    using GarlaTo.Util;

    public partial class ShiftsIn : Form
    {
        /// <summary>
        /// Passes a null menu item, so no menu Tag is set or cleared for this instance.
        /// </summary>
        public ShiftsIn()
            : this(null)
        {
        }

        /// <summary>
        /// Optional menu item whose Tag holds this form from construction until FormClosed resets
        /// it to null.
        /// </summary>
        private ToolStripMenuItem menuItem = null;
        /// <summary>
        /// Used only by the file import to write each header row and each line row as soon as it is
        /// built.
        /// </summary>
        private GarlaTo.DataSets.StockTableAdapters.ShiftInDownloadTableAdapter shiftInDownloadTableAdapter = new GarlaTo.DataSets.StockTableAdapters.ShiftInDownloadTableAdapter();
        private GarlaTo.DataSets.StockTableAdapters.ShiftInLinesDownloadTableAdapter shiftInLinesDownloadTableAdapter = new GarlaTo.DataSets.StockTableAdapters.ShiftInLinesDownloadTableAdapter();

        /// <summary>
        /// Cell under the latest right-click or double-click. Every mouse-down resets it to null,
        /// so a right-click outside a cell leaves it null.
        /// </summary>
        private DataGridViewCell clickedCell = null;

        public ShiftsIn(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        private void ShiftsIn_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        /// <summary>
        /// Edit and Delete start disabled; CurrentCellChanged enables them once the filled grid has
        /// a current cell. The refresh handler is called directly so its error reporting is reused.
        /// </summary>
        private void ShiftsIn_Load(object sender, EventArgs e)
        {
            toolStripButtonUpdate.Enabled = false;
            toolStripButtonDelete.Enabled = false;
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // ClearBeforeFill is set to true in the designer, so Fill replaces the rows
                // instead of appending to them. On failure the error is shown and the table keeps
                // whatever state Fill left it in.
                shiftsInTableAdapter.Fill(stock.ShiftsIn);
            }
            catch (SqlException exc)
            {
                // For SQL errors the message also shows the server procedure and line number, in
                // the form "proc (12): text".
                MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message),
                    Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.Message,
                    Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// The dialog is modal and receives only this form; nothing here reloads the list after it
        /// closes.
        /// </summary>
        private void toolStripInsert_Click(object sender, EventArgs e)
        {
            ShiftIn shiftIn = new ShiftIn(ActionType.Insert, this);
            shiftIn.ShowDialog(this);
        }

        /// <summary>
        /// Runs only when the grid has a current cell. No row is passed; the dialog receives only
        /// this form.
        /// </summary>
        private void toolStripUpdate_Click(object sender, EventArgs e)
        {
            if (shiftsInGridView.CurrentCell != null)
            {
                ShiftIn shiftIn = new ShiftIn(ActionType.Update, this);
                shiftIn.ShowDialog(this);
            }
        }

        private void toolStripDelete_Click(object sender, EventArgs e)
        {
            int count;
            if ((count = shiftsInGridView.SelectedRows.Count) > 0)
            {
                // The selected DataRows are copied out before any of them is deleted. Deleted rows
                // drop out of the default DataView, and so out of SelectedRows, which would
                // otherwise shift under the loop.
                Stock.ShiftsInRow[] rows = new Stock.ShiftsInRow[count];
                for (int i = 0; i < count; i++)
                    rows[i] = (Stock.ShiftsInRow)((DataRowView)shiftsInGridView.SelectedRows[i].DataBoundItem).Row;
                // A single row uses strDeleteShiftIn and several rows use strDeleteShiftsIn. Both
                // get the count, plus the number and date of the first selected row. For example,
                // with 3 rows selected the prompt gets {0}=3.
                if (MessageBox.Show(this, String.Format(count > 1 ? Resources.strDeleteShiftsIn : Resources.strDeleteShiftIn,
                    count, rows[0].DocNumber, rows[0].DocDate), Resources.strConfirmation, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    try
                    {
                        for (int i = 0; i < count; i++)
                            rows[i].Delete();
                        // Update sends every pending change in the ShiftsIn table, not only these
                        // deletions.
                        shiftsInTableAdapter.Update(stock.ShiftsIn);
                    }
                    catch (SqlException exc)
                    {
                        // RejectChanges returns each deleted row to its unchanged state, so the
                        // rows come back into the grid after the error.
                        for (int i = 0; i < count; i++)
                            rows[i].RejectChanges();
                        MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message),
                            Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch (Exception exc)
                    {
                        for (int i = 0; i < count; i++)
                            rows[i].RejectChanges();
                        MessageBox.Show(this, exc.Message,
                            Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void toolStripButtonDownload_Click(object sender, EventArgs e)
        {
            // The file starts with two Int32 values, the second being the document count. Each
            // document then holds two tables in the format of GarlaTo.Util.DataTable.Load: a
            // header table, then a lines table.
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                BinaryReader reader = null;
                try
                {
                    reader = new BinaryReader(System.IO.File.OpenRead(openFileDialog.FileName));
                    // Only documentCount controls the loop; a count of 0 imports nothing.
                    int shiftInId = reader.ReadInt32(), documentCount = reader.ReadInt32();
                    for (int i = 0; i < documentCount; i++)
                    {
                        System.Data.DataTable t1 = GarlaTo.Util.DataTable.Load(null, reader);
                        // Only the first header row is used. An empty header table throws here,
                        // which ends the import and reports the error.
                        DataRow r1 = t1.Rows[0];
                        Stock.ShiftInDownloadRow shiftInDownload = stock.ShiftInDownload.NewShiftInDownloadRow();
                        shiftInDownload.DocDate = DateTime.Today;
                        // Fields are looked up by ShiftOutUpload column names. The sender's
                        // department becomes ContragentId, its date and number become
                        // ContragentDocDate and ContragentDocNumber, and its Id becomes ParentId.
                        // DocNumber reuses the sender's number, and DocDate is today.
                        shiftInDownload.ContragentId = (int)r1[stock.ShiftOutUpload.DepartmentIdColumn.ColumnName];
                        shiftInDownload.ContragentDocDate = (DateTime)r1[stock.ShiftOutUpload.DocDateColumn.ColumnName];
                        shiftInDownload.ContragentDocNumber = (string)r1[stock.ShiftOutUpload.DocNumberColumn.ColumnName];
                        shiftInDownload.ParentId = (int)r1[stock.ShiftOutUpload.IdColumn.ColumnName];
                        shiftInDownload.MD = DateTime.Now;
                        shiftInDownload.MW = FirstForm.Login;
                        shiftInDownload.DocNumber = (string)r1[stock.ShiftOutUpload.DocNumberColumn.ColumnName];
                        stock.ShiftInDownload.AddShiftInDownloadRow(shiftInDownload);
                        // The header is saved before its lines, because the lines and the grid row
                        // read shiftInDownload.Id as it stands after this Update.
                        shiftInDownloadTableAdapter.Update(shiftInDownload);
                        // Builds the grid row from the saved header rather than reloading the list
                        // from the database.
                        Stock.ShiftsInRow shiftsIn = stock.ShiftsIn.NewShiftsInRow();
                        shiftsIn.Id = shiftInDownload.Id;
                        shiftsIn.DocDate = shiftInDownload.DocDate;
                        shiftsIn.DocNumber = shiftInDownload.DocNumber;
                        shiftsIn.DepartmentId = shiftInDownload.ContragentId;
                        shiftsIn.DepartmentName = (string)r1[stock.ShiftOutUpload.DepartmentNameColumn.ColumnName];
                        shiftsIn.ContragentDocDateStr = shiftInDownload.ContragentDocDate.ToString("dd.MM.yyyy");
                        shiftsIn.ContragentDocNumber = shiftInDownload.ContragentDocNumber;
                        shiftsIn.MD = shiftInDownload.MD;
                        shiftsIn.MW = shiftInDownload.MW;
                        shiftsIn.DocNumber = shiftInDownload.DocNumber;
                        stock.ShiftsIn.AddShiftsInRow(shiftsIn);
                        // Marking the row unchanged keeps a later shiftsInTableAdapter.Update,
                        // such as the one in Delete, from sending it to the database as an insert.
                        shiftsIn.AcceptChanges();
                        // Adds up DocQntty × RetailPrice over the lines. For example, lines of 3 ×
                        // 10.50 and 1 × 4.00 give 35.50, shown with the N2 format.
                        decimal docSum = 0;
                        System.Data.DataTable t2 = GarlaTo.Util.DataTable.Load(null, reader);
                        for (int j = 0, jCnt = t2.Rows.Count; j < jCnt; j++)
                        {
                            DataRow r2 = t2.Rows[j];
                            Stock.ShiftInLinesDownloadRow shiftInLinesDownload = stock.ShiftInLinesDownload.NewShiftInLinesDownloadRow();
                            // Links each line to the header saved above through its Id.
                            shiftInLinesDownload.DocId = shiftInDownload.Id;
                            shiftInLinesDownload.GoodsId = (int)r2[stock.ShiftOutLinesUpload.GoodsIdColumn.ColumnName];
                            // The string indexer copies each value as it is, including DBNull. The
                            // typed casts used for GoodsId and the header fields throw
                            // InvalidCastException on DBNull, which stops the import.
                            shiftInLinesDownload[stock.ShiftInLinesDownload.BarCodeColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.BarCodeColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.DocQnttyColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.DocQnttyColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.QnttyColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.QnttyColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.SupplierGoodsIdColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.SupplierGoodsIdColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ManufacturerPriceColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ManufacturerPriceColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.SupplierPriceColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.SupplierPriceColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.SupplierSumNOTAXColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.SupplierSumNOTAXColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ImportMarkupColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ImportMarkupColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.SupplierMarkupColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.SupplierMarkupColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.BatchNumberColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.BatchNumberColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ReadyBeforeColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ReadyBeforeColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.MadeDateColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.MadeDateColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.NDSTaxColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.NDSTaxColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.NDSValueColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.NDSValueColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ReestrPriceColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ReestrPriceColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ReestrDateColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ReestrDateColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.GTDNumberColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.GTDNumberColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.CertificateNumberColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.CertificateNumberColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.CertificateDateColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.CertificateDateColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.CertificateOrgIdColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.CertificateOrgIdColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.RetailMarkupColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.RetailMarkupColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.RetailPriceColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.RetailPriceColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ContragentIdColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ContragentIdColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ContragentDocDateColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ContragentDocDateColumn.ColumnName];
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ContragentDocNumberColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.ContragentDocNumberColumn.ColumnName];
                            // The sender's line id is kept in ReturnLineId.
                            shiftInLinesDownload[stock.ShiftInLinesDownload.ReturnLineIdColumn.ColumnName] = r2[stock.ShiftOutLinesUpload.LineIdColumn.ColumnName];
                            shiftInLinesDownload.MD = DateTime.Now;
                            shiftInLinesDownload.MW = FirstForm.Login;
                            stock.ShiftInLinesDownload.AddShiftInLinesDownloadRow(shiftInLinesDownload);
                            // Each line is written by itself. Rows saved before an exception are
                            // not removed here, and the exception ends the whole import.
                            shiftInLinesDownloadTableAdapter.Update(shiftInLinesDownload);
                            docSum += (decimal)shiftInLinesDownload.DocQntty * shiftInLinesDownload.RetailPrice;
                        }
                        // Lines is the row count of the lines table. The second AcceptChanges
                        // keeps the new Lines and DocSum values from marking the row as modified.
                        shiftsIn.Lines = t2.Rows.Count;
                        shiftsIn.DocSum = docSum;
                        shiftsIn.AcceptChanges();
                    }
                }
                catch (SqlException exc)
                {
                    MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message),
                        Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception exc)
                {
                    MessageBox.Show(this, exc.Message,
                        Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // Closing the reader also closes the file stream under it, whether the import
                    // succeeded or not.
                    if (reader != null) reader.Close();
                }
            }
        }

        /// <summary>
        /// Refresh and Create stay enabled. Edit and Delete depend on clickedCell, which the
        /// right-click MouseDown sets before the menu opens.
        /// </summary>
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

        private void shiftsInGridView_MouseDown(object sender, MouseEventArgs e)
        {
            clickedCell = null;
            if (e.Button == MouseButtons.Right)
            {
                // Only a hit on a data cell counts; headers and empty space leave clickedCell
                // null.
                DataGridView.HitTestInfo ht = shiftsInGridView.HitTest(e.X, e.Y);
                if (ht.Type == DataGridViewHitTestType.Cell)
                    shiftsInGridView.CurrentCell = clickedCell = shiftsInGridView.Rows[ht.RowIndex].Cells[ht.ColumnIndex];
            }
        }

        /// <summary>
        /// Enables the toolbar's Edit and Delete only while the grid has a current cell.
        /// </summary>
        private void shiftsInGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            if (shiftsInGridView.CurrentCell != null)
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

        private void shiftsInGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks Enter as handled so the grid does not move down a row; KeyPress still fires
            // and opens the editor.
            if (e.KeyCode == Keys.Enter)
                e.Handled = true;
        }

        private void shiftsInGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter opens the edit dialog for the current row, like the Edit button.
            if (e.KeyChar == (char)Keys.Enter && shiftsInGridView.CurrentCell != null)
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
        }

        private void shiftsInGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click outside a data cell, for example on a header, does nothing.
            DataGridView.HitTestInfo ht = shiftsInGridView.HitTest(e.X, e.Y);
            if (ht.Type == DataGridViewHitTestType.Cell)
            {
                shiftsInGridView.CurrentCell = clickedCell = shiftsInGridView.Rows[ht.RowIndex].Cells[ht.ColumnIndex];
                toolStripUpdate_Click(toolStripButtonUpdate, EventArgs.Empty);
            }
        }
    }
}
