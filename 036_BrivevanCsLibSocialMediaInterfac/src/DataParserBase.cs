/*
 * Converts SocialMediaEntity objects to and from XML or JSON text using the data-contract
 * serializers. Each public method builds a serializer for SocialMediaEntity and passes it to one
 * of two shared helpers. The helpers round-trip the data through an in-memory stream. On any
 * exception they print it to the console and return null.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using System.Text;

namespace Brivevan.Cs.Lib.SocialMediaInterface
{
    public class DataParserBase : ISocialMediaParser
    {
        /// <summary>
        /// Serializes the given media message object to XML
        /// </summary>
        public object SerializeXml(object obj)
        {
            return Serializer(obj, new DataContractSerializer(typeof(SocialMediaEntity)));
        }

        /// <summary>
        /// Deserializes a media message object from XML to object
        /// </summary>
        public object DeserializeXml(object obj)
        {
            return Deserializer(obj, new DataContractSerializer(typeof(SocialMediaEntity)));
        }

        public object SerializeJson(object obj)
        {
            return Serializer(obj, new DataContractJsonSerializer(typeof(SocialMediaEntity)));
        }

        public object DeserializeJson(object obj)
        {
            return Deserializer(obj, new DataContractJsonSerializer(typeof(SocialMediaEntity)));
        }

        /// <summary>
        /// Returns the serialized text as an object-typed string, read back from the stream with
        /// the StreamReader's default UTF-8 decoding.
        /// </summary>
        private static object Serializer(object obj, XmlObjectSerializer serializer)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    using (var reader = new StreamReader(memoryStream))
                    {
                        serializer.WriteObject(memoryStream, obj);
                        // Rewinds the stream after writing; otherwise the reader would start at
                        // the end and return an empty string.
                        memoryStream.Position = 0;
                        return reader.ReadToEnd();
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }

        private static object Deserializer(object obj, XmlObjectSerializer deserializer)
        {
            try
            {
                using (var memoryStream = new MemoryStream())
                {
                    // Works on the input's ToString text, so a string passes through unchanged; a
                    // null input throws here and ends in the null return.
                    var xmlBytes = Encoding.UTF8.GetBytes(obj.ToString());
                    memoryStream.Write(xmlBytes, 0, xmlBytes.Length);
                    memoryStream.Position = 0;
                    // Hands back the deserialized SocialMediaEntity typed as object, so callers
                    // must cast it.
                    return deserializer.ReadObject(memoryStream);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                return null;
            }
        }
    }
}
