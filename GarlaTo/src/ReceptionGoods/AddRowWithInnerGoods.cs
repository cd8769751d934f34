/*
 * Adds a line to a supplier invoice, or edits an existing invoice line held in CurrentRow. On Load
 * the certification-organisation combo is bound to the lazily loaded Sert table, and in Update
 * mode the controls are filled from the row. Typing in the count, tax rate, supplier price or
 * supplier price with tax runs CalculateForm, which fills in the other price and tax fields; the
 * IsChangeForm flag stops its own text writes from starting it again. Save updates the row through
 * a table adapter in Update mode, or validates, inserts through Nkld and refreshes the parent list
 * in Add mode. Every close is turned into Hide, so an instance can be shown again, for example
 * through the static Cache.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Globalization;
using System.Diagnostics;
using GarlaTo.Util;
using GarlaTo.Dictionary;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// Добавление позиций в накладную редактированием.
    /// </summary>
    public partial class AddRowWithInnerGoods : Form
    {
        /// <summary>
        /// Invoice id passed as the first argument of the insert. It is set by the two-argument
        /// constructor or the DocId property and otherwise stays 0.
        /// </summary>
        private int _docId;
        /// <summary>
        /// Parent list. It is set only by the two-argument constructor, and after a successful
        /// insert its list double-click handler is called to reload the lines.
        /// </summary>
        private WaybillsImportList _par;
        /// <summary>
        /// Row being edited. InitUpdate and UpdateRow read it with no null check, so it must be set
        /// before the form loads in Update mode.
        /// </summary>
        private DataSets.waybillsData.CurrentNaklRow _row;
        private ActionType _openAction = ActionType.Add;
        /// <summary>
        /// Static backing field for Cache, shared by all instances; this class only stores and
        /// returns it.
        /// </summary>
        private static AddRowWithInnerGoods _cashe;

        /// <summary>
        /// Goods table, loaded from the database on the first read of Data and kept until
        /// ClearData.
        /// </summary>
        private DataSets.Dictionary.vwGoodsDetailedDataTable _dt;
        private DataSets.waybillsData.SetificatedOrgDataTable _sert;
        /// <summary>
        /// Set while CalculateForm writes into text boxes, so the TextChanged handlers it triggers
        /// return at once instead of recalculating.
        /// </summary>
        private bool _isChangeForm = false;
        /// <summary>
        /// Goods list dialog, created on the first button4_Click and reused afterwards.
        /// </summary>
        private GoodsList _goodsList = null;

        /// <summary>
        /// Leaves the invoice id at 0, the parent null and the action at Add.
        /// </summary>
        public AddRowWithInnerGoods()
        {
            InitializeComponent();
        }

        public int DocId
        {
            get { return _docId; }
            set { _docId = value; }
        }

        public AddRowWithInnerGoods(int docId, WaybillsImportList par)
        {
            _docId = docId;
            _par = par;
            InitializeComponent();
        }

        public DataSets.waybillsData.CurrentNaklRow CurrentRow
        {
            get { return _row; }
            set { _row = value; }
        }

        public ActionType OpenAction
        {
            get { return _openAction; }
            set { _openAction = value; }
        }

        /// <summary>
        /// Edit constructor; the invoice id stays 0 and there is no parent to refresh.
        /// </summary>
        public AddRowWithInnerGoods(DataSets.waybillsData.CurrentNaklRow row, ActionType actType)
        {
            CurrentRow = row;
            OpenAction = actType;
            InitializeComponent();
        }

        /// <summary>
        /// Static slot that callers can use to hold one reusable form; nothing in this class reads
        /// it.
        /// </summary>
        public static AddRowWithInnerGoods Cache
        {
            get { return _cashe; }
            set { _cashe = value; }
        }

        /// <summary>
        /// Lazy load: the first read runs the adapter query and later reads return the same table
        /// until ClearData sets it back to null.
        /// </summary>
        public DataSets.Dictionary.vwGoodsDetailedDataTable Data
        {
            get
            {
                if (_dt == null)
                {
                    DataSets.DictionaryTableAdapters.vwGoodsDetailedTableAdapter ta =
                        new DataSets.DictionaryTableAdapters.vwGoodsDetailedTableAdapter();
                    _dt = ta.GetData();
                }
                return _dt;
            }
        }

        /// <summary>
        /// Certification organisations, loaded on first read in the same way and used as the
        /// combo's data source.
        /// </summary>
        public DataSets.waybillsData.SetificatedOrgDataTable Sert
        {
            get
            {
                if (_sert == null)
                {
                    DataSets.waybillsDataTableAdapters.SetificatedOrgTableAdapter tea = new
                        DataSets.waybillsDataTableAdapters.SetificatedOrgTableAdapter();
                    _sert = tea.GetData();
                }
                return _sert;
            }
        }

        /// <summary>
        /// The next read of Data or Sert queries the database again. The combo is not rebound,
        /// because Load binds it only while its DataSource is null.
        /// </summary>
        public void ClearData()
        {
            _dt = null;
            _sert = null;
        }

        /// <summary>
        /// Binds the combo only when it has no source yet. Load fires on first display, not when a
        /// hidden form is shown again, so a reused instance is not refilled here.
        /// </summary>
        private void AddRowWithInnerGoods_Load(object sender, EventArgs e)
        {
            if (cbCertificateOrg.DataSource == null) cbCertificateOrg.DataSource = Sert;
            if (OpenAction == ActionType.Update)
            {
                InitUpdate();
            }
            

        }

        /// <summary>
        /// Copies each non-null column into its control; null columns leave the designer defaults,
        /// such as tax rate 10 and unchecked date pickers. Setting texts fires TextChanged
        /// handlers, so CalculateForm can run during filling. Once count and rate are set,
        /// assigning the price with tax recomputes supplier price, tax sum and sum without tax. The
        /// tax sum is assigned afterwards and takes the stored value, while the sum without tax,
        /// assigned earlier, keeps the computed one.
        /// </summary>
        private void InitUpdate()
        {
            // Clears the no-tax option so recalculation triggered by count or rate works from the
            // price with tax.
            rbNoNDS.Checked = false;
            txbCount.Text = CurrentRow.Count.ToString();
            if (!CurrentRow.IsRetailMarkupNull())
                txbMarkUp.Text = CurrentRow.RetailMarkup.ToString();
            selecter1.SelectedValue = CurrentRow.GoodsId;
            selecter1.SelectedText = CurrentRow.FullName+" "+CurrentRow.ManufacturerName;

            if (!CurrentRow.IsRetailPriceNull())
                txbRetailPrice.Text = CurrentRow.RetailPrice.ToString();
            if (!CurrentRow.IsNDSTaxNull())
                txbNDSTax.Text = CurrentRow.NDSTax.ToString();
            if (!CurrentRow.IsSupplierSumNOTAXNull())
                txbSummNoNDS.Text = CurrentRow.SupplierSumNOTAX.ToString();
            if (!CurrentRow.IsSupplierPriceNull())
                txbPriceSupplaerWithNDS.Text = CurrentRow.SupplierPrice.ToString();
            if (!CurrentRow.IsNDSValueNull())
                txbNDSSumm.Text = CurrentRow.NDSValue.ToString();
            if (!CurrentRow.IsImportMarkupNull())
                txbImportMarkUp.Text = CurrentRow.ImportMarkup.ToString();
            if (!CurrentRow.IsManufacturerPriceNull())
                txbManufacturerPrice.Text = CurrentRow.ManufacturerPrice.ToString();

            // A picker is checked only when the row has that date; UpdateRow sends null for
            // unchecked pickers.
            if (!CurrentRow.IsReadyBeforeNull())
            {
                dtpReadyBefore.Checked = true;
                dtpReadyBefore.Value = CurrentRow.ReadyBefore;
            }
            if (!CurrentRow.IsMadeDateNull())
            {
                dtpMadeDate.Checked = true;
                dtpMadeDate.Value = CurrentRow.MadeDate;
            }
            if (!CurrentRow.IsReestrPriceNull())
                txbReestrPrice.Text = CurrentRow.ReestrPrice.ToString();
            if (!CurrentRow.IsReestrDateNull())
            {
                dtpReestrDate.Checked = true;
                dtpReestrDate.Value = CurrentRow.ReestrDate;
            }
            if (!CurrentRow.IsGTDNumberNull())
                txbGTDNumber.Text = CurrentRow.GTDNumber;
            if (!CurrentRow.IsCertificateNumberNull())
                txbCertificateNumber.Text = CurrentRow.CertificateNumber;
            if (!CurrentRow.IsCertificateDateNull())
            {
                dtpCertificateDate.Checked = true;
                dtpCertificateDate.Value = CurrentRow.CertificateDate;
            } 
            if (!CurrentRow.IsSupplierMarkupNull())
                txbSupplierMarkUp.Text = CurrentRow.SupplierMarkup.ToString();
            if (!CurrentRow.IsNoteNull())
                txbNote.Text = CurrentRow.Note;
            if (!CurrentRow.IsBatchNumberNull())
                txbSerija.Text = CurrentRow.BatchNumber;
        }
        /// <summary>
        /// Drops both cached tables so they reload on next access.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ClearData();
        }

        private void cbGoods_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void AddRowWithInnerGoods_Shown(object sender, EventArgs e)
        {
        }


        /// <summary>
        /// Cancel button. The designer sets CausesValidation false on it, so it works even while a
        /// field fails validation.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Hide();
        }

        /// <summary>
        /// Saves the edited row without calling ValidateChildren first; any exception inside the
        /// try is shown in a message box and the method returns normally.
        /// </summary>
        private void UpdateRow()
        {
            // A date is sent only when its picker's check box is ticked, otherwise null goes to
            // Util.Convert.ToDateTime.
            object ReadyBeforeValue = null;
            if (dtpReadyBefore.Checked) ReadyBeforeValue = dtpReadyBefore.Value;

            object MadeDateValue = null;
            if (dtpMadeDate.Checked) MadeDateValue = dtpMadeDate.Value;

            object ReestrDateValue = null;
            if (dtpReestrDate.Checked) ReestrDateValue = dtpReestrDate.Value;

            object CertificateDateValue = null;
            if (dtpCertificateDate.Checked) CertificateDateValue = dtpCertificateDate.Value;



            // An empty rate box falls back to 10; otherwise the text must convert to a byte from 0
            // to 255.
            byte NDSVale = 10;
            if (!string.IsNullOrEmpty(txbNDSTax.Text))
                NDSVale = System.Convert.ToByte(txbNDSTax.Text);


            // Runs the update procedure through the adapter's GetData. Barcode, supplier goods id,
            // row Id and MD come from CurrentRow, and the remaining arguments come from the
            // controls in the order given by the inline comments.
            DataSets.waybillsDataTableAdapters.SupplierInvoiceLinesUpdateTableAdapter ta = new
                DataSets.waybillsDataTableAdapters.SupplierInvoiceLinesUpdateTableAdapter();
            try
            {
                ta.GetData(
                    (int)selecter1.SelectedValue, //@GoodsId int ,
                    CurrentRow.BarCode,
                    System.Convert.ToInt32(txbCount.Text), // @Quantity int ,
                    Util.Convert.ToInt32(txbCount.Text), // @QuantityShipped int ,
                    CurrentRow.SupplierGoodsId, // @SupplierGoodsId int ,
                    Util.Convert.ToDecimal(txbManufacturerPrice.Text), // @ManufOutlayPNds decimal ,
                    Util.Convert.ToDecimal(txbPriceSupplaerWithNDS.Text), // @SupplierPNds decimal ,
                    Util.Convert.ToDecimal(txbSummNoNDS.Text), //@SupplierSumNOTAX decimal ,
                    Util.Convert.ToDouble(txbImportMarkUp.Text), // @ImportMarkup float ,
                    Util.Convert.ToDouble(txbSupplierMarkUp.Text), // @SupplierMarkup float ,
                    txbSerija.Text, // @BatchNumber nvarchar (50),
                    Util.Convert.ToDateTime(ReadyBeforeValue), // @ReadyBefore datetime,
                    Util.Convert.ToDateTime(MadeDateValue), // @MadeDate datetime,
                    NDSVale,  // @NDSTax tinyint,
                    Util.Convert.ToDecimal(txbNDSSumm.Text), // @NDSValue decimal,
                    Util.Convert.ToDecimal(txbReestrPrice.Text), // @ReestrPrice decimal,
                    Util.Convert.ToDateTime(ReestrDateValue), // @ReestrDate datetime
                    txbGTDNumber.Text, // @GTDNumber nvarchar(50),
                    txbCertificateNumber.Text, // @CertificateNumber nvarchar(50),
                    Util.Convert.ToDateTime(CertificateDateValue), // @CertificateDate datetime,
                    (int)cbCertificateOrg.SelectedValue, // @SertificatedOrgId int,
                    Util.Convert.ToDouble(txbMarkUp.Text), // @RetailMarkup float ,
                    Util.Convert.ToDecimal(txbRetailPrice.Text), //@RetailPrice decimal
                    txbNote.Text, //@Note varchar(255) = null ,
                    System.DateTime.Now, //@InsertDate datetime = null ,
                    FirstForm.Login, //@Insertor varchar(255) = null ,
                    CurrentRow.Id, //  @Id int ,
                    CurrentRow.MD // @MD datetime = null 
                    );
            }
            catch (Exception ex)
            {
                // The failure is only reported, so button2_Click still closes the form after it.
                MessageBox.Show(ex.Message, "Ошибка");
            }
        }

        /// <summary>
        /// Запись.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Update mode skips validation; Close is cancelled by FormClosing and becomes Hide.
            if (OpenAction == ActionType.Update)
            {
                UpdateRow();
                Close();
            }
            else
            {
                // Stops when any Validating handler cancels: count, retail price, markup, supplier
                // price or tax sum.
                if (!ValidateChildren(ValidationConstraints.Enabled)) return;

                object ReadyBeforeValue = null;
                if (dtpReadyBefore.Checked) ReadyBeforeValue = dtpReadyBefore.Value;

                object MadeDateValue = null;
                if (dtpMadeDate.Checked) MadeDateValue = dtpMadeDate.Value;

                object ReestrDateValue = null;
                if (dtpReestrDate.Checked) ReestrDateValue = dtpReestrDate.Value;

                object CertificateDateValue = null;
                if (dtpCertificateDate.Checked) CertificateDateValue = dtpCertificateDate.Value;

                // Same rate rule as UpdateRow: empty means 10.
                byte NDSVale = 10;
                if (!string.IsNullOrEmpty(txbNDSTax.Text))
                    NDSVale = System.Convert.ToByte(txbNDSTax.Text);

                int goodsId = (int)selecter1.SelectedValue;
                // With nothing selected in the combo, organisation id 1 is sent.
                int sertOrgId = 1;
                if (cbCertificateOrg.SelectedValue != null)
                    sertOrgId = (int) cbCertificateOrg.SelectedValue;
                try
                {
                    // Inserts into _docId with a null barcode and supplier goods id fixed at 1;
                    // the other arguments come from the controls.
                    GarlaTo.Data.Nkld.SupplierInvoiceLinesInsert(_docId,
                        goodsId, // @GoodsId int ,
                        null,
                        System.Convert.ToInt32(txbCount.Text), // @Quantity int ,
                        Util.Convert.ToInt32(txbCount.Text), // @QuantityShipped int ,
                        1, // @SupplierGoodsId int ,
                        Util.Convert.ToDecimal(txbManufacturerPrice.Text), // @ManufOutlayPNds decimal ,
                        Util.Convert.ToDecimal(txbPriceSupplaerWithNDS.Text), // @SupplierPNds decimal ,
                        Util.Convert.ToDecimal(txbSummNoNDS.Text), //@SupplierSumNOTAX decimal ,
                        Util.Convert.ToDouble(txbImportMarkUp.Text), // @ImportMarkup float ,
                        Util.Convert.ToDouble(txbSupplierMarkUp.Text), // @SupplierMarkup float ,
                        txbSerija.Text, // @BatchNumber nvarchar (50),
                        Util.Convert.ToDateTime(ReadyBeforeValue), // @ReadyBefore datetime,
                        Util.Convert.ToDateTime(MadeDateValue), // @MadeDate datetime,
                        NDSVale,  // @NDSTax tinyint,
                        Util.Convert.ToDecimal(txbNDSSumm.Text), // @NDSValue decimal,
                        Util.Convert.ToDecimal(txbReestrPrice.Text), // @ReestrPrice decimal,
                        Util.Convert.ToDateTime(ReestrDateValue), // @ReestrDate datetime
                        txbGTDNumber.Text, // @GTDNumber nvarchar(50),
                        txbCertificateNumber.Text, // @CertificateNumber nvarchar(50),
                        Util.Convert.ToDateTime(CertificateDateValue), // @CertificateDate datetime,
                        sertOrgId, // @SertificatedOrgId int,
                        Util.Convert.ToDouble(txbMarkUp.Text), // @RetailMarkup float ,
                        Util.Convert.ToDecimal(txbRetailPrice.Text), //@RetailPrice decimal
                        txbNote.Text, //@Note varchar(255) = null ,
                        DateTime.Now, //@InsertDate datetime = null ,
                        FirstForm.Login //@Insertor varchar(255) = null                 
                        );
                    // Refreshes the parent's line list by calling its double-click handler
                    // directly, only when a parent was given.
                    if (_par != null)
                        _par.lbNaklList_DoubleClick(_par.lbNaklList, EventArgs.Empty);
                }
                catch (Exception excp)
                {
                    // On failure the form stays open with the entered values so the user can
                    // correct them.
                    Debug.WriteLine(excp.ToString());
                    MessageBox.Show(excp.Message, "Ошибка");
                    return;
                }


                // Success hides the form; the instance keeps its field values for the next
                // showing.
                Hide();
            } // iF NEW RECORD
        }

        /// <summary>
        /// Cancelling keeps focus in the box until Validator accepts the text as a decimal.
        /// </summary>
        private void txbRetailPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !Validator.DecimalValidation(txbRetailPrice, string.Empty);
        }

        private void txbMarkUp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !Validator.DoubleValidation(txbMarkUp, string.Empty);
        }

        /// <summary>
        /// An empty supplier price is accepted, because the price can be derived from the price
        /// with tax.
        /// </summary>
        private void txbSupplierPrice_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(txbSupplierPrice.Text))
            {
                e.Cancel = false;
                return;
            }
            e.Cancel = !Validator.DecimalValidation(txbSupplierPrice, string.Empty);
        }

        private void txbNDSSumm_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !Validator.DecimalValidation(txbNDSSumm, string.Empty);
        }

        /// <summary>
        /// Every close, including Close in button2_Click and the dialog-result buttons, is
        /// cancelled and the form is only hidden.
        /// </summary>
        private void AddRowWithInnerGoods_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            Hide();
        }

        /// <summary>
        /// Character 8 (backspace) passes; any other key except a digit, comma or period is
        /// swallowed with a beep. Pasted text is not filtered here, so Validating still checks it.
        /// </summary>
        private void txbRetailPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return;
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != ',' && e.KeyChar != '.')
            {
                e.Handled = true;
                Console.Beep();
            }
        }

        private void txbCount_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void txbCount_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !Validator.Int32Validation(txbCount, string.Empty);
        }

        /// <summary>
        /// Count accepts only digits and backspace.
        /// </summary>
        private void txbCount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 8) return;
            if (!Char.IsDigit(e.KeyChar) )
            {
                e.Handled = true;
                Console.Beep();
            }
        }

        /// <summary>
        /// An empty rate means the line is not taxed and CalculateForm stops; any non-empty text
        /// counts as taxed, even if it is not a number.
        /// </summary>
        public bool IsNDS
        {
            get
            {
                string val = txbNDSTax.Text;
                if (String.IsNullOrEmpty(val))
                {
                    return false;
                    // значит не облагается ндс 
                }
                return true;
            }
        }

        /// <summary>
        /// An empty box shows a message, moves focus there and returns 0; text that does not parse
        /// as a byte returns 0 with no message. CalculateForm reads it only after IsNDS has
        /// returned true.
        /// </summary>
        public byte NDS
        {
            get
            {
                string val = txbNDSTax.Text;
                if (String.IsNullOrEmpty(val))
                {
                    MessageBox.Show(@"Должно быть введено число или ничего");
                    txbNDSTax.Focus();
                    return 0;
                }
                byte res;
                if (!byte.TryParse(val, out res))
                {
                    return 0;
                }
                return res;
            }
            set
            {
                txbNDSTax.Text = value.ToString();
            }
        }

        /// <summary>
        /// Checks only that the box is non-empty, without parsing, unlike IsSupplierPrice.
        /// </summary>
        public bool IsSupplierPriceWithNDS
        {
            get
            {
                string val = txbPriceSupplaerWithNDS.Text;
                if (String.IsNullOrEmpty(val)) return false;
                return true;
            }
        }

        /// <summary>
        /// A comma becomes a period before parsing with the invariant culture, so "12,5" reads as
        /// 12.5. Unparsable text shows a message, moves focus there and gives 0. The setter writes
        /// in the current culture, which this getter reads back whichever separator is used.
        /// </summary>
        public decimal SupplierPriceWithNDS
        {
            get
            {
                string val = txbPriceSupplaerWithNDS.Text;
                if (String.IsNullOrEmpty(val))
                {
                    return new decimal(0);
                }
                val = val.Replace(',', '.');
                decimal res;
                if (!decimal.TryParse(val, NumberStyles.Number, CultureInfo.InvariantCulture, out res))
                {
                    MessageBox.Show(@"Должно быть введено вещественное число или ничего");
                    txbPriceSupplaerWithNDS.Focus();
                    return new decimal(0);
                }
                return res;
            }
            set { txbPriceSupplaerWithNDS.Text = value.ToString(); }
        }

        /// <summary>
        /// True only when the text parses as a decimal after the comma is replaced.
        /// </summary>
        public bool IsSupplierPrice
        {
            get
            {
                string val = txbSupplierPrice.Text;
                if (String.IsNullOrEmpty(val)) return false;
                val = val.Replace(',', '.');
                decimal res;
                if (!decimal.TryParse(val, NumberStyles.Number, CultureInfo.InvariantCulture, out res))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns 0 for empty or unparsable text, with no message.
        /// </summary>
        public decimal SupplierPrice
        {
            get
            {
                string val = txbSupplierPrice.Text;
                if (String.IsNullOrEmpty(val)) return new decimal(0);
                val = val.Replace(',', '.');
                decimal res;
                if (!decimal.TryParse(val, NumberStyles.Number, CultureInfo.InvariantCulture, out res))
                {
                    return new decimal(0);
                }
                return res;
            }
            set { txbSupplierPrice.Text = value.ToString(); }
        }

        /// <summary>
        /// Parses with the current culture; an empty box or non-integer text gives false.
        /// </summary>
        public bool IsCount
        {
            get
            {
                string val = txbCount.Text;
                if (String.IsNullOrEmpty(val)) return false;
                int res;
                if (!int.TryParse(val, out res))
                {
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Returns 0 whenever IsCount is false, so a bad count turns derived sums into 0.
        /// </summary>
        public int Count
        {
            get
            {
                if (!IsCount) return 0;
                string val = txbCount.Text;
                int res;
                if (!int.TryParse(val, out res))
                {
                    txbCount.Text = string.Empty;
                    txbCount.Focus();
                    return 0;
                }
                return res;
            }
        }

        /// <summary>
        /// Public, so callers can set it to fill fields without starting recalculation.
        /// </summary>
        public bool IsChangeForm
        {
            get { return _isChangeForm; }
            set { _isChangeForm = value; }
        }

        private void txbSupplierPrice_TextChanged(object sender, EventArgs e)
        {
            if (IsChangeForm) return;
            CalculateForm(txbSupplierPrice);
        }

        private void txbPriceSupplaerWithNDS_TextChanged(object sender, EventArgs e)
        {
            if (IsChangeForm) return;
            CalculateForm(txbPriceSupplaerWithNDS);
        }

        private void txbNDSTax_TextChanged(object sender, EventArgs e)
        {
            if (IsChangeForm) return;
            CalculateForm(txbNDSTax);
        }

        /// <summary>
        /// An empty count does nothing, so clearing the box does not reset the sums.
        /// </summary>
        private void txbCount_TextChanged(object sender, EventArgs e)
        {
            if (IsChangeForm) return;
            string val = txbCount.Text;
            if (String.IsNullOrEmpty(val)) return;
            CalculateForm(txbCount);
        }

        /// <summary>
        /// Sets the flag before writing anything, and every exit clears it. The guards require a
        /// parsable count, at least one supplier price and a non-empty rate. The box that triggered
        /// the call picks the direction; a count or rate change uses the radio buttons instead.
        /// </summary>
        private void CalculateForm(TextBox tb)
        {
            IsChangeForm = true;
            if (!IsCount)
            {
                IsChangeForm = false;
                return;
            }
            if (!IsSupplierPrice && !IsSupplierPriceWithNDS)
            {
                IsChangeForm = false;
                return;
            }
            if (!IsNDS)
            {
                IsChangeForm = false;
                return;
            }
            if (tb == txbSupplierPrice)
            {
                // Price 100, rate 10, count 3: v = 100 + 100*10/100 = 110, tax sum (110 - 100)*3 =
                // 30, and sum without tax 100*3 = 300. The division is decimal, so fractional tax
                // is kept.
                decimal v = SupplierPrice + SupplierPrice*NDS/100;
                SupplierPriceWithNDS = v;
                txbNDSSumm.Text = ((v - SupplierPrice)*Count).ToString();
                txbSummNoNDS.Text = (SupplierPrice*Count).ToString();
                IsChangeForm = false;
                return;
            }
            if (tb == txbPriceSupplaerWithNDS)
            {
                // Takes the tax back out of the gross price: gross 100 at rate 10 gives 100*10/110
                // = 9.0909, rounded away from zero to 9.09, so the net price is 90.91.
                // SupplierPrice on the next lines reads back that written value, giving a tax sum
                // of 9.09 per unit times the count.
                decimal v = SupplierPriceWithNDS*(NDS/System.Convert.ToDecimal(100 + NDS));
                v = Decimal.Round(v, 2, MidpointRounding.AwayFromZero);
                v = SupplierPriceWithNDS - v;
                txbSupplierPrice.Text = v.ToString();
                txbNDSSumm.Text = ((SupplierPriceWithNDS - SupplierPrice)*Count).ToString();
                txbSummNoNDS.Text = (SupplierPrice*Count).ToString();
                IsChangeForm = false;
                return;
            }
            // After a count or rate change with "with tax" selected, the gross price stays fixed
            // and the net price is derived from it, as above.
            if (rbWithNDS.Checked && IsSupplierPriceWithNDS)
            {
                decimal v = SupplierPriceWithNDS*(NDS/System.Convert.ToDecimal(100 + NDS));
                v = Decimal.Round(v, 2, MidpointRounding.AwayFromZero);
                v = SupplierPriceWithNDS - v;
                txbSupplierPrice.Text = v.ToString();
                txbNDSSumm.Text = ((SupplierPriceWithNDS - SupplierPrice)*Count).ToString();
                txbSummNoNDS.Text = (SupplierPrice*Count).ToString();
                IsChangeForm = false;
                return;
            }
            // With "without tax" selected, the net price stays fixed and the gross price is
            // derived. If neither branch matches, for example because the selected price box is
            // empty or unparsable, nothing is recomputed.
            if (rbNoNDS.Checked && IsSupplierPrice)
            {

                decimal v = SupplierPrice + SupplierPrice*NDS/100;
                SupplierPriceWithNDS = v;
                txbNDSSumm.Text = ((v - SupplierPrice)*Count).ToString();
                txbSummNoNDS.Text = (SupplierPrice*Count).ToString();
                IsChangeForm = false;
                return;
            }
            IsChangeForm = false;
        }

        private void cbGoods_Leave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows the shared goods list dialog modally; its result is not used.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            if (_goodsList == null)
            {
                _goodsList = new GoodsList();
            }
            var res = _goodsList.ShowDialog(this);
        }

        /// <summary>
        /// Opens a goods dialog. Only on OK are the chosen name and id copied into the selector,
        /// whose value both save paths unbox as int.
        /// </summary>
        private void selecter1_MySelectButtonClick(object sender, EventArgs e)
        {
            NewGoods slg = new NewGoods();
            var res = slg.ShowDialog();
            if (res == DialogResult.OK)
            {
                selecter1.SelectedText = slg.SelectedName;
                selecter1.SelectedValue = slg.SelectedId;
            }
            slg.Close();
        }
    }
}
