/*
 * Keeps one static manufacturers table shared by all callers. It is filled through the table
 * adapter with Sync.IsAdmin on the first read of Data, and the same instance is returned
 * afterwards.
 */
using System;
using System.Collections.Generic;

namespace GarlaTo.Data
{
    public class Manufacturer
    {
        static DataSets.Dictionary.ManufacturersDataTable _data = null;


        public static DataSets.Dictionary.ManufacturersDataTable Data
        {
            get
            {


                if (_data == null)
                {


                    try
                    {
                        DataSets.DictionaryTableAdapters.ManufacturersTableAdapter taMans = new GarlaTo.DataSets.DictionaryTableAdapters.ManufacturersTableAdapter();
                        DataSets.Dictionary.ManufacturersDataTable table = new DataSets.Dictionary.ManufacturersDataTable();
                        taMans.Fill(table, Sync.IsAdmin);
                        _data = table;
                    }
                    catch (Exception ex)
                    {
                        string exStr = ex.ToString();
                        throw ex;
                    }
                }

                return _data;
            }



        }

        /// <summary>
        /// Dropping the cached table makes the next read of Data query the database again. Because
        /// the method is private, it can only be called inside this class.
        /// </summary>
        private static void ClearData()
        {
            _data = null;
        }
    }
}
