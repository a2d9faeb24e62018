/*
 * Extension helpers that turn objects into XML strings and back, building a new XmlSerializer on
 * each call, and that write an XDocument to a string.
 */
using System;
using System.IO;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Brivevan.Common.Utilities.Xml
{
    public static class XmlUtilities
    {
        /// <summary>
        /// StringWriter reports UTF-16 by default; reporting UTF-8 makes the written XML
        /// declaration say utf-8, while the result is still a .NET string.
        /// </summary>
        public class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding => Encoding.UTF8;
        }

        public static string ToXml<T>(this T obj, Type type)
        {
            var ser = new XmlSerializer(type);
            using (var stringwriter = new Utf8StringWriter())
            {
                ser.Serialize(stringwriter, obj);
                return stringwriter.ToString();
            }
        }

        public static string ToXml<T>(this T obj)
        {
            // Uses the runtime type, so a derived instance is written with its own members; a null
            // reference throws.
            return obj.ToXml(obj.GetType());
        }

        public static T ConvertXmlToObject<T>(this string xmlString)
        {
            var ser = new XmlSerializer(typeof(T));
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
            {
                return (T)ser.Deserialize(ms);
            }
        }

        public static string ConvertXmlToString(this XDocument xmlDocument)
        {
            using (TextWriter writer = new Utf8StringWriter())
            {
                xmlDocument.Save(writer);

                return writer.ToString();
            }
        }
    }
}
