/*
 * Describes the Rest report's data: the DataSet, named Rest, holds one Data table. TypedTable
 * builds its seven columns, from DepartName to NDSTax, out of the name and type pairs given in
 * DataDataTable's constructor.
 */
using System;
using Reports.Util;

namespace Reports.Rest
{
    /// <summary>
    /// Typed DataSet of the report Rest: the batches in stock before a date.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        private readonly DataDataTable data = new DataDataTable();

        public DataSet()
        {
            DataSetName = "Rest";
            Tables.Add(data);
        }

        public DataDataTable Data { get { return data; } }

        public class DataDataTable : TypedTable
        {
            public DataDataTable() : base("Data",
                "DepartName", typeof(string), "GoodsName", typeof(string), "Rest", typeof(int), "Price", typeof(decimal),
                "RetailMarkup", typeof(double), "SupplierPrice", typeof(decimal), "NDSTax", typeof(byte))
            {
            }
        }
    }
}
