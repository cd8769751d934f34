using System;
using Reports.Util;

namespace Reports.WorkingLives
{
    /// <summary>
    /// Typed DataSet of the report WorkingLives: the batches in stock whose shelf life ends before a date.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        private readonly DataDataTable data = new DataDataTable();

        public DataSet()
        {
            DataSetName = "WorkingLives";
            Tables.Add(data);
        }

        public DataDataTable Data { get { return data; } }

        public class DataDataTable : TypedTable
        {
            public DataDataTable() : base("Data",
                "FullName", typeof(string), "RetailPrice", typeof(decimal), "SupplierPrice", typeof(decimal), "RestQntty", typeof(int),
                "ReadyBefore", typeof(DateTime), "Name", typeof(string), "BarCode", typeof(string), "ManufacturerName", typeof(string),
                "CountryName", typeof(string))
            {
            }
        }
    }
}
