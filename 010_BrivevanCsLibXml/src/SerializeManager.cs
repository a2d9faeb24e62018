/*
 * Converts objects to and from XML text or files with XmlSerializer, reusing serializer instances
 * from a static cache. The cache is keyed by the root type, any attribute overrides and any extra
 * known types. The serializing and deserializing methods not marked Obsolete get their instance
 * from GetSerializer, which builds a text key through GetSerializerKey and DescribeOverride and
 * creates a serializer only on a miss. That cache is the one piece of state shared across calls
 * and threads. Methods named with Throw or Throws let exceptions out, while DeserializeObject and
 * the string-returning SerializeObject return null on any failure.
 */
namespace Brivevan.Cs.Lib.Xml
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Text;
    using System.Xml;
    using System.Xml.Serialization;

    public class SerializeManager
    {
        /// <summary>
        /// Shared by all threads and never cleared, so each distinct key keeps its serializer for
        /// the life of the process. Constructors taking overrides or extra types build a fresh
        /// serialization assembly on every call, and this reuse holds that to one per key.
        /// </summary>
        private static readonly Dictionary<string, XmlSerializer> XmlSerializerCache = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// Looks up or creates the serializer for a root type plus optional extra types and
        /// overrides. Callers passing equal overrides built separately still share one instance,
        /// because the key is built from their contents.
        /// </summary>
        private static XmlSerializer GetSerializer(Type objType, Type[] additionalTypes = null, XmlAttributeOverrides overrides = null)
        {
            var key = GetSerializerKey(objType, additionalTypes, overrides);

            XmlSerializer result;
            // The check and the Add run under one lock so two threads missing on the same key
            // cannot both Add it, which would throw on the duplicate key.
            lock (XmlSerializerCache)
            {
                if (!XmlSerializerCache.ContainsKey(key))
                {
                    // The two nulls are the root attribute and default namespace; only the
                    // overrides and extra types come from the caller.
                    result = new XmlSerializer(objType, overrides, additionalTypes, null, null);
                    XmlSerializerCache.Add(key, result);
                }
                else
                {
                    result = XmlSerializerCache[key];
                }
            }

            return result;
        }

        /// <summary>
        /// Same cache pattern, but the serializer is built with a default namespace, and the key
        /// here is built from the type alone.
        /// </summary>
        private static XmlSerializer GetSerializer(Type objType, string defaultNamespace)
        {
            var key = GetSerializerKey(objType, null, null);

            XmlSerializer result;
            lock (XmlSerializerCache)
            {
                if (!XmlSerializerCache.ContainsKey(key))
                {
                    result = new XmlSerializer(objType, defaultNamespace);
                    XmlSerializerCache.Add(key, result);
                }
                else
                {
                    result = XmlSerializerCache[key];
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the cache key as the type's full name, "??", the override text, "??", then extra
        /// type names. For example, type Ns.Foo with extra types [Ns.B, Ns.A] and no overrides
        /// gives "Ns.Foo????Ns.A:Ns.B".
        /// </summary>
        private static string GetSerializerKey(Type objType, Type[] additionalTypes, XmlAttributeOverrides overrides)
        {
            var sb = new StringBuilder();

            sb.Append(objType.FullName);
            sb.Append("??");

            if (overrides != null)
            {
                // http://stackoverflow.com/questions/268629/how-can-i-determine-if-an-xmlserializer-has-overrides-without-actually-adding-on

                var field = typeof(XmlAttributeOverrides).GetField("types", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField);

                // If the field is not found or is not a Hashtable, the overrides add nothing to
                // the key.
                if (field != null)
                {
                    var types = field.GetValue(overrides) as Hashtable;
                    if (types != null)
                    {
                        // Type keys are sorted by assembly-qualified name, so the order they were
                        // added in does not change the key. Each type is followed by its members
                        // and the attributes set for them, so overrides that differ only in, say,
                        // the root name get keys of their own.
                        foreach (var type in types.Keys.Cast<Type>().OrderBy(x => x.AssemblyQualifiedName))
                        {
                            sb.Append(type.AssemblyQualifiedName);
                            foreach (var member in ((Hashtable)types[type]).Cast<DictionaryEntry>().OrderBy(x => (string)x.Key))
                            {
                                sb.Append(member.Key).Append(DescribeOverride(member.Value));
                            }
                        }
                    }
                }
            }

            // The second separator is written even with no extra types, keeping the two sections
            // apart in every key.
            sb.Append("??");
            if (additionalTypes != null && additionalTypes.Any())
            {
                // https://msdn.microsoft.com/en-us/library/1dz8byfh.aspx

                var first = true;
                // Sorting by full name makes [A, B] and [B, A] share one cache entry.
                foreach (var type in additionalTypes.OrderBy(x => x.FullName))
                {
                    if (!first)
                    {
                        sb.Append(":");
                    }

                    sb.Append(type.FullName);

                    first = false;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Writes out an XmlAttributes with every attribute and item it holds, so that two override
        /// sets with the same attributes give the same text.
        /// </summary>
        private static string DescribeOverride(object value)
        {
            // Strings are enumerable over their characters, so they are excluded here and fall
            // through to plain text instead of becoming a bracketed character list.
            if (value is IEnumerable items && !(value is string))
            {
                return "[" + string.Join(",", items.Cast<object>().Select(DescribeOverride)) + "]";
            }
            // Each public property is written as Name=value in name order, recursing into nested
            // attributes and lists. Two XmlRootAttribute objects with the same ElementName and
            // other settings therefore produce identical text.
            if (value is XmlAttributes || value is Attribute)
            {
                return "{" + string.Join(",", value.GetType().GetProperties().OrderBy(x => x.Name).Select(x => x.Name + "=" + DescribeOverride(x.GetValue(value)))) + "}";
            }
            // Invariant culture keeps numbers and similar values from changing form with the
            // current culture; a null value becomes empty text.
            return Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Writes indented XML to a file, overwriting any existing file, and lets every exception
        /// reach the caller.
        /// </summary>
        public static void SerializeObjectToFileWithThrow(string path, object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, XmlSerializerNamespaces ns, Type[] additionalTypes)
        {
            var folder = Path.GetDirectoryName(path);
            // A bare file name has no directory part and is written relative to the current
            // directory, so nothing is created for it.
            if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }

            var xwSettings = new XmlWriterSettings { OmitXmlDeclaration = omitXmlDeclaration, Encoding = encoding, Indent = true };

            var serializer = GetSerializer(objType, additionalTypes, null);

            using (var fileStream = File.Open(path, FileMode.Create, FileAccess.ReadWrite))
            using (var xmlWriter = XmlWriter.Create(fileStream, xwSettings))
            {
                // A null ns lets the serializer emit its default namespace declarations; a
                // non-null one replaces them.
                if (ns != null)
                {
                    serializer.Serialize(xmlWriter, obj, ns);
                }
                else
                {
                    serializer.Serialize(xmlWriter, obj);
                }
            }
        }

        /// <summary>
        /// Returns a reader that places unprefixed elements in defaultNamespace even when the XML
        /// declares no xmlns. This lets a type mapped to a namespace read namespace-less input.
        /// </summary>
        public static XmlReader GetXmlReaderWithDefaultNamespace(TextReader reader, string defaultNamespace)
        {
            // With no namespace to inject, a reader with default settings is returned and the
            // fragment, whitespace and comment settings below do not apply.
            if (defaultNamespace == null)
            {
                return XmlReader.Create(reader);
            }

            var readerSettings = new XmlReaderSettings { ConformanceLevel = ConformanceLevel.Fragment, IgnoreWhitespace = true, IgnoreComments = true };

            var xnt = new NameTable();
            var xnm = new XmlNamespaceManager(xnt);
            // Binding the empty prefix in the parser context is what sets the default namespace
            // for the whole document being read.
            xnm.AddNamespace(string.Empty, defaultNamespace);

            var context = new XmlParserContext(null, xnm, null, XmlSpace.None);

            return XmlReader.Create(reader, readerSettings, context);
        }

        /// <summary>
        /// Reads a whole file through the serializer cached for the type alone, using the given
        /// encoding to decode it; any failure is thrown.
        /// </summary>
        public static object DeserializeObjectFromFileWithThrow(string path, Type objType, Encoding encoding)
        {
            var serializer = GetSerializer(objType, (Type[]) null, null);
            using (var reader = new StreamReader(path, encoding))
            {
                return serializer.Deserialize(reader);
            }
        }

        /// <summary>
        ///     从字符串反序列化对象，反序列化出错抛出异常
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <param name="additionalTypes"></param>
        /// <param name="overrides"></param>
        /// <param name="defaultNamespace"></param>
        /// <returns></returns>
        public static object DeserializeObjectThrows(string xml, Type objType, Encoding encoding, Type[] additionalTypes = null, XmlAttributeOverrides overrides = null, string defaultNamespace = null)
        {
            // The default namespace affects only the reader, not the serializer or its cache key.
            var serializer = GetSerializer(objType, additionalTypes, overrides);
            using (var reader = new StringReader(xml))
            using (var xmlReader = GetXmlReaderWithDefaultNamespace(reader, defaultNamespace))
            {
                return serializer.Deserialize(xmlReader);
            }
        }

        /// <summary>
        ///     从字符串反序列化对象，反序列化出错返回null
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <param name="overrides"></param>
        /// <returns></returns>
        public static object DeserializeObject(string xml, Type objType, Encoding encoding, XmlAttributeOverrides overrides = null, string defaultNamespace = null)
        {
            // Any failure, including malformed XML or a type mismatch, yields null; the error
            // itself is lost, so callers needing it use DeserializeObjectThrows.
            try
            {
                return DeserializeObjectThrows(xml, objType, encoding, null, overrides, defaultNamespace);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///     从字符串反序列化对象，反序列化出错返回null
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <param name="additionalTypes"></param>
        /// <param name="overrides"></param>
        /// <param name="defaultNamespace"></param>
        /// <returns></returns>
        public static object DeserializeObject(string xml, Type objType, Type[] additionalTypes, Encoding encoding, XmlAttributeOverrides overrides = null, string defaultNamespace = null)
        {
            // Same as the overload above, but also passes extra known types through to
            // DeserializeObjectThrows.
            try
            {
                return DeserializeObjectThrows(xml, objType, encoding, additionalTypes, overrides, defaultNamespace);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///     序列化对象为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string SerializeObject(object obj, Type objType, Encoding encoding)
        {
            // Keeps both the XML declaration and the default namespace declarations.
            return SerializeObject(obj, objType, encoding, false, false);
        }

        /// <summary>
        ///     序列化对象为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <param name="omitXmlDeclaration"></param>
        /// <param name="omitNamespaces"></param>
        /// <returns></returns>
        public static string SerializeObject(object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, bool omitNamespaces)
        {
            return SerializeObject(obj, objType, encoding, omitXmlDeclaration, omitNamespaces, null);
        }


        [Obsolete("Use SerializeObject Method instead")]
        /// <summary>
        ///     序列化对象为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objType"></param>
        /// <returns></returns>
        public static string ToXmlString(object obj, Type objType)
        {
            // Defaults to UTF-8.
            return ToXmlString(obj, objType, Encoding.UTF8);
        }


        [Obsolete("Use SerializeObject Method instead")]
        /// <summary>
        ///     序列化对象为字符串
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string ToXmlString(object obj, Type objType, Encoding encoding)
        {
            MemoryStream ms = null;
            XmlTextWriter xtw = null;

            try
            {
                // A new serializer is built on every call rather than taken from the cache.
                var xmlserializer = new XmlSerializer(objType);
                ms = new MemoryStream();
                xtw = new XmlTextWriter(ms, encoding) { Namespaces = true };
                xmlserializer.Serialize(xtw, obj);
                xtw.Close();
                ms.Close();
                // GetBuffer returns the whole backing array, which can be longer than the bytes
                // written, so the decoded text may end in null characters.
                string xml = encoding.GetString(ms.GetBuffer());
                // Character 60 is '<'. Cutting before it drops anything ahead of the markup, such
                // as a decoded byte-order mark.
                xml = xml.Substring(xml.IndexOf(Convert.ToChar(60)));
                // Character 62 is '>'. Cutting after its last occurrence removes the trailing null
                // characters left by the unused buffer.
                xml = xml.Substring(0, xml.LastIndexOf(Convert.ToChar(62)) + 1);
                return xml;
            }
            finally
            {
                // Reached also when Serialize throws, so the writer and stream are released on
                // that path too.
                if (xtw != null)
                {
                    xtw.Close();
                }

                if (ms != null)
                {
                    ms.Close();
                }
            }
        }

        [Obsolete("Use DeserializeObject Method instead")]
        /// <summary>
        ///     从字符串反序列化对象
        /// </summary>
        /// <param name="xml"></param>
        /// <param name="objType"></param>
        /// <returns></returns>
        public static object FromXmlString(string xml, Type objType)
        {
            // Builds an uncached serializer each call and lets any parse or mapping error
            // propagate.
            var xmlserializer = new XmlSerializer(objType);
            var sr = new StringReader(xml);
            var xtr = new XmlTextReader(sr);
            object obj = xmlserializer.Deserialize(xtr);
            xtr.Close();
            sr.Close();
            return obj;
        }

        public static string SerializeObject(object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, bool omitNamespaces, Type[] additionalTypes)
        {
            // Mapping the empty prefix to the empty namespace stops the serializer from adding its
            // usual xsi and xsd declarations to the root element.
            if (omitNamespaces)
            {
                var ns = new XmlSerializerNamespaces();
                ns.Add(string.Empty, string.Empty);

                return SerializeObject(obj, objType, encoding, omitXmlDeclaration, ns, additionalTypes);
            }

            return SerializeObject(obj, objType, encoding, omitXmlDeclaration, null, additionalTypes);
        }

        /// <summary>
        /// Serializes to an in-memory string; any exception, from creating the serializer or from
        /// writing, makes the result null.
        /// </summary>
        public static string SerializeObject(object obj, Type objType, Encoding encoding, bool omitXmlDeclaration, XmlSerializerNamespaces ns, Type[] additionalTypes)
        {
            try
            {
                var xwSettings = new XmlWriterSettings { OmitXmlDeclaration = omitXmlDeclaration, Encoding = encoding };
                var serializer = GetSerializer(objType, additionalTypes, null);

                string xml;
                using (var fs = new MemoryStream())
                {
                    // The writer is disposed before ToArray is read, which flushes everything it
                    // buffered into the stream.
                    using (var xmlWriter = XmlWriter.Create(fs, xwSettings))
                    {
                        if (ns != null)
                        {
                            serializer.Serialize(xmlWriter, obj, ns);
                        }
                        else
                        {
                            serializer.Serialize(xmlWriter, obj);
                        }
                    }

                    xml = encoding.GetString(fs.ToArray());
                }

                // The bytes are decoded whole, so a byte-order mark emitted for encodings such as
                // Encoding.UTF8 appears as a leading character. Trimming to the first '<' removes
                // it, and trimming after the last '>' drops anything that follows the markup.
                xml = xml.Substring(xml.IndexOf(Convert.ToChar(60)));
                xml = xml.Substring(0, xml.LastIndexOf(Convert.ToChar(62)) + 1);

                return xml;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        ///     序列化对象为字符串（不包含命名空间）
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="objType"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public static string SerializeObjectNoNamespace(object obj, Type objType, Encoding encoding)
        {
            // Keeps the XML declaration but strips the default namespace declarations.
            return SerializeObject(obj, objType, encoding, false, true);
        }
    }
}
