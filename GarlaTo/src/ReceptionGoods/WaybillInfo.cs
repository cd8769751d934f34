using System;

namespace GarlaTo.ReceptionGoods
{
    /// <summary>
    /// The header of a supplier's waybill file: the file (table) name, the supplier's number and
    /// date of the waybill.
    /// </summary>
    public class WaybillInfo
    {
        public string TableName { get; set; }

        public string NumWayBill { get; set; }

        public DateTime DateWaybill { get; set; }
    }
}
