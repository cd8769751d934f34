using System.IO;
using System.Xml.Serialization;

namespace NewSync.Utils
{
    public class Converter
    {
        /// <summary>
        /// Переводит объект в тип с тем же XML-видом (класс NewSync.Data и его двойник из прокси
        /// веб-сервиса): объект записывается XmlSerializer'ом и читается как TTo.
        /// </summary>
        public static TTo Convert<TFrom, TTo>(TFrom value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new XmlSerializer(typeof(TFrom)).Serialize(stream, value);
                stream.Position = 0;
                return (TTo)new XmlSerializer(typeof(TTo)).Deserialize(stream);
            }
        }
    }
}
