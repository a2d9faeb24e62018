/*
 * Serializes objects to and from XML strings and files with XmlSerializer instances kept in a
 * static, lock-guarded cache. The cache key is built from the root type, any attribute overrides
 * and any extra known types, so calls with the same setup share one serializer. Reading can place
 * unqualified elements into a given default namespace through a custom XmlReader. The WithThrow
 * and Throws methods let exceptions through, while the SerializeObject and DeserializeObject
 * overloads return null on any exception.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Brivevan.Common.Utilities.Xml
{
    public class SerializeManager
    {
        /// <summary>
        /// Shared by all threads; every read and write of it happens under a lock on the dictionary
        /// itself.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> XmlSerializerCache = new Dictionary<string, XmlSerializer>();

        private static XmlSerializer GetSerializer(Type objType, Type[] additionalTypes = null, XmlAttributeOverrides overrides = null)
        {
            // The key is built before the lock is taken, so the reflection work in
            // GetSerializerKey does not hold up other threads.
            var key = GetSerializerKey(objType, additionalTypes, overrides);
            XmlSerializer serializer;
            lock (XmlSerializerCache)
            {
                // The check and the add happen under one lock, so two threads with the same key
                // cannot both add an entry.
                if (!XmlSerializerCache.ContainsKey(key))
                {
                    serializer = new XmlSerializer(objType, overrides, additionalTypes, null, null);
                    XmlSerializerCache.Add(key, serializer);
                }
                else
                {
                    serializer = XmlSerializerCache[key];
                }
            }
            return serializer;
        }

        private static XmlSerializer GetSerializer(Type objType, string defaultNamespace)
        {
            var key = GetSerializerKey(objType, null, null);
            XmlSerializer serializer;
            lock (XmlSerializerCache)
            {
                if (!XmlSerializerCache.ContainsKey(key))
                {
                    serializer = new XmlSerializer(objType, defaultNamespace);
                    XmlSerializerCache.Add(key, serializer);
                }
                else
                {
                    serializer = XmlSerializerCache[key];
                }
            }
            return serializer;
        }

        /// <summary>
        /// Key layout: type full name, "??", overridden types each with its overridden members and
        /// their attributes, "??", extra type names joined by ":". Example: type N.Foo with one
        /// extra N.Bar and no overrides gives "N.Foo????N.Bar".
        /// </summary>
        private static string GetSerializerKey(Type objType, Type[] additionalTypes, XmlAttributeOverrides overrides)
        {
            var key = new StringBuilder();
            key.Append(objType.FullName);

            key.Append("??");
            if (overrides != null)
            {
                // Reads the non-public "types" field by reflection. Each overridden type enters the
                // key with its members and the attributes set for them, ordered so that Hashtable
                // enumeration order cannot change it; overrides that differ only in, say, the root
                // name thus get keys of their own.
                var fi = typeof(XmlAttributeOverrides).GetField("types", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.GetField);
                if (fi != null)
                {
                    // When the field is missing or is not a Hashtable, the overrides add nothing
                    // between the two separators.
                    if (fi.GetValue(overrides) is Hashtable hashtable)
                    foreach (var type in hashtable.Keys.Cast<Type>().OrderBy(x => x.AssemblyQualifiedName))
                    {
                        key.Append(type.AssemblyQualifiedName);
                        // Each value is cast to a Hashtable that maps member names to attribute
                        // sets, and its entries are sorted by member name.
                        foreach (var member in ((Hashtable)hashtable[type]).Cast<DictionaryEntry>().OrderBy(x => (string)x.Key))
                        {
                            key.Append(member.Key).Append(DescribeOverride(member.Value));
                        }
                    }
                }
            }

            key.Append("??");
            if (additionalTypes != null && additionalTypes.Any())
            {
                try
                {
                    // Array.Sort works in place, so it reorders the caller's array; any exception
                    // from comparing the elements is swallowed, and the given order is kept.
                    Array.Sort(additionalTypes);
                }
                catch
                {
                }
                var first = true;
                foreach (var type in additionalTypes)
                {
                    if (!first)
                    {
                        key.Append(":");
                    }
                    key.Append(type.FullName);
                    first = false;
                }
            }

            return key.ToString();
        }

        /// <summary>
        /// Writes out an XmlAttributes with every attribute and item it holds, so that two override
        /// sets with the same attributes give the same text.
        /// </summary>
        private static string DescribeOverride(object value)
        {
            // Strings are excluded because they are enumerable too and would be split into
            // characters.
            if (value is IEnumerable items && !(value is string))
            {
                // Collections become bracketed lists; for example, an empty attribute collection
                // gives "[]".
                return "[" + string.Join(",", items.Cast<object>().Select(DescribeOverride)) + "]";
            }
            if (value is XmlAttributes || value is Attribute)
            {
                // Properties are sorted by name and described recursively, so nested attributes
                // and their collections are covered.
                return "{" + string.Join(",", value.GetType().GetProperties().OrderBy(x => x.Name).Select(x => x.Name + "=" + DescribeOverride(x.GetValue(value)))) + "}";
            }
            // Leaves fall back to invariant text: true gives "True", and null gives an empty
            // string.
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        public static void SerializeObjectToFileWithThrow(string path, object obj, Type objType, Encoding encoding,
            bool omitXmlDeclaration, XmlSerializerNamespaces ns, Type[] additionalTypes)
        {
            // Missing parent folders are created first; a bare file name has an empty directory
            // part and is written to the current directory.
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory) && !Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            var settings = new XmlWriterSettings
            {
                OmitXmlDeclaration = omitXmlDeclaration,
                Encoding = encoding,
                Indent = true
            };

            // Uses the cache key without overrides.
            var xmlSerializer = GetSerializer(objType, additionalTypes);
            // FileMode.Create truncates an existing file; the writer is disposed before the
            // stream, so the XML is flushed to the file.
            using (var fs = File.Open(path, FileMode.Create, FileAccess.ReadWrite))
            using (var xw = XmlWriter.Create(fs, settings))
            {
                // Passing ns replaces the default namespace declarations on the root element.
                if (ns != null)
                {
                    xmlSerializer.Serialize(xw, obj, ns);
                }
                else
                {
                    xmlSerializer.Serialize(xw, obj);
                }
            }
        }

        public static XmlReader GetXmlReaderWithDefaultNamespace(TextReader reader, string defaultNamespace)
        {
            // Without a default namespace, a plain reader with default settings is returned.
            if (defaultNamespace == null)
            {
                return XmlReader.Create(reader);
            }

            // Fragment conformance also accepts text with several top-level elements.
            var settings = new XmlReaderSettings
            {
                ConformanceLevel = ConformanceLevel.Fragment,
                IgnoreWhitespace = true,
                IgnoreComments = true
            };

            var nameTable = new NameTable();
            var nsManager = new XmlNamespaceManager(nameTable);
            // Mapping the empty prefix makes unqualified elements belong to defaultNamespace; for
            // example, <Foo/> read with namespace N is read as Foo in N.
            nsManager.AddNamespace("", defaultNamespace);

            var parserContext = new XmlParserContext(null, nsManager, null, XmlSpace.None);
            return XmlReader.Create(reader, settings, parserContext);
        }

        public static object DeserializeObjectFromFileWithThrow(string path, Type objType, Encoding encoding)
        {
            // StreamReader uses encoding unless the file starts with a byte order mark that names
            // another encoding.
            var xmlSerializer = GetSerializer(objType);
            using (var sr = new StreamReader(path, encoding))
            {
                return xmlSerializer.Deserialize(sr);
            }
        }
        public static object DeserializeObjectThrows(string xml, Type objType, Encoding encoding, Type[] additionalTypes = null, XmlAttributeOverrides overrides = null, string defaultNamespace = null)
        {
            // The overrides and extra types pick the cached serializer, and the XML reader is
            // disposed before the string reader.
            var serializer = GetSerializer(objType, additionalTypes, overrides);

            using (var stringReader = new StringReader(xml))
            using (var xmlReader = GetXmlReaderWithDefaultNamespace(stringReader, defaultNamespace))
            {
                return serializer.Deserialize(xmlReader);
            }
        }
        public static object DeserializeObject(string xml, Type objType, Encoding encoding, XmlAttributeOverrides overrides = null, string defaultNamespace = null)
        {
            // Any exception, such as malformed XML or a type XmlSerializer cannot handle, becomes
            // null.
            try
            {
                return DeserializeObjectThrows(xml, objType, encoding, null, overrides, defaultNamespace);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static object DeserializeObject(string xml, Type objType, Type[] additionalTypes, Encoding encoding, XmlAttributeOverrides overrides = null, string defaultNamespace = null)
        {
            try
            {
                return DeserializeObjectThrows(xml, objType, encoding, additionalTypes, overrides, defaultNamespace);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string SerializeObject(object obj, Type objType, Encoding encoding)
        {
            // Keeps both the XML declaration and the namespace declarations.
            return SerializeObject(obj, objType, encoding, false, false);
        }

        public static string SerializeObject(object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, bool omitNamespaces)
        {
            return SerializeObject(obj, objType, encoding, omitXmlDeclaration, omitNamespaces, null);
        }

        public static string SerializeObject(object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, bool omitNamespaces, Type[] additionalTypes)
        {
            // An empty prefix mapped to an empty namespace makes XmlSerializer leave out its
            // default xsi and xsd declarations.
            if (omitNamespaces)
            {
                var customNamespaces = new XmlSerializerNamespaces();
                customNamespaces.Add("", "");
                return SerializeObject(obj, objType, encoding, omitXmlDeclaration, customNamespaces, additionalTypes);
            }

            return SerializeObject(obj, objType, encoding, omitXmlDeclaration, null, additionalTypes);
        }

        public static string SerializeObject(object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, XmlSerializerNamespaces ns, Type[] additionalTypes)
        {
            try
            {
                var settings = new XmlWriterSettings()
                {
                    OmitXmlDeclaration = omitXmlDeclaration,
                    Encoding = encoding
                };

                var xmlSerializer = GetSerializer(objType, additionalTypes);

                string resOutput;
                using (var memStream = new MemoryStream())
                {
                    // The writer is disposed before the buffer is read, so everything it buffered
                    // reaches the stream.
                    using (var xw = XmlWriter.Create(memStream, settings))
                    {
                        if (ns != null)
                        {
                            xmlSerializer.Serialize(xw, obj, ns);
                        }
                        else
                        {
                            xmlSerializer.Serialize(xw, obj);
                        }
                    }

                    // Decoding with the same encoding gives back the text that was written.
                    resOutput = encoding.GetString(memStream.ToArray());
                }
                // Drops any text before the first character with code 60 and after the last
                // character with code 62; if the first one is not found, Substring throws and the
                // catch returns null.
                resOutput = resOutput.Substring(resOutput.IndexOf(Convert.ToChar(60)));
                resOutput = resOutput.Substring(0, resOutput.LastIndexOf(Convert.ToChar(62)) + 1);
                return resOutput;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static string SerializeObjectNoNamespace(object obj, Type objType, Encoding encoding)
        {
            // Keeps the XML declaration but leaves out the namespace declarations.
            return SerializeObject(obj, objType, encoding, false, true);
        }
    }
}
