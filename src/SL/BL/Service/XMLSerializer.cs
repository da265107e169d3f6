/*
 * Implements the serializer contract with DataContractSerializer over in-memory UTF-8 XML.
 * Serialization writes to a memory stream and reads it back as text. Deserialization parses a
 * string back into an object. The OData variant is rejected.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace SL.BL.Service
{
    internal class XMLSerializer : ISerializer
    {
        #region ISerializer Members

        public T DeSerialize<T>(string data)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(T));
            // The string is encoded to UTF-8 bytes, and the reader uses default quotas, which
            // bound the sizes it accepts.
            XmlDictionaryReader reader = XmlDictionaryReader.CreateTextReader(new MemoryStream(Encoding.UTF8.GetBytes(data)), new XmlDictionaryReaderQuotas());
            return (T)serializer.ReadObject(reader);
        }

        public string Serialize<T>(T data)
        {
            string xml = null;

            using (MemoryStream memoryStream = new MemoryStream())
            {
                DataContractSerializer serializer = new DataContractSerializer(typeof(T));
                serializer.WriteObject(memoryStream, data);
                // The stream is rewound after writing; otherwise the reader would start at the end
                // and return an empty string.
                memoryStream.Seek(0, SeekOrigin.Begin);
                using (StreamReader streamReader = new StreamReader(memoryStream))
                {
                    xml = streamReader.ReadToEnd();
                }
            }

            return xml;
        }

        public T OdataDeSerialize<T>(string data)
        {
            // XML OData payloads are rejected, so callers needing OData must use another
            // ISerializer.
            throw new NotSupportedException();
        }
        #endregion
    }
}
