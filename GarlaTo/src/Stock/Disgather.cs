/*
 * This form creates or shows a document that unpacks one stock batch into smaller child goods, and
 * all of its handlers share the first row of the Disgather table. The constructor records the
 * action type and, when viewing, the caller's current grid row, whose Id becomes docId. Load then
 * either adds a fresh row or fills the table by that Id, binds the text boxes to the row and locks
 * editing in view mode. Choosing a batch copies its data into the row, looks up the child goods,
 * and spreads the source price over one remainder unit plus the remaining units at a floored unit
 * price. Saving writes the row, reloads it by Id, appends a summary row to the caller's list and
 * switches the form to view mode.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

using GarlaTo.DataSets;
using GarlaTo.Dictionary;
using GarlaTo.Properties;
using GarlaTo.Util;

namespace GarlaTo.Stock
{
    /// <summary>Разборка товара</summary>
    public class Disgather : Form
    {
        // Строка документа с формы, вызвавшей данное окно
        private DataSets.Stock.DisgathersRow disgathersRow = null;
        // Формат заголовка окна
        private readonly string textFormat;
        // Форматирование значения цены для отображения
        private void price_Format(object sender, ConvertEventArgs e)
        {
            // Only decimals are formatted, as N2. Any other value, such as DBNull, shows as empty
            // text.
            if (e.DesiredType == typeof(string))
                e.Value = e.Value is decimal ? ((decimal)e.Value).ToString("N2") : string.Empty;
        }

        // Тип действия в окне
        private ActionType actionType;
        // Указатель на набор данных формы
        private Disgathers disgathers;
        #region Конструкторы класса Disgather
        /// <summary>Конструктор по умолчанию</summary>
        public Disgather() : this(ActionType.None, null) { }
        /// <summary>Конструктор создания нового</summary>
        /// <param name="actionType">Тип действия в окне</param>
        /// <param name="disgathers">Указатель на набор данных формы</param>
        public Disgather(ActionType actionType, Disgathers disgathers)
        {
            // Must run before textFormat is read, because it sets the designer title and also
            // creates the dataset and the table adapters that Load uses.
            InitializeComponent();

            // The designer title is a format string taking the document number and date. It is
            // kept before Text is replaced.
            textFormat = this.Text;
            // In Load, only New adds a row. Any other value takes the view path, including None
            // from the default constructor.
            this.actionType = actionType;
            // May be null, as with the default constructor. Then no caller row is taken here, and
            // saving skips updating the caller's list.
            this.disgathers = disgathers;
            // When opening an existing document, its row is taken from the caller's current grid
            // row. docId is derived from that row.
            if (actionType != ActionType.New && disgathers != null && disgathers.disgathersGridView.CurrentCell != null)
                disgathersRow = (DataSets.Stock.DisgathersRow)((DataRowView)disgathers.disgathersGridView.CurrentCell.OwningRow.DataBoundItem).Row;
        }
        #endregion
        /// <summary>Загрузка окна</summary>
        private void Disgather_Load(object sender, EventArgs e)
        {
            // The single Disgather row that every binding below attaches to.
            DataSets.Stock.DisgatherRow row = null;
            // For a new document this is a resource string. Otherwise it is the title format
            // filled with the document number and date.
            string docNumber = null;
            Binding b;
            
            // Errors from the fill or from binding are reported in a message box, and the form
            // stays open.
            try
            {
                if (actionType == ActionType.New)
                {
                    // NewDisgatherRow builds a row with the table's schema. It is not part of the
                    // table until AddDisgatherRow below.
                    row = this.stock.Disgather.NewDisgatherRow();
                    // New documents are stamped with today's date, the current time and the login.
                    row.DocDate = DateTime.Today;
                    row.MD = DateTime.Now;
                    row.MW = FirstForm.Login;
                    // The dataset was just created in InitializeComponent, so this row becomes row
                    // 0, which the button handlers read as stock.Disgather[0].
                    this.stock.Disgather.AddDisgatherRow(row);
                    docNumber = Resources.strNewDisgatherDoc;
                }
                else
                {
                    // Viewing an existing document: editing is turned off and Cancel becomes the
                    // close and default button.
                    buttonParty.Enabled =
                    textBoxNote.Enabled =
                    buttonAccept.Visible =
                    buttonAccept.Enabled = false;
                    // buttonCancel already carries DialogResult.Cancel, so after being relabelled
                    // as Close it still ends the dialog.
                    buttonCancel.Text = Resources.strClose;
                    // With Сохранить hidden, Enter now presses the close button.
                    AcceptButton = buttonCancel;
                    if (docId.HasValue)
                    {
                        // Because ClearBeforeFill is set, the table holds only the rows returned
                        // for this Id.
                        this.disgatherTableAdapter.Fill(this.stock.Disgather, docId.Value);
                        if (stock.Disgather.Count > 0)
                            row = this.stock.Disgather[0];
                    }
                    docNumber = string.Format(textFormat, row.DocNumber, row.DocDate);
                }
                // Связывание с полями формы
                textBoxName0.DataBindings.Add("Text", row, "GoodsName0");
                textBoxManufacturer.DataBindings.Add("Text", row, "ManufacturerName");
                textBoxBarcode0.DataBindings.Add("Text", row, "Barcode0");
                textBoxQntty0.DataBindings.Add("Text", row, "Qntty0");
                // The price bindings are built as Binding objects so price_Format can be attached
                // before each one is added.
                b = new Binding("Text", row, "RetailPrice0");
                b.Format += new ConvertEventHandler(price_Format);
                textBoxPrice0.DataBindings.Add(b);
                
                textBoxName1.DataBindings.Add("Text", row, "GoodsName1");
                textBoxBarcode1.DataBindings.Add("Text", row, "Barcode1");
                textBoxQntty1.DataBindings.Add("Text", row, "Qntty1");
                b = new Binding("Text", row, "RetailPrice1");
                b.Format += new ConvertEventHandler(price_Format);
                textBoxPrice1.DataBindings.Add(b);

                // Position 2 fields are read-only here. Their values come from code or the
                // database, never from the text boxes. The note is written back on validation.
                textBoxBarcode2.DataBindings.Add("Text", row, "Barcode2", false, DataSourceUpdateMode.Never, string.Empty);
                textBoxQntty2.DataBindings.Add("Text", row, "Qntty2", false, DataSourceUpdateMode.Never, string.Empty);
                b = new Binding("Text", row, "RetailPrice2", true, DataSourceUpdateMode.Never, string.Empty);
                b.Format += new ConvertEventHandler(price_Format);
                textBoxPrice2.DataBindings.Add(b);

                textBoxNote.DataBindings.Add("Text", row, "Note", false, DataSourceUpdateMode.OnValidation, string.Empty);
            }
            catch (SqlException sql)
            {
                // For server errors, the procedure name and the server's line number are shown
                // before the message.
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", sql.Procedure, sql.LineNumber, sql.Message), Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // The title is set even after an error, using whatever docNumber was reached.
            this.Text = docNumber;
        }
        // Выбор товара для разборки 
        private void buttonParty_Click(object sender, EventArgs e)
        {
            // This is the same row instance that Load bound the text boxes to.
            DataSets.Stock.DisgatherRow row;
            
            // The document always lives in the first row of the Disgather table. For a new
            // document, Load creates that row.
            if (stock.Disgather.Count > 0)
            {
                row = stock.Disgather[0];
                // A new chooser is created on each click and shown modally below.
                PartyChoice p = new PartyChoice(null, true, null, null);
                // Only batches that allow unpacking are offered.
                p.PartiesBindingSource.Filter = "AllowUnPack=true";
                // If the chooser is cancelled, the row is left untouched.
                if (p.ShowDialog(this) == DialogResult.OK)
                {
                    // This is the manager that the Load bindings joined, because they were bound
                    // to this row object.
                    BindingManagerBase cm = BindingContext[row];

                    int i;
                    decimal prc;
                    // Binding is suspended while many row fields are assigned, so the bound text
                    // boxes refresh once on ResumeBinding.
                    cm.SuspendBinding();
                    // BeginEdit keeps every assignment below as a proposed version. CancelEdit on
                    // a failed split then restores all of them, including PartyId and the source
                    // fields.
                    row.BeginEdit();
                    DataSets.Dictionary.PartiesRow pr = p.CurrentRow;
                    // The pack count of the chosen batch. It is the dividend of the split.
                    int r = pr.RetailPack;
                    int gid = pr.GoodsId;
                    decimal rp = pr.RetailPrice;
                    row.PartyId = pr.Id;
                    row.GoodsName0 = pr.Name;
                    row.ManufacturerName = pr.ManufacturerName;
                    row.Barcode0 = pr.Barcode;
                    row.RetailPrice0 = pr.RetailPrice;

                    // Child goods are looked up by the source goods id. Only the first returned
                    // row is used.
                    disgatheredGoodsTableAdapter.Fill(stock.DisgatheredGoods, gid);
                    // If no child goods are returned, only the source fields change, and EndEdit
                    // commits them with positions 1 and 2 left as they were.
                    if (stock.DisgatheredGoods.Count > 0)
                    {
                        DataSets.Stock.DisgatheredGoodsRow g = stock.DisgatheredGoods[0];
                        int r1 = g.RetailPack;
                        int id = g.Id;
                        // The document's GoodsId is set to the child goods id, not to the source
                        // goods id gid.
                        row.GoodsId = g.Id;
                        row.GoodsName1 = g.FullName;
                        // Integer division gives the unit count. For example, pack 12 over child
                        // pack 4 gives i = 3 and d = 0.
                        i = r / r1;
                        int d = r % r1;
                        // The source pack count must be an exact multiple of the child pack count.
                        // For example, 12 split by 5 leaves 2, so it is rejected.
                        if (d != 0)
                        {
                            MessageBox.Show("Невозможно разделить товар! Количество в родительском товаре в разделяемой упаковке не делиться нацело на количество в дочерней!");
                            row.CancelEdit();
                            cm.ResumeBinding();
                            // The suspended manager did not refresh the boxes, so ReadValue pushes
                            // the restored row values back into every bound control.
                            foreach (Binding binding in cm.Bindings) binding.ReadValue();
                            return;
                        }

                        // The unit price is the source price divided by the unit count. Example:
                        // price 10.00 split into 3 units gives 3.333…
                        prc = rp / i;
                        // A split must yield at least two units. Otherwise there is nothing to
                        // spread across the two positions.
                        if (i < 2)
                        {
                            // Equal packs pass the divisibility check but stop here. For example,
                            // 6 over 6 gives d = 0 and i = 1.
                            MessageBox.Show("Невозможно разделить товар!");
                            row.CancelEdit();
                            cm.ResumeBinding();
                            foreach (Binding binding in cm.Bindings) binding.ReadValue();
                            return;
                        }
                        // Rounds the unit price down to whole cents: 3.333… becomes 3.33. Flooring
                        // means the units at this price never add up to more than the source
                        // price.
                        prc = Math.Floor(prc * 100) / 100;
                        // One unit is held back so it can carry the rounding remainder. The other
                        // i units, 2 in the example, take the floored price.
                        i--;
                        // Remainder unit: 10.00 − 3.33 × 2 = 3.34. Position 1 (1 × 3.34) plus
                        // position 2 (2 × 3.33) equals the source price 10.00 exactly.
                        row.RetailPrice1 = rp - prc * i;
                        // Position 1 is a single unit that carries the rounding remainder.
                        row.Qntty1 = 1;
                        row.RetailPrice2 = prc;
                        // Qntty2 is i after the decrement, so Qntty1 + Qntty2 equals the full unit
                        // count: 1 + 2 = 3 in the example.
                        row.Qntty2 = i;
                    }
                    // EndEdit commits the proposed values. ResumeBinding then refreshes every
                    // bound box once, including the position 2 boxes that never write back.
                    row.EndEdit();
                    cm.ResumeBinding();
                }
            }
        }

        // Сохранить документ разделки
        private void buttonAccept_Click(object sender, EventArgs e)
        {
        // When the table is empty, Сохранить does nothing.
        if (stock.Disgather.Count > 0)
            {
            DataSets.Stock.DisgatherRow row = stock.Disgather[0];
            try
            {
                // Enter presses Сохранить without leaving the note box, so its text is written here.
                textBoxNote.DataBindings["Text"].WriteValue();
                // Sends the row's pending insert or update to the database. The Id read next, as
                // it stands after this call, is what drives the refill.
                this.disgatherTableAdapter.Update(row);
                int id = row.Id;
                // With ClearBeforeFill set, the refill replaces the table contents with the saved
                // document as reloaded by its Id. The row instance bound in Load is no longer the
                // table's row.
                this.disgatherTableAdapter.Fill(this.stock.Disgather, id);
                if (stock.Disgather.Count > 0)
                    {
                    row = stock.Disgather[0];
                    // The bound controls still point at the old row instance. So the barcodes and
                    // title are copied from the reloaded row by hand.
                    textBoxBarcode1.Text = row.Barcode1;
                    textBoxBarcode2.Text = row.Barcode2;
                    this.Text = string.Format(textFormat, row.DocNumber, row.DocDate);
                    }
                // Skipped when the form has no caller list or when the refill returned no row.
                if (disgathers != null && stock.Disgather.Count > 0)
                    {
                    // Appends a summary row to the calling list. Id is not among the constructor
                    // arguments, so it is set after the row is located.
                    disgathers.stock.Disgathers.AddDisgathersRow(row.DocDate, row.DocNumber, row.Note, row.MD, row.MW, row.GoodsName0, row.ManufacturerName, row.Barcode0, row.RetailPrice0);
                    // Moves the caller's current cell to the appended last row, keeping the
                    // current column (the first when it has none), so disgathersRow can be taken
                    // from it.
                    disgathers.disgathersGridView.CurrentCell = disgathers.disgathersGridView.Rows[disgathers.disgathersGridView.Rows.Count-1].Cells[disgathers.disgathersGridView.CurrentCell != null ? disgathers.disgathersGridView.CurrentCell.ColumnIndex : 0];
                    // Re-points disgathersRow at the new summary row, so docId and the
                    // AcceptChanges and RejectChanges calls below act on it.
                    disgathersRow = (DataSets.Stock.DisgathersRow)((DataRowView)disgathers.disgathersGridView.CurrentCell.OwningRow.DataBoundItem).Row;
                    // The summary row receives the saved document's Id, which was captured before
                    // the refill.
                    disgathersRow.Id = id;
                    }
                // After a successful save the form switches to read-only view, as in Load.
                buttonParty.Enabled =
                textBoxNote.Enabled =
                buttonAccept.Visible =
                buttonAccept.Enabled = false;
                buttonCancel.Text = Resources.strClose;
                AcceptButton = buttonCancel;
                // Marks both rows unchanged so they are not treated as pending edits.
                if (disgathersRow != null) disgathersRow.AcceptChanges();
                // Clears the pending state of the reloaded document row.
                this.stock.Disgather.AcceptChanges();
            }
            catch (SqlException sql)
            {
                // Undoes changes made to the caller's row before the failure.
                if (disgathersRow != null) disgathersRow.RejectChanges();
                // On failure the form stays in edit mode with Сохранить still shown, so the save
                // can be tried again.
                MessageBox.Show(this, string.Format("{0} ({1}): {2}", sql.Procedure, sql.LineNumber, sql.Message), Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Any other error is handled the same way: the caller's row is rolled back and the
                // form stays editable.
                if (disgathersRow != null) disgathersRow.RejectChanges();
                MessageBox.Show(this, ex.Message, Resources.strError, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            }
        }
        // Наборы данных
        private System.Windows.Forms.BindingSource disgatherBindingSource;
        /// <summary>
        /// Fills the Disgather table by document Id and writes row changes back. Each fill clears
        /// the table first.
        /// </summary>
        private DataSets.StockTableAdapters.DisgatherTableAdapter disgatherTableAdapter;
        /// <summary>
        /// Holds the binding sources created in InitializeComponent so that Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>Освободить все используемые ресурсы.</summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            // Only the component container is disposed here. The controls are released by the base
            // Form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Обязательный метод для поддержки конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupBoxSrc = new System.Windows.Forms.GroupBox();
            this.textBoxQntty0 = new System.Windows.Forms.TextBox();
            this.textBoxBarcode0 = new System.Windows.Forms.TextBox();
            this.labelBarcode0 = new System.Windows.Forms.Label();
            this.textBoxName0 = new System.Windows.Forms.TextBox();
            this.buttonParty = new System.Windows.Forms.Button();
            this.textBoxPrice0 = new System.Windows.Forms.TextBox();
            this.labelPrice0 = new System.Windows.Forms.Label();
            this.labelQntty0 = new System.Windows.Forms.Label();
            this.textBoxManufacturer = new System.Windows.Forms.TextBox();
            this.labelManufacturer = new System.Windows.Forms.Label();
            this.labelName0 = new System.Windows.Forms.Label();
            this.groupBoxDst = new System.Windows.Forms.GroupBox();
            this.textBoxBarcode2 = new System.Windows.Forms.TextBox();
            this.textBoxBarcode1 = new System.Windows.Forms.TextBox();
            this.labelBarcode1 = new System.Windows.Forms.Label();
            this.labelLine2 = new System.Windows.Forms.Label();
            this.textBoxQntty2 = new System.Windows.Forms.TextBox();
            this.textBoxPrice2 = new System.Windows.Forms.TextBox();
            this.textBoxQntty1 = new System.Windows.Forms.TextBox();
            this.textBoxPrice1 = new System.Windows.Forms.TextBox();
            this.labelQntty1 = new System.Windows.Forms.Label();
            this.labelPrice1 = new System.Windows.Forms.Label();
            this.labelLine1 = new System.Windows.Forms.Label();
            this.textBoxName1 = new System.Windows.Forms.TextBox();
            this.labelName1 = new System.Windows.Forms.Label();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.textBoxNote = new System.Windows.Forms.TextBox();
            this.labelNote = new System.Windows.Forms.Label();
            this.stock = new GarlaTo.DataSets.Stock();
            this.disgatherBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.disgatherTableAdapter = new GarlaTo.DataSets.StockTableAdapters.DisgatherTableAdapter();
            this.disgatheredGoodsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.disgatheredGoodsTableAdapter = new GarlaTo.DataSets.StockTableAdapters.DisgatheredGoodsTableAdapter();
            this.groupBoxSrc.SuspendLayout();
            this.groupBoxDst.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disgatherBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.disgatheredGoodsBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxSrc
            // 
            this.groupBoxSrc.Controls.Add(this.textBoxQntty0);
            this.groupBoxSrc.Controls.Add(this.textBoxBarcode0);
            this.groupBoxSrc.Controls.Add(this.labelBarcode0);
            this.groupBoxSrc.Controls.Add(this.textBoxName0);
            this.groupBoxSrc.Controls.Add(this.buttonParty);
            this.groupBoxSrc.Controls.Add(this.textBoxPrice0);
            this.groupBoxSrc.Controls.Add(this.labelPrice0);
            this.groupBoxSrc.Controls.Add(this.labelQntty0);
            this.groupBoxSrc.Controls.Add(this.textBoxManufacturer);
            this.groupBoxSrc.Controls.Add(this.labelManufacturer);
            this.groupBoxSrc.Controls.Add(this.labelName0);
            this.groupBoxSrc.Location = new System.Drawing.Point(12, 12);
            this.groupBoxSrc.Name = "groupBoxSrc";
            this.groupBoxSrc.Size = new System.Drawing.Size(474, 109);
            this.groupBoxSrc.TabIndex = 0;
            this.groupBoxSrc.TabStop = false;
            this.groupBoxSrc.Text = "Разукомплектовываемый товар";
            // 
            // textBoxQntty0
            // 
            this.textBoxQntty0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxQntty0.Location = new System.Drawing.Point(408, 80);
            this.textBoxQntty0.Name = "textBoxQntty0";
            this.textBoxQntty0.ReadOnly = true;
            this.textBoxQntty0.Size = new System.Drawing.Size(60, 20);
            this.textBoxQntty0.TabIndex = 10;
            this.textBoxQntty0.Text = "1";
            this.textBoxQntty0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxBarcode0
            // 
            this.textBoxBarcode0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBarcode0.Location = new System.Drawing.Point(100, 80);
            this.textBoxBarcode0.Name = "textBoxBarcode0";
            this.textBoxBarcode0.ReadOnly = true;
            this.textBoxBarcode0.Size = new System.Drawing.Size(94, 20);
            this.textBoxBarcode0.TabIndex = 6;
            // 
            // labelBarcode0
            // 
            this.labelBarcode0.Location = new System.Drawing.Point(6, 80);
            this.labelBarcode0.Name = "labelBarcode0";
            this.labelBarcode0.Size = new System.Drawing.Size(88, 20);
            this.labelBarcode0.TabIndex = 5;
            this.labelBarcode0.Text = "Штрих-код";
            this.labelBarcode0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName0
            // 
            this.textBoxName0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName0.Location = new System.Drawing.Point(100, 16);
            this.textBoxName0.Name = "textBoxName0";
            this.textBoxName0.ReadOnly = true;
            this.textBoxName0.Size = new System.Drawing.Size(348, 20);
            this.textBoxName0.TabIndex = 1;
            // 
            // buttonParty
            // 
            this.buttonParty.Location = new System.Drawing.Point(448, 16);
            this.buttonParty.Name = "buttonParty";
            this.buttonParty.Size = new System.Drawing.Size(20, 20);
            this.buttonParty.TabIndex = 2;
            this.buttonParty.Text = "…";
            this.buttonParty.UseVisualStyleBackColor = true;
            this.buttonParty.Click += new System.EventHandler(this.buttonParty_Click);
            // 
            // textBoxPrice0
            // 
            this.textBoxPrice0.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrice0.Location = new System.Drawing.Point(252, 80);
            this.textBoxPrice0.Name = "textBoxPrice0";
            this.textBoxPrice0.ReadOnly = true;
            this.textBoxPrice0.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice0.TabIndex = 8;
            this.textBoxPrice0.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelPrice0
            // 
            this.labelPrice0.Location = new System.Drawing.Point(211, 80);
            this.labelPrice0.Name = "labelPrice0";
            this.labelPrice0.Size = new System.Drawing.Size(35, 20);
            this.labelPrice0.TabIndex = 7;
            this.labelPrice0.Text = "Цена";
            this.labelPrice0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelQntty0
            // 
            this.labelQntty0.Location = new System.Drawing.Point(334, 80);
            this.labelQntty0.Name = "labelQntty0";
            this.labelQntty0.Size = new System.Drawing.Size(69, 20);
            this.labelQntty0.TabIndex = 9;
            this.labelQntty0.Text = "Количество";
            this.labelQntty0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxManufacturer
            // 
            this.textBoxManufacturer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxManufacturer.Location = new System.Drawing.Point(100, 48);
            this.textBoxManufacturer.Name = "textBoxManufacturer";
            this.textBoxManufacturer.ReadOnly = true;
            this.textBoxManufacturer.Size = new System.Drawing.Size(368, 20);
            this.textBoxManufacturer.TabIndex = 4;
            // 
            // labelManufacturer
            // 
            this.labelManufacturer.Location = new System.Drawing.Point(6, 48);
            this.labelManufacturer.Name = "labelManufacturer";
            this.labelManufacturer.Size = new System.Drawing.Size(88, 20);
            this.labelManufacturer.TabIndex = 3;
            this.labelManufacturer.Text = "Производитель";
            this.labelManufacturer.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName0
            // 
            this.labelName0.Location = new System.Drawing.Point(6, 16);
            this.labelName0.Name = "labelName0";
            this.labelName0.Size = new System.Drawing.Size(88, 20);
            this.labelName0.TabIndex = 0;
            this.labelName0.Text = "Наименование";
            this.labelName0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBoxDst
            // 
            this.groupBoxDst.Controls.Add(this.textBoxBarcode2);
            this.groupBoxDst.Controls.Add(this.textBoxBarcode1);
            this.groupBoxDst.Controls.Add(this.labelBarcode1);
            this.groupBoxDst.Controls.Add(this.labelLine2);
            this.groupBoxDst.Controls.Add(this.textBoxQntty2);
            this.groupBoxDst.Controls.Add(this.textBoxPrice2);
            this.groupBoxDst.Controls.Add(this.textBoxQntty1);
            this.groupBoxDst.Controls.Add(this.textBoxPrice1);
            this.groupBoxDst.Controls.Add(this.labelQntty1);
            this.groupBoxDst.Controls.Add(this.labelPrice1);
            this.groupBoxDst.Controls.Add(this.labelLine1);
            this.groupBoxDst.Controls.Add(this.textBoxName1);
            this.groupBoxDst.Controls.Add(this.labelName1);
            this.groupBoxDst.Location = new System.Drawing.Point(12, 127);
            this.groupBoxDst.Name = "groupBoxDst";
            this.groupBoxDst.Size = new System.Drawing.Size(474, 154);
            this.groupBoxDst.TabIndex = 1;
            this.groupBoxDst.TabStop = false;
            this.groupBoxDst.Text = "Разукомплектованный товар";
            // 
            // textBoxBarcode2
            // 
            this.textBoxBarcode2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBarcode2.Location = new System.Drawing.Point(100, 122);
            this.textBoxBarcode2.Name = "textBoxBarcode2";
            this.textBoxBarcode2.ReadOnly = true;
            this.textBoxBarcode2.Size = new System.Drawing.Size(102, 20);
            this.textBoxBarcode2.TabIndex = 10;
            // 
            // textBoxBarcode1
            // 
            this.textBoxBarcode1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxBarcode1.Location = new System.Drawing.Point(100, 80);
            this.textBoxBarcode1.Name = "textBoxBarcode1";
            this.textBoxBarcode1.ReadOnly = true;
            this.textBoxBarcode1.Size = new System.Drawing.Size(102, 20);
            this.textBoxBarcode1.TabIndex = 6;
            // 
            // labelBarcode1
            // 
            this.labelBarcode1.Location = new System.Drawing.Point(100, 48);
            this.labelBarcode1.Name = "labelBarcode1";
            this.labelBarcode1.Size = new System.Drawing.Size(76, 20);
            this.labelBarcode1.TabIndex = 2;
            this.labelBarcode1.Text = "Штрих-код";
            this.labelBarcode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLine2
            // 
            this.labelLine2.Location = new System.Drawing.Point(6, 122);
            this.labelLine2.Name = "labelLine2";
            this.labelLine2.Size = new System.Drawing.Size(88, 20);
            this.labelLine2.TabIndex = 9;
            this.labelLine2.Text = "Позиция 2";
            this.labelLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxQntty2
            // 
            this.textBoxQntty2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxQntty2.Location = new System.Drawing.Point(408, 122);
            this.textBoxQntty2.Name = "textBoxQntty2";
            this.textBoxQntty2.ReadOnly = true;
            this.textBoxQntty2.Size = new System.Drawing.Size(60, 20);
            this.textBoxQntty2.TabIndex = 12;
            this.textBoxQntty2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPrice2
            // 
            this.textBoxPrice2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrice2.Location = new System.Drawing.Point(252, 122);
            this.textBoxPrice2.Name = "textBoxPrice2";
            this.textBoxPrice2.ReadOnly = true;
            this.textBoxPrice2.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice2.TabIndex = 11;
            this.textBoxPrice2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxQntty1
            // 
            this.textBoxQntty1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxQntty1.Location = new System.Drawing.Point(408, 80);
            this.textBoxQntty1.Name = "textBoxQntty1";
            this.textBoxQntty1.ReadOnly = true;
            this.textBoxQntty1.Size = new System.Drawing.Size(60, 20);
            this.textBoxQntty1.TabIndex = 8;
            this.textBoxQntty1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // textBoxPrice1
            // 
            this.textBoxPrice1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxPrice1.Location = new System.Drawing.Point(252, 80);
            this.textBoxPrice1.Name = "textBoxPrice1";
            this.textBoxPrice1.ReadOnly = true;
            this.textBoxPrice1.Size = new System.Drawing.Size(76, 20);
            this.textBoxPrice1.TabIndex = 7;
            this.textBoxPrice1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // labelQntty1
            // 
            this.labelQntty1.Location = new System.Drawing.Point(396, 48);
            this.labelQntty1.Name = "labelQntty1";
            this.labelQntty1.Size = new System.Drawing.Size(72, 20);
            this.labelQntty1.TabIndex = 4;
            this.labelQntty1.Text = "Количество";
            this.labelQntty1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPrice1
            // 
            this.labelPrice1.Location = new System.Drawing.Point(252, 48);
            this.labelPrice1.Name = "labelPrice1";
            this.labelPrice1.Size = new System.Drawing.Size(76, 20);
            this.labelPrice1.TabIndex = 3;
            this.labelPrice1.Text = "Цена";
            this.labelPrice1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelLine1
            // 
            this.labelLine1.Location = new System.Drawing.Point(6, 80);
            this.labelLine1.Name = "labelLine1";
            this.labelLine1.Size = new System.Drawing.Size(88, 20);
            this.labelLine1.TabIndex = 5;
            this.labelLine1.Text = "Позиция 1";
            this.labelLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxName1
            // 
            this.textBoxName1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxName1.Location = new System.Drawing.Point(100, 16);
            this.textBoxName1.Name = "textBoxName1";
            this.textBoxName1.ReadOnly = true;
            this.textBoxName1.Size = new System.Drawing.Size(368, 20);
            this.textBoxName1.TabIndex = 1;
            // 
            // labelName1
            // 
            this.labelName1.Location = new System.Drawing.Point(6, 16);
            this.labelName1.Name = "labelName1";
            this.labelName1.Size = new System.Drawing.Size(88, 20);
            this.labelName1.TabIndex = 0;
            this.labelName1.Text = "Наименование";
            this.labelName1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(411, 324);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Отменить";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // buttonAccept
            // 
            this.buttonAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAccept.Location = new System.Drawing.Point(330, 324);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 4;
            this.buttonAccept.Text = "Сохранить";
            this.buttonAccept.UseVisualStyleBackColor = true;
            this.buttonAccept.Click += new System.EventHandler(this.buttonAccept_Click);
            // 
            // textBoxNote
            // 
            this.textBoxNote.Location = new System.Drawing.Point(106, 295);
            this.textBoxNote.Name = "textBoxNote";
            this.textBoxNote.Size = new System.Drawing.Size(380, 20);
            this.textBoxNote.TabIndex = 3;
            // 
            // labelNote
            // 
            this.labelNote.Location = new System.Drawing.Point(12, 295);
            this.labelNote.Name = "labelNote";
            this.labelNote.Size = new System.Drawing.Size(88, 20);
            this.labelNote.TabIndex = 2;
            this.labelNote.Text = "Примечание";
            this.labelNote.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // stock
            // 
            this.stock.DataSetName = "Stock";
            this.stock.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // disgatherBindingSource
            // 
            this.disgatherBindingSource.DataMember = "Disgather";
            this.disgatherBindingSource.DataSource = this.stock;
            // 
            // disgatherTableAdapter
            // 
            this.disgatherTableAdapter.ClearBeforeFill = true;
            // 
            // disgatheredGoodsBindingSource
            // 
            this.disgatheredGoodsBindingSource.DataMember = "DisgatheredGoods";
            this.disgatheredGoodsBindingSource.DataSource = this.stock;
            // 
            // disgatheredGoodsTableAdapter
            // 
            this.disgatheredGoodsTableAdapter.ClearBeforeFill = true;
            // 
            // Disgather
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(498, 351);
            this.Controls.Add(this.textBoxNote);
            this.Controls.Add(this.labelNote);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.groupBoxDst);
            this.Controls.Add(this.groupBoxSrc);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Disgather";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Документ разборки товара №{0} от {1:d}";
            this.Load += new System.EventHandler(this.Disgather_Load);
            this.groupBoxSrc.ResumeLayout(false);
            this.groupBoxSrc.PerformLayout();
            this.groupBoxDst.ResumeLayout(false);
            this.groupBoxDst.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.stock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disgatherBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.disgatheredGoodsBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        // ID документа из базы данных
        private int? docId { get { return disgathersRow == null ? (int?)null : disgathersRow.Id; } }
        private System.Windows.Forms.GroupBox groupBoxSrc;
        private System.Windows.Forms.TextBox textBoxName0;
        private System.Windows.Forms.Button buttonParty;
        private System.Windows.Forms.TextBox textBoxPrice0;
        private System.Windows.Forms.Label labelPrice0;
        private System.Windows.Forms.Label labelQntty0;
        private System.Windows.Forms.TextBox textBoxManufacturer;
        private System.Windows.Forms.Label labelManufacturer;
        private System.Windows.Forms.Label labelName0;
        private System.Windows.Forms.GroupBox groupBoxDst;
        private System.Windows.Forms.TextBox textBoxName1;
        private System.Windows.Forms.Label labelName1;
        private System.Windows.Forms.Label labelLine1;
        private System.Windows.Forms.Label labelPrice1;
        private System.Windows.Forms.Label labelQntty1;
        /// <summary>
        /// Shows Qntty2 as computed in buttonParty_Click. The box never writes back to the row.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxQntty2;
        /// <summary>
        /// Shows the floored unit price RetailPrice2 in N2 format through price_Format.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxPrice2;
        private System.Windows.Forms.TextBox textBoxQntty1;
        private System.Windows.Forms.TextBox textBoxPrice1;
        private System.Windows.Forms.Label labelLine2;
        /// <summary>
        /// Protected, so a derived form can reach the buttons that Load and buttonAccept_Click
        /// switch between edit and view modes.
        /// </summary>
        protected System.Windows.Forms.Button buttonCancel;
        protected System.Windows.Forms.Button buttonAccept;
        private System.Windows.Forms.Label labelBarcode0;
        /// <summary>
        /// Choosing a batch does not set Barcode1 or Barcode2. They appear only after saving,
        /// copied from the reloaded row.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxBarcode1;
        private System.Windows.Forms.Label labelBarcode1;
        private System.Windows.Forms.TextBox textBoxBarcode0;
        private System.Windows.Forms.TextBox textBoxBarcode2;
        private System.Windows.Forms.TextBox textBoxNote;
        private System.Windows.Forms.Label labelNote;
        /// <summary>
        /// The form's own dataset. Disgather holds the single document row, and DisgatheredGoods
        /// holds the child goods for the chosen source goods.
        /// </summary>
        private DataSets.Stock stock;
        private System.Windows.Forms.TextBox textBoxQntty0;
        private System.Windows.Forms.BindingSource disgatheredGoodsBindingSource;
        /// <summary>
        /// Loads the child goods of a source goods id. With ClearBeforeFill set, each batch choice
        /// replaces the previous list, and only its first row is used.
        /// </summary>
        private DataSets.StockTableAdapters.DisgatheredGoodsTableAdapter disgatheredGoodsTableAdapter;
    }
}
