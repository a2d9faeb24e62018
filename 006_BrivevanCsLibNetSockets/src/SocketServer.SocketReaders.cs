using System;
using Brivevan.Cs.Lib.Data;
namespace Brivevan.Cs.Lib.Net.Sockets
{

    /// <summary>
    /// Reads from a fixed string instead of a socket, consuming what it returns.
    /// </summary>
    public class StaticStringReader : SocketStringReader
    {
        string content;
        public StaticStringReader(string content)
            : base("\r\n")
        {
            this.content = content;
        }
        public StaticStringReader(string content, string lineSeperator)
            : base(lineSeperator)
        {
            this.content = content;
        }
        /// <summary>
        /// Example: content "abcdef", Read(2) returns "ab" and leaves "cdef".
        /// </summary>
        public override string Read(int length)
        {
            if (content.Length > 0)
            {
                length = Math.Min(length, content.Length);
                string read = content.Substring(0, length);
                content = content.Substring(length);
                return read;
            }
            return "";
        }
        /// <summary>
        /// Nothing more can arrive, so the blocking read is the same as the non-blocking one.
        /// </summary>
        protected override string Read(string endpoint)
        {
            return ReadNoWait(endpoint);
        }
        /// <summary>
        /// Example: content "a\r\nb" with "\r\n" returns "a" and leaves "b"; with no separator it
        /// returns "" and leaves content unchanged.
        /// </summary>
        protected override string ReadNoWait(string endpoint)
        {
            int pos = content.IndexOf(endpoint);
            string read = "";
            if (pos > -1)
            {
                read = content.Substring(0, pos);
                //of the postion + the endpoint length
                content = content.Substring(pos + endpoint.Length);
            }
            return read;
        }
    }
    /// <summary>
    /// Every read returns what XMLStringConstructor.Read gives, ignoring the length and separator
    /// arguments; the empty separator passed to the base is never used.
    /// </summary>
    public class XMLStringReader : SocketStringReader
    {
        private XMLStringConstructor stringconstructor;
        internal XMLStringReader(XMLStringConstructor stringconstructor) : base("")
        {
            this.stringconstructor = stringconstructor;
        }

        public string Read()
        {
            return stringconstructor.Read();
        }
        public override string Read(int length)
        {
            return Read();
        }

        protected override string Read(string endpoint)
        {
            return Read();
        }

        protected override string ReadNoWait(string endpoint)
        {
            return Read();
        }
    }
    public class UncontroledStringReader : SocketStringReader
    {
        private StringConstructorUncontroled stringconstructor;

        public UncontroledStringReader(StringConstructorUncontroled stringconstructor, string lineSeperator) : base(lineSeperator)
        {
            this.stringconstructor = stringconstructor;
        }
        public override string Read(int length)
        {
            return stringconstructor.Read(length);
        }

        /// <summary>
        /// Reads the text before the separator, then reads and discards the separator itself so the
        /// next read starts after it.
        /// </summary>
        protected override string Read(string endpoint)
        {
            // Example: buffer "ab\r\ncd" gives pos 2, returns "ab" and drops two separator
            // characters, leaving "cd".
            int pos = stringconstructor.RequireIndexOf(endpoint);
            string read = stringconstructor.Read(pos);
            stringconstructor.Read(endpoint.Length);
            return read;
        }

        protected override string ReadNoWait(string endpoint)
        {
            // Returns null, and consumes nothing, when the separator is not in the buffer yet.
            int pos = stringconstructor.IndexOf(endpoint);
            string read = null;
            if (pos > -1)
            {
                read = stringconstructor.Read(pos);
                stringconstructor.Read(endpoint.Length);
            }
            return read;
        }

        public void RemoveReadContent()
        {
            stringconstructor.RemoveReadContent();
        }
        public bool MoreData()
        {
            return stringconstructor.MoreDataAvailable();
        }
    }
    public class DynamicStringReader : SocketStringReader
    {
        private StringConstructor stringconstructor;

        public DynamicStringReader(StringConstructor stringconstructor, string lineSeperator) : base(lineSeperator)
        {
            this.stringconstructor = stringconstructor;
        }

        public override string Read(int length)
        {
            return stringconstructor.Read(length);
        }

        protected override string Read(string endpoint)
        {
            // An empty separator returns "" at once without touching the buffer.
            if(string.IsNullOrEmpty(endpoint)) return "";
            int pos = stringconstructor.RequireIndexOf(endpoint);
            string read = stringconstructor.Read(pos);
            stringconstructor.Read(endpoint.Length);
            return read;
        }

        /// <summary>
        /// Returns null when the separator is not in the buffer, leaving the buffer as it was.
        /// </summary>
        protected override string ReadNoWait(string endpoint)
        {
            int pos = stringconstructor.IndexOf(endpoint);
            string read = null;
            if (pos > -1)
            {
                read = stringconstructor.Read(pos);
                stringconstructor.Read(endpoint.Length);
            }
            return read;
        }

    }


    /// <summary>
    /// Base for readers that split buffered text by length or by a separator fixed at construction.
    /// </summary>
    public abstract class SocketStringReader
    {
        /// <summary>
        /// Will block until length characters are available
        /// </summary>
        /// <returns>The read.</returns>
        /// <param name="length">Length.</param>
        public abstract string Read(int length);
        /// <summary>
        /// Reads data if endpoint is available, else return null.
        /// </summary>
        /// <returns>The read no wait.</returns>
        /// <param name="lineSeperator">Line seperator.</param>
        protected abstract string ReadNoWait(string lineSeperator);
        /// <summary>
        /// Read the specified endpoint and retrives content, will block until endpoint is available.
        /// </summary>
        /// <returns>The read.</returns>
        /// <param name="endpoint">Endpoint.</param>
        protected abstract string Read(string endpoint);
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Brivevan.Cs.Lib.Net.Sockets.SocketStringReader"/> class.
        /// </summary>
        /// <param name="lineSeperator">Line seperator.</param>
        protected SocketStringReader(string lineSeperator)
        {
            this.lineSeperator = lineSeperator;
        }
        string lineSeperator;
        /// <summary>
        /// Blocks at most until a line seperator have been found.
        /// <see cref="ReadLineNoWait"/>
        /// </summary>
        /// <returns>The line.</returns>
        public string ReadLine()
        {
            return Read(lineSeperator);
        }
        /// <summary>
        /// Returns the string before the next line seperator from the current buffer. 
        /// If no string can be constructed null is returned
        /// <example>
        /// enpoint = :
        /// String = "test:test:test:8923"
        /// result = "test"
        /// String = "test:test:test"
        /// result = "test"
        /// String = "test"
        /// result = null
        /// </example> 
        /// </summary>
        /// <returns>The line no wait.</returns>
        public string ReadLineNoWait()
        {
            return ReadNoWait(lineSeperator);
        }
    }
}
