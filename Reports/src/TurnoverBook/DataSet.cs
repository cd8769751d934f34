/*
 * Defines the TurnoverBook data source: one table Data, added in the constructor, with nine
 * columns given to TypedTable as name-type pairs.
 */
using System;
using Reports.Util;

namespace Reports.TurnoverBook
{
    /// <summary>
    /// Typed DataSet of the report TurnoverBook: the turnover of each batch in a period.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        private readonly DataDataTable data = new DataDataTable();

        public DataSet()
        {
            DataSetName = "TurnoverBook";
            Tables.Add(data);
        }

        public DataDataTable Data { get { return data; } }

        public class DataDataTable : TypedTable
        {
            /// <summary>
            /// Counts are int columns and RoznPrice is a decimal; TypedTable reads the list in
            /// pairs, so each name must be followed by its Type.
            /// </summary>
            public DataDataTable() : base("Data",
                "DepartName", typeof(string), "GoodsCode", typeof(int), "GoodsName", typeof(string), "RoznPrice", typeof(decimal),
                "StartRest", typeof(int), "IncomeCount", typeof(int), "ExpenceCount", typeof(int), "EndRest", typeof(int),
                "CashExpenceCount", typeof(int))
            {
            }
        }
    }
}
