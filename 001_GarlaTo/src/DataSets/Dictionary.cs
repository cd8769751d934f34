using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Dictionary": the dictionaries: assortment, goods, parties, departments and their lookups.
    /// </summary>
    public partial class Dictionary : DataSet
    {
        public Dictionary()
        {
            DataSetName = "Dictionary";
        }

        /// <summary>
        /// Goods with their names (dbo.vwGoodsDetailed), columns as the view gives them.
        /// </summary>
        public class vwGoodsDetailedDataTable : TypedTable<DataRow>
        {
            public vwGoodsDetailedDataTable() : base("vwGoodsDetailed")
            {
            }
        }
    }
}

namespace GarlaTo.DataSets.DictionaryTableAdapters
{
    public partial class vwGoodsDetailedTableAdapter : TableAdapter
    {
        public Dictionary.vwGoodsDetailedDataTable GetData()
        {
            Dictionary.vwGoodsDetailedDataTable table = new Dictionary.vwGoodsDetailedDataTable();
            Fill(table, Command("SELECT * FROM dbo.vwGoodsDetailed ORDER BY FullName", CommandType.Text));
            return table;
        }
    }
}
