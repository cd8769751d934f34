using System;
using System.Data;

namespace Reports.Util
{
    /// <summary>
    /// A table of a report's typed DataSet, with the columns its loader's SQL returns: pairs of
    /// name and type.
    /// </summary>
    public abstract class TypedTable : DataTable
    {
        protected TypedTable(string tableName, params object[] columns) : base(tableName)
        {
            for (int i = 0; i < columns.Length; i += 2)
                Columns.Add((string)columns[i], (Type)columns[i + 1]);
        }
    }
}
