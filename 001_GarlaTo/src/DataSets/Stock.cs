using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Stock": stock documents: write-offs, repricing, disassembly, internal transfers.
    /// </summary>
    public partial class Stock : DataSet
    {
        public Stock()
        {
            DataSetName = "Stock";
        }
    }
}

namespace GarlaTo.DataSets.StockTableAdapters
{
}
