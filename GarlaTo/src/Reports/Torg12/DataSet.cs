using System;
using System.Data;

namespace GarlaTo.Reports.Torg12
{
    /// <summary>
    /// The data source of the report: the header (Info) and the lines (Data) of the invoice, the
    /// columns in the order the program copies them in.
    /// </summary>
    public class DataSet : System.Data.DataSet
    {
        public DataSet()
        {
            DataSetName = "Torg12";
            Info = Tables.Add("Info");
            Info.Columns.Add("Number", typeof(string));
            Info.Columns.Add("Date", typeof(DateTime));
            Info.Columns.Add("AptekaName", typeof(string));
            Info.Columns.Add("SupplierName", typeof(string));
            Info.Columns.Add("Note", typeof(string));
            Data = Tables.Add("Data");
            Data.Columns.Add("Name", typeof(string));
            Data.Columns.Add("ManufacturerName", typeof(string));
            Data.Columns.Add("BatchNumber", typeof(string));
            Data.Columns.Add("Qntty", typeof(int));
            Data.Columns.Add("NDSTax", typeof(byte));
            Data.Columns.Add("SupplierPrice", typeof(decimal));
            Data.Columns.Add("SupplierSum", typeof(decimal));
        }

        public DataTable Info { get; private set; }

        public DataTable Data { get; private set; }
    }
}
