/*
 * Defines the GoodsTransfer data source: one table Data, added in the constructor, whose sixteen
 * columns are given to TypedTable as name-type pairs; its rows are plain DataRow read by column
 * name.
 */
using System;
using Reports.Util;

namespace Reports.GoodsTransfer
{
    /// <summary>
    /// Typed DataSet of the report GoodsTransfer: goods movement by document line and batch.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        private readonly DataDataTable data = new DataDataTable();

        public DataSet()
        {
            DataSetName = "GoodsTransfer";
            Tables.Add(data);
        }

        public DataDataTable Data { get { return data; } }

        public class DataDataTable : TypedTable
        {
            /// <summary>
            /// Discount is a byte column, so it holds whole values from 0 to 255; Price and Price1
            /// are separate decimal columns.
            /// </summary>
            public DataDataTable() : base("Data",
                "DepartName", typeof(string), "GoodsName", typeof(string), "GoodsCode", typeof(int), "Price", typeof(decimal),
                "Barcode", typeof(string), "Contractor", typeof(string), "StartCount", typeof(int), "EndCount", typeof(int),
                "IncomeCount", typeof(int), "ExpenceCount", typeof(int), "DocNumber", typeof(string), "DocType", typeof(string),
                "DocDate", typeof(DateTime), "DocTypeCode", typeof(int), "Price1", typeof(decimal), "Discount", typeof(byte))
            {
            }
        }
    }
}
