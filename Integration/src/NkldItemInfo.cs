/*
 * Describes one invoice line: product codes and name, prices, markup limits, quantity, dates, tax
 * rates, certificate data and payment sums, each held in a private field behind a get/set property
 * with no checks. The field comments give source column names and types such as Char(13) or
 * Decimal(8,2), but nothing here enforces those widths or scales. An item is built with the empty
 * constructor and filled through the setters, and any field that is never assigned keeps its
 * default.
 */
using System;

namespace Integration
{
    [Serializable()]
    public class NkldItemInfo
    {
        #region Поля
        /// <summary>
        /// Код товара. CODEPST:Char(13)
        /// </summary>
        private string _CODEPST;

        /// <summary>
        /// Штрих-код. EAN13:Char(13)
        /// </summary>
        private string _EAN13;

        /// <summary>
        /// Цена приобретения. PRICE1:Decimal(8,2)
        /// </summary>
        private decimal _PRICE1;

        /// <summary>
        /// Цена без НДС. PRICE2:Decimal(8,2)
        /// </summary>
        private decimal _PRICE2;

        /// <summary>
        /// Цена продажи. PRICE2N:Decimal(8,2)
        /// </summary>
        private decimal _PRICE2N;

        /// <summary>
        /// Предельная надбавка по импорту. PRCIMP:Number
        /// </summary>
        private double _PRCIMP;

        /// <summary>
        /// Предельная надбавка по оптовой цене. PRCOPT:Number
        /// </summary>
        private double _PRCOPT;

        /// <summary>
        /// Количество. QNT:Number
        /// </summary>
        private int _QNT;

        /// <summary>
        /// Резерв:Char
        /// </summary>
        private string _SER;

        /// <summary>
        /// Срок годности. GDATE:Date
        /// </summary>
        private DateTime _GDATE;

        /// <summary>
        /// Дата изготовления. DateMade:DateTime
        /// (для расчета величины предельной надбавки)
        /// </summary>
        private DateTime _DateMade;

        /// <summary>
        /// Fields from here to _SUM0 have no descriptions; their property names match the field
        /// names except for the two 20-suffixed sums.
        /// </summary>
        private string _NAME;

        private string _CNTR;

        private string _FIRM;

        private int _QNTPACK;

        /// <summary>
        /// Tax rates are doubles while the sums below are decimals, so combining them in arithmetic
        /// needs an explicit conversion.
        /// </summary>
        private double _NDS;

        private double _NSP;

        /// <summary>
        /// Defaults to false when never assigned.
        /// </summary>
        private bool _GNVLS;

        private decimal _REGPRC;

        /// <summary>
        /// DateTime fields left unassigned hold DateTime.MinValue, so a missing date shows up as
        /// that value rather than null.
        /// </summary>
        private DateTime _DATEPRC;

        private string _NUMGTD;

        private string _SERTIF;

        private DateTime _SERTDATE;

        private string _SERTORG;

        /// <summary>
        /// Monetary totals use decimal, which gives exact base-10 arithmetic for sums.
        /// </summary>
        private decimal _SUMPAY;

        private decimal _SUMNDS10;

        private decimal _SUMNDS20;

        private decimal _SUM10;

        private decimal _SUM20;

        private decimal _SUM0;

        /// <summary>
        /// Примечание
        /// </summary>
        private string _note;
        #endregion


        /// <summary>
        /// Leaves every field at its default: null strings, zero numbers, false, and
        /// DateTime.MinValue.
        /// </summary>
        public NkldItemInfo()
        {
        }


        #region Свойства
        /// <summary>
        /// Like every property below, the setter stores the value exactly as given, so a
        /// 14-character code or a null is accepted.
        /// </summary>
        public string CODEPST
        {
            get { return _CODEPST; }
            set { _CODEPST = value; }
        }


        public string EAN13
        {
            get { return _EAN13; }
            set { _EAN13 = value; }
        }


        public decimal PRICE1
        {
            get { return _PRICE1; }
            set { _PRICE1 = value; }
        }


        public decimal PRICE2
        {
            get { return _PRICE2; }
            set { _PRICE2 = value; }
        }


        public decimal PRICE2N
        {
            get { return _PRICE2N; }
            set { _PRICE2N = value; }
        }


        /// <summary>
        /// Markup limits are stored as double, not as decimal like the prices.
        /// </summary>
        public double PRCIMP
        {
            get { return _PRCIMP; }
            set { _PRCIMP = value; }
        }


        public double PRCOPT
        {
            get { return _PRCOPT; }
            set { _PRCOPT = value; }
        }


        /// <summary>
        /// Quantity is an int, so fractional quantities cannot be held, and a negative value is
        /// accepted.
        /// </summary>
        public int QNT
        {
            get { return _QNT; }
            set { _QNT = value; }
        }


        public string SER
        {
            get { return _SER; }
            set { _SER = value; }
        }


        public DateTime GDATE
        {
            get { return _GDATE; }
            set { _GDATE = value; }
        }


        public DateTime DateMade
        {
            get { return _DateMade; }
            set { _DateMade = value; }
        }


        public string NAME
        {
            get { return _NAME; }
            set { _NAME = value; }
        }


        public string CNTR
        {
            get { return _CNTR; }
            set { _CNTR = value; }
        }


        public string FIRM
        {
            get { return _FIRM; }
            set { _FIRM = value; }
        }


        public int QNTPACK
        {
            get { return _QNTPACK; }
            set { _QNTPACK = value; }
        }


        public double NDS
        {
            get { return _NDS; }
            set { _NDS = value; }
        }


        public double NSP
        {
            get { return _NSP; }
            set { _NSP = value; }
        }


        public bool GNVLS
        {
            get { return _GNVLS; }
            set { _GNVLS = value; }
        }


        public decimal REGPRC
        {
            get { return _REGPRC; }
            set { _REGPRC = value; }
        }


        public DateTime DATEPRC
        {
            get { return _DATEPRC; }
            set { _DATEPRC = value; }
        }


        public string NUMGTD
        {
            get { return _NUMGTD; }
            set { _NUMGTD = value; }
        }


        public string SERTIF
        {
            get { return _SERTIF; }
            set { _SERTIF = value; }
        }


        public DateTime SERTDATE
        {
            get { return _SERTDATE; }
            set { _SERTDATE = value; }
        }


        public string SERTORG
        {
            get { return _SERTORG; }
            set { _SERTORG = value; }
        }


        public decimal SUMPAY
        {
            get { return _SUMPAY; }
            set { _SUMPAY = value; }
        }


        public decimal SUMNDS10
        {
            get { return _SUMNDS10; }
            set { _SUMNDS10 = value; }
        }


        /// <summary>
        /// SUMNDS18 reads and writes the _SUMNDS20 field, so serialization or reflection over
        /// fields sees that name rather than the property's.
        /// </summary>
        public decimal SUMNDS18
        {
            get { return _SUMNDS20; }
            set { _SUMNDS20 = value; }
        }


        public decimal SUM10
        {
            get { return _SUM10; }
            set { _SUM10 = value; }
        }


        /// <summary>
        /// Likewise, SUM18 is backed by _SUM20.
        /// </summary>
        public decimal SUM18
        {
            get { return _SUM20; }
            set { _SUM20 = value; }
        }


        public decimal SUM0
        {
            get { return _SUM0; }
            set { _SUM0 = value; }
        }


        /// <summary>
        /// Примечание
        /// </summary>
        public string Note
        {
            // Note holds free text with no length limit or trimming.
            get { return _note; }
            set { _note = value; }
        }
        #endregion
    }
}
