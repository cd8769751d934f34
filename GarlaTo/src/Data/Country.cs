/*
 * Loads the countries table on first read and keeps it process-wide in a static field; ClearData
 * drops it so the next read queries again.
 */
using System.Collections.Generic;
using System.Data;
using GarlaTo.DataSets;
using GarlaTo.DataSets.DictionaryTableAdapters;

namespace GarlaTo.Data
{
    public class Country
    {
        private static DataSets.Dictionary.CountriesDataTable _data = null;
        public static DataSets.Dictionary.CountriesDataTable Data
        {
            get
            {
                if (_data == null)
                {
                    CountriesTableAdapter da = new CountriesTableAdapter();
                    // Sync.IsAdmin is read only at load time; a later change takes effect only
                    // after ClearData.
                    _data = da.GetData(Sync.IsAdmin);
                }
                return _data;
            }
        }

        public static void ClearData()
        {
            _data = null;
        }
    }
}
