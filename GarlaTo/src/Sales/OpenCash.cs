/*
 * Lists, in a read-only grid, the cash registers that the table adapter returns for the attached
 * recorder's serial number, and lets the user open one from a context menu. A right click on a
 * cell records that cell as the target, and the menu's Open item is enabled only when a target
 * exists. Open asks for confirmation, writes the opening through the adapter, removes the row from
 * the list and starts a session on the recorder. Refresh repeats the load query. While the form is
 * open, the Tag of the menu item that launched it points to the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using GarlaTo.Properties;
using GarlaTo.Util;

namespace GarlaTo.Sales
{
    /// <summary>
    /// Форма открытия кассы
    /// </summary>
    public class OpenCash : Form
    {
        /// <summary>
        /// Columns are not generated, so the grid shows only the two columns bound by the property
        /// names "name" and "kkmNumber". Users cannot add or delete rows, and only one full row can
        /// be selected.
        /// </summary>
        private DataGridView closedCashRegisters;
        private GarlaTo.DataSets.Sales sales;
        private BindingSource cashRegisterOpenBindingSource;
        private GarlaTo.DataSets.SalesTableAdapters.CashRegisterOpenTableAdapter cashRegisterOpenTableAdapter;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem openToolStripMenuItem;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kkmNumberDataGridViewTextBoxColumn;

        /// <summary>
        /// Создаёт форму открытия кассы
        /// </summary>
        public OpenCash() : this(null) { }

        /// <summary>
        /// Пункт меню, запустивший окно.
        /// </summary>
        ToolStripMenuItem menuItem = null;
        /// <summary>
        /// The cell under the last right click, or null. It is the target of Open.
        /// </summary>
        DataGridViewCell clickedCell = null;
        /// <summary>
        /// Owns the context menu and the binding source, so Dispose releases them.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Создаёт форму открытия кассы
        /// </summary>
        /// <param name="menuItem">Элемент меню, вызвавший форму</param>
        public OpenCash(ToolStripMenuItem menuItem)
        {
            InitializeComponent();
            // The launching menu item holds the open form in its Tag until the form closes.
            this.menuItem = menuItem;
            if (menuItem != null)
                menuItem.Tag = this;
        }

        /// <summary>
        /// Clears the Tag set in the constructor, so the menu item no longer refers to a closed
        /// form.
        /// </summary>
        private void OpenCash_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (menuItem != null)
                menuItem.Tag = null;
        }

        private void OpenCash_Load(object sender, EventArgs e)
        {
            // Only registers of the attached recorder are listed. ClearBeforeFill replaces rows
            // rather than appending them.
            cashRegisterOpenTableAdapter.Fill(sales.CashRegisterOpen, CashRecorder.SerialNumber);
        }

        /// <summary>
        /// Runs on the right button press. The context menu opens after that, so Opening sees the
        /// value set here.
        /// </summary>
        private void closedCashRegisters_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset on every mouse down, so a left click or a right click outside a cell leaves no
            // target and Open stays disabled.
            clickedCell = null;
            if (e.Button == MouseButtons.Right)
                {
                    // выделение строки
                    DataGridView.HitTestInfo ht = closedCashRegisters.HitTest(e.X, e.Y);
                    // Hits on headers or empty space leave no target. Setting CurrentCell under
                    // FullRowSelect highlights the row the menu will act on.
                    if (ht.Type == DataGridViewHitTestType.Cell)
                        closedCashRegisters.CurrentCell = clickedCell =
                            closedCashRegisters.Rows[ht.RowIndex].Cells[ht.ColumnIndex];
                }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The Open handler dereferences clickedCell without a check, so it is only enabled
            // after a right click on a cell.
            openToolStripMenuItem.Enabled = clickedCell != null;
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            object name, kkmNumber;
            // Name and KKM number are captured here, before the row is deleted below, because a
            // deleted DataRow's values can no longer be read and the success message still needs
            // them.
            if (MessageBox.Show(this, String.Format(Resources.strCashOpen, name = clickedCell.OwningRow.Cells[nameDataGridViewTextBoxColumn.Index].Value,
                kkmNumber = clickedCell.OwningRow.Cells[kkmNumberDataGridViewTextBoxColumn.Index].Value), Resources.strConfirmation,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                // получение обновляемой строки
                GarlaTo.DataSets.Sales.CashRegisterOpenRow row =
                    (GarlaTo.DataSets.Sales.CashRegisterOpenRow)((DataRowView)clickedCell.OwningRow.DataBoundItem).Row;
                int? id = row.id;
                GarlaTo.DataSets.UtilTableAdapters.UtilQueries query = new GarlaTo.DataSets.UtilTableAdapters.UtilQueries();
                // A new query object is created on each Open. The current login is looked up by
                // FirstForm.Login, which is also stored as CreationUser below.
                object o = query.UserIdFromLogin(FirstForm.Login);
                int? openUser = null;
                // The lookup returns DBNull when the login has no user, and the opening is then
                // recorded without a user id.
                if (!System.Convert.IsDBNull(o))
                    openUser = (int)o;
                string comment = null;
                // The local clock of this machine at confirmation time.
                DateTime? CreationDate = DateTime.Now;
                string CreationUser = FirstForm.Login;
                // Steps run in order: database update, removal from the list, then the recorder
                // session. If Update throws, the row stays listed. If OpenSession throws, the
                // update and removal have already happened and only the error is shown.
                try {
                    // обновление
                    this.cashRegisterOpenTableAdapter.Update(id, openUser, comment, CreationDate, CreationUser);
                    // удаление строки из списка
                    row.Delete();
                    // открытие смены на регистраторе
                    CashRecorder.OpenSession();
                    MessageBox.Show(this, String.Format(Resources.strCashOpened, name, kkmNumber), Resources.strConfirmation, 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                } catch (Exception ex) {
                    MessageBox.Show(this, ex.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private void refreshToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Runs the same query as Load. ClearBeforeFill replaces the table's contents with the
            // database's current rows, including any deleted earlier.
            cashRegisterOpenTableAdapter.Fill(sales.CashRegisterOpen, CashRecorder.SerialNumber);
        }

        /// <summary>
        /// Components are released only on an explicit dispose. The base form then releases the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Binds the grid through the binding source to the CashRegisterOpen table, the table that
        /// the adapter fills. It also attaches the mouse, menu, load and close handlers used above.
        /// The BeginInit and EndInit pairs hold back binding and layout until every property is
        /// set.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.closedCashRegisters = new DataGridView();
            this.nameDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.kkmNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new ToolStripMenuItem();
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.cashRegisterOpenBindingSource = new BindingSource(this.components);
            this.sales = new GarlaTo.DataSets.Sales();
            this.cashRegisterOpenTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.CashRegisterOpenTableAdapter();
            ((ISupportInitialize)(this.closedCashRegisters)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.cashRegisterOpenBindingSource)).BeginInit();
            ((ISupportInitialize)(this.sales)).BeginInit();
            this.SuspendLayout();
            // 
            // closedCashRegisters
            // 
            this.closedCashRegisters.AllowUserToAddRows = false;
            this.closedCashRegisters.AllowUserToDeleteRows = false;
            this.closedCashRegisters.AllowUserToResizeRows = false;
            this.closedCashRegisters.AutoGenerateColumns = false;
            this.closedCashRegisters.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.closedCashRegisters.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.closedCashRegisters.Columns.AddRange(new DataGridViewColumn[] {
                this.nameDataGridViewTextBoxColumn,
                this.kkmNumberDataGridViewTextBoxColumn});
            this.closedCashRegisters.ContextMenuStrip = this.contextMenuStrip1;
            this.closedCashRegisters.DataSource = this.cashRegisterOpenBindingSource;
            this.closedCashRegisters.Dock = DockStyle.Fill;
            this.closedCashRegisters.Location = new Point(0, 0);
            this.closedCashRegisters.Margin = new Padding(6, 6, 6, 6);
            this.closedCashRegisters.MultiSelect = false;
            this.closedCashRegisters.Name = "closedCashRegisters";
            this.closedCashRegisters.ReadOnly = true;
            this.closedCashRegisters.RowHeadersWidth = 24;
            this.closedCashRegisters.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.closedCashRegisters.Size = new Size(560, 277);
            this.closedCashRegisters.TabIndex = 0;
            this.closedCashRegisters.MouseDown += new MouseEventHandler(this.closedCashRegisters_MouseDown);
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.openToolStripMenuItem,
                this.refreshToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(136, 48);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new Size(135, 22);
            this.openToolStripMenuItem.Text = "Открыть";
            this.openToolStripMenuItem.Click += new EventHandler(this.openToolStripMenuItem_Click);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(135, 22);
            this.refreshToolStripMenuItem.Text = "Обновить";
            this.refreshToolStripMenuItem.Click += new EventHandler(this.refreshToolStripMenuItem_Click);
            // 
            // cashRegisterOpenBindingSource
            // 
            this.cashRegisterOpenBindingSource.DataMember = "CashRegisterOpen";
            this.cashRegisterOpenBindingSource.DataSource = this.sales;
            // 
            // sales
            // 
            this.sales.DataSetName = "Sales";
            this.sales.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // cashRegisterOpenTableAdapter
            // 
            this.cashRegisterOpenTableAdapter.ClearBeforeFill = true;
            // 
            // OpenCash
            // 
            this.AutoScaleDimensions = new SizeF(12F, 25F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(560, 277);
            this.Controls.Add(this.closedCashRegisters);
            this.Font = new Font("Microsoft Sans Serif", 16F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.Margin = new Padding(6, 6, 6, 6);
            this.Name = "OpenCash";
            this.Text = "Открытие кассы";
            this.FormClosed += new FormClosedEventHandler(this.OpenCash_FormClosed);
            this.Load += new EventHandler(this.OpenCash_Load);
            ((ISupportInitialize)(this.closedCashRegisters)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.cashRegisterOpenBindingSource)).EndInit();
            ((ISupportInitialize)(this.sales)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
