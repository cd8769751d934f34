/*
 * Defines the RoznDocIncome data source: one table Data, added in the constructor, with nine
 * columns given to TypedTable as name-type pairs.
 */
using System;
using Reports.Util;

namespace Reports.RoznDocIncome
{
    /// <summary>
    /// Typed DataSet of the report RoznDocIncome: the supplier invoices of a period by VAT rate.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        private readonly DataDataTable data = new DataDataTable();

        public DataSet()
        {
            DataSetName = "RoznDocIncome";
            Tables.Add(data);
        }

        public DataDataTable Data { get { return data; } }

        public class DataDataTable : TypedTable
        {
            /// <summary>
            /// VatPercent is a byte, a whole percent from 0 to 255; AptSum and AptVatSum are
            /// decimals beside the supplier's Sum.
            /// </summary>
            public DataDataTable() : base("Data",
                "SupplierName", typeof(string), "DocDate", typeof(DateTime), "DocNum", typeof(string),
                "SupplierDocNum", typeof(string), "SupplierDocDate", typeof(DateTime), "Sum", typeof(decimal), "VatPercent", typeof(byte),
                "AptSum", typeof(decimal), "AptVatSum", typeof(decimal))
            {
            }
        }
    }
}
