using System;
using System.Linq;

namespace Brivevan.Cs.App.LogReader {
    /// <summary>
    /// One line of a log file as Log writes it (LogMessage in logger format): date, thread id
    /// (optional), identifier, LogType, LogLevel and the message with "[nl]" and "[tab]" markers,
    /// tab-separated. The reader's own copies (date, identifier, severity, message) read back too.
    /// </summary>
    public class LogEntry {
        public string Date { get; private set; }
        public string Identifier { get; private set; }
        public string Severity { get; private set; }
        public string[] MessageLines { get; private set; }

        /// <summary>Null for a line that holds no entry.</summary>
        public static LogEntry FromString(string line) {
            string[] fields = line.TrimEnd('\r', '\n').Split('\t');
            if (fields.Length < 4 || fields[0].Trim().Length == 0) return null;
            int i = fields[1].Trim().Length > 0 && fields[1].Trim().All(char.IsDigit) ? 2 : 1;
            if (fields.Length < i + 3) return null;
            int message = i + 2;
            if (fields.Length > message + 1 && Enum.GetNames(typeof(Brivevan.Cs.Lib.Data.LogLevel)).Contains(fields[message])) message++;
            return new LogEntry {
                Date = fields[0],
                Identifier = fields[i],
                Severity = fields[i + 1],
                MessageLines = fields[message].Split(new[] { "[nl]" }, StringSplitOptions.None).Select(s => s.Replace("[tab]", "\t")).ToArray()
            };
        }
    }
}
