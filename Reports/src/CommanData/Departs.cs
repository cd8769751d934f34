/*
 * Loads the department table once through the typed adapter and keeps it in a static field for all
 * later calls.
 */
using System.Collections.Generic;

namespace Reports.CommanData {
    public class Departs {
        static Common.DepartsDataTable _list;

        public static Common.DepartsDataTable List(string conStr) {
            // Later calls ignore conStr and return the cached table.
            if (_list != null) return _list;

            CommonTableAdapters.DepartsTableAdapter da = new CommonTableAdapters.DepartsTableAdapter();
            da.Connection.ConnectionString = conStr;
            _list = da.GetData();
            return _list;
        }
    }
}
