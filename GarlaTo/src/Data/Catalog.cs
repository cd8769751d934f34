/*
 * Loads the catalog table on first read and keeps it process-wide in a static field; ClearData
 * sets it to null so the next read queries again.
 */
using System.Collections.Generic;
using System.Data;
using GarlaTo.DataSets;
using GarlaTo.DataSets.DictionaryTableAdapters;
using GarlaTo.Data;
namespace GarlaTo.Data
{
    public class Catalog
    {
        private static DataSets.Dictionary.CatalogDataTable _data;
        public static DataSets.Dictionary.CatalogDataTable Data
        {
            get
            {
                if (_data == null)
                {
                    CatalogTableAdapter ta = new CatalogTableAdapter();
                    // Sync.IsAdmin is read only at load time; changing it later has no effect
                    // until ClearData.
                    _data = ta.GetData(Sync.IsAdmin);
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
