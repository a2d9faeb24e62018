/*
 * A record of one log entry that captures the UTC time, the current thread's name and, if asked,
 * its managed thread id at construction, and renders them as a tab-separated line. ToString(bool,
 * bool, bool) builds the text once and caches it, so the flags given on the first call fix the
 * output for later calls on the same value. In logger format the message is flattened to one line;
 * otherwise a multi-line message is written with its later lines indented under the first.
 */
namespace Brivevan.Cs.Lib.Data
{
    using System;
    using System.Text;
    using System.Threading;

    public struct LogMessage
    {
        private string msg;
        public string Message { get { return msg; } }

        private LogLevel level;
        public LogLevel LogLevel { get { return level; } }

        private LogType type;
        public LogType LogType { get { return type; } }

        private DateTime datetime;
        /// <summary>
        /// Stored as UTC and converted to local time on each read, so the rendered timestamp
        /// follows the machine's time zone.
        /// </summary>
        public DateTime DateTime { get { return datetime.ToLocalTime(); } }

        private string thread;
        public string Thread { get { return thread; } }

        private string threadid;
        public string ThreadId { get { return threadid; } }

        private string sender;
        public string Sender { get { return sender; } }

        private string identifier;
        public string Identifier { get { return identifier; } }

        private string tostring;

        private bool includesender;
        private bool includethread;

        private bool useLoggerFormat;
        private bool includethreadid;
        private bool includemilliseconds;

        private string loggerIdentifier;
        public string LoggerIdentifier { get { return loggerIdentifier; } }

        /// <summary>
        /// Passes an empty sender, which turns off both the sender and the thread columns in the
        /// parameterless ToString.
        /// </summary>
        public LogMessage(string loggerIdentifier, string identifier, string msg, LogType type, LogLevel level, bool includeThreadId, bool includeMilliseconds, bool UseLoggerFormat)
            : this(loggerIdentifier, identifier, msg, type, level, string.Empty, includeThreadId, includeMilliseconds, UseLoggerFormat)
        {
        }

        public LogMessage(string loggerIdentifier, string identifier, string msg, LogType type, LogLevel level, string sender, bool includeThreadId, bool includeMilliseconds, bool UseLoggerFormat)
        {
            this.loggerIdentifier = loggerIdentifier;

            this.msg = msg;
            this.level = level;
            this.type = type;
            this.identifier = identifier;
            datetime = DateTime.UtcNow;
            useLoggerFormat = UseLoggerFormat;
            this.sender = sender;
            thread = System.Threading.Thread.CurrentThread.Name;
            tostring = null;
            if (includeThreadId)
            {
                threadid = System.Threading.Thread.CurrentThread.ManagedThreadId.ToString();
                includethreadid = true;
            }
            else
            {
                threadid = string.Empty;
                includethreadid = false;
            }
            includesender = !string.IsNullOrEmpty(this.sender);
            includethread = !string.IsNullOrEmpty(this.sender);
            includemilliseconds = includeMilliseconds;
        }

        public override string ToString()
        {
            return ToString(includesender, includethread, useLoggerFormat);
        }

        public string ToString(bool includeSender, bool includeThread, bool useLoggerFormat)
        {
            if (tostring == null)
            {
                StringBuilder sb = new StringBuilder();
                // With milliseconds, the fraction follows the seconds after a colon rather than a
                // period.
                sb.Append(DateTime.ToString(string.Format("dd-MM-yyyy HH:mm:ss{0}", ((includemilliseconds) ? ":fff" : ""))));
                if (includethreadid)
                {
                    sb.Append("\t");
                    // Padding to four characters keeps thread ids up to 9999 aligned in their
                    // column.
                    sb.Append(threadid.PadLeft(4, ' '));
                }
                sb.Append("\t");
                sb.Append(this.identifier);
                sb.Append("\t");
                sb.Append(LogType.ToString());
                sb.Append("\t");
                sb.Append(LogLevel.ToString());
                sb.Append("\t");
                if (useLoggerFormat)
                {
                    // Newlines and tabs become [nl] and [tab], so the entry stays on one line and
                    // its tab-separated columns do not shift. In this format the message comes
                    // before the sender and thread columns; otherwise it comes after them.
                    var msg = Message.Replace(Environment.NewLine, "[nl]").Replace("\n", "[nl]").Replace("\t", "[tab]");
                    sb.Append(msg);
                }

                if (includeSender || includeThread)
                {
                    if (includeSender)
                    {
                        sb.Append("\t");
                        sb.Append(Sender);
                    }
                    if (includeThread)
                    {
                        sb.Append("\t");
                        sb.Append(Thread);
                    }
                }

                var length = sb.Length;
                if (!useLoggerFormat)
                {
                    // Environment.NewLine is listed first, so where it is two characters long it
                    // is taken as one separator rather than leaving a stray carriage return.
                    var nl = new[] { Environment.NewLine, "\n" };
                    var lines = Message.Split(nl, StringSplitOptions.None);
                    if (lines != null && lines.Length > 1)
                    {
                        var lastIndex = 0;
                        for (var i = lines.Length - 1; i > 0; i--)
                        {
                            if (lines[i].Length > 0)
                            {
                                lastIndex = i + 1;
                                break;
                            }
                        }
                        if (lastIndex > 1)
                        {
                            var indent = new StringBuilder();
                            // One tab per four characters of the prefix, plus two, so a
                            // 40-character prefix gives 12 tabs of indent for continuation lines.
                            for (var i = length / 4 + 2; i > 0; i--)
                            {
                                indent.Append("\t");
                            }

                            sb.AppendLine(lines[0]);
                            for (var ix = 1; ix < lastIndex - 1; ix++)
                            {
                                sb.Append(indent);
                                sb.AppendLine(lines[ix]);
                            }
                            sb.Append(indent);
                            sb.Append(lines[lastIndex - 1]);
                        }
                        else
                        {
                            // Only the first line is written when every later line is empty.
                            sb.Append(lines[0]);
                        }
                    }
                    else
                    {
                        sb.Append(Message);
                    }
                }
                tostring = sb.ToString();
            }
            return tostring;
        }
    }
}
