/*
 * Lazily loads the manufacturers table through its table adapter, passing Sync.IsAdmin, on the
 * first read of Data, and returns the same cached table to every later caller.
 */
using System.Collections.Generic;

namespace GarlaTo.Data
{
    public class CachedManufacturers
        : CachedTable<DataSets.Dictionary.ManufacturersDataTable>
    {
        public override DataSets.Dictionary.ManufacturersDataTable Data
        {
            get 
            {
                if (_data==null)
                {
                    DataSets.DictionaryTableAdapters.ManufacturersTableAdapter man = new GarlaTo.DataSets.DictionaryTableAdapters.ManufacturersTableAdapter();
                    _data = man.GetData(Sync.IsAdmin);
                }

                return _data;
            }
        }
    }
}
