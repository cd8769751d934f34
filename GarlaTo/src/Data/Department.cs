/*
 * Asks the database for the current department on every read, with no caching, and returns
 * int.MinValue when the query gives null.
 */
using GarlaTo.DataSets;
using GarlaTo.DataSets.UtilTableAdapters;

namespace GarlaTo.Data
{
    public class Department
    {
        public static int CurrentDepartment
        {
            get
            {
                UtilQueries query = new UtilQueries();
                int? departmentId = query.CurrentDepartment();
                if (departmentId == null) return int.MinValue;
                return (int)departmentId;
            }
        }
    }
}
