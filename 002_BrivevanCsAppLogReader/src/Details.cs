/*
 * Shows one log entry in a read-only text box that does not wrap: date, identifier and severity on
 * one tab-separated header line, a blank line, then the message lines.
 */
using System;
using System.Windows.Forms;

namespace Brivevan.Cs.App.LogReader {
    /// <summary>Shows one log entry in full, each message line on its own line.</summary>
    public class Details : Form {
        private readonly TextBox textBox = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };

        public Details() {
            Text = "Details";
            ClientSize = new System.Drawing.Size(700, 400);
            Controls.Add(textBox);
        }

        public void SetLogEntry(LogEntry entry) {
            Text = "Details - " + entry.Date + " " + entry.Identifier;
            // Joining with Environment.NewLine turns each MessageLines element into its own text
            // box line, so a "[tab]" already turned into a tab stays inside its line.
            textBox.Text = entry.Date + "\t" + entry.Identifier + "\t" + entry.Severity + Environment.NewLine + Environment.NewLine
                + String.Join(Environment.NewLine, entry.MessageLines);
        }
    }
}
