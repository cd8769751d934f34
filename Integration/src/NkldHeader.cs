/*
 * Carries an invoice's header data, namely the document number, document date, seller code and
 * seller name, as plain get/set properties with no validation.
 */
using System;

namespace Integration
{
    /// <summary>
    /// Marked serializable so the header can be serialized as part of a serialized Nkld.
    /// </summary>
    [Serializable()]
    public class NkldHeader
    {
        /// <summary>
        /// Номер документа. NDOC:Char(8)
        /// </summary>
        private string _numDoc;

        /// <summary>
        /// Дата документа. DATEDOC:Date
        /// </summary>
        private DateTime _dateDoc;


        /// <summary>
        /// Код поставщика
        /// </summary>
        private int _sellerId;


        /// <summary>
        /// Наименование поставщика
        /// </summary>
        private string _sellerName;


        #region Свойства
        /// <summary>
        /// The Char(8) width in the field comment is not enforced; any string, including null, is
        /// stored.
        /// </summary>
        public string NDOC
        {
            get { return _numDoc; }
            set { _numDoc = value; }
        }


        public DateTime DATEDOC
        {
            get { return _dateDoc; }
            set { _dateDoc = value; }
        }


        public int SellerId
        {
            get { return _sellerId; }
            set { _sellerId = value; }
        }


        public string SellerName
        {
            get { return _sellerName; }
            set { _sellerName = value; }
        }
        #endregion
    }
}
