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
    }
}

namespace GarlaTo.DataSets.DictionaryTableAdapters
{
}
