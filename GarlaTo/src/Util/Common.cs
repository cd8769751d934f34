/*
 * Trims dates to midnight and reports whether a DataSet or DataTable holds any added, deleted or
 * modified row.
 */
using System;
using System.Data;

namespace GarlaTo.Util
{
    public class Common
    {
        /// <summary>
        /// Сегодняшняя дата.
        /// </summary>
        public static DateTime CurrentSmallDate
        {
            get
            {
                DateTime dt = DateTime.Now;
                // Keeps only year, month and day, so 14:35 on a day becomes 00:00 of that day,
                // with DateTimeKind Unspecified.
                DateTime currentDate = new DateTime(dt.Year, dt.Month, dt.Day);
                return currentDate;
            }
        }

        public static DateTime ConvertToSmall(DateTime date)
        {
            DateTime dt = new DateTime(date.Year, date.Month, date.Day);
            return dt;
        }

        public static bool HasChanges(DataSet dataSet)
        {
            // Stops at the first table with changes; a DataSet with no tables returns false.
            int i = 0, count = dataSet.Tables.Count;
            while (i < count)
                if (HasChanges(dataSet.Tables[i++]))
                    return true;

            return false;
        }

        public static bool HasChanges(System.Data.DataTable table)
        {
            // Unchanged and Detached rows fall outside this mask, so they never count as changes.
            DataRowState flags = DataRowState.Added | DataRowState.Deleted | DataRowState.Modified;
            int i = 0, count = table.Rows.Count;
            while (i < count)
                if ((table.Rows[i++].RowState & flags) != 0)
                    return true;

            return false;
        }
    }
}
