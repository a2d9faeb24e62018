/*
 * Serializes switch messages to a UTF-8 text format and reads them back. GetBytes writes a
 * "messageType: <name>" header line and then the subclass's own "key: value" lines, joined by
 * '\n'. FromBytes decodes the bytes, splits them on '\n', reads the header and passes the whole
 * line array to the matching subclass's static ParseTokens, which scans from index 1 for the keys
 * it knows. Each nested subclass pairs a GetMessageString writer with a ParseTokens reader, and
 * the two must agree on key spelling. Input that cannot be mapped comes back as an Undefined
 * instance, not as null.
 */
#region Using

using System;
using System.Collections.Generic;

#endregion

namespace Brivevan.Cs.Mod.Switch
{
    public abstract class Message
    {
        #region Abstracts

        /// <summary>
        /// GetBytes writes this enum name into the header, and FromBytes matches the header against
        /// these names as literal strings, so renaming an enum member changes the text on the wire.
        /// </summary>
        public abstract MessageType MessageType { get; }

        /// <summary>
        /// Returns the body lines without the header; each line must be "key: value", and no value
        /// may contain '\n' because FromBytes splits on it.
        /// </summary>
        protected abstract string GetMessageString();

        #endregion

        #region Methods

        public byte[] GetBytes()
        {
            string message = GetMessageString();

            // The header is the enum's ToString, e.g. MessageType.Exit gives "messageType: Exit".
            // The trailing '\n' separates it from the body, so even an empty body splits into two
            // elements.
            string s = "messageType: " + MessageType + "\n";
            s += message;

            var bytes = System.Text.Encoding.UTF8.GetBytes(s);

            return bytes;
        }

        public static Message FromBytes(byte[] bytes)
        {
            string s = System.Text.Encoding.UTF8.GetString(bytes);
            // Element 0 is the header and every ParseTokens starts at index 1, so a field key
            // placed on the header line is never read as a field.
            string[] lines = s.Split('\n');

            if (lines.Length > 0)
            {
                // Only the first colon splits the name from the value, so values that contain
                // colons stay whole: "remoteIP: fe80::1" gives name "remoteIP" and value
                // "fe80::1".
                int pos = lines[0].IndexOf(':');

                if (pos > -1)
                {
                    string name = lines[0].Substring(0, pos).Trim();
                    string value = lines[0].Substring(pos + 1).Trim();

                    // Names are compared case-sensitively after trimming, so a header such as
                    // "MessageType: Exit" ends up as Undefined.
                    if (name == "messageType")
                    {
                        // Only these five names are recognised; any other value, including
                        // "Undefined", logs a warning and falls through to an Undefined instance.
                        switch (value)
                        {
                            case "LoginCancelled":
                                return LoginCancelled.ParseTokens(lines);

                            case "MultiLogout":
                                return MultiLogout.ParseTokens(lines);

                            case "EnterFollowMe":
                                return EnterFollowMe.ParseTokens(lines);

                            case "Exit":
                                return Exit.ParseTokens(lines);

                            case "QueueSubscription":
                                return QueueSubscription.ParseTokens(lines);

                            default:
                                Brivevan.Cs.Lib.Data.Log.LogWarningMiddleLevel("Message", "Unknown message received: " + value);
                                break;
                        }
                    }
                }
            }

            // Also reached for empty input, for a header without a colon and for a header name
            // other than messageType, so callers test MessageType rather than null.
            return new Undefined();
        }

        #endregion

        /// <summary>
        /// Fallback result of FromBytes; it serializes to the header alone, followed by an empty
        /// body.
        /// </summary>
        public class Undefined : Message
        {
            public override MessageType MessageType
            {
                get { return MessageType.Undefined; }
            }

            protected override string GetMessageString()
            {
                return "";
            }

            public Undefined()
            {
            }
        }

        public class MultiLogout : Message
        {
            #region Fields and properties

            public readonly string RemoteIP = null;

            #endregion

            #region Constructor

            public MultiLogout(string remoteip)
            {
                RemoteIP = remoteip;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Returns at the first remoteIP line, so a later duplicate is ignored; if no such line
            /// exists, RemoteIP is null.
            /// </summary>
            public static Message ParseTokens(string[] tokens)
            {
                for (int i = 1; i < tokens.Length; ++i)
                {
                    int pos = tokens[i].IndexOf(':');

                    if (pos > -1)
                    {
                        string n = tokens[i].Substring(0, pos).Trim();
                        string v = tokens[i].Substring(pos + 1).Trim();

                        if (n == "remoteIP")
                        {
                            return new MultiLogout(v);
                        }
                    }
                }

                return new MultiLogout(null);
            }

            #endregion

            #region Message

            public override MessageType MessageType
            {
                get { return MessageType.MultiLogout; }
            }

            protected override string GetMessageString()
            {
                // A null RemoteIP is written as "remoteIP: ", which ParseTokens reads back as an
                // empty string, not as null.
                string s = "remoteIP: " + RemoteIP;

                return s;
            }

            #endregion
        }

        public class Exit : Message
        {
            #region Fields and properties

            public readonly string RemoteIP = null;
            public readonly string responsible = null;

            #endregion

            #region Constructor

            public Exit(string remoteip, string responsible)
            {
                this.RemoteIP = remoteip;
                this.responsible = responsible;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Unlike MultiLogout, this scans to the end, so the last value wins when a key
            /// repeats; missing keys stay null and unknown keys are skipped.
            /// </summary>
            public static Message ParseTokens(string[] tokens)
            {
                string remoteip = null;
                string responsible = null;

                for (int i = 1; i < tokens.Length; ++i)
                {
                    int pos = tokens[i].IndexOf(':');

                    if (pos > -1)
                    {
                        string n = tokens[i].Substring(0, pos).Trim();
                        string v = tokens[i].Substring(pos + 1).Trim();

                        if (n == "remoteIP")
                        {
                            remoteip = v;
                        }
                        else if (n == "responsible")
                        {
                            responsible = v;
                        }
                    }
                }

                return new Exit(remoteip, responsible);
            }

            #endregion

            #region Message

            public override MessageType MessageType
            {
                get { return MessageType.Exit; }
            }

            protected override string GetMessageString()
            {
                // responsible is written only when set, so a null value parses back as null.
                string s = "remoteIP: " + RemoteIP;
                if (responsible != null)
                    s += "\nresponsible: " + responsible;

                return s;
            }

            #endregion
        }

        public class LoginCancelled : Message
        {
            #region Fields and properties

            public readonly string RemoteIP = null;

            #endregion

            #region Constructor

            public LoginCancelled(string remoteip)
            {
                RemoteIP = remoteip;
            }

            #endregion

            #region Methods

            /// <summary>
            /// Same rule as MultiLogout.ParseTokens: the first remoteIP line wins, and a missing
            /// one gives null.
            /// </summary>
            public static Message ParseTokens(string[] tokens)
            {
                for (int i = 1; i < tokens.Length; ++i)
                {
                    int pos = tokens[i].IndexOf(':');

                    if (pos > -1)
                    {
                        string n = tokens[i].Substring(0, pos).Trim();
                        string v = tokens[i].Substring(pos + 1).Trim();

                        if (n == "remoteIP")
                        {
                            return new LoginCancelled(v);
                        }
                    }
                }

                return new LoginCancelled(null);
            }

            #endregion

            #region Message

            public override MessageType MessageType
            {
                get
                {
                    return MessageType.LoginCancelled;
                }
            }

            protected override string GetMessageString()
            {
                // A null RemoteIP round-trips as an empty string, as it does in MultiLogout.
                string s = "remoteIP: " + RemoteIP;

                return s;
            }

            #endregion
        }

        public class EnterFollowMe : Message
        {
            #region Fields and properties

            public readonly string RemoteIP = null;
            public readonly string Extension = null;
            public readonly string SipTrunk = null;

            #endregion

            #region Constructor

            /// <summary>
            /// The parameter order is extension, siptrunk, remoteip, and ParseTokens follows it
            /// when it builds the message.
            /// </summary>
            public EnterFollowMe(string extension, string siptrunk, string remoteip)
            {
                Extension = extension;
                SipTrunk = siptrunk;
                RemoteIP = remoteip;
            }

            #endregion

            #region Methods

            /// <summary>
            /// The key "siptrunk" is lower case both here and in GetMessageString, and the
            /// comparison is case-sensitive, so both sides must change together.
            /// </summary>
            public static Message ParseTokens(string[] tokens)
            {
                string extension = null;
                string remoteip = null;
                string sipTrunk = null;

                for (int i = 1; i < tokens.Length; ++i)
                {
                    int pos = tokens[i].IndexOf(':');

                    if (pos > -1)
                    {
                        string n = tokens[i].Substring(0, pos).Trim();
                        string v = tokens[i].Substring(pos + 1).Trim();

                        if (n == "remoteIP")
                        {
                            remoteip = v;
                        }
                        else if (n == "extension")
                        {
                            extension = v;
                        }
                        else if (n == "siptrunk")
                        {
                            sipTrunk = v;
                        }
                    }
                }

                return new EnterFollowMe(extension, sipTrunk, remoteip);
            }

            #endregion

            #region Message

            public override MessageType MessageType
            {
                get
                {
                    return MessageType.EnterFollowMe;
                }
            }

            protected override string GetMessageString()
            {
                // Extension and SipTrunk are written only when set, so a null field comes back null
                // after a round trip through GetBytes and FromBytes.
                string s = "remoteIP: " + RemoteIP;
                if (Extension != null)
                    s += "\nextension: " + Extension;
                if (SipTrunk != null)
                    s += "\nsiptrunk: " + SipTrunk;

                return s;
            }

            #endregion
        }

        public class QueueSubscription : Message
        {
            #region Fields and properties

            public readonly string RemoteUser;
            public readonly string RemoteIP;

            /// <summary>
            /// The lists are kept as the references passed in. ParseTokens always supplies fresh,
            /// non-null lists, while GetMessageString also copes with null ones.
            /// </summary>
            public readonly List<string> SubscribeQueues;
            public readonly List<string> UnsubscribeQueues;

            #endregion

            #region Constructor

            public QueueSubscription(string remoteIP, string remoteUser, List<string> subscribeQueues, List<string> unsubscribeQueues)
            {
                RemoteIP = remoteIP;
                RemoteUser = remoteUser;

                SubscribeQueues = subscribeQueues;
                UnsubscribeQueues = unsubscribeQueues;
            }

            #endregion

            #region Methods

            /// <summary>
            /// When their keys are missing, RemoteUser defaults to "Unknown" and each queue list is
            /// empty, while remoteIP stays null.
            /// </summary>
            public static Message ParseTokens(string[] tokens)
            {
                var subscribe = new List<string>();
                var unsubscribe = new List<string>();
                var remoteUser = "Unknown";

                string remoteIP = null;

                for (int i = 1; i < tokens.Length; ++i)
                {
                    int pos = tokens[i].IndexOf(':');

                    if (pos > -1)
                    {
                        string n = tokens[i].Substring(0, pos).Trim();
                        string v = tokens[i].Substring(pos + 1).Trim();

                        // Keys are matched case-sensitively and unknown keys are ignored; the wire
                        // key remoteUserDn fills RemoteUser.
                        switch (n)
                        {
                            case "remoteIP":
                                remoteIP = v;

                                break;

                            case "subscribe":
                                // Repeated subscribe lines add to the list instead of replacing
                                // it. Split neither trims entries nor drops blanks, so "subscribe:
                                // q1, q2" gives "q1" and " q2", and "a,,b" gives an empty middle
                                // entry.
                                string[] values = v.Split(',');

                                subscribe.AddRange(values);

                                break;

                            case "unsubscribe":
                                string[] unvalues = v.Split(',');

                                unsubscribe.AddRange(unvalues);

                                break;

                            case "remoteUserDn":
                                remoteUser = v;

                                break;
                        }
                    }
                }

                return new QueueSubscription(remoteIP, remoteUser, subscribe, unsubscribe);
            }

            #endregion

            #region Message

            public override MessageType MessageType
            {
                get { return MessageType.QueueSubscription; }
            }

            protected override string GetMessageString()
            {
                // Queue lists are written only when non-empty, since an empty value would parse
                // back as a single empty entry.
                string s = "remoteUserDn: " + RemoteUser;
                // Key order does not matter, because ParseTokens matches keys on any line after
                // the header.
                s += "\nremoteIP: " + RemoteIP;
                if (SubscribeQueues != null && SubscribeQueues.Count > 0)
                    s += "\nsubscribe: " + string.Join(",", SubscribeQueues);
                if (UnsubscribeQueues != null && UnsubscribeQueues.Count > 0)
                    s += "\nunsubscribe: " + string.Join(",", UnsubscribeQueues);

                return s;
            }

            #endregion
        }
    }
}
