/*
 * Plain data carrier made only of auto-properties. [Serializable] lets runtime formatters copy it,
 * and [XmlType] puts its XML form in the TALDAVIO.NewSync namespace, which the SyncService proxy
 * also declares for its own InputLines type.
 */
using System;
using System.Xml.Serialization;

namespace NewSync.Data
{
    /// <summary>
    /// Строка накладной (CD.InputLines с ценой и штрихкодом партии), которая уходит строкой
    /// внутреннего прихода в удалённую БД (InputLinesUtil -> Shifts.ShiftInLinesInsert).
    /// </summary>
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    [Serializable]
    public class InputLines
    {
        public int DocId { get; set; }
        public int GoodsId { get; set; }
        public string BarCode { get; set; }
        /// <summary>
        /// Non-nullable, so it always serializes a value and is 0 when it is never set, whereas
        /// Qntty may be null.
        /// </summary>
        public int DocQntty { get; set; }
        public int? Qntty { get; set; }
        public int SupplierGoodsId { get; set; }
        public decimal? ManufacturerPrice { get; set; }
        public decimal? SupplierPrice { get; set; }
        /// <summary>
        /// Non-nullable, unlike the other money fields, so it defaults to 0 when it is not set.
        /// </summary>
        public decimal SupplierSumNOTAX { get; set; }
        public float? ImportMarkup { get; set; }
        public float? SupplierMarkup { get; set; }
        public string BatchNumber { get; set; }
        public DateTime? ReadyBefore { get; set; }
        public DateTime? MadeDate { get; set; }
        public byte? NDSTax { get; set; }
        public decimal? NDSValue { get; set; }
        public DateTime? ReestrDate { get; set; }
        public string GTDNumber { get; set; }
        public string CertificateNumber { get; set; }
        public DateTime? CertificateDate { get; set; }
        public int? CertificateOrgId { get; set; }
        public float? RetailMarkup { get; set; }
        public decimal? ReestrPrice { get; set; }
        public decimal? RetailPrice { get; set; }
        /// <summary>
        /// Non-nullable: an unset contragent goes out as 0.
        /// </summary>
        public int ContragentId { get; set; }
        public DateTime? ContragentDocDate { get; set; }
        public string ContragentDocNumber { get; set; }
        public int? ReturnLineId { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Non-nullable DateTime; when it is not set, it carries DateTime.MinValue.
        /// </summary>
        public DateTime MD { get; set; }
        public string MW { get; set; }
    }
}
