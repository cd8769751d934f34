/*
 * Lazily loads a table and keeps it: CertificatedOrg fetches its rows through the table adapter on
 * the first read of Data and returns that same table until ClearData resets the static field.
 */
using System.Data;
using GarlaTo.DataSets;
using GarlaTo.DataSets.waybillsDataTableAdapters;

namespace GarlaTo.Data
{
    public abstract class CachedTable<T> where T : DataTable 
    {
        /// <summary>
        /// A static field in a generic class exists once per type argument, so each table type has
        /// its own cache, shared by all instances of that type.
        /// </summary>
        protected static T _data;
        public abstract T Data { get; }

        public void ClearData()
        {
            _data = default(T);
        }
    }

    class CertificatedOrg : CachedTable<DataSets.waybillsData.SetificatedOrgDataTable>
    {
        public override GarlaTo.DataSets.waybillsData.SetificatedOrgDataTable Data
        {
            get
            {
                if (_data == null)
                {
                    SetificatedOrgTableAdapter ta = new SetificatedOrgTableAdapter();
                    _data = ta.GetData();
                }

                return _data;
            }
        }
    }
}
