/*
 * Extension helpers for the chat client: stopping a worker thread with a bounded wait, raising
 * events without a null check at the call site, parsing dates in an exact format, and converting
 * objects to and from XML with XmlSerializer. The event, date and XML helpers are independent of
 * each other and share no state.
 */
namespace Brivevan.Cs.Lib.ChatClient
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Text;
    using System.Threading;
    using System.Xml;
    using System.Xml.Serialization;

    internal static class Util
    {
        internal static void SafeTerminate(this Thread thread, int waitTime = 3000)
        {
            // Returning on the calling thread avoids a Join on itself, which would block forever.
            if (thread == null || thread == Thread.CurrentThread)
            {
                return;
            }

            // Interrupt wakes a thread blocked in Sleep, Wait or Join so it can finish within
            // waitTime, 3000 ms by default.
            thread.Interrupt();
            thread.Join(waitTime);

            if (thread.ThreadState == ThreadState.Stopped)
            {
                return;
            }

            // Reached only if the thread is still running after the timed wait. The Join that
            // follows has no timeout and waits until the abort takes effect.
            thread.Abort();
            thread.Join();
        }

        internal static void FireEventSafe<T>(this EventHandler<T> eventHandler, object sender, T eventArgs = default(T)) where T : EventArgs
        {
            // When no arguments are passed, default(T) is null and EventArgs.Empty is handed to
            // the handlers instead.
            eventHandler?.Invoke(sender, eventArgs ?? (T)EventArgs.Empty);
        }

        internal static void FireEventSafe(this EventHandler eventHandler, object sender, EventArgs eventArgs = null)
        {
            if (eventHandler == null)
            {
                return;
            }

            // Wrapping the non-generic handler reuses the generic overload, so null arguments are
            // substituted the same way.
            new EventHandler<EventArgs>(eventHandler.Invoke).FireEventSafe(sender, eventArgs);
        }

        internal static DateTime ParseStringToDateTime(this string val, string format)
        {
            DateTime result;
            // The whole string must match format exactly under the invariant culture. Extra text
            // or a different separator makes the parse fail.
            if (!DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                throw new Exception("Received value that was supposed to be datetime but was not");
            }

            return result;
        }

        internal static DateTime ParseStringToDateTime(this string val, string format, DateTime defaultValue)
        {
            DateTime result;
            if (!DateTime.TryParseExact(val, format, CultureInfo.InvariantCulture, DateTimeStyles.None, out result))
            {
                // Unlike the overload above, this one returns the caller's fallback instead of
                // throwing. That includes a null val.
                return defaultValue;
            }

            return result;
        }

        internal static T ConvertXmlToObject<T>(this string xmlString)
        {
            var xmlSerializer = new XmlSerializer(typeof(T));

            // DTD processing is prohibited and there is no resolver, so a document with a DOCTYPE
            // fails and no external entity is fetched. Only significant whitespace is kept.
            using (var memStream = new MemoryStream(Encoding.UTF8.GetBytes(xmlString)))
            using (var xmlReader = new XmlTextReader(memStream) { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null, WhitespaceHandling = WhitespaceHandling.Significant, Normalization = true })
            {
                return (T)xmlSerializer.Deserialize(xmlReader);
            }
        }

        internal static string ToXml<T>(this T obj, Type type)
        {
            // Passing the type explicitly lets a caller serialize against a declared or base type.
            // The overload below uses the object's runtime type.
            var xmlSerializer = new XmlSerializer(type);

            using (var textWriter = new Utf8StringWriter())
            {
                xmlSerializer.Serialize(textWriter, obj);
                return textWriter.ToString();
            }
        }

        internal static string ToXml<T>(this T obj)
        {
            return obj.ToXml(obj.GetType());
        }

        /// <summary>
        /// A StringWriter reports UTF-16, which the serializer would write into the XML
        /// declaration. Overriding Encoding makes the declaration say utf-8.
        /// </summary>
        internal class Utf8StringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get
                {
                    return Encoding.UTF8;
                }
            }
        }
    }
}
