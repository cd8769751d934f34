using System;
using System.Xml.Serialization;

namespace NewSync.Data
{
    /// <summary>
    /// Что нужно сделать со строкой справочника в удалённой БД (IdMD.Operation): EMPTY - ничего,
    /// INSERT - добавить, UPDATE - обновить.
    /// </summary>
    [XmlType(Namespace = "TALDAVIO.NewSync")]
    [Serializable]
    public enum Operation
    {
        EMPTY,
        INSERT,
        UPDATE,
        DELETE
    }
}
