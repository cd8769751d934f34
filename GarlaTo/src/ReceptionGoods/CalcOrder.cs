/*
 * Lets the user set the parameters of an order calculation through typed properties that read and
 * write the dialog's controls directly, with no separate fields. The Load handler resets both date
 * pickers. The LoadParams override fills the other seven values from an XML settings node and then
 * calls the base version. The SaveParams override saves the base part first and writes the same
 * seven keys back only when the dialog result is OK. Float settings pass through decimal because
 * NumericUpDown holds decimals.
 */
using System;
using System.Windows.Forms;
using System.Xml;

namespace GarlaTo.ReceptionGoods
{
    using Util;
    using Convert = System.Convert;

    /// <summary>
    /// Dialog for order calculation parameters. All values except the period are stored between
    /// sessions, and only when the dialog closes with OK.
    /// </summary>
    public class CalcOrder : GarlaTo.SwordfishControls.ThreeGridForm
    {
        /// <summary>
        /// dateTimePicker1 backs PeriodBegin and dateTimePicker2 backs PeriodEnd; both sit inside
        /// groupBoxPeriod.
        /// </summary>
        private GroupBox groupBoxPeriod;
        private DateTimePicker dateTimePicker1;
        private DateTimePicker dateTimePicker2;
        private Label labelForDaysPeek;
        private NumericUpDown numericUpDownForDaysPeek;
        private NumericUpDown numericUpDownPeekCoeff;
        private Label labelPeekCoeff;
        private CheckBox checkBoxUseThirdCategory;
        private Label labelStoreCoef;
        private NumericUpDown numericUpDownStoreCoef;
        private NumericUpDown numericUpDownIputCost;
        private Label labelIputCost;
        private NumericUpDown numericUpDownPriceForRound;
        private Label labelPriceForRound;
        /// <summary>
        /// buttonAccept returns OK and is the form's AcceptButton, so Enter also confirms.
        /// buttonCancel returns Cancel and answers Esc. SaveParams checks this result.
        /// </summary>
        private Button buttonAccept;
        private Button buttonCancel;
        private CheckBox checkBoxAggregative;

        public DateTime PeriodBegin
        {
            get
            {
                // Date drops the time, so both period bounds are whole days.
                return dateTimePicker1.Value.Date;
            }
            set
            {
                // CalcOrder_Load overwrites any value set before the form is shown, so a period
                // assigned beforehand does not survive showing the dialog.
                dateTimePicker1.Value = value.Date;
            }
        }

        public DateTime PeriodEnd
        {
            get
            {
                return dateTimePicker2.Value.Date;
            }
            set
            {
                dateTimePicker2.Value = value.Date;
            }
        }

        public int ForDaysPeek
        {
            get
            {
                // The designer sets no Maximum, so the value is a whole number of days from 1 up
                // to the NumericUpDown default of 100.
                return Convert.ToInt32(numericUpDownForDaysPeek.Value);
            }
            set
            {
                // NumericUpDown throws ArgumentOutOfRangeException outside Minimum..Maximum. The
                // minimum is 1 here and 2 for PeekCoeff, so stored values below these fail in
                // LoadParams.
                numericUpDownForDaysPeek.Value = value;
            }
        }
        
        public int PeekCoeff
        {
            get
            {
                return Convert.ToInt32(numericUpDownPeekCoeff.Value);
            }
            set
            {
                numericUpDownPeekCoeff.Value = value;
            }
        }

        public bool UseThirdCategory
        {
            get
            {
                return checkBoxUseThirdCategory.Checked;
            }
            set
            {
                checkBoxUseThirdCategory.Checked = value;
            }
        }

        /// <summary>
        /// Convert.ToDecimal(float) keeps about seven significant digits, so a stored 0.06f comes
        /// back as 0.06m rather than its longer binary expansion.
        /// </summary>
        public float StoreCoef
        {
            get
            {
                return Convert.ToSingle(numericUpDownStoreCoef.Value);
            }
            set
            {
                // The float goes through decimal, and the control shows 2 decimal places. The
                // default is 0.06.
                numericUpDownStoreCoef.Value = Convert.ToDecimal(value);
            }
        }

        /// <summary>
        /// IputCost and PriceForRound keep the NumericUpDown default range of 0 to 100 with two
        /// decimals, so assigning a larger value such as 150 throws here.
        /// </summary>
        public float IputCost
        {
            get
            {
                return Convert.ToSingle(numericUpDownIputCost.Value);
            }
            set
            {
                numericUpDownIputCost.Value = Convert.ToDecimal(value);
            }
        }

        public float PriceForRound
        {
            get
            {
                return Convert.ToSingle(numericUpDownPriceForRound.Value);
            }
            set
            {
                numericUpDownPriceForRound.Value = Convert.ToDecimal(value);
            }
        }

        public bool Aggregative
        {
            get
            {
                return checkBoxAggregative.Checked;
            }
            set
            {
                checkBoxAggregative.Checked = value;
            }
        }

        private System.ComponentModel.IContainer components = null;

        public CalcOrder()
        {
            InitializeComponent();
        }

        private void CalcOrder_Load(object sender, EventArgs e)
        {
            // The period is not persisted and is reset on every load to one month back up to
            // yesterday. For example, today 15.03 gives 15.02–14.03, and AddMonths clamps 31.03 to
            // the end of February.
            dateTimePicker1.Value = DateTime.Today.AddMonths(-1);
            dateTimePicker2.Value = DateTime.Today.AddDays(-1);
        }

        protected override void LoadParams()
        {
            // When FormNode returns null, nothing is read and every control keeps the value it
            // already has.
            XmlNode node = FormNode();
            if (node != null)
            {
                // Each missing key keeps the control's current value, the designer default on
                // first run.
                ForDaysPeek = XmlIniFile.GetInt(node, "forDaysPeek", ForDaysPeek);
                PeekCoeff = XmlIniFile.GetInt(node, "PeekCoeff", PeekCoeff);
                UseThirdCategory = XmlIniFile.GetBool(node, "UseThirdCategory", UseThirdCategory);
                StoreCoef = XmlIniFile.GetSingle(node, "StoreCoef", StoreCoef);
                IputCost = XmlIniFile.GetSingle(node, "IputCost", IputCost);
                // A stored value outside a control's range throws from its setter, which leaves
                // the later keys unread and skips base.LoadParams.
                PriceForRound = XmlIniFile.GetSingle(node, "PriceForRound", PriceForRound);
                Aggregative = XmlIniFile.GetBool(node, "Aggregative", Aggregative);
            }
            base.LoadParams();
        }

        protected override void SaveParams()
        {
            // The base part is saved on any close. Own values are written only after OK, so Cancel
            // keeps the previous settings.
            base.SaveParams();
            // On a modal dialog, closing with the title bar button also gives Cancel, so that path
            // keeps the previous settings too.
            if (DialogResult == DialogResult.OK)
            {
                XmlNode node = FormNode(true);
                if (node != null)
                {
                    // Key names must match those in LoadParams exactly, including the lowercase
                    // "forDaysPeek".
                    XmlIniFile.PutInt(node, "forDaysPeek", ForDaysPeek);
                    XmlIniFile.PutInt(node, "PeekCoeff", PeekCoeff);
                    XmlIniFile.PutBool(node, "UseThirdCategory", UseThirdCategory);
                    XmlIniFile.PutSingle(node, "StoreCoef", StoreCoef);
                    XmlIniFile.PutSingle(node, "IputCost", IputCost);
                    XmlIniFile.PutSingle(node, "PriceForRound", PriceForRound);
                    XmlIniFile.PutBool(node, "Aggregative", Aggregative);
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and sets minima only for the two integer spinners, so every other
        /// NumericUpDown keeps the default range of 0 to 100. BeginInit and EndInit defer the range
        /// checks until Value and Minimum are both set. It also wires the Load event to
        /// CalcOrder_Load and assigns the AcceptButton and CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxPeriod = new System.Windows.Forms.GroupBox();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.labelForDaysPeek = new System.Windows.Forms.Label();
            this.numericUpDownForDaysPeek = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownPeekCoeff = new System.Windows.Forms.NumericUpDown();
            this.labelPeekCoeff = new System.Windows.Forms.Label();
            this.checkBoxUseThirdCategory = new System.Windows.Forms.CheckBox();
            this.labelStoreCoef = new System.Windows.Forms.Label();
            this.numericUpDownStoreCoef = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownIputCost = new System.Windows.Forms.NumericUpDown();
            this.labelIputCost = new System.Windows.Forms.Label();
            this.numericUpDownPriceForRound = new System.Windows.Forms.NumericUpDown();
            this.labelPriceForRound = new System.Windows.Forms.Label();
            this.buttonAccept = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxAggregative = new System.Windows.Forms.CheckBox();
            this.groupBoxPeriod.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownForDaysPeek)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeekCoeff)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoreCoef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIputCost)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriceForRound)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBoxPeriod
            // 
            this.groupBoxPeriod.Controls.Add(this.dateTimePicker2);
            this.groupBoxPeriod.Controls.Add(this.dateTimePicker1);
            this.groupBoxPeriod.Location = new System.Drawing.Point(12, 12);
            this.groupBoxPeriod.Name = "groupBoxPeriod";
            this.groupBoxPeriod.Size = new System.Drawing.Size(237, 49);
            this.groupBoxPeriod.TabIndex = 0;
            this.groupBoxPeriod.TabStop = false;
            this.groupBoxPeriod.Text = "Глубина статистики";
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(151, 19);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(80, 20);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(6, 19);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(80, 20);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // labelForDaysPeek
            // 
            this.labelForDaysPeek.Location = new System.Drawing.Point(12, 72);
            this.labelForDaysPeek.Name = "labelForDaysPeek";
            this.labelForDaysPeek.Size = new System.Drawing.Size(184, 20);
            this.labelForDaysPeek.TabIndex = 1;
            this.labelForDaysPeek.Text = "Дней в всплеске";
            this.labelForDaysPeek.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownForDaysPeek
            // 
            this.numericUpDownForDaysPeek.Location = new System.Drawing.Point(201, 70);
            this.numericUpDownForDaysPeek.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownForDaysPeek.Name = "numericUpDownForDaysPeek";
            this.numericUpDownForDaysPeek.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownForDaysPeek.TabIndex = 2;
            this.numericUpDownForDaysPeek.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownForDaysPeek.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numericUpDownPeekCoeff
            // 
            this.numericUpDownPeekCoeff.Location = new System.Drawing.Point(201, 102);
            this.numericUpDownPeekCoeff.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDownPeekCoeff.Name = "numericUpDownPeekCoeff";
            this.numericUpDownPeekCoeff.Size = new System.Drawing.Size(48, 20);
            this.numericUpDownPeekCoeff.TabIndex = 4;
            this.numericUpDownPeekCoeff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPeekCoeff.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // labelPeekCoeff
            // 
            this.labelPeekCoeff.Location = new System.Drawing.Point(12, 96);
            this.labelPeekCoeff.Name = "labelPeekCoeff";
            this.labelPeekCoeff.Size = new System.Drawing.Size(184, 32);
            this.labelPeekCoeff.TabIndex = 3;
            this.labelPeekCoeff.Text = "Превышение продаж для всплеска";
            this.labelPeekCoeff.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBoxUseThirdCategory
            // 
            this.checkBoxUseThirdCategory.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxUseThirdCategory.Location = new System.Drawing.Point(10, 130);
            this.checkBoxUseThirdCategory.Name = "checkBoxUseThirdCategory";
            this.checkBoxUseThirdCategory.Size = new System.Drawing.Size(238, 24);
            this.checkBoxUseThirdCategory.TabIndex = 5;
            this.checkBoxUseThirdCategory.Text = "Искать всплески в 3-й категории";
            this.checkBoxUseThirdCategory.UseVisualStyleBackColor = true;
            // 
            // labelStoreCoef
            // 
            this.labelStoreCoef.Location = new System.Drawing.Point(12, 168);
            this.labelStoreCoef.Name = "labelStoreCoef";
            this.labelStoreCoef.Size = new System.Drawing.Size(168, 32);
            this.labelStoreCoef.TabIndex = 6;
            this.labelStoreCoef.Text = "Коэфициент расходов по хранению на складе";
            this.labelStoreCoef.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownStoreCoef
            // 
            this.numericUpDownStoreCoef.DecimalPlaces = 2;
            this.numericUpDownStoreCoef.Location = new System.Drawing.Point(189, 174);
            this.numericUpDownStoreCoef.Name = "numericUpDownStoreCoef";
            this.numericUpDownStoreCoef.Size = new System.Drawing.Size(60, 20);
            this.numericUpDownStoreCoef.TabIndex = 7;
            this.numericUpDownStoreCoef.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownStoreCoef.Value = new decimal(new int[] {
            6,
            0,
            0,
            131072});
            // 
            // numericUpDownIputCost
            // 
            this.numericUpDownIputCost.DecimalPlaces = 2;
            this.numericUpDownIputCost.Location = new System.Drawing.Point(149, 210);
            this.numericUpDownIputCost.Name = "numericUpDownIputCost";
            this.numericUpDownIputCost.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownIputCost.TabIndex = 9;
            this.numericUpDownIputCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownIputCost.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // labelIputCost
            // 
            this.labelIputCost.Location = new System.Drawing.Point(12, 210);
            this.labelIputCost.Name = "labelIputCost";
            this.labelIputCost.Size = new System.Drawing.Size(136, 20);
            this.labelIputCost.TabIndex = 8;
            this.labelIputCost.Text = "Стоимость прихода";
            this.labelIputCost.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDownPriceForRound
            // 
            this.numericUpDownPriceForRound.DecimalPlaces = 2;
            this.numericUpDownPriceForRound.Location = new System.Drawing.Point(149, 246);
            this.numericUpDownPriceForRound.Name = "numericUpDownPriceForRound";
            this.numericUpDownPriceForRound.Size = new System.Drawing.Size(100, 20);
            this.numericUpDownPriceForRound.TabIndex = 11;
            this.numericUpDownPriceForRound.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownPriceForRound.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // labelPriceForRound
            // 
            this.labelPriceForRound.Location = new System.Drawing.Point(12, 240);
            this.labelPriceForRound.Name = "labelPriceForRound";
            this.labelPriceForRound.Size = new System.Drawing.Size(136, 32);
            this.labelPriceForRound.TabIndex = 10;
            this.labelPriceForRound.Text = "Цена для округления заказа";
            this.labelPriceForRound.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // buttonAccept
            // 
            this.buttonAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonAccept.Location = new System.Drawing.Point(40, 305);
            this.buttonAccept.Name = "buttonAccept";
            this.buttonAccept.Size = new System.Drawing.Size(75, 23);
            this.buttonAccept.TabIndex = 13;
            this.buttonAccept.Text = "Рассчитать";
            this.buttonAccept.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 305);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Отказаться";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // checkBoxAggregative
            // 
            this.checkBoxAggregative.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAggregative.Location = new System.Drawing.Point(10, 275);
            this.checkBoxAggregative.Name = "checkBoxAggregative";
            this.checkBoxAggregative.Size = new System.Drawing.Size(238, 24);
            this.checkBoxAggregative.TabIndex = 12;
            this.checkBoxAggregative.Text = "Агрегировано";
            this.checkBoxAggregative.UseVisualStyleBackColor = true;
            // 
            // CalcOrder
            // 
            this.AcceptButton = this.buttonAccept;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(262, 337);
            this.Controls.Add(this.checkBoxAggregative);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonAccept);
            this.Controls.Add(this.numericUpDownPriceForRound);
            this.Controls.Add(this.labelPriceForRound);
            this.Controls.Add(this.numericUpDownIputCost);
            this.Controls.Add(this.labelIputCost);
            this.Controls.Add(this.numericUpDownStoreCoef);
            this.Controls.Add(this.labelStoreCoef);
            this.Controls.Add(this.checkBoxUseThirdCategory);
            this.Controls.Add(this.numericUpDownPeekCoeff);
            this.Controls.Add(this.labelPeekCoeff);
            this.Controls.Add(this.numericUpDownForDaysPeek);
            this.Controls.Add(this.labelForDaysPeek);
            this.Controls.Add(this.groupBoxPeriod);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CalcOrder";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Параметры расчёта заказа";
            this.Load += new System.EventHandler(this.CalcOrder_Load);
            this.groupBoxPeriod.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownForDaysPeek)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPeekCoeff)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownStoreCoef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownIputCost)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownPriceForRound)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
