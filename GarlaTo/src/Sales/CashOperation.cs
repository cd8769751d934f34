/*
 * Runs a cash-register window for one shift with two grids: goods found by barcode or by name
 * prefix, and the lines of the current receipt. Goods searches fill the Sales dataset's
 * GoodsSearch table through goodsSearchTableAdapter. Adding, changing, closing and cancelling
 * receipt lines is left to subclasses through the virtual hooks, which are called from buttons,
 * grid events and function keys. Because KeyPreview is on, the form sees every key first: function
 * keys map to commands, and a run of 13 digits is treated as a scanned barcode and put into the
 * barcode box, where Enter runs the search. State shared across handlers: the scanner buffer, the
 * field that started the last search, the modified flag checked on closing, and the owner menu
 * item's Tag.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace GarlaTo.Sales {

	/// <summary>
	/// Base receipt window for one register shift. Subclasses supply the document logic through the
	/// virtual methods, and the search grid and receipt grid stay linked by column position.
	/// </summary>
	public class CashOperation : Form {
		/// <summary>
		/// Read from the owner item's Tag in the constructor and written back to it on close. It
		/// stays 0 when there is no owner item.
		/// </summary>
		private int cashRegisterShiftId = default(int);
		private string cashRegisterName = String.Empty;

		/// <summary>
		/// Passed as the first argument to every goods search, so it is null until something
		/// assigns it.
		/// </summary>
		protected Nullable<int> contragentDocId = default(Nullable<int>);
		protected Nullable<DateTime> contragentDocDate = default(Nullable<DateTime>); 
		protected string contragentDocNumber = null;
		/// <summary>
		/// While true, closing the window asks whether to close or cancel the receipt. The close is
		/// allowed only if the chosen hook clears this flag.
		/// </summary>
		protected bool modified = false;

		private ToolStripMenuItem ownerItem = null;
		private string textFormat = String.Empty;

		/// <summary>
		/// Doubles as a re-entry guard: true means a width copy is in progress or loading is not
		/// finished. Because it starts true, the designer widths set in InitializeComponent are not
		/// copied.
		/// </summary>
		private bool	changeColWidth	= true;
		/// <summary>
		/// The search grid's previous current cell, compared by row index to tell row moves from
		/// column moves.
		/// </summary>
		DataGridViewCell	lastCurrentCell	= null;
		/// <summary>
		/// The box, barcode or name, whose Enter started the last search.
		/// </summary>
		Control		focusedControl = null;

		/// <summary>
		/// Passes a null owner, so no menu Tag is read or changed and the shift id stays 0.
		/// </summary>
		private CashOperation() : this((ToolStripMenuItem) null) {}

		/// <summary>
		/// The menu item's Tag holds the shift id as an int, and its parent's Tag holds an int
		/// count of open windows. While this window is open, the item's Tag holds the window
		/// itself. Any other Tag type throws InvalidCastException here.
		/// </summary>
		protected CashOperation(ToolStripMenuItem ownerItem) {
			InitializeComponent();
			this.ownerItem = ownerItem;
			if (ownerItem != null) {
				ownerItem.OwnerItem.Tag = (int)ownerItem.OwnerItem.Tag + 1;
				cashRegisterShiftId = (int)ownerItem.Tag;
				cashRegisterName = ownerItem.Text;
				ownerItem.Tag = this;
			}
		}

		/// <summary>
		/// The base call raises FormClosed before the Tags are restored.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			base.OnFormClosed(e);
			if (ownerItem != null) {
				// Puts the shift id back so the next window opened from this item can read it
				// again, and lowers the open-window count.
				ownerItem.Tag = cashRegisterShiftId;
				ownerItem.OwnerItem.Tag = (int)ownerItem.OwnerItem.Tag - 1;
			}
		}

		/// <summary>
		/// Holds the designer title captured in OnLoad, and is empty before the form loads.
		/// </summary>
		protected string TextFormat {
			get { return textFormat; }
		}

		 public int CashRegisterShiftId {
			get {
				return cashRegisterShiftId;
			}
		}

		public string CashRegisterName {
			get {
				return cashRegisterName;
			}
		}
	
		
		/// <summary>
		/// Called once from OnLoad, after TextFormat is set. The base version does nothing.
		/// </summary>
		protected virtual void SetCaption() {
		}

		protected override void OnLoad(EventArgs e) {
			// Captured before SetCaption runs, so subclasses can use the designer title as a
			// format for their caption.
			textFormat = this.Text;
			base.OnLoad(e);
			// Width syncing stays off until loading is done, so layout during construction and
			// load is not copied between the grids.
			changeColWidth = false;
			SetCaption();
		}

		/// <summary>
		/// Yes goes to CloseNewDoc and No to CancelNewDoc. When modified is false, the window
		/// closes without asking.
		/// </summary>
		private void CashOperation_FormClosing(object sender, FormClosingEventArgs e) {
			if (modified) {
				switch (MessageBox.Show(this, Properties.Resources.strClosingCashCheck,
					Properties.Resources.strConfirmation, MessageBoxButtons.YesNoCancel, 
					MessageBoxIcon.Question, MessageBoxDefaultButton.Button1)) {
                    case DialogResult.Yes:
                      CloseNewDoc();
					break;
                    case DialogResult.No:
                    CancelNewDoc();
					break;
				}
				// If modified is still set after the dialog, closing is cancelled. This covers the
				// Cancel answer and any Close or Cancel override that leaves modified set, which
				// would keep the window open.
				if (modified) e.Cancel = true;
			}
		}
		protected virtual void CreateNewDoc () {
		}
		protected virtual void RefreshDoc() {
		}
		protected virtual void CloseNewDoc () {
		}
		protected virtual void CancelNewDoc () {
		}
		/// <summary>
		/// Returns true when a line was added. Callers then reset the quantity to 1. The base
		/// returns false, so nothing follows.
		/// </summary>
		protected virtual bool LineInsert () {
			return false;
		}
		/// <summary>
		/// Receives the receipt grid row whose cell changed. The caller here ignores the returned
		/// value.
		/// </summary>
		protected virtual bool LineUpdate (int rowIndex) {
			return false;
		}

		private void cashRegisterLines_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			// Columns are matched by index, so the first four columns of both grids must keep the
			// same order. The sum column has no counterpart in the search grid. The flag stops the
			// two handlers from triggering each other.
			if (!changeColWidth && e.Column != retailSumDataGridViewTextBoxColumn) {
				changeColWidth = true;
				// Example: widening the name column (index 1) to 350 sets search column 1 to 350.
				// That fires the other handler, which sees the flag set and stops. The sum column
				// is index 4, past the search grid's last index of 3.
				searchedGoods.Columns[e.Column.Index].Width = e.Column.Width;
				changeColWidth = false;
			}
		}

		private void searchedGoods_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e) {
			if (!changeColWidth) {
				changeColWidth = true;
				cashRegisterLines.Columns[e.Column.Index].Width = e.Column.Width;
				changeColWidth = false;
			}
		}

		private void searchedGoods_CurrentCellChanged(object sender, EventArgs e) {
			DataGridViewCell dataGridViewCell = searchedGoods.CurrentCell;
			// Fields are refilled only when the row changes, so moving between columns does not
			// overwrite the text.
			if (dataGridViewCell != null && (lastCurrentCell == null || lastCurrentCell.RowIndex != dataGridViewCell.RowIndex)) {
				textBoxName.Text = SearchedGoodsRow.Name;
				// Setting the barcode text raises its TextChanged event, which also resets the
				// quantity to 1 and clears the scanner buffer.
				textBoxBarcode.Text = SearchedGoodsRow.Barcode;
			}
			lastCurrentCell = dataGridViewCell;
		}

		/// <summary>
		/// Shared by all three boxes, so entering any of them selects its whole text and the next
		/// typing or scan replaces it.
		/// </summary>
		private void textBox_Enter(object sender, EventArgs e) {
			(sender as TextBox).SelectAll();
		}

		/// <summary>
		/// After this, Enter in the quantity box moves focus only if a search has run since the box
		/// was last left.
		/// </summary>
		private void textBoxQntty_Leave(object sender, EventArgs e) {
			focusedControl = null;
		}

		/// <summary>
		/// Keys allow only digits, Backspace and Enter. TextChanged then keeps the text to 1–3
		/// digits, so values run from 0 to 999.
		/// </summary>
		private void textBoxQntty_KeyPress(object sender, KeyPressEventArgs e) {
			switch (e.KeyChar) {
			// 8 is Backspace and 13 is Enter. Enter sends focus back to the field that started the
			// last search.
			case (char) 8: break;
			case (char) 13: 
				if (focusedControl != null) focusedControl.Focus();
				break;
			default:
				if (!Char.IsDigit(e.KeyChar)) {
					Console.Beep(); e.Handled = true;
				}
				break;
			}
		}

		private void textBoxBarcode_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == (char) 13) {
				focusedControl = textBoxBarcode;
				try {
					// Runs on Enter only. Every other key is swallowed, so this box only gets text
					// from DoBarCodeInput.
					goodsSearchTableAdapter.Fill(sales.GoodsSearch, contragentDocId, textBoxBarcode.Text, null);
					if (sales.GoodsSearch.Count > 0) {
						// Moves to the first row but keeps the current column.
						searchedGoods.CurrentCell = searchedGoods.Rows[0].Cells[searchedGoods.CurrentCell.ColumnIndex];
						// A barcode hit tries LineInsert straight away, so a scan adds the first
						// found row without a trip through the grid.
						if (LineInsert()) textBoxQntty.Text = "1";
					} else {
						// On no match, the barcode text is left in place for correction.
						textBoxName.Text = String.Empty; Console.Beep();
					}
				} catch (SqlException exc) {
					// SqlException is caught first because it derives from Exception. It shows the
					// procedure and line number that raised it.
					MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message), 
						Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} catch (Exception exc) {
					MessageBox.Show(this, exc.Message,
						Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			} else {
				e.Handled = true;
			}
		}

		/// <summary>
		/// Unlike the barcode search, no line is inserted here. Focus moves to the grid, where
		/// Enter or a double-click inserts.
		/// </summary>
		private void textBoxName_KeyPress(object sender, KeyPressEventArgs e) {
			if (e.KeyChar == (char) 13) {
				focusedControl = textBoxName;
				try {
					// The name is passed with a trailing '%'.
					goodsSearchTableAdapter.Fill(sales.GoodsSearch, contragentDocId, null, textBoxName.Text + '%');
					if (sales.GoodsSearch.Count > 0) {
						searchedGoods.CurrentCell = searchedGoods.Rows[0].Cells[searchedGoods.CurrentCell.ColumnIndex];
						searchedGoods.Focus();
					} else {
						// Clearing the barcode box also resets the quantity to 1 through its
						// TextChanged handler.
						textBoxBarcode.Text = String.Empty; Console.Beep();
					}
				} catch (SqlException exc) {
					MessageBox.Show(this, String.Format("{0} ({1}): {2}", exc.Procedure, exc.LineNumber, exc.Message), 
						Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				} catch (Exception exc) {
					MessageBox.Show(this, exc.Message,
						Properties.Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Receives the selected search row when F11 is pressed. The base version does nothing.
		/// </summary>
		protected virtual void DivGood(DataSets.Sales.GoodsSearchRow row) { }

		private void searchedGoods_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F11) {
				if (searchedGoods.SelectedRows.Count == 1) {
					DataRowView dataRowView = searchedGoods.SelectedRows[0].DataBoundItem as DataRowView;
					if (dataRowView != null) {
						DataSets.Sales.GoodsSearchRow row = dataRowView.Row as DataSets.Sales.GoodsSearchRow;
						if (row != null) {
							DivGood(row);
							// F11 acts only when exactly one row is selected and bound to a search
							// row, and then skips the Enter handling below.
							return;
						}
					}
				}
			}
			if (e.KeyCode == Keys.Return) {
				if (LineInsert()) {
					textBoxQntty.Text = "1";
					textBoxName.Focus();
				}
				// Marked handled so Enter does not also move the grid to the next row.
				e.Handled = true;
			}
		}

		private void searchedGoods_MouseDoubleClick(object sender, MouseEventArgs e) {
			DataGridView.HitTestInfo hti = searchedGoods.HitTest(e.X, e.Y);
			// A negative row index means the header or empty space was hit, so no line is added.
			if (hti.RowIndex >= 0) {
				if (LineInsert()) {
					textBoxQntty.Text = "1";
					textBoxName.Focus();
				}
			}
		}

		/// <summary>
		/// F12 reaches the same hook through the form key handler.
		/// </summary>
		private void toolStripButtonRefresh_Click(object sender, EventArgs e) {
			RefreshDoc();
		}

		protected void toolStripButtonCreate_Click(object sender, EventArgs e) {
			// The Enabled check matters because the F3 hotkey calls this directly. It also serves
			// as the no-open-receipt test in the Close handler.
			if(toolStripButtonCreate.Enabled)
				CreateNewDoc();
		}

		/// <summary>
		/// Also reached by F9. Because the base Sum is 0, a receipt is closed only when a subclass
		/// reports a positive total, so a zero-sum receipt is never closed here.
		/// </summary>
		private void toolStripButtonClose_Click(object sender, EventArgs e) { 
			if (toolStripButtonCreate.Enabled) {
				MessageBox.Show("Нет открытого чека", "Откройте чек", MessageBoxButtons.OK, MessageBoxIcon.Warning);
			} else if (Sum > 0) CloseNewDoc();
		}

		/// <summary>
		/// Has no guard of its own, so CancelNewDoc must handle the case where no receipt is open.
		/// </summary>
		private void toolStripButtonCancel_Click(object sender, EventArgs e) {
			CancelNewDoc();
		}

		private void cashRegisterLines_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
			// Negative row indexes are skipped, so header changes never reach LineUpdate.
			if (e.RowIndex >= 0) LineUpdate(e.RowIndex);
		}

		/// <summary>
		/// Receipt total that gates the Close button. The base returns 0.
		/// </summary>
		public virtual decimal Sum { get { return 0m; } }

		public DataSets.Sales.GoodsSearchRow SearchedGoodsRow {
			get {
				// Returns null when there is no current cell. The "as" cast also yields null if
				// the bound row is not a GoodsSearch row.
				return searchedGoods.CurrentCell != null ?
					((DataRowView) searchedGoods.CurrentCell.OwningRow.DataBoundItem).Row as DataSets.Sales.GoodsSearchRow
					: null;
			}
		}

		/// <summary>
		/// Each key is tested on its own and e.Handled is never set, so the focused control also
		/// gets these keys. F3 creates, F9 closes, F12 refreshes, F2 clears and focuses the name
		/// box, F5 focuses quantity, and F8 and F7 select the first row of the receipt and search
		/// grids.
		/// </summary>
		private void CashOperation_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.F3) {
				toolStripButtonCreate_Click(toolStripButtonCreate, EventArgs.Empty);
			}
			if (e.KeyCode == Keys.F9) {
				toolStripButtonClose_Click(toolStripButtonClose, EventArgs.Empty);
			}
			if (e.KeyCode == Keys.F12) {
				RefreshDoc();
			}
			if (e.KeyCode == Keys.F2) {
				textBoxName.Text = String.Empty;
				textBoxName.Focus();
			}
			if (e.KeyCode == Keys.F5) {
				textBoxQntty.Focus();
			}
			if (e.KeyCode == Keys.F8) {
				cashRegisterLines.Focus();
				if (cashRegisterLines.Rows.Count > 0) cashRegisterLines.Rows[0].Selected = true;
			}
			if (e.KeyCode == Keys.F7) {
				searchedGoods.Focus();
				if (searchedGoods.Rows.Count > 0) {
					searchedGoods.Rows[0].Selected = true;
				}
			} 
		}

		private void DoBarCodeInput(string barCode) {
			// Setting the text raises TextChanged, which sets the quantity to 1. Focusing raises
			// Enter, which selects all the text so the next scan overwrites it.
			textBoxBarcode.Text = barCode;
			textBoxBarcode.Focus();

		}

		/// <summary>
		/// Digits typed in a row since the last non-digit key, a barcode fill or leaving the
		/// barcode box.
		/// </summary>
		protected string buffer = String.Empty;

		/// <summary>
		/// Called from toolStripButton1_Click. The base version does nothing.
		/// </summary>
		public virtual void GetChek() { }

		private void toolStripButton1_Click(object sender, EventArgs e) {
			GetChek();
		}

		private void CashOperation_FormClosed(object sender, FormClosedEventArgs e) {
		}

		private void textBoxBarcode_Leave(object sender, EventArgs e) {
			// Clearing the text raises TextChanged, so leaving the box also resets the quantity to
			// 1.
			textBoxBarcode.Text = String.Empty;
			buffer = String.Empty;
		}

		private void CashOperation_KeyPress(object sender, KeyPressEventArgs e) {
			char ch = e.KeyChar;
			// With KeyPreview on, digits typed into any box build up here, quantity digits
			// included. The 13th digit fills the barcode box and is marked handled so the focused
			// box does not get it. Any non-digit, Enter too, resets the buffer.
			if (Char.IsDigit(ch)) {
				buffer += ch;
				// The check is for exactly 13, and the buffer empties at once, so it never grows
				// past 13 digits.
				if (buffer.Length == 13) { 
					DoBarCodeInput(buffer);
                    buffer = String.Empty;
					e.Handled = true;
				}
			} else {
				buffer = String.Empty; 
			}
		}

		private void textBoxQntty_TextChanged(object sender, EventArgs e) {
			
			string value = textBoxQntty.Text;
			// An empty value, more than 3 characters or a non-integer resets the box to "1". For
			// example, "1234" becomes "1". The reset raises this event again, and "1" passes.
			if (String.IsNullOrEmpty(value))
			{
				textBoxQntty.Text = "1";
			}
			else if (value.Length > 3)
			{
				textBoxQntty.Text = "1";
			}
			else
			{
				int dig;
				if (!int.TryParse(value, out dig))
					textBoxQntty.Text = "1";
			}
		}

		private void textBoxBarcode_TextChanged(object sender, EventArgs e) {
			// Each new barcode starts at quantity 1 and clears the scanner buffer.
			textBoxQntty.Text = "1";
			buffer = String.Empty; 
		}

		private void ContinuePrintToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The status query must run first, because ResultCode is read only after it.
			Util.CashRecorder.GetECRStatus();
			// Printing resumes only when the status query leaves ResultCode at 3. Any other code
			// does nothing.
			if (Util.CashRecorder.ResultCode == 3)
			{
				Util.CashRecorder.ContinuePrint();
			}
		}

		/// <summary>
		/// Holds the two binding sources, which are created with it in InitializeComponent and
		/// disposed with it.
		/// </summary>
		private IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Column order here sets the index pairing used by the width handlers. The search grid's
		/// four columns line up with the first four receipt columns. Their starting widths differ,
		/// for example price at 150 against 120, until the user resizes one.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashOperation));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			this.toolStrip = new System.Windows.Forms.ToolStrip();
			this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCreate = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonClose = new System.Windows.Forms.ToolStripButton();
			this.toolStripButtonCancel = new System.Windows.Forms.ToolStripButton();
			this.toolStripSplitButton1 = new System.Windows.Forms.ToolStripSplitButton();
			this.checkAutomate = new System.Windows.Forms.ToolStripMenuItem();
			this.panelSearch = new System.Windows.Forms.Panel();
			this.searchedGoods = new System.Windows.Forms.DataGridView();
			this.manufacturerNameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.retailPriceDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.qnttyDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.goodsSearchBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.sales = new GarlaTo.DataSets.Sales();
			this.textBoxName = new System.Windows.Forms.TextBox();
			this.textBoxBarcode = new System.Windows.Forms.TextBox();
			this.textBoxQntty = new System.Windows.Forms.TextBox();
			this.labelQntty = new System.Windows.Forms.Label();
			this.labelBarcode = new System.Windows.Forms.Label();
			this.labelName = new System.Windows.Forms.Label();
			this.splitter = new System.Windows.Forms.Splitter();
			this.cashRegisterLines = new System.Windows.Forms.DataGridView();
			this.manufacturerNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.retailPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.qnttyDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.retailSumDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.cashRegisterLinesBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.cashRegisterLinesTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.CashRegisterLinesTableAdapter();
			this.goodsSearchTableAdapter = new GarlaTo.DataSets.SalesTableAdapters.GoodsSearchTableAdapter();
			this.ContinuePrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip.SuspendLayout();
			this.panelSearch.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchedGoods)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.goodsSearchBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sales)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cashRegisterLines)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cashRegisterLinesBindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip
			// 
			this.toolStrip.Font = new System.Drawing.Font("Tahoma", 16F);
			this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.toolStripButtonRefresh,
				this.toolStripButtonCreate,
				this.toolStripButtonClose,
				this.toolStripButtonCancel,
				this.toolStripSplitButton1});
			this.toolStrip.Location = new System.Drawing.Point(0, 0);
			this.toolStrip.Name = "toolStrip";
			this.toolStrip.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
			this.toolStrip.Size = new System.Drawing.Size(935, 34);
			this.toolStrip.TabIndex = 0;
			this.toolStrip.Text = "Панель инструментов";
			// 
			// toolStripButtonRefresh
			// 
			this.toolStripButtonRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonRefresh.Image")));
			this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
			this.toolStripButtonRefresh.Size = new System.Drawing.Size(129, 31);
			this.toolStripButtonRefresh.Text = "Обновить";
			this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
			// 
			// toolStripButtonCreate
			// 
			this.toolStripButtonCreate.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCreate.Image")));
			this.toolStripButtonCreate.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCreate.Name = "toolStripButtonCreate";
			this.toolStripButtonCreate.Size = new System.Drawing.Size(140, 31);
			this.toolStripButtonCreate.Text = "Новый чек";
			this.toolStripButtonCreate.Click += new System.EventHandler(this.toolStripButtonCreate_Click);
			// 
			// toolStripButtonClose
			// 
			this.toolStripButtonClose.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonClose.Image")));
			this.toolStripButtonClose.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonClose.Name = "toolStripButtonClose";
			this.toolStripButtonClose.Size = new System.Drawing.Size(157, 31);
			this.toolStripButtonClose.Text = "Закрыть чек";
			this.toolStripButtonClose.Click += new System.EventHandler(this.toolStripButtonClose_Click);
			// 
			// toolStripButtonCancel
			// 
			this.toolStripButtonCancel.Font = new System.Drawing.Font("Tahoma", 16F);
			this.toolStripButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCancel.Image")));
			this.toolStripButtonCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripButtonCancel.Name = "toolStripButtonCancel";
			this.toolStripButtonCancel.Size = new System.Drawing.Size(215, 31);
			this.toolStripButtonCancel.Text = "Аннулировать чек";
			this.toolStripButtonCancel.Click += new System.EventHandler(this.toolStripButtonCancel_Click);
			// 
			// toolStripSplitButton1
			// 
			this.toolStripSplitButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.checkAutomate,
				this.ContinuePrintToolStripMenuItem});
			this.toolStripSplitButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSplitButton1.Image")));
			this.toolStripSplitButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripSplitButton1.Name = "toolStripSplitButton1";
			this.toolStripSplitButton1.Size = new System.Drawing.Size(115, 31);
			this.toolStripSplitButton1.Text = "Сервис";
			// 
			// checkAutomate
			// 
			this.checkAutomate.Checked = true;
			this.checkAutomate.CheckOnClick = true;
			this.checkAutomate.CheckState = System.Windows.Forms.CheckState.Checked;
			this.checkAutomate.Name = "checkAutomate";
			this.checkAutomate.Size = new System.Drawing.Size(347, 32);
			this.checkAutomate.Text = "Новый чек \"автоматом\"";
			// 
			// panelSearch
			// 
			this.panelSearch.Controls.Add(this.searchedGoods);
			this.panelSearch.Controls.Add(this.textBoxName);
			this.panelSearch.Controls.Add(this.textBoxBarcode);
			this.panelSearch.Controls.Add(this.textBoxQntty);
			this.panelSearch.Controls.Add(this.labelQntty);
			this.panelSearch.Controls.Add(this.labelBarcode);
			this.panelSearch.Controls.Add(this.labelName);
			this.panelSearch.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSearch.Location = new System.Drawing.Point(0, 34);
			this.panelSearch.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.panelSearch.Name = "panelSearch";
			this.panelSearch.Padding = new System.Windows.Forms.Padding(0, 96, 0, 0);
			this.panelSearch.Size = new System.Drawing.Size(935, 225);
			this.panelSearch.TabIndex = 1;
			// 
			// searchedGoods
			// 
			this.searchedGoods.AllowUserToAddRows = false;
			this.searchedGoods.AllowUserToDeleteRows = false;
			this.searchedGoods.AutoGenerateColumns = false;
			this.searchedGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.searchedGoods.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.manufacturerNameDataGridViewTextBoxColumn1,
				this.nameDataGridViewTextBoxColumn1,
				this.retailPriceDataGridViewTextBoxColumn1,
				this.qnttyDataGridViewTextBoxColumn1});
			this.searchedGoods.DataSource = this.goodsSearchBindingSource;
			this.searchedGoods.Dock = System.Windows.Forms.DockStyle.Fill;
			this.searchedGoods.Location = new System.Drawing.Point(0, 96);
			this.searchedGoods.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.searchedGoods.MultiSelect = false;
			this.searchedGoods.Name = "searchedGoods";
			this.searchedGoods.ReadOnly = true;
			this.searchedGoods.RowHeadersWidth = 24;
			this.searchedGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.searchedGoods.Size = new System.Drawing.Size(935, 129);
			this.searchedGoods.TabIndex = 2;
			this.searchedGoods.TabStop = false;
			this.searchedGoods.KeyDown += new System.Windows.Forms.KeyEventHandler(this.searchedGoods_KeyDown);
			this.searchedGoods.CurrentCellChanged += new System.EventHandler(this.searchedGoods_CurrentCellChanged);
			this.searchedGoods.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.searchedGoods_ColumnWidthChanged);
			this.searchedGoods.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.searchedGoods_MouseDoubleClick);
			// 
			// manufacturerNameDataGridViewTextBoxColumn1
			// 
			this.manufacturerNameDataGridViewTextBoxColumn1.DataPropertyName = "ManufacturerName";
			this.manufacturerNameDataGridViewTextBoxColumn1.HeaderText = "Производитель";
			this.manufacturerNameDataGridViewTextBoxColumn1.Name = "manufacturerNameDataGridViewTextBoxColumn1";
			this.manufacturerNameDataGridViewTextBoxColumn1.ReadOnly = true;
			this.manufacturerNameDataGridViewTextBoxColumn1.Width = 200;
			// 
			// nameDataGridViewTextBoxColumn1
			// 
			this.nameDataGridViewTextBoxColumn1.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn1.HeaderText = "Наименование";
			this.nameDataGridViewTextBoxColumn1.Name = "nameDataGridViewTextBoxColumn1";
			this.nameDataGridViewTextBoxColumn1.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn1.Width = 300;
			// 
			// retailPriceDataGridViewTextBoxColumn1
			// 
			this.retailPriceDataGridViewTextBoxColumn1.DataPropertyName = "RetailPrice";
			dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle1.Format = "N2";
			dataGridViewCellStyle1.NullValue = null;
			this.retailPriceDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
			this.retailPriceDataGridViewTextBoxColumn1.HeaderText = "Цена";
			this.retailPriceDataGridViewTextBoxColumn1.Name = "retailPriceDataGridViewTextBoxColumn1";
			this.retailPriceDataGridViewTextBoxColumn1.ReadOnly = true;
			this.retailPriceDataGridViewTextBoxColumn1.Width = 150;
			// 
			// qnttyDataGridViewTextBoxColumn1
			// 
			this.qnttyDataGridViewTextBoxColumn1.DataPropertyName = "Qntty";
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle2.Format = "N0";
			dataGridViewCellStyle2.NullValue = null;
			this.qnttyDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
			this.qnttyDataGridViewTextBoxColumn1.HeaderText = "Количество";
			this.qnttyDataGridViewTextBoxColumn1.Name = "qnttyDataGridViewTextBoxColumn1";
			this.qnttyDataGridViewTextBoxColumn1.ReadOnly = true;
			this.qnttyDataGridViewTextBoxColumn1.Width = 150;
			// 
			// goodsSearchBindingSource
			// 
			this.goodsSearchBindingSource.DataMember = "GoodsSearch";
			this.goodsSearchBindingSource.DataSource = this.sales;
			// 
			// sales
			// 
			this.sales.DataSetName = "Sales";
			this.sales.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// textBoxName
			// 
			this.textBoxName.Location = new System.Drawing.Point(405, 46);
			this.textBoxName.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.textBoxName.Name = "textBoxName";
			this.textBoxName.Size = new System.Drawing.Size(441, 32);
			this.textBoxName.TabIndex = 1;
			this.textBoxName.Enter += new System.EventHandler(this.textBox_Enter);
			this.textBoxName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxName_KeyPress);
			// 
			// textBoxBarcode
			// 
			this.textBoxBarcode.Location = new System.Drawing.Point(153, 46);
			this.textBoxBarcode.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.textBoxBarcode.Name = "textBoxBarcode";
			this.textBoxBarcode.Size = new System.Drawing.Size(240, 32);
			this.textBoxBarcode.TabIndex = 0;
			this.textBoxBarcode.Enter += new System.EventHandler(this.textBox_Enter);
			this.textBoxBarcode.Leave += new System.EventHandler(this.textBoxBarcode_Leave);
			this.textBoxBarcode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxBarcode_KeyPress);
			this.textBoxBarcode.TextChanged += new System.EventHandler(this.textBoxBarcode_TextChanged);
			// 
			// textBoxQntty
			// 
			this.textBoxQntty.Location = new System.Drawing.Point(16, 46);
			this.textBoxQntty.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.textBoxQntty.Name = "textBoxQntty";
			this.textBoxQntty.Size = new System.Drawing.Size(121, 32);
			this.textBoxQntty.TabIndex = 3;
			this.textBoxQntty.Text = "1";
			this.textBoxQntty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.textBoxQntty.Enter += new System.EventHandler(this.textBox_Enter);
			this.textBoxQntty.Leave += new System.EventHandler(this.textBoxQntty_Leave);
			this.textBoxQntty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxQntty_KeyPress);
			this.textBoxQntty.TextChanged += new System.EventHandler(this.textBoxQntty_TextChanged);
			// 
			// labelQntty
			// 
			this.labelQntty.AutoSize = true;
			this.labelQntty.Location = new System.Drawing.Point(12, 15);
			this.labelQntty.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelQntty.Name = "labelQntty";
			this.labelQntty.Size = new System.Drawing.Size(133, 26);
			this.labelQntty.TabIndex = 4;
			this.labelQntty.Text = "Количество";
			// 
			// labelBarcode
			// 
			this.labelBarcode.AutoSize = true;
			this.labelBarcode.Location = new System.Drawing.Point(148, 15);
			this.labelBarcode.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelBarcode.Name = "labelBarcode";
			this.labelBarcode.Size = new System.Drawing.Size(119, 26);
			this.labelBarcode.TabIndex = 5;
			this.labelBarcode.Text = "Штрих-код";
			// 
			// labelName
			// 
			this.labelName.AutoSize = true;
			this.labelName.Location = new System.Drawing.Point(400, 15);
			this.labelName.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
			this.labelName.Name = "labelName";
			this.labelName.Size = new System.Drawing.Size(164, 26);
			this.labelName.TabIndex = 6;
			this.labelName.Text = "Наименование";
			// 
			// splitter
			// 
			this.splitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.splitter.Location = new System.Drawing.Point(0, 259);
			this.splitter.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.splitter.Name = "splitter";
			this.splitter.Size = new System.Drawing.Size(935, 6);
			this.splitter.TabIndex = 2;
			this.splitter.TabStop = false;
			// 
			// cashRegisterLines
			// 
			this.cashRegisterLines.AllowUserToAddRows = false;
			this.cashRegisterLines.AutoGenerateColumns = false;
			this.cashRegisterLines.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.cashRegisterLines.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
				this.manufacturerNameDataGridViewTextBoxColumn,
				this.nameDataGridViewTextBoxColumn,
				this.retailPriceDataGridViewTextBoxColumn,
				this.qnttyDataGridViewTextBoxColumn,
				this.retailSumDataGridViewTextBoxColumn});
			this.cashRegisterLines.DataSource = this.cashRegisterLinesBindingSource;
			this.cashRegisterLines.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cashRegisterLines.Location = new System.Drawing.Point(0, 265);
			this.cashRegisterLines.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.cashRegisterLines.MultiSelect = false;
			this.cashRegisterLines.Name = "cashRegisterLines";
			this.cashRegisterLines.RowHeadersWidth = 24;
			this.cashRegisterLines.Size = new System.Drawing.Size(935, 317);
			this.cashRegisterLines.TabIndex = 3;
			this.cashRegisterLines.TabStop = false;
			this.cashRegisterLines.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cashRegisterLines_CellValueChanged);
			this.cashRegisterLines.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.cashRegisterLines_ColumnWidthChanged);
			// 
			// manufacturerNameDataGridViewTextBoxColumn
			// 
			this.manufacturerNameDataGridViewTextBoxColumn.DataPropertyName = "ManufacturerName";
			this.manufacturerNameDataGridViewTextBoxColumn.HeaderText = "Производитель";
			this.manufacturerNameDataGridViewTextBoxColumn.Name = "manufacturerNameDataGridViewTextBoxColumn";
			this.manufacturerNameDataGridViewTextBoxColumn.Width = 200;
			// 
			// nameDataGridViewTextBoxColumn
			// 
			this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
			this.nameDataGridViewTextBoxColumn.HeaderText = "Наименование";
			this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
			this.nameDataGridViewTextBoxColumn.ReadOnly = true;
			this.nameDataGridViewTextBoxColumn.Width = 300;
			// 
			// retailPriceDataGridViewTextBoxColumn
			// 
			this.retailPriceDataGridViewTextBoxColumn.DataPropertyName = "RetailPrice";
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle3.Format = "N2";
			dataGridViewCellStyle3.NullValue = null;
			this.retailPriceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
			this.retailPriceDataGridViewTextBoxColumn.HeaderText = "Цена";
			this.retailPriceDataGridViewTextBoxColumn.Name = "retailPriceDataGridViewTextBoxColumn";
			this.retailPriceDataGridViewTextBoxColumn.ReadOnly = true;
			this.retailPriceDataGridViewTextBoxColumn.Width = 120;
			// 
			// qnttyDataGridViewTextBoxColumn
			// 
			this.qnttyDataGridViewTextBoxColumn.DataPropertyName = "Qntty";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "N0";
			dataGridViewCellStyle4.NullValue = null;
			this.qnttyDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
			this.qnttyDataGridViewTextBoxColumn.HeaderText = "Количество";
			this.qnttyDataGridViewTextBoxColumn.Name = "qnttyDataGridViewTextBoxColumn";
			this.qnttyDataGridViewTextBoxColumn.Width = 140;
			// 
			// retailSumDataGridViewTextBoxColumn
			// 
			this.retailSumDataGridViewTextBoxColumn.DataPropertyName = "RetailSum";
			dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N2";
			dataGridViewCellStyle5.NullValue = null;
			this.retailSumDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.retailSumDataGridViewTextBoxColumn.HeaderText = "Сумма";
			this.retailSumDataGridViewTextBoxColumn.Name = "retailSumDataGridViewTextBoxColumn";
			this.retailSumDataGridViewTextBoxColumn.ReadOnly = true;
			this.retailSumDataGridViewTextBoxColumn.Width = 150;
			// 
			// cashRegisterLinesBindingSource
			// 
			this.cashRegisterLinesBindingSource.DataMember = "CashRegisterLines";
			this.cashRegisterLinesBindingSource.DataSource = this.sales;
			// 
			// cashRegisterLinesTableAdapter
			// 
			this.cashRegisterLinesTableAdapter.ClearBeforeFill = true;
			// 
			// goodsSearchTableAdapter
			// 
			this.goodsSearchTableAdapter.ClearBeforeFill = true;
			// 
			// ContinuePrintToolStripMenuItem
			// 
			this.ContinuePrintToolStripMenuItem.Name = "ContinuePrintToolStripMenuItem";
			this.ContinuePrintToolStripMenuItem.Size = new System.Drawing.Size(347, 32);
			this.ContinuePrintToolStripMenuItem.Text = "Продолжить печать";
			this.ContinuePrintToolStripMenuItem.Click += new System.EventHandler(this.ContinuePrintToolStripMenuItem_Click);
			// 
			// CashOperation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(12F, 25F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(935, 582);
			this.Controls.Add(this.cashRegisterLines);
			this.Controls.Add(this.splitter);
			this.Controls.Add(this.panelSearch);
			this.Controls.Add(this.toolStrip);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.KeyPreview = true;
			this.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
			this.MinimumSize = new System.Drawing.Size(768, 552);
			this.Name = "CashOperation";
			this.ShowInTaskbar = false;
			this.Text = "CashOperation";
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CashOperation_FormClosed);
			this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CashOperation_KeyPress);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CashOperation_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CashOperation_KeyDown);
			this.toolStrip.ResumeLayout(false);
			this.toolStrip.PerformLayout();
			this.panelSearch.ResumeLayout(false);
			this.panelSearch.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.searchedGoods)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.goodsSearchBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sales)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cashRegisterLines)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cashRegisterLinesBindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		protected System.Windows.Forms.ToolStrip toolStrip;
		protected System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
		protected System.Windows.Forms.ToolStripButton toolStripButtonClose;
		protected System.Windows.Forms.ToolStripButton toolStripButtonCancel;
		protected System.Windows.Forms.Panel panelSearch;
		protected System.Windows.Forms.Splitter splitter;
		/// <summary>
		/// Only the manufacturer and quantity columns are editable. Edits there raise
		/// CellValueChanged and so reach LineUpdate.
		/// </summary>
		protected System.Windows.Forms.DataGridView cashRegisterLines;
		protected System.Windows.Forms.Label labelQntty;
		protected System.Windows.Forms.Label labelBarcode;
		protected System.Windows.Forms.Label labelName;
		protected System.Windows.Forms.TextBox textBoxName;
		protected System.Windows.Forms.TextBox textBoxBarcode;
		protected System.Windows.Forms.TextBox textBoxQntty;
		/// <summary>
		/// Read-only, with single full-row selection, so SelectedRows holds at most one row for the
		/// F11 check.
		/// </summary>
		protected System.Windows.Forms.DataGridView searchedGoods;
		/// <summary>
		/// The one dataset behind both binding sources and both table adapters' fills.
		/// </summary>
		protected GarlaTo.DataSets.Sales sales;
		protected System.Windows.Forms.BindingSource cashRegisterLinesBindingSource;
		protected GarlaTo.DataSets.SalesTableAdapters.CashRegisterLinesTableAdapter cashRegisterLinesTableAdapter;
		protected System.Windows.Forms.BindingSource goodsSearchBindingSource;
		protected GarlaTo.DataSets.SalesTableAdapters.GoodsSearchTableAdapter goodsSearchTableAdapter;
		protected System.Windows.Forms.ToolStripButton toolStripButtonCreate;
		protected System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn1;
		protected System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn1;
		protected System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn1;
		protected System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn1;
		protected System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
		protected System.Windows.Forms.DataGridViewTextBoxColumn manufacturerNameDataGridViewTextBoxColumn;
		protected System.Windows.Forms.DataGridViewTextBoxColumn retailPriceDataGridViewTextBoxColumn;
		protected System.Windows.Forms.DataGridViewTextBoxColumn qnttyDataGridViewTextBoxColumn;
		protected System.Windows.Forms.DataGridViewTextBoxColumn retailSumDataGridViewTextBoxColumn;
		private System.Windows.Forms.ToolStripSplitButton toolStripSplitButton1;
		/// <summary>
		/// Starts checked and toggles on each click. It is protected, so subclasses can read its
		/// state.
		/// </summary>
		protected System.Windows.Forms.ToolStripMenuItem checkAutomate;
		private System.Windows.Forms.ToolStripMenuItem ContinuePrintToolStripMenuItem;
	}
}
