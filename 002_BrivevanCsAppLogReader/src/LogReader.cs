/*
 * Shows a log file, or pasted clipboard text, as a filtered, colour-coded list. Each source line
 * is parsed by LogEntry.FromString into the entries array, and FillData rebuilds the list view
 * from it. DoUse applies the text, identifier and severity filters, GetColor picks row colours,
 * and WrapLine optionally splits long messages. An entry's first row shows its index in entries in
 * the # column; its continuation rows leave that column empty, and GetItemNumber, copying,
 * double-click and Prev/Next all rely on this to find the owning entry. A one-shot timer delays
 * refiltering while the user types or ticks identifiers. Timer callbacks arrive off the UI thread,
 * so FillData marshals itself onto it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Timers;
using System.Text;
using Brivevan.Cs.Lib.Data;
using System.Linq;

namespace Brivevan.Cs.App.LogReader {
    /// <summary>
    /// Main window; all state lives in the fields below and is rebuilt by FillData whenever a
    /// filter, the wrap option or the loaded data changes.
    /// </summary>
    public class LogReader : Form {

        /// <summary>
        /// Path of the loaded file; null or empty means no file, which keeps the Refresh button
        /// disabled.
        /// </summary>
        private string currentFile;
        /// <summary>
        /// Write-only: storing a path loads it at once, so callers such as Main need no separate
        /// read call.
        /// </summary>
        public string CurrentFile {
            set {
                currentFile = value;
                ReadFile();
            }
        }

        /// <summary>
        /// File rendered by the previous FillData; when it differs from currentFile the identifier
        /// list is rebuilt, ticked identifiers are cleared and the scroll position is not restored.
        /// </summary>
        private string lastShownFile;
        /// <summary>
        /// One element per source line, so an element's index equals the number in the # column;
        /// null elements are skipped when the list is filled.
        /// </summary>
        private LogEntry[] entries;
        /// <summary>
        /// Starting folder for the open dialog, moved to the folder of each chosen or dropped file.
        /// </summary>
        private string lastPath;
        /// <summary>
        /// Used as a set of distinct identifiers, with key and value equal.
        /// </summary>
        private Dictionary<string, string> identifiers;
        /// <summary>
        /// Identifiers ticked in the checked list box; an empty list turns the identifier filter
        /// off.
        /// </summary>
        private List<string> activeIdentifiers;

        public void ScrollToBottom() {
            if (listView1.Items.Count > 0) listView1.EnsureVisible(listView1.Items.Count - 1);
        }

        /// <summary>
        /// Setting SelectedIndex raises SelectedIndexChanged and so calls FillData, which does
        /// nothing yet because entries is still null.
        /// </summary>
        public LogReader() {
            InitializeComponent();
            severityComboBox.SelectedIndex = 0;
            lastPath = Application.StartupPath;
            identifiers = new Dictionary<string, string>();
            refreshButton.Enabled = (!String.IsNullOrEmpty(currentFile));
            activeIdentifiers = new List<string>();
            listView1.KeyDown += new KeyEventHandler(listView1_KeyDown);
            // Paste is attached to the Select button's key presses, so Ctrl+V works while that
            // button has focus.
            selectButton.KeyDown += new KeyEventHandler(Paste);
            // One-shot 300 ms timer; each text change restarts it, so FillData runs once after
            // typing pauses instead of once per keystroke.
            searchTimer = new System.Timers.Timer();
            searchTimer.Interval = 300;
            searchTimer.AutoReset = false;
            searchTimer.Elapsed += new ElapsedEventHandler(SearchTimer_Elapsed);
            Show();
        }

        /// <summary>
        /// Ctrl+V or Shift+Insert replaces entries with the clipboard text, one entry per piece
        /// split on '\n'. currentFile is left unchanged, so unless the file changed, the identifier
        /// list from the last file is kept.
        /// </summary>
        void Paste(object sender, KeyEventArgs e) {
            if ((e.KeyCode == Keys.V && e.Control) || (e.KeyCode == Keys.Insert && e.Shift)) {
                string[] s = Clipboard.GetText().Split('\n');
                entries = new LogEntry[s.Length];
                for (int i = 0; i < s.Length; i++) {
                    entries[i] = LogEntry.FromString(s[i]);
                }
                FillData();
            }
        }

        /// <summary>
        /// Ctrl+C or Ctrl+Insert copies each selected entry as one line of date, identifier,
        /// severity and message, separated by tabs, with message lines joined by "[nl]".
        /// </summary>
        void listView1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.C || e.KeyCode == Keys.Insert) {
                if (e.Control) {
                    if (listView1.SelectedItems.Count > 0) {
                        bool first = true;
                        StringBuilder sb = new StringBuilder();
                        for (int i = 0; i < listView1.SelectedItems.Count; i++) {
                            string no = listView1.SelectedItems[i].Text;
                            // If the selection starts on a continuation row, walk up to the row
                            // holding the entry's number so that entry is still copied. Example:
                            // rows 4 and 5 continue entry 12 on row 3; selecting rows 4 to 6
                            // copies entry 12 and then whatever entry row 6 starts.
                            if (first && String.IsNullOrEmpty(no)) {
                                // need to find previous 
                                int rowIndex = listView1.SelectedIndices[0];
                                while (String.IsNullOrEmpty(no)) {
                                    rowIndex--;
                                    no = listView1.Items[rowIndex].Text;
                                }
                            }
                            // Later continuation rows keep their empty number and are skipped
                            // below, so each entry is copied once.
                            first = false;
                            if (!String.IsNullOrEmpty(no)) {
                                // The # text is the entries index, so parsing it gives the whole
                                // entry rather than only the visible row.
                                int entryIndex = int.Parse(no);
                                LogEntry entry = entries[entryIndex];
                                sb.Append(entry.Date);
                                sb.Append("\t");
                                sb.Append(entry.Identifier);
                                sb.Append("\t");
                                sb.Append(entry.Severity);
                                sb.Append("\t");
                                bool firstLine = true;
                                foreach (string s in entry.MessageLines) {
                                    if (!firstLine) sb.Append("[nl]");
                                    firstLine = false;
                                    sb.Append(s);
                                }
                                sb.Append("\t");
                                sb.AppendLine();
                            }
                        }
                        Clipboard.SetText(sb.ToString());
                    }
                }
            }
            // Runs for every key, so paste shortcuts pressed in the list also load the clipboard.
            Paste(sender, e);
        }

        private void selectButton_Click(object sender, EventArgs e) {
            OpenFileDialog filedialog = new OpenFileDialog();
            filedialog.Filter = "log files (*.txt)|*.txt|All files (*.*)|*.*";
            filedialog.InitialDirectory = lastPath;
            if (filedialog.ShowDialog() == DialogResult.OK) {
                // The field is set directly and ReadFile is called here, instead of going through
                // the property.
                currentFile = filedialog.FileName;
                lastPath = Directory.GetParent(currentFile).FullName;
                ReadFile();
            }
        }

        private void refreshButton_Click(object sender, EventArgs e) {
            ReadFile();
        }

        /// <summary>
        /// Replaces entries with one parsed entry per file line and refills the list. A missing
        /// file only shows a message and leaves the old entries in place; an IOException, such as a
        /// file held by another process, is reported the same way.
        /// </summary>
        private void ReadFile() {
            try {
                refreshButton.Enabled = (!String.IsNullOrEmpty(currentFile));
                if (!string.IsNullOrEmpty(currentFile)) {
                    if (File.Exists(currentFile)) {
                        showingLabel.Text = "Showing " + GetFileName(currentFile);
                        string[] lines = File.ReadAllLines(currentFile);
                        entries = new LogEntry[lines.Length];
                        for (int i = 0; i < lines.Length; i++) {
                            entries[i] = LogEntry.FromString(lines[i]);
                        }
                        FillData();
                    } else {
                        MessageBox.Show("File not found:\n " + currentFile, "Error");
                    }
                } else {
                    showingLabel.Text = "No file showing";
                }
            } catch (IOException) {
                MessageBox.Show("Could not access file:\n " + currentFile + " \nIt might be used by another process.\nPlease try again", "Error");
            }
        }

        /// <summary>
        /// Returns the text after the last '/' and then after the last '\\'. Example:
        /// "C:\\logs/run\\app.txt" gives "app.txt".
        /// </summary>
        private string GetFileName(string url) {
            string[] parts = url.Split('/');
            url = parts[parts.Length - 1];
            parts = url.Split('\\');
            return parts[parts.Length - 1];
        }

        private delegate void FillDataDelegate();

        /// <summary>
        /// Rebuilds every row from entries. It is called from UI events and from the timer thread,
        /// so it re-invokes itself on the UI thread when needed.
        /// </summary>
        private void FillData() {
            if (this.InvokeRequired) {
                this.Invoke(new FillDataDelegate(FillData));
            } else {
                bool reloadIdentifiers = lastShownFile != currentFile;
                lastShownFile = currentFile;
                if (entries != null) {
                    List<ListViewItem> itemsList = new List<ListViewItem>();
                    // Cleared on every call but refilled only when the file changed, the only case
                    // in which it is read.
                    identifiers.Clear();
                    if (reloadIdentifiers) activeIdentifiers.Clear();
                    for (int entryIndex = 0; entryIndex < entries.Length; entryIndex++) {
                        LogEntry entry = entries[entryIndex];
                        if (entry != null) {
                            if (reloadIdentifiers && !identifiers.ContainsKey(entry.Identifier)) {
                                identifiers.Add(entry.Identifier, entry.Identifier);
                            }
                            // Entries that fail the filters add no rows, but they keep their
                            // index, so # values can have gaps.
                            if (DoUse(entry)) {
                                Color backColor, foreColor;
                                GetColor(entry.Severity, out backColor, out foreColor);

                                List<string> lines = new List<string>();

                                // With wrapping on, each message line may become several rows;
                                // otherwise there is one row per message line.
                                if (wrapCheckBox.Checked) {
                                    for (int lineIndex = 0; lineIndex < entry.MessageLines.Length; lineIndex++) {
                                        string[] wrappedLines = WrapLine(entry.MessageLines[lineIndex]);
                                        lines.AddRange(wrappedLines);
                                    }
                                } else {
                                    lines.AddRange(entry.MessageLines);
                                }

                                // Only the first row of an entry carries number, date, identifier
                                // and severity; later rows hold just message text and an empty
                                // number, which is how other code finds the owning entry.
                                for (int lineIndex = 0; lineIndex < lines.Count; lineIndex++) {
                                    if (lineIndex == 0) {
                                        ListViewItem item = new ListViewItem(entryIndex.ToString()) { ForeColor = foreColor, BackColor = backColor };
                                        ListViewItem.ListViewSubItem[] subitems = new ListViewItem.ListViewSubItem[] { new ListViewItem.ListViewSubItem(item, entry.Date), new
                                        ListViewItem.ListViewSubItem(item, entry.Identifier), new ListViewItem.ListViewSubItem(item, entry.Severity), new
                                        ListViewItem.ListViewSubItem(item, lines[lineIndex]) };
                                        item.SubItems.AddRange(subitems);
                                        itemsList.Add(item);
                                    } else {
                                        ListViewItem item = new ListViewItem("") { ForeColor = foreColor, BackColor = backColor };
                                        ListViewItem.ListViewSubItem[] subitems = new ListViewItem.ListViewSubItem[] { new ListViewItem.ListViewSubItem(item,
                                        ""), new ListViewItem.ListViewSubItem(item, ""), new ListViewItem.ListViewSubItem(item, ""), new ListViewItem.ListViewSubItem(item,
                                        lines[lineIndex]) };
                                        item.SubItems.AddRange(subitems);
                                        itemsList.Add(item);
                                    }
                                }
                            }
                        }
                    }

                    // Rebuilding the box leaves every identifier unticked, matching
                    // activeIdentifiers having been cleared above.
                    if (reloadIdentifiers) {
                        identifiersCheckedListBox.Items.Clear();
                        List<string> keys = new List<string>(identifiers.Keys);
                        keys.Sort();
                        foreach (string identifier in keys) identifiersCheckedListBox.Items.Add(identifier);
                    }

                    // For the same file, remember the entry number of the top visible row so the
                    // view stays in place after the rebuild.
                    string no = null;
                    if (!reloadIdentifiers) {
                        if (listView1.Items.Count != 0) {
                            ListViewItem topItem = listView1.TopItem;
                            no = GetItemNumber(topItem.Index).ToString();
                        }
                    }
                    listView1.Items.Clear();

                    listView1.Items.AddRange(itemsList.ToArray());
                    // Find the first row with that number and make it the top row, setting TopItem
                    // repeatedly until it reports that row and giving up after 11 tries. If the
                    // entry no longer passes the filters, the view is not restored.
                    if (listView1.TopItem != null) {
                        if (no != null) {
                            for (int i = listView1.TopItem.Index; i < listView1.Items.Count; i++) {
                                if (listView1.Items[i].Text.Equals(no)) {
                                    int j = 0;
                                    while (listView1.TopItem != listView1.Items[i]) {
                                        listView1.TopItem = listView1.Items[i];
                                        j++;
                                        if (j > 10) break;
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Measures the line in the list font. If it is wider than the Message column, it cuts the
        /// line into equal character counts, and the last piece takes the remainder. Example: 100
        /// characters measuring 1400 px against a 562 px column give count 3 and len 33, so pieces
        /// of 33, 33 and 34 characters. Cuts fall on character counts, not word boundaries.
        /// </summary>
        private string[] WrapLine(string line) {
            SizeF MessageSize = Graphics.FromImage(new Bitmap(1, 1)).MeasureString(line, listView1.Font);
            string[] lines;

            if (MessageSize.Width > columnHeaderMessage.Width) {
                int count = (int)Math.Ceiling((MessageSize.Width / columnHeaderMessage.Width));
                int len = line.Length / count;
                lines = new string[count];
                for (int j = 0; j < count; j++) {
                    if (j == (count - 1)) {
                        lines[j] = line.Substring(len * j);
                    } else {
                        lines[j] = line.Substring(len * j, len);
                    }
                }
            } else {
                lines = new string[] { line };
            }
            return lines;
        }

        /// <summary>
        /// Combines three filters with AND: a case-insensitive substring search over the message
        /// lines, a trimmed case-insensitive identifier match against any ticked identifier, and
        /// the severity threshold.
        /// </summary>
        private bool DoUse(LogEntry entry) {
            bool result = true;

            if (!String.IsNullOrEmpty(searchTextBox.Text)) {
                string searchstring = searchTextBox.Text.ToLower();
                bool b = false;
                foreach (string s in entry.MessageLines) {
                    if (s.ToLower().Contains(searchstring)) {
                        b = true;
                        break;
                    }
                }
                result &= b;
            }
            if (activeIdentifiers.Count > 0) {
                bool b = false;
                string identifier = entry.Identifier.Trim().ToLower();
                foreach (string activeIdentifier in activeIdentifiers) {
                    b |= identifier.Equals(activeIdentifier.Trim().ToLower());
                }
                result &= b;
            }
            // INFO, the first item, matches none of the branches below, so every severity passes.
            // Each higher level admits its own name, anything more severe, and any severity whose
            // upper-case text contains those words or EXCEPTION.
            string warn = LogType.WARN.ToString();
            string error = LogType.ERROR.ToString();
            string fatal = LogType.FATAL.ToString();

            if (LogType.WARN.ToString().Equals(severityComboBox.SelectedItem)) {
                result &= warn.Equals(entry.Severity) || error.Equals(entry.Severity) || fatal.Equals(entry.Severity) ||
                           entry.Severity.ToUpper().Contains("WARN") || entry.Severity.ToUpper().Contains("ERROR") || entry.Severity.ToUpper().Contains("FATAL") ||
                           entry.Severity.ToUpper().Contains("EXCEPTION");
            } else if (LogType.ERROR.ToString().Equals(severityComboBox.SelectedItem)) {
                result &= error.Equals(entry.Severity) || fatal.Equals(entry.Severity) || entry.Severity.ToUpper().Contains("ERROR") ||
                           entry.Severity.ToUpper().Contains("FATAL") || entry.Severity.ToUpper().Contains("EXCEPTION");
            } else if (LogType.FATAL.ToString().Equals(severityComboBox.SelectedItem)) {
                result &= fatal.Equals(entry.Severity) || entry.Severity.ToUpper().Contains("FATAL") || entry.Severity.ToUpper().Contains("EXCEPTION");
            }
            if (!result) {
                // Entries with identifier "log" whose first message line starts with "--> Init"
                // are kept even when filtered out, so the Prev and Next markers stay visible.
                return entry.Identifier.Trim().ToLower() == "log" && entry.MessageLines[0].Trim().StartsWith("--> Init");
            } else {
                return result;
            }
        }

        /// <summary>
        /// Unknown severities stay pink. DEBUG turns green only if none of the later tests match,
        /// because the chain below can still overwrite it. Example: "Exception" fails the INFO,
        /// WARN and ERROR tests and gets white text on black.
        /// </summary>
        private void GetColor(string severity, out Color backColor, out Color foreColor) {
            foreColor = Color.Black;
            backColor = Color.Pink;
            if (severity.ToUpper().Contains("DEBUG")) backColor = Color.LightGreen;
            if (LogType.INFO.ToString().Equals(severity) || severity.ToUpper().Contains("INFO") || severity.ToUpper().Contains("TRACE") || severity.ToUpper().Equals("OK")) {
                backColor = Color.White;
            } else if (LogType.WARN.ToString().Equals(severity) || severity.ToUpper().Contains("WARN")) {
                backColor = Color.Yellow;
            } else if (LogType.ERROR.ToString().Equals(severity) || severity.ToUpper().Contains("ERROR")) {
                backColor = Color.Red;
            } else if (LogType.FATAL.ToString().Equals(severity) || severity.ToUpper().Contains("FATAL") || severity.ToUpper().Contains("EXCEPTION")) {
                backColor = Color.Black;
                foreColor = Color.White;
            }
        }

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread when no SynchronizingObject is set,
        /// which is why FillData checks InvokeRequired.
        /// </summary>
        private void SearchTimer_Elapsed(object sender, ElapsedEventArgs e) {
            FillData();
        }

        private void searchTextBox_TextChanged(object sender, EventArgs e) {
            searchTimer.Stop();
            // The interval is reset because ticking an identifier leaves it at 800 ms.
            searchTimer.Interval = 300;
            searchTimer.Start();
        }

        private void severityComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            FillData();
        }

        /// <summary>
        /// Opens one Details window per selected row, mapped to its owning entry, so selecting
        /// several rows of one entry opens that entry more than once.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e) {
            foreach (int index in listView1.SelectedIndices) {
                int selectednumber = GetItemNumber(index);
                Details details = new Details();
                details.SetLogEntry(entries[selectednumber]);
                details.Show();
            }
        }

        /// <summary>
        /// Walks upward past rows with an empty # to the entry's first row. The walk always ends
        /// there, because every entry's first row carries its number.
        /// </summary>
        int GetItemNumber(int index) {
            int itemnumber = index;
            while (String.IsNullOrEmpty(listView1.Items[itemnumber].Text)) {
                itemnumber--;
            }
            return int.Parse(listView1.Items[itemnumber].Text);
        }

        /// <summary>
        /// Only file drops get an effect; any other data is refused.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop, false)) e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Only the first dropped file is loaded.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e) {
            string[] files = e.Data.GetData(DataFormats.FileDrop) as string[]; // generate string[] out of object type
            if (files != null) {
                if (files.Length > 0) { // if there is at least one file
                    currentFile = files[0];
                    lastPath = System.IO.Directory.GetParent(currentFile).FullName; // get path of the first file
                    ReadFile();
                }
            }
        }

        private void wrapCheckBox_CheckedChanged(object sender, EventArgs e) {
            FillData();
        }

        /// <summary>
        /// Searches backward from the top visible entry for the previous "--&gt; Init" marker,
        /// stopping at index 0 if none is found, then scrolls so the row with that number is on
        /// top. If that entry is not shown, the view does not move.
        /// </summary>
        private void prevButton_Click(object sender, EventArgs e) {
            ListViewItem topItem = listView1.TopItem;
            if (topItem == null) return;
            int index = GetItemNumber(topItem.Index);
            index--;
            while (index > 0) {
                if (entries[index] != null) {
                    if (entries[index].Identifier.Trim().ToLower() == "log" && entries[index].MessageLines[0].StartsWith("--> Init")) break;
                }
                index--;
            }
            string no = index.ToString();
            for (int i = 0; i < listView1.Items.Count; i++) {
                if (listView1.Items[i].Text.Equals(no)) {
                    int j = 0;
                    while (listView1.TopItem != listView1.Items[i]) {
                        j++;
                        if (j >= 10) break;
                        listView1.TopItem = listView1.Items[i];
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Searches forward for the next "--&gt; Init" marker, then steps one past it, so the entry
        /// after the marker becomes the top row. Example: the top shows entry 10 and the marker is
        /// entry 25, so the view scrolls to row 26. With no marker ahead, the number matches no row
        /// and nothing moves.
        /// </summary>
        private void nextButton_Click(object sender, EventArgs e) {
            ListViewItem topItem = listView1.TopItem;
            if (topItem == null) return;
            int index = GetItemNumber(topItem.Index);
            index++;
            while (index < entries.Length) {
                if (entries[index] != null) {
                    if (entries[index].Identifier.Trim().ToLower() == "log" && entries[index].MessageLines[0].Trim().StartsWith("--> Init")) break;
                }
                index++;
            }
            index++;
            string no = index.ToString();
            for (int i = listView1.TopItem.Index; i < listView1.Items.Count; i++) {
                if (listView1.Items[i].Text.Equals(no)) {
                    int j = 0;
                    while (listView1.TopItem != listView1.Items[i]) {
                        j++;
                        if (j >= 10) break;
                        listView1.TopItem = listView1.Items[i];
                    }
                    break;
                }
            }
        }

        private void identifierComboBox_SelectedIndexChanged(object sender, EventArgs e) {
            FillData();
        }

        private void button1_Click(object sender, EventArgs e) {
            // Shows or hides the identifier checklist that sits over the list.
            identifiersCheckedListBox.Visible = !identifiersCheckedListBox.Visible;
        }

        /// <summary>
        /// ItemCheck fires before the box updates its state, so NewValue decides whether to add or
        /// remove. The longer 800 ms delay lets several identifiers be ticked before one refill.
        /// </summary>
        private void identifiersCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e) {
            if (e.NewValue == CheckState.Checked) {
                activeIdentifiers.Add((string)identifiersCheckedListBox.Items[e.Index]);
            } else {
                activeIdentifiers.Remove((string)identifiersCheckedListBox.Items[e.Index]);
            }
            searchTimer.Stop();
            searchTimer.Interval = 800;
            searchTimer.Start();
        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LogReader));
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDate = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIdentifier = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSeverity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMessage = new System.Windows.Forms.ColumnHeader();
            this.identifierLabel = new System.Windows.Forms.Label();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.searchLabel = new System.Windows.Forms.Label();
            this.severityComboBox = new System.Windows.Forms.ComboBox();
            this.severityLabel = new System.Windows.Forms.Label();
            this.showingLabel = new System.Windows.Forms.Label();
            this.selectButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.wrapCheckBox = new System.Windows.Forms.CheckBox();
            this.prevButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.identifiersCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.SuspendLayout();
            // listView1
            this.listView1.AllowDrop = true;
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) |
            System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumber,
            this.columnHeaderDate,
            this.columnHeaderIdentifier,
            this.columnHeaderSeverity,
            this.columnHeaderMessage});
            this.listView1.FullRowSelect = true;
            this.listView1.Location = new System.Drawing.Point(12, 51);
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(933, 512);
            this.listView1.TabIndex = 0;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            // columnHeaderNumber
            this.columnHeaderNumber.Text = "#";
            this.columnHeaderNumber.Width = 32;
            // columnHeaderDate
            this.columnHeaderDate.Text = "Date";
            this.columnHeaderDate.Width = 122;
            // columnHeaderIdentifier
            this.columnHeaderIdentifier.Text = "Identifier";
            this.columnHeaderIdentifier.Width = 87;
            // columnHeaderSeverity
            this.columnHeaderSeverity.Text = "Severity";
            this.columnHeaderSeverity.Width = 66;
            // columnHeaderMessage
            this.columnHeaderMessage.Text = "Message";
            this.columnHeaderMessage.Width = 562;
            // identifierLabel
            this.identifierLabel.AutoSize = true;
            this.identifierLabel.Location = new System.Drawing.Point(186, 9);
            this.identifierLabel.Name = "identifierLabel";
            this.identifierLabel.Size = new System.Drawing.Size(47, 13);
            this.identifierLabel.TabIndex = 2;
            this.identifierLabel.Text = "Identifier";
            // searchTextBox
            this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.searchTextBox.Location = new System.Drawing.Point(317, 24);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(275, 20);
            this.searchTextBox.TabIndex = 3;
            this.searchTextBox.TextChanged += new System.EventHandler(this.searchTextBox_TextChanged);
            // searchLabel
            this.searchLabel.AutoSize = true;
            this.searchLabel.Location = new System.Drawing.Point(314, 9);
            this.searchLabel.Name = "searchLabel";
            this.searchLabel.Size = new System.Drawing.Size(29, 13);
            this.searchLabel.TabIndex = 4;
            this.searchLabel.Text = "Filter";
            // severityComboBox
            this.severityComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.severityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.severityComboBox.FormattingEnabled = true;
            this.severityComboBox.Items.AddRange(new object[] {
            "INFO",
            "WARN",
            "ERROR",
            "FATAL"});
            this.severityComboBox.Location = new System.Drawing.Point(824, 24);
            this.severityComboBox.Name = "severityComboBox";
            this.severityComboBox.Size = new System.Drawing.Size(121, 21);
            this.severityComboBox.TabIndex = 5;
            this.severityComboBox.SelectedIndexChanged += new System.EventHandler(this.severityComboBox_SelectedIndexChanged);
            // severityLabel
            this.severityLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.severityLabel.AutoSize = true;
            this.severityLabel.Location = new System.Drawing.Point(821, 8);
            this.severityLabel.Name = "severityLabel";
            this.severityLabel.Size = new System.Drawing.Size(45, 13);
            this.severityLabel.TabIndex = 6;
            this.severityLabel.Text = "Severity";
            // showingLabel
            this.showingLabel.AutoSize = true;
            this.showingLabel.Location = new System.Drawing.Point(12, 9);
            this.showingLabel.Name = "showingLabel";
            this.showingLabel.Size = new System.Drawing.Size(79, 13);
            this.showingLabel.TabIndex = 7;
            this.showingLabel.Text = "No file showing";
            // selectButton
            this.selectButton.Location = new System.Drawing.Point(12, 22);
            this.selectButton.Name = "selectButton";
            this.selectButton.Size = new System.Drawing.Size(75, 23);
            this.selectButton.TabIndex = 8;
            this.selectButton.Text = "Select...";
            this.selectButton.UseVisualStyleBackColor = true;
            this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
            // refreshButton
            this.refreshButton.Location = new System.Drawing.Point(93, 22);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(75, 23);
            this.refreshButton.TabIndex = 9;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Click += new System.EventHandler(this.refreshButton_Click);
            // wrapCheckBox
            this.wrapCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.wrapCheckBox.AutoSize = true;
            this.wrapCheckBox.Location = new System.Drawing.Point(712, 26);
            this.wrapCheckBox.Name = "wrapCheckBox";
            this.wrapCheckBox.Size = new System.Drawing.Size(99, 17);
            this.wrapCheckBox.TabIndex = 10;
            this.wrapCheckBox.Text = "Wrap long lines";
            this.wrapCheckBox.UseVisualStyleBackColor = true;
            this.wrapCheckBox.CheckedChanged += new System.EventHandler(this.wrapCheckBox_CheckedChanged);
            // prevButton
            this.prevButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.prevButton.Location = new System.Drawing.Point(598, 22);
            this.prevButton.Name = "prevButton";
            this.prevButton.Size = new System.Drawing.Size(51, 23);
            this.prevButton.TabIndex = 11;
            this.prevButton.Text = "Prev";
            this.prevButton.UseVisualStyleBackColor = true;
            this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
            // nextButton
            this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nextButton.Location = new System.Drawing.Point(655, 22);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(51, 23);
            this.nextButton.TabIndex = 12;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // label1
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(595, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 13);
            this.label1.TabIndex = 13;
            this.label1.Text = "Log initialization";
            // button1
            this.button1.Location = new System.Drawing.Point(189, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(119, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "Filter by Identifier";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // identifiersCheckedListBox
            this.identifiersCheckedListBox.CheckOnClick = true;
            this.identifiersCheckedListBox.FormattingEnabled = true;
            this.identifiersCheckedListBox.Location = new System.Drawing.Point(192, 43);
            this.identifiersCheckedListBox.Name = "identifiersCheckedListBox";
            this.identifiersCheckedListBox.Size = new System.Drawing.Size(209, 244);
            this.identifiersCheckedListBox.TabIndex = 16;
            this.identifiersCheckedListBox.Visible = false;
            this.identifiersCheckedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.identifiersCheckedListBox_ItemCheck);
            // LogReader
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(957, 575);
            this.Controls.Add(this.identifiersCheckedListBox);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nextButton);
            this.Controls.Add(this.prevButton);
            this.Controls.Add(this.wrapCheckBox);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.selectButton);
            this.Controls.Add(this.showingLabel);
            this.Controls.Add(this.severityLabel);
            this.Controls.Add(this.severityComboBox);
            this.Controls.Add(this.searchLabel);
            this.Controls.Add(this.searchTextBox);
            this.Controls.Add(this.identifierLabel);
            this.Controls.Add(this.listView1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "LogReader";
            this.Text = "Log Reader";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeaderDate;
        private System.Windows.Forms.ColumnHeader columnHeaderIdentifier;
        private System.Windows.Forms.ColumnHeader columnHeaderSeverity;
        private System.Windows.Forms.ColumnHeader columnHeaderMessage;
        private System.Windows.Forms.Label identifierLabel;
        private System.Windows.Forms.TextBox searchTextBox;
        private System.Windows.Forms.Label searchLabel;
        private System.Windows.Forms.ComboBox severityComboBox;
        private System.Windows.Forms.Label severityLabel;
        private System.Windows.Forms.Label showingLabel;
        private System.Windows.Forms.Button selectButton;
        private System.Windows.Forms.Button refreshButton;
        private System.Windows.Forms.ColumnHeader columnHeaderNumber;
        private System.Windows.Forms.CheckBox wrapCheckBox;
        private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckedListBox identifiersCheckedListBox;
        /// <summary>
        /// Created and wired in the constructor rather than in InitializeComponent.
        /// </summary>
        private System.Timers.Timer searchTimer;
    }
    /// <summary>
    /// Holds the entry point that builds the window and applies the command-line options.
    /// </summary>
    static class Program {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The constructor already shows the window, so the file loads and scrolls before
            // Application.Run starts the message loop.
            LogReader logReader = new LogReader();
            if (args.Length > 0) {
                // The first argument is a log file path, loaded at once and scrolled to its last
                // row.
                logReader.CurrentFile = args[0];
                logReader.ScrollToBottom();
            }
            if (args.Length > 1) {
                // A second argument equal to "true", in any case, keeps the window above other
                // windows.
                if (args[1].ToLower() == "true") logReader.TopMost = true;
            }
            Application.Run(logReader);
        }
    }
}
