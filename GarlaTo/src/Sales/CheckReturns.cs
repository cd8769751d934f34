/*
 * Shows customer returns in a read-only grid and opens a `CheckReturn` dialog for the row the user
 * picks. The table adapter fills the `CheckReturns` table of the `sales` dataset, and the binding
 * source feeds that table to the grid. The toolbar buttons, the context menu, the Enter key and
 * double-click all lead to the same two handlers, one for refresh and one for view. When a menu
 * item is passed in, the form stores itself in that item's `Tag` and clears it on close. The mouse
 * handlers track `clickedCell`, which decides whether the context menu's view item is enabled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using IntegrationInterface;


namespace GarlaTo.Sales
{
    /// <summary>
    /// Представляет форму просмотра списка возвратов от покупателей.
    /// </summary>
    public class CheckReturns : Form
    {
        private ToolStrip toolStrip1;
        private ToolStripButton toolStripButtonRefresh;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonView;
        private ToolStripMenuItem refreshToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem viewToolStripMenuItem;
        private DataGridView checkReturnsGridView;
        private GarlaTo.DataSets.Sales sales;
        private BindingSource checkReturnsBindingSource;
        private GarlaTo.DataSets.SalesTableAdapters.CheckReturnsTableAdapter checkReturnsTableAdapter;
        private DataGridViewTextBoxColumn docDateDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn docNumberDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn linesDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn docSumDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn noteDataGridViewTextBoxColumn;

        /// <summary>
        /// Optional menu item that opened the form; its `Tag` points to this form while the form is
        /// open and is reset to null by `CheckReturns_FormClosed`.
        /// </summary>
        private ToolStripMenuItem menuItem = null;
        /// <summary>
        /// Cell under the last right-click. Every mouse-down resets it, so a left click or a right
        /// click outside a cell leaves it null and the context menu's view item disabled.
        /// </summary>
        private DataGridViewCell clickedCell = null;
        private IContainer components = null;

        /// <summary>
        /// Создает новый экземпляр класса <see cref="CheckReturns"/>.
        /// </summary>
        public CheckReturns()
            : this(null)
        {
        }

        /// <summary>
        /// Создает новый экземпляр класса <see cref="CheckReturns"/>.
        /// </summary>
        /// <param name="menuItem">Элемент меню, из которого вызывается
        /// отображаемая форма.</param>
        public CheckReturns(ToolStripMenuItem menuItem)
        {
            // This must run before anything else here, because it creates every control and wires
            // all event handlers used below.
            InitializeComponent();
            this.menuItem = menuItem;
            // With the form in `Tag`, the code holding the menu item can reach the open instance
            // through that item.
            if (menuItem != null)
                menuItem.Tag = this;
        }

        /// <summary>
        /// Обрабатывает событие закрытия формы <see cref="CheckReturns"/>.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void CheckReturns_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the menu item's reference so its `Tag` no longer points to a closed form.
            if (menuItem != null)
                menuItem.Tag = null;
        }

        /// <summary>
        /// Обрабатывает события загрузки для формы <see cref="CheckReturns"/>.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void CheckReturns_Load(object sender, EventArgs e)
        {
            // View starts disabled and is enabled only once `CurrentCellChanged` reports a current
            // cell. The first data load then reuses the refresh handler directly.
            toolStripButtonView.Enabled = false;
            toolStripRefresh_Click(toolStripButtonRefresh, EventArgs.Empty);
        }

        /// <summary>
        /// Обрабатывает событие нажатия кнопки <b>Обновить</b>.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void toolStripRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                // The designer sets `ClearBeforeFill` to true, so each refresh replaces the
                // table's rows instead of appending duplicates.
                checkReturnsTableAdapter.Fill(sales.CheckReturns);
            }
            catch (SqlException ex)
            {
                // SQL errors show the stored procedure and line, for example `procName (12):
                // message`, so the failing statement can be located.
                MessageBox.Show(
                    this,
                    String.Format(
                        "{0} ({1}): {2}", ex.Procedure, ex.LineNumber, ex.Message),
                    Properties.Resources.strError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other failure shows only its message. The form stays open with whatever rows
                // the table held before.
                MessageBox.Show(
                    this,
                    ex.Message,
                    Properties.Resources.strError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Обрабатывает событие нажатия кнопки <b>Просмотреть</b>.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void toolStripView_Click(object sender, EventArgs e)
        {
            // This handler is also reached from Enter, double-click and the context menu, so an
            // empty grid with no current cell must do nothing.
            if (
                checkReturnsGridView.CurrentCell != null)
            {
                // The grid is bound through a `BindingSource` over a `DataTable`, so each row's
                // `DataBoundItem` is a `DataRowView`. Its `Row` is cast to the typed
                // `CheckReturnsRow` that the dialog takes.
                CheckReturn checkReturn =
                    new CheckReturn(
                        (DataSets.Sales.CheckReturnsRow)
                            ((DataRowView)checkReturnsGridView.CurrentCell
                                .OwningRow.DataBoundItem).Row);
                // Shown modally with this form as owner, so the list cannot be used until the
                // dialog closes.
                checkReturn.ShowDialog(this);
            }
        }

        /// <summary>
        /// Обрабатывает событие открытия контекстного меню.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The view item is enabled only when the right-click that opened the menu landed on a
            // cell.
            if (clickedCell != null)
            {
                viewToolStripMenuItem.Enabled = true;
            }
            else
            {
                viewToolStripMenuItem.Enabled = false;
            }
        }

        /// <summary>
        /// Обрабатывает событие нажатия кнопки мыши для таблицы документов.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void checkReturnsGridView_MouseDown(object sender, MouseEventArgs e)
        {
            // Reset first so a stale cell from an earlier right-click never enables the view item.
            clickedCell = null;

            if (e.Button == MouseButtons.Right)
            {
                // A right-click on a cell also makes that cell current. Because the view handler
                // reads `CurrentCell`, the menu then acts on the clicked row rather than the
                // previously selected one.
                DataGridView.HitTestInfo info = checkReturnsGridView.HitTest(e.X, e.Y);
                if (info.Type == DataGridViewHitTestType.Cell)
                    checkReturnsGridView.CurrentCell = clickedCell =
                        checkReturnsGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
            }
        }

        /// <summary>
        /// Обрабатывает событие изменения текущей ячейки для таблицы документов.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void checkReturnsGridView_CurrentCellChanged(object sender, EventArgs e)
        {
            // Keeps the toolbar's View button in step with whether a row is selected, for example
            // after a refresh empties the grid.
            if (checkReturnsGridView.CurrentCell != null)
            {
                toolStripButtonView.Enabled = true;
            }
            else
            {
                toolStripButtonView.Enabled = false;
            }
        }

        /// <summary>
        /// Обрабатывает событие <see cref="Control.KeyDown"/>
        /// для таблицы возвратов от покупателей.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void checkReturnsGridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Enter as handled stops the grid's default move to the next row, so the row
            // opened by the `KeyPress` handler is still the one the user was on.
            if (e.KeyCode == Keys.Return)
                e.Handled = true;
        }

        /// <summary>
        /// Обрабатывает событие <see cref="Control.KeyPress"/>
        /// для таблицы возвратов от покупателей.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void checkReturnsGridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            // `'\x0D'` is the carriage-return character that Enter produces. It opens the current
            // row the same way the View button does.
            if (e.KeyChar == '\x0D' && checkReturnsGridView.CurrentCell != null)
                toolStripView_Click(toolStripButtonView, EventArgs.Empty);
        }

        /// <summary>
        /// Обрабатывает событие <see cref="Control.MouseDoubleClick"/>
        /// для таблицы возвратов от покупателей.
        /// </summary>
        /// <param name="sender">Ссылка на объект, инициировавший событие.</param>
        /// <param name="e">Аргументы события.</param>
        private void checkReturnsGridView_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // A double-click on a header or an empty area is ignored. A double-click on a cell
            // makes it current and opens it.
            DataGridView.HitTestInfo info = checkReturnsGridView.HitTest(e.X, e.Y);
            if (info.Type == DataGridViewHitTestType.Cell)
            {
                checkReturnsGridView.CurrentCell = clickedCell =
                    checkReturnsGridView.Rows[info.RowIndex].Cells[info.ColumnIndex];
                toolStripView_Click(toolStripButtonView, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Освобождает все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">true, если управляемые ресурсы должны быть освобождены.</param>
        protected override void Dispose(bool disposing)
        {
            // The `components` container owns the context menu and the binding source, so
            // disposing it releases them with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar, context menu and grid. The grid is read-only, allows a single
        /// selection and selects whole rows. Its columns bind by `DataPropertyName` to `DocDate`,
        /// `DocNumber`, `Lines` (format `N0`), `DocSum` (format `N2`) and `Note`, and `Note` fills
        /// the remaining width. The refresh and view handlers are attached to both the toolbar
        /// buttons and the matching context-menu items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CheckReturns));
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            this.toolStrip1 = new ToolStrip();
            this.toolStripButtonRefresh = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.toolStripButtonView = new ToolStripButton();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.refreshToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.viewToolStripMenuItem = new ToolStripMenuItem();
            this.checkReturnsGridView = new DataGridView();
            this.docDateDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.docNumberDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.linesDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.docSumDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.noteDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            this.checkReturnsBindingSource = new BindingSource(this.components);
            this.sales = new GarlaTo.DataSets.Sales();
            this.checkReturnsTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.CheckReturnsTableAdapter();
            this.toolStrip1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((ISupportInitialize)(this.checkReturnsGridView)).BeginInit();
            ((ISupportInitialize)(this.checkReturnsBindingSource)).BeginInit();
            ((ISupportInitialize)(this.sales)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
                this.toolStripButtonRefresh,
                this.toolStripSeparator1,
                this.toolStripButtonView});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(637, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = ((Image)(resources.GetObject("toolStripButtonRefresh.Image")));
            this.toolStripButtonRefresh.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new Size(77, 22);
            this.toolStripButtonRefresh.Text = "Обновить";
            this.toolStripButtonRefresh.Click += new EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 25);
            // 
            // toolStripButtonView
            // 
            this.toolStripButtonView.Image = ((Image)(resources.GetObject("toolStripButtonView.Image")));
            this.toolStripButtonView.ImageTransparentColor = Color.Magenta;
            this.toolStripButtonView.Name = "toolStripButtonView";
            this.toolStripButtonView.Size = new Size(93, 22);
            this.toolStripButtonView.Text = "Просмотреть";
            this.toolStripButtonView.Click += new EventHandler(this.toolStripView_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
                this.refreshToolStripMenuItem,
                this.toolStripSeparator2,
                this.viewToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(152, 54);
            this.contextMenuStrip1.Opening += new CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // refreshToolStripMenuItem
            // 
            this.refreshToolStripMenuItem.Name = "refreshToolStripMenuItem";
            this.refreshToolStripMenuItem.Size = new Size(151, 22);
            this.refreshToolStripMenuItem.Text = "Обновить";
            this.refreshToolStripMenuItem.Click += new EventHandler(this.toolStripRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(148, 6);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new Size(151, 22);
            this.viewToolStripMenuItem.Text = "Просмотреть";
            this.viewToolStripMenuItem.Click += new EventHandler(this.toolStripView_Click);
            // 
            // checkReturnsGridView
            // 
            this.checkReturnsGridView.AllowUserToAddRows = false;
            this.checkReturnsGridView.AllowUserToDeleteRows = false;
            this.checkReturnsGridView.AutoGenerateColumns = false;
            this.checkReturnsGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.checkReturnsGridView.Columns.AddRange(new DataGridViewColumn[] {
                this.docDateDataGridViewTextBoxColumn,
                this.docNumberDataGridViewTextBoxColumn,
                this.linesDataGridViewTextBoxColumn,
                this.docSumDataGridViewTextBoxColumn,
                this.noteDataGridViewTextBoxColumn});
            this.checkReturnsGridView.ContextMenuStrip = this.contextMenuStrip1;
            this.checkReturnsGridView.DataSource = this.checkReturnsBindingSource;
            this.checkReturnsGridView.Dock = DockStyle.Fill;
            this.checkReturnsGridView.Location = new Point(0, 25);
            this.checkReturnsGridView.MultiSelect = false;
            this.checkReturnsGridView.Name = "checkReturnsGridView";
            this.checkReturnsGridView.ReadOnly = true;
            this.checkReturnsGridView.RowHeadersWidth = 24;
            this.checkReturnsGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.checkReturnsGridView.Size = new Size(637, 337);
            this.checkReturnsGridView.TabIndex = 1;
            this.checkReturnsGridView.MouseDown += new MouseEventHandler(this.checkReturnsGridView_MouseDown);
            this.checkReturnsGridView.KeyDown += new KeyEventHandler(this.checkReturnsGridView_KeyDown);
            this.checkReturnsGridView.CurrentCellChanged += new EventHandler(this.checkReturnsGridView_CurrentCellChanged);
            this.checkReturnsGridView.KeyPress += new KeyPressEventHandler(this.checkReturnsGridView_KeyPress);
            this.checkReturnsGridView.MouseDoubleClick += new MouseEventHandler(this.checkReturnsGridView_MouseDoubleClick);
            // 
            // docDateDataGridViewTextBoxColumn
            // 
            this.docDateDataGridViewTextBoxColumn.DataPropertyName = "DocDate";
            this.docDateDataGridViewTextBoxColumn.HeaderText = "Дата";
            this.docDateDataGridViewTextBoxColumn.Name = "docDateDataGridViewTextBoxColumn";
            this.docDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // docNumberDataGridViewTextBoxColumn
            // 
            this.docNumberDataGridViewTextBoxColumn.DataPropertyName = "DocNumber";
            this.docNumberDataGridViewTextBoxColumn.HeaderText = "Номер";
            this.docNumberDataGridViewTextBoxColumn.Name = "docNumberDataGridViewTextBoxColumn";
            this.docNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // linesDataGridViewTextBoxColumn
            // 
            this.linesDataGridViewTextBoxColumn.DataPropertyName = "Lines";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle1.Format = "N0";
            dataGridViewCellStyle1.NullValue = null;
            this.linesDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.linesDataGridViewTextBoxColumn.HeaderText = "Позиций";
            this.linesDataGridViewTextBoxColumn.Name = "linesDataGridViewTextBoxColumn";
            this.linesDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // docSumDataGridViewTextBoxColumn
            // 
            this.docSumDataGridViewTextBoxColumn.DataPropertyName = "DocSum";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            dataGridViewCellStyle2.NullValue = null;
            this.docSumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.docSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
            this.docSumDataGridViewTextBoxColumn.Name = "docSumDataGridViewTextBoxColumn";
            this.docSumDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // noteDataGridViewTextBoxColumn
            // 
            this.noteDataGridViewTextBoxColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.noteDataGridViewTextBoxColumn.DataPropertyName = "Note";
            this.noteDataGridViewTextBoxColumn.HeaderText = "Примечание";
            this.noteDataGridViewTextBoxColumn.Name = "noteDataGridViewTextBoxColumn";
            this.noteDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // checkReturnsBindingSource
            // 
            this.checkReturnsBindingSource.DataMember = "CheckReturns";
            this.checkReturnsBindingSource.DataSource = this.sales;
            // 
            // sales
            // 
            this.sales.DataSetName = "Sales";
            this.sales.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // checkReturnsTableAdapter
            // 
            this.checkReturnsTableAdapter.ClearBeforeFill = true;
            // 
            // CheckReturns
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(637, 362);
            this.Controls.Add(this.checkReturnsGridView);
            this.Controls.Add(this.toolStrip1);
            this.Name = "CheckReturns";
            this.ShowInTaskbar = false;
            this.Text = "Возвраты от покупателей";
            this.FormClosed += new FormClosedEventHandler(this.CheckReturns_FormClosed);
            this.Load += new EventHandler(this.CheckReturns_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            ((ISupportInitialize)(this.checkReturnsGridView)).EndInit();
            ((ISupportInitialize)(this.checkReturnsBindingSource)).EndInit();
            ((ISupportInitialize)(this.sales)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
