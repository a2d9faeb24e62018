/*
 * Writes a temporary log file from LogMessage.ToString lines and loads it into the LogReader form
 * through CurrentFile. It then reads the form's private list and combo box by reflection to check
 * the rows and the severity filter. The second test parses single lines with LogEntry.FromString,
 * including lines without a thread id, tab-separated copies and lines that are not entries.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Brivevan.Cs.App.LogReader;
using Brivevan.Cs.Lib.Data;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// LogReader (002) opens the log files that Log (021) writes and filters their entries.
    /// </summary>
    public class LogReaderTests
    {
        private static string Line(string identifier, string message, LogType type)
        {
            // Builds one log line at LogLevel.Low with an empty first argument and all three flags
            // true.
            return new LogMessage("", identifier, message, type, LogLevel.Low, true, true, true).ToString();
        }

        private static T Field<T>(LogReader reader, string name)
        {
            // The field is looked up by its private name, so renaming the control in the form
            // makes GetField return null and the test fail.
            return (T)typeof(LogReader).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(reader);
        }

        [Fact]
        public void OpensLogFileAndFiltersBySeverity()
        {
            string file = Path.GetTempFileName();
            // The first line is a header rather than an entry, and the INFO message spans two
            // lines.
            File.WriteAllLines(file, new[]
            {
                "Logger for zydesk initialized",
                Line("Main", "started\nsecond line", LogType.INFO),
                Line("Sametime", "no server", LogType.WARN),
                Line("Ocs", "boom", LogType.FATAL),
            });
            using (var reader = new LogReader())
            {
                reader.CurrentFile = file;
                ListView list = Field<ListView>(reader, "listView1");
                // The header gives no row. The second message line gets its own row with an empty
                // number, so the texts are "1", "", "2", "3"; from sub-item 2 on, the columns are
                // identifier, severity and message.
                Assert.Equal(new[] { "1", "", "2", "3" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal(new[] { "Main", "INFO", "started" }, list.Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(2).Select(s => s.Text));
                Assert.Equal("second line", list.Items[1].SubItems[4].Text);

                // Selecting WARN keeps the WARN and FATAL rows and drops the INFO entry together
                // with its continuation row.
                Field<ComboBox>(reader, "severityComboBox").SelectedItem = "WARN";
                Assert.Equal(new[] { "Sametime", "Ocs" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text));
            }
            File.Delete(file);
        }

        [Fact]
        public void ReadsEntriesWithAndWithoutThreadIdAndItsOwnCopies()
        {
            // With the first two flags false the line carries no thread id, and brackets and a tab
            // inside the message still come back intact.
            LogEntry withoutThread = LogEntry.FromString(new LogMessage("", "Log", "a[b]\tc", LogType.ERROR, LogLevel.Top, false, false, true).ToString());
            Assert.Equal(new[] { "Log", "ERROR" }, new[] { withoutThread.Identifier, withoutThread.Severity });
            Assert.Equal(new[] { "a[b]\tc" }, withoutThread.MessageLines);

            // In a tab-separated copy, the "[nl]" marker splits the message into separate lines.
            LogEntry copy = LogEntry.FromString("13-12-2026 11:21:33:252\tMain\tWARN\tone[nl]two\t");
            Assert.Equal(new[] { "13-12-2026 11:21:33:252", "Main", "WARN" }, new[] { copy.Date, copy.Identifier, copy.Severity });
            Assert.Equal(new[] { "one", "two" }, copy.MessageLines);

            // An empty line and the header line both give null.
            Assert.Null(LogEntry.FromString(""));
            Assert.Null(LogEntry.FromString("Logger for zydesk initialized"));
        }
    }
}
