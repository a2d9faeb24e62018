using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Mod.Operator.InnerTypes;
using Brivevan.Cs.Lib.Net.Sockets;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator.PBX;

namespace Brivevan.Cs.Mod.Operator
{
    /// <summary>
    /// Message body
    /// </summary>
    public class MessageBody
    {
        static readonly Version Protocol_1_1 = new Version(1, 1);


        /// <summary>
        /// Shared sentinel with no header or reader; IsEmpty tests reference identity against it,
        /// so a body built elsewhere with the same nulls is not empty.
        /// </summary>
        internal static readonly MessageBody Empty = new MessageBody(null, null);

        internal bool IsEmpty
        {
            get { return this == Empty; }
        }

        /// <summary>
        /// Reader to get messages from the socket, by reading the socket, this message body class caches the nwest message its read from the socket for future use such as logging etc
        /// </summary>
        SocketStringReader reader;

        /// <summary>
        ///_Header from the header which came before this Body
        /// </summary>
        MessageHeader header;

        /// <summary>
        /// Comma seperator
        /// </summary>
        static char[] CM = { ',' };

        /// <summary>
        /// Returns the character used for splitting message values
        /// </summary>
        protected static char[] SplitterCM
        {
            get
            {
                return CM;
            }
        }

        /// <summary>
        /// Returns a value of the current socket reader
        /// </summary>
        protected SocketStringReader SocketReader
        {
            get
            {
                return reader;
            }
        }

        /// <summary>
        /// Gets the received message if existing
        /// </summary>
        public string Received
        {
            get
            {
                return sb.ToString();
            }
        }

        /// <summary>
        /// Logging of the received input from the socket process
        /// </summary>
        protected StringBuilder sb = new StringBuilder();

        /// <summary>
        /// Default constructor
        /// </summary>
        public MessageBody(MessageHeader header, SocketStringReader reader)
        {
            this.header = header;
            this.reader = reader;
        }

        /// <summary>
        /// Gets the next line from the socket filtered by the proper splitter character, returns a sorted queue that can be process element for element.
        /// </summary>
        /// <param name="requiredLength">number of elements in a returned queue</param>
        /// <returns>Queue of lined and splitted entries depending on the protocol defined</returns>
        protected Queue<string> GetNextLine(int requiredLength)
        {
            return GetNextLine(CM, requiredLength);
        }

        /// <summary>
        /// Gets the next line from the socket filtered by the proper splitter character, returns a sorted queue that can be process element for element.
        /// </summary>
        /// <param name="requiredLength">number of elements in a returned queue</param>
        /// <param name="alternativelengths">valid alternative lengths of the returned queue</param>
        /// <returns>Queue of lined and splitted entries depending on the protocol defined</returns>
        protected Queue<string> GetNextLine(int requiredLength, params int[] alternativelengths)
        {
            return GetNextLine(CM, requiredLength, alternativelengths);
        }

        /// <summary>
        /// Gets the next line from the socket filtered by the proper splitter character, returns a sorted queue that can be process element for element.
        /// </summary>
        /// <param name="separator">separator to split the queue entries by</param>
        /// <param name="requiredLength">number of elements in a returned queue</param>
        /// <param name="alternativelengths">valid alternative lengths of the returned queue</param>
        /// <returns>Queue of lined and splitted entries depending on the protocol defined</returns>
        protected Queue<string> GetNextLine(char[] separator, int requiredLength, params int[] alternativelengths)
        {

            // Blocks on the socket until a full line arrives; each call takes exactly one line, so
            // callers must read lines in the order the message sends them.
            string line = reader.ReadLine();
            return ToQueue(line, separator, requiredLength, alternativelengths);
            
        }

      
        /// <summary>
        /// Converts a string line to a queue by splitting the strings by a ',', also checks if the requred length is a valid comparison with the number of entries in the queue
        /// </summary>
        /// <param name="line">string line to split</param>
        /// <param name="requiredLength">Required number of entries in the resulting queue</param>
        /// <param name="alternativelengths">Alternative length</param>
        /// <returns>queue of entries from the original line</returns>
        protected Queue<string> ToQueue(string line, int requiredLength, params int[] alternativelengths)
        {
            return ToQueue(line, CM, requiredLength, alternativelengths);
        }

        /// <summary>
        /// Converts a string line to a queue by splitting the strings by a given character, also checks if the requred length is a valid comparison with the number of entries in the queue
        /// </summary>
        /// <param name="line">string line to split</param>
        /// <param name="separator">Character to split the string by</param>
        /// <param name="requiredLength">Required number of entries in the resulting queue</param>
        /// <param name="alternativelengths">Alternative length</param>
        /// <returns>queue of entries from the original line</returns>
        protected Queue<string> ToQueue(string line, char[] separator, int requiredLength, params int[] alternativelengths) 
        {
            // The raw line is logged before validation, so Received also holds a line that was
            // then rejected for its length.
            sb.AppendLine(line);

            string[] parts = line.Split(separator);

            var alternatives = new List<int>(alternativelengths);

            // A line is accepted if its field count equals requiredLength or any alternative; for
            // example GetNextLine(6, 5) takes 5 or 6 fields and rejects anything else.
            if (parts.Length != requiredLength && !alternatives.Contains(parts.Length))
            {
                throw new MessageBodyException("Current message line length not expected");
            }

            var q = new Queue<string>();

            foreach (string s in parts)
            {
                // Fields are trimmed here, so a field of only spaces becomes empty and the parse
                // helpers see no padding.
                q.Enqueue(s.Trim());
            }

            return q;
        }

        /// <summary>
        /// Converts a string to a boolean
        /// </summary>
        /// <param name="s">string to convert</param>
        /// <returns>the boolean representation of the string</returns>
        protected bool ParseToBool(string s)
        {

            // Empty and "0" mean false and "1" means true; anything else goes to bool.TryParse,
            // which accepts "true" or "false" in any case, and all other text throws.
            if (s.Equals("") || s.Equals("0"))
            {
                return false;
            }
            else if (s.Equals("1"))
            {
                return true;
            }
            else
            {
                bool value;

                if (bool.TryParse(s, out value))
                {
                    return value;
                }
                else
                    throw new MessageBodyException("Could not parse value '" + s + "' to bool");
            }
        }

        /// <summary>
        /// Converts a string to an integer
        /// </summary>
        /// <param name="s">string to convert</param>
        /// <returns>the integer representation of the string</returns>
        protected int ParseToInt(string s)
        {
            int value;

            if (int.TryParse(s, out value))
            {
                return value;
            }
            else
                throw new MessageBodyException("Could not parse value '" + s + "' to int");
        }

        /// <summary>
        /// Converts a string to an enum
        /// </summary>
        /// <typeparam name="T">enum type to convert to</typeparam>
        /// <param name="s">string to convert</param>
        /// <returns>the enumeration represented by the given string</returns>
        protected T ParseToEnum<T>(string s)
        {
            // The text is looked up through EnumMap, and text it does not know throws
            // MessageBodyException instead of returning a default.
            if (EnumMap<T>.IsDefined(s))
            {
                return EnumMap<T>.Get(s);
            }
            else
            {
                throw new MessageBodyException("Parse error", new Exception("Could not parse to enum '" + typeof(T).Name + "'"));
            }
        }

        /// <summary>
        /// Converts a message body to a operator user message body
        /// </summary>
        /// <returns>Operator user</returns>
        internal OperatorUser ToOperatorUser()
        {
            // User line with 7 fields: id, server state, sequence number, terminal id, then counts
            // of terminal, call and forward lines that follow in that order.
            Queue<string> parts = GetNextLine(7);

            string id = parts.Dequeue().Trim();
            UserServerState state = ParseToEnum<UserServerState>(parts.Dequeue());
            int sequenceNumber = ParseToInt(parts.Dequeue());
            string terminaalid = parts.Dequeue();
            int numberOfLines = ParseToInt(parts.Dequeue());
            int numberOfCalls = ParseToInt(parts.Dequeue());
            int numberOfForwards = ParseToInt(parts.Dequeue());


            Terminal terminal = new Terminal(string.Empty, string.Empty);
            // Every terminal line must be read to keep the stream aligned, but only the last one
            // is kept; with zero lines the empty terminal stays.
            while (numberOfLines-- > 0)
            {
                terminal = ToTerminal();
            }

            List<Phonecall> calls = new List<Phonecall>();
            while (numberOfCalls-- > 0)
            {
                calls.Add(ToPhonecall(sequenceNumber));
            }
            List<PhoneForward> forwards = new List<PhoneForward>();
            while (numberOfForwards-- > 0)
            {
                forwards.Add(ToPhoneForward());
            }

            return new OperatorUser(id, terminaalid, terminal, calls, forwards, state, Pbx.CUCM);
        }

        /// <summary>
        /// Converts a message into a phonecall
        /// </summary>
        /// <param name="sequenceNumber">sequence number of the user message</param>
        /// <returns>Phonecall object using the message body as constructor input</returns>
        internal Phonecall ToPhonecall(int sequenceNumber)
        {
            Queue<string> parts = GetNextLine(6);

            string remotephonenumber = parts.Dequeue();
            UserPhoneState phonestate = ParseToEnum<UserPhoneState>(parts.Dequeue());
            string externalphonenumber = parts.Dequeue();
            string direction = parts.Dequeue();
            string callid = parts.Dequeue();
            string url = parts.Dequeue();

            return new Phonecall(remotephonenumber, externalphonenumber, callid, url, direction, phonestate, null, "");
        }

        /// <summary>
        /// Converts a message body to a terminal
        /// </summary>
        /// <returns>Converted terminal</returns>
        internal Terminal ToTerminal()
        {
            Queue<string> parts = GetNextLine(2);
            string number = parts.Dequeue();
            string display = parts.Dequeue();

            return new Terminal(number, display);
        }

        /// <summary>
        /// Converts a message body to a phone forward object
        /// </summary>
        /// <returns></returns>
        internal PhoneForward ToPhoneForward()
        {
            // Forward line has 5 or 6 fields; the sixth is the level and may be missing in the
            // older protocol.
            Queue<string> parts = GetNextLine(6, 5);

            string targetnumber = parts.Dequeue();

            ForwardType type;
            ForwardFilter filter;
            ForwardLevel level = ForwardLevel.Normal;

            // Above protocol 1.1 the type comes before the filter; up to 1.1 the two fields are in
            // the opposite order.
            if (header.Protocol > Protocol_1_1)
            {
                type = ParseToEnum<ForwardType>(parts.Dequeue());
                filter = ParseToEnum<ForwardFilter>(parts.Dequeue());
            }
            else
            {
                filter = ParseToEnum<ForwardFilter>(parts.Dequeue());
                type = ParseToEnum<ForwardType>(parts.Dequeue());
            }

            string value1 = parts.Dequeue();
            string value2 = parts.Dequeue();
            if (header.Protocol > Protocol_1_1)
            {
                level = ParseToEnum<ForwardLevel>(parts.Dequeue());
            }
            else
            {
                // Dequeue on a 5-field line finds the queue empty and throws, so the level falls
                // back to Normal; in the older protocol only "1" means Permanent.
                try
                {
                    string x = parts.Dequeue().Trim();
                    if (x.Equals("1"))
                    {
                        level = ForwardLevel.Permanent;
                    }
                }
                catch
                {
                    level = ForwardLevel.Normal;
                }
            }

            return new PhoneForward(targetnumber, type, filter, value1, value2, level, false);
        }
    }
}
