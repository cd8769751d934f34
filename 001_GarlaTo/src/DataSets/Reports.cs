using System;
using System.Data;
using System.Data.SqlClient;

namespace GarlaTo.DataSets
{
    /// <summary>
    /// Typed DataSet "Reports": the data of the printed forms.
    /// </summary>
    public partial class Reports : DataSet
    {
        public Reports()
        {
            DataSetName = "Reports";
        }
    }
}

namespace GarlaTo.DataSets.ReportsTableAdapters
{
}
