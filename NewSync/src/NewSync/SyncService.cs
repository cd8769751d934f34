/*
 * Each public method passes its arguments as an object array to SoapHttpClientProtocol.Invoke
 * under the method's name, then casts the slots of the returned array back to the declared types.
 * The method name, the SOAPAction string in the attribute and the parameter names must all agree
 * with the service, because they form the request. The nested types have the same members and XML
 * namespace as the types of the same names in NewSync.Data.
 */
using System;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace NewSync.NewSync
{
    /// <summary>
    /// Прокси веб-сервиса синхронизации SyncService удалённого отделения (SOAP 1.1, document/literal,
    /// пространство имён TALDAVIO.NewSync). Адрес задаётся в Url.
    /// </summary>
    [WebServiceBinding(Name = "SyncServiceSoap", Namespace = "TALDAVIO.NewSync")]
    public class SyncService : SoapHttpClientProtocol
    {
        /// <summary>
        /// Время удалённого сервера; служит проверкой связи.
        /// </summary>
        [SoapDocumentMethod("TALDAVIO.NewSync/Echoo", RequestNamespace = "TALDAVIO.NewSync", ResponseNamespace = "TALDAVIO.NewSync",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DateTime Echoo()
        {
            // There are no arguments; the server time is the single result, in slot 0.
            object[] results = Invoke("Echoo", new object[0]);
            return (DateTime)results[0];
        }

        /// <summary>
        /// Из переданных пар Id/MD таблицы tableName возвращает те, которых нет в удалённой БД
        /// (INSERT) или у которых там другая MD (UPDATE).
        /// </summary>
        [SoapDocumentMethod("TALDAVIO.NewSync/GetNewUpdateRows", RequestNamespace = "TALDAVIO.NewSync", ResponseNamespace = "TALDAVIO.NewSync",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        [return: XmlArrayItem(IsNullable = false)]
        public IdMD[] GetNewUpdateRows([XmlArrayItem(IsNullable = false)] IdMD[] outerList, string tableName)
        {
            // The values go in the order of the method's parameters, because Invoke pairs them by
            // position.
            object[] results = Invoke("GetNewUpdateRows", new object[] { outerList, tableName });
            return (IdMD[])results[0];
        }

        /// <summary>
        /// Выполняет скрипт в удалённой БД; возвращает пустую строку или текст ошибки.
        /// </summary>
        [SoapDocumentMethod("TALDAVIO.NewSync/Metod1", RequestNamespace = "TALDAVIO.NewSync", ResponseNamespace = "TALDAVIO.NewSync",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string Metod1(string script)
        {
            // The whole script travels as one string parameter and the reply is one string in slot
            // 0.
            object[] results = Invoke("Metod1", new object[] { script });
            return (string)results[0];
        }

        /// <summary>
        /// Создаёт в удалённой БД документ внутреннего прихода; возвращает его Id.
        /// </summary>
        [SoapDocumentMethod("TALDAVIO.NewSync/ShiftInDocInsert", RequestNamespace = "TALDAVIO.NewSync", ResponseNamespace = "TALDAVIO.NewSync",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public int ShiftInDocInsert(DateTime docDate, int shiftDepartmentId, DateTime contragentDocDate, string contragentDocNumber,
            int parentId, string note, string mW, out string docNumber, out DateTime mD)
        {
            // Only the seven input parameters are sent; the out parameters are not part of the
            // request.
            object[] results = Invoke("ShiftInDocInsert", new object[] { docDate, shiftDepartmentId, contragentDocDate,
                contragentDocNumber, parentId, note, mW });
            // Out values follow the return value in declaration order: results[0] is the Id,
            // results[1] docNumber and results[2] mD.
            docNumber = (string)results[1];
            mD = (DateTime)results[2];
            return (int)results[0];
        }

        /// <summary>
        /// Создаёт в удалённой БД строку внутреннего прихода.
        /// </summary>
        [SoapDocumentMethod("TALDAVIO.NewSync/ShiftInLinesInsert", RequestNamespace = "TALDAVIO.NewSync", ResponseNamespace = "TALDAVIO.NewSync",
            Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void ShiftInLinesInsert(InputLines line)
        {
            // There is no return value; a SOAP fault from the server surfaces as a SoapException
            // thrown from Invoke.
            Invoke("ShiftInLinesInsert", new object[] { line });
        }
    }

    /// <summary>
    /// A row key with its modification stamp MD. Operation is serialized like the other fields and
    /// defaults to EMPTY (0) when it is not set.
    /// </summary>
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    public class IdMD
    {
        public int Id { get; set; }
        public DateTime MD { get; set; }
        public Operation Operation { get; set; }
    }

    /// <summary>
    /// XmlSerializer writes enum members by name, so renaming one changes the XML that is exchanged
    /// with the service.
    /// </summary>
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    public enum Operation
    {
        EMPTY,
        INSERT,
        UPDATE,
        DELETE
    }

    /// <summary>
    /// This is the parameter type of ShiftInLinesInsert; its property set matches
    /// NewSync.Data.InputLines member for member.
    /// </summary>
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    public class InputLines
    {
        public int DocId { get; set; }
        public int GoodsId { get; set; }
        public string BarCode { get; set; }
        public int DocQntty { get; set; }
        public int? Qntty { get; set; }
        public int SupplierGoodsId { get; set; }
        public decimal? ManufacturerPrice { get; set; }
        public decimal? SupplierPrice { get; set; }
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
        public int ContragentId { get; set; }
        public DateTime? ContragentDocDate { get; set; }
        public string ContragentDocNumber { get; set; }
        public int? ReturnLineId { get; set; }
        public string Note { get; set; }
        /// <summary>
        /// Non-nullable, so an unset stamp is sent as DateTime.MinValue.
        /// </summary>
        public DateTime MD { get; set; }
        public string MW { get; set; }
    }
}
