using System;

namespace RalteTro
{
    public class PriceItem
    {
        /// <summary>
        /// 1900-01-01 and 2079-06-06 are the bounds of SQL Server smalldatetime; values outside
        /// them are rejected by such a column.
        /// </summary>
        System.DateTime minDate = new DateTime(1900, 01, 01);
        System.DateTime maxDate = new DateTime(2079, 06, 06);
        System.DateTime errorResult = new DateTime(1986, 06, 17);

        public string Note { get; set; } 

        //то ли галочка "жнвлс" при изменении поорта (но мы ее в справочнике не храним)
        //то ли жнвлс указывается при упаковке... - непонятно
        public bool? GNVLS{ get; set; } 

        public string ManufactureBarCode{ get; set; } 
        public int? RetailPack { get; set; }//в розничной упаковке
        public bool? Drastic { get; set; } //подлежит предметно-количественному учету
        public bool? Mandatory { get; set; }//подлежит обязательной сертификации
        public DateTime? ReestrDATE { get; set; }//Дата государственной регистрации
        public decimal? ReestrPrice { get; set; }//Цена государственной регистрации

        private DateTime? _readyBefore;
        //дата вне диапазона 1900-01-01 .. 2079-06-06 заменяется на 1986-06-17
        public DateTime? ReadyBefore
        {
            get
            {
                // Null means no date and is returned unchanged, never replaced with the fallback.
                if (_readyBefore == null) return _readyBefore;
                // The range check runs on read, not on set, so assigning an out-of-range date
                // keeps it until the first read; that read then overwrites the field with
                // 1986-06-17 for good.
                if (_readyBefore > maxDate || _readyBefore < minDate) _readyBefore = errorResult;
                return _readyBefore;
            }
            set
            {
                _readyBefore = value;
            }
        }

        public string  BatchNumber { get; set; }//номер партии 
        /// <summary>
        /// Nullable byte, so only whole rates from 0 to 255 fit.
        /// </summary>
        public byte? NDSTax { get; set; }//ставка ндс

        //обязательные поля
        public int Qntty { get; set; }//Количество
        public decimal Price { get; set; }//Цена
        public string ManufacturerName { get; set; }//Название производителя
        public string CountryName { get; set; }//страна производителя
        public string GoodsName { get; set; }//название товара 
        public int GoodsCode { get; set; }//код товара 
        public int ContragentID { get; set; }//ID поставщика в базе
    }
}
