/*
 * Converts objects of type T to and from XML strings with XmlSerializer. Reading forbids DTDs and
 * resolves no external resources.
 */
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Cpos.XmlCore
{
    public class Deserializer<T> where T: class
    {
        public static T Deserialize(string input)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // A DOCTYPE in the input makes the reader throw XmlException because DTD processing is
            // prohibited. A null input throws from the StringReader constructor.
            using(var reader = new StringReader(input))
            using(var xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
            {
                return (T)serializer.Deserialize(xmlReader);
            }
        }


        public static string Serialize(T input)
        {    XmlSerializer serializer = new XmlSerializer(typeof(T));
            using(var writer = new StringWriter())
            {
                serializer.Serialize(writer, input);
                return writer.ToString();
            }
        }

        
    }
}
