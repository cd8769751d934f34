/*
 * Lists the open cash-register sessions for the recorder's serial number in a read-only grid and
 * lets the user close one from a right-click menu. One static dataset and table adapter are shared
 * by every instance of the form; Load and Refresh fill them, and the grid reads them through a
 * binding source. A right mouse press records the cell under the pointer, the menu's Opening
 * handler enables Close only when a cell was hit, and Close updates the row by id, deletes it
 * locally and closes the recorder session. The menu item given to the constructor holds this form
 * in its Tag until the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using GarlaTo.DataSets.SalesTableAdapters;

namespace GarlaTo.Sales
{
    public class CloseCash : Form
    {
        /// <summary>
        /// Menu item passed to the constructor, or null; its Tag points at this form from
        /// construction until FormClosed.
        /// </summary>
        private ToolStripMenuItem menuItem = null;
        /// <summary>
        /// Cell under the last right mouse press; null after any other button or a press outside a
        /// cell, which keeps Close disabled.
        /// </summary>
        private DataGridViewCell clickedCell = null;

        /// <summary>
        /// Static, so every instance of the form binds to and refills the same table; the binding
        /// source reaches it through the Sales property.
        /// </summary>
        private static readonly DataSets.Sales sales = new GarlaTo.DataSets.Sales();
        private static readonly CashRegisterCloseTableAdapter cashRegisterCloseTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.CashRegisterCloseTableAdapter();

        public static DataSets.Sales Sales { get { return sales; } }
        public static CashRegisterCloseTableAdapter CashRegisterCloseTableAdapter { get { return cashRegisterCloseTableAdapter; } }

        /// <summary>
        /// Runs once before the class is first used; ClearBeforeFill makes each Fill replace the
        /// table's rows, so repeated Load or Refresh calls do not duplicate registers.
        /// </summary>
        static CloseCash()
        {
            sales.DataSetName = "Sales";
            sales.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            cashRegisterCloseTableAdapter.ClearBeforeFill = true;
        }

        /// <summary>
        /// Same as passing null: no menu item is linked.
        /// </summary>
        public CloseCash() : this(null)
        {
        }

        public CloseCash(ToolStripMenuItem menuItem)
        {
            InitializeComponent();

            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        /// <summary>
        /// Clears the Tag link set in the constructor so the menu item no longer refers to a closed
        /// form.
        /// </summary>
        private void CloseCash_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }        
        
        private void CloseCash_Load(object sender, EventArgs e)
        {
            // A SqlException shows its procedure and line with the message; any other failure
            // shows only the message, and the form stays open with the rows it already had.
            try
            {
                cashRegisterCloseTableAdapter.Fill(sales.CashRegisterClose, Util.CashRecorder.SerialNumber);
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

        private void openedCashRegisters_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset on every press so a stale cell from an earlier click cannot be acted on.
            clickedCell = null;
            if (e.Button == MouseButtons.Right)
            {
                DataGridView.HitTestInfo hitTestInfo = openedCashRegisters.HitTest(e.X, e.Y);
                // Setting CurrentCell selects the whole row under FullRowSelect, so the user sees
                // which register the menu will act on.
                if (hitTestInfo.Type == DataGridViewHitTestType.Cell)
                    openedCashRegisters.CurrentCell = clickedCell = openedCashRegisters.Rows[hitTestInfo.RowIndex].Cells[hitTestInfo.ColumnIndex];
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            closeToolStripMenuItem.Enabled = clickedCell != null;
        }

        private void closeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Name and kkmNumber are read by column index from the clicked row and appear in both
            // the confirmation and the result messages.
            object name = clickedCell.OwningRow.Cells[nameDataGridViewTextBoxColumn.Index].Value;
            object kkmNumber = clickedCell.OwningRow.Cells[kkmNumberDataGridViewTextBoxColumn.Index].Value;
            if (MessageBox.Show(this, string.Format(Properties.Resources.strCashClose,
                    name,
                    kkmNumber),
                    Properties.Resources.strConfirmation,
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                    MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // DataBoundItem is a DataRowView; casting its Row gives the typed row and its id.
                DataSets.Sales.CashRegisterCloseRow row = (GarlaTo.DataSets.Sales.CashRegisterCloseRow)((DataRowView)clickedCell.OwningRow.DataBoundItem).Row;

                // Only the id carries a value into the update; the other arguments go as null.
                int? id = row.id;
                int? modified = null;
                string f = null;
                int? docState = null;

                try
                {
                    // The database update runs first; if it throws, the row stays in the grid, the
                    // session is not closed and only the error is shown.
                    cashRegisterCloseTableAdapter.Update(id, modified, f, ref docState);
                    // Deleting the row removes it from the grid at once.
                    row.Delete();
                    Util.CashRecorder.CloseSession();

                    MessageBox.Show(
                        this,
                        string.Format(Properties.Resources.strCashClosed,
                            name,
                            kkmNumber),
                        Properties.Resources.strConfirmation,
                        MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Same fill as Load; with ClearBeforeFill the grid then shows only the rows the query now
        /// returns.
        /// </summary>
        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                cashRegisterCloseTableAdapter.Fill(sales.CashRegisterClose, Util.CashRecorder.SerialNumber);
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

        private void printReportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Hands the request straight to the recorder; the grid and dataset are not touched.
            Util.CashRecorder.PrintReportWithoutCleaning();
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container holding the context menu and binding source before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid fills the form, is read-only with single full-row selection and shows only the
        /// name and kkmNumber columns, because AutoGenerateColumns is off; its binding source is
        /// bound to the static Sales.CashRegisterClose table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.openedCashRegisters = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.closeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.refreshToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.printReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cashRegisterCloseBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kkmNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.openedCashRegisters)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashRegisterCloseBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // openedCashRegisters
            // 
            this.openedCashRegisters.AllowUserToAddRows = false;
            this.openedCashRegisters.AllowUserToDeleteRows = false;
            this.openedCashRegisters.AllowUserToResizeRows = false;
            this.openedCashRegisters.AutoGenerateColumns = false;
            this.openedCashRegisters.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.openedCashRegisters.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.openedCashRegisters.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.kkmNumberDataGridViewTextBoxColumn});
            this.openedCashRegisters.ContextMenuStrip = this.contextMenuStrip1;
            this.openedCashRegisters.DataSource = this.cashRegisterCloseBindingSource;
            this.openedCashRegisters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.openedCashRegisters.Location = new System.Drawing.Point(0, 0);
            this.openedCashRegisters.MultiSelect = false;
            this.openedCashRegisters.Name = "openedCashRegisters";
            this.openedCashRegisters.ReadOnly = true;
            this.openedCashRegisters.RowHeadersWidth = 24;
            this.openedCashRegisters.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.openedCashRegisters.Size = new System.Drawing.Size(280, 144);
            this.openedCashRegisters.TabIndex = 0;
            this.openedCashRegisters.MouseDown += new System.Windows.Forms.MouseEventHandler(this.openedCashRegisters_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.closeToolStripMenuItem,
            this.refreshToolStripMenuItem,
            this.toolStripSeparator1,
            this.printReportToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(136, 48);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // closeToolStripMenuItem
            // 
            this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
            this.closeToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.closeToolStripMenuItem.Text = "Закрыть";
            this.closeToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.refreshToolStripMenuItem.Text = "Обновить";
            this.refreshToolStripMenuItem.Click += new System.EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(135, 6);
            // 
            // printReportToolStripMenuItem
            // 
            this.printReportToolStripMenuItem.Name = "printReportToolStripMenuItem";
            this.printReportToolStripMenuItem.Size = new System.Drawing.Size(135, 22);
            this.printReportToolStripMenuItem.Text = "Сменный отчёт без гашения";
            this.printReportToolStripMenuItem.Click += new System.EventHandler(this.printReportToolStripMenuItem_Click);
            // 
            // cashRegisterCloseBindingSource
            // 
            this.cashRegisterCloseBindingSource.DataMember = "CashRegisterClose";
            this.cashRegisterCloseBindingSource.DataSource = Sales;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "name";
            this.nameDataGridViewTextBoxColumn.HeaderText = "Название";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // kkmNumberDataGridViewTextBoxColumn
            // 
            this.kkmNumberDataGridViewTextBoxColumn.DataPropertyName = "kkmNumber";
            this.kkmNumberDataGridViewTextBoxColumn.HeaderText = "Номер ККМ";
            this.kkmNumberDataGridViewTextBoxColumn.Name = "kkmNumberDataGridViewTextBoxColumn";
            this.kkmNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CloseCash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 144);
            this.Controls.Add(this.openedCashRegisters);
            this.Name = "CloseCash";
            this.Text = "Закрытие кассы";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CloseCash_FormClosed);
            this.Load += new System.EventHandler(this.CloseCash_Load);
            ((System.ComponentModel.ISupportInitialize)(this.openedCashRegisters)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cashRegisterCloseBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridView openedCashRegisters;
        private System.Windows.Forms.BindingSource cashRegisterCloseBindingSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem closeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem refreshToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem printReportToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn kkmNumberDataGridViewTextBoxColumn;
    }
}
