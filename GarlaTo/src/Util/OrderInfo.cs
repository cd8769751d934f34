using System;

namespace GarlaTo.Util
{
    /// <summary>
    /// One supplier of the order and price settings (SettingFile.Orders): its contragent, order and
    /// price formats and folders; Note is the department it serves, as text.
    /// </summary>
    [Serializable]
    public class OrderInfo
    {
        public string Note { get; set; }
        public OrderType OrderType { get; set; }
        public PriceType PriceType { get; set; }
        public int ContragentId { get; set; }
        public string OrderPath { get; set; }
        public string PricePath { get; set; }
    }
}
