/*
 * Caches the medicinal forms table in a static field, loaded through its adapter on the first read
 * of Data; ClearData discards it so the next read reloads from the database.
 */
using System.Collections.Generic;

namespace GarlaTo.Data
{
    public class MedForm
    {
        private static DataSets.Dictionary.MedFormDataTable _data = null;

        public static DataSets.Dictionary.MedFormDataTable Data
        {
            get
            {
                if (_data == null)
                {
                    DataSets.DictionaryTableAdapters.MedFormTableAdapter ta = new GarlaTo.DataSets.DictionaryTableAdapters.MedFormTableAdapter();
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
