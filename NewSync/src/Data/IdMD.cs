/*
 * Pairs an integer identifier with a DateTime timestamp and an Operation value, serializes to XML
 * under a fixed namespace, and orders instances by the timestamp alone so lists of them sort
 * chronologically.
 */
using System;
using System.Xml.Serialization;

namespace NewSync.Data
{
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    [Serializable]
    public class IdMD : IComparable ,IComparable<IdMD>
    {
        private Int32 _id;
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private DateTime _md;
        public DateTime MD
        {
            get { return _md; }
            set { _md = value; }
        }
        /// <summary>
        /// Starts as Operation.EMPTY, so a new instance keeps that value until something assigns
        /// it.
        /// </summary>
        private Operation _operation = Operation.EMPTY;
        public Operation Operation
        {
            get { return _operation; }
            set { _operation = value; }
        }
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor.
        /// </summary>
        public IdMD()
        {

        }
        /// <summary>
        /// Возвращает новый экземпляр данного класса.
        /// </summary>
        public IdMD Clone()
        {
            // Assigns all three properties to a new instance, so later assignments to the copy's
            // properties leave the original unchanged.
            IdMD id = new IdMD();
            id.Id = this.Id;
            id.MD = this.MD;
            id.Operation = this.Operation;
            return id;
        }


        #region IComparable Members

        /// <summary>
        /// Only MD is compared, so two items with different Id but equal MD give 0. Any argument
        /// that is not an IdMD, null included, throws ArgumentException.
        /// </summary>
        public int CompareTo(object obj)
        {
            if (obj is IdMD)
            {
                IdMD md = obj as IdMD;
                return MD.CompareTo(md.MD);
            }
            else
            {
                throw new ArgumentException("Объект obj не является типом IdMD");
            }
        }

        #endregion

        #region IComparable<IdMD> Members

        public int CompareTo(IdMD other)
        {
            // A null other throws NullReferenceException here, while the object overload throws
            // ArgumentException.
            return MD.CompareTo(other.MD);
        }

        #endregion
    }
}
