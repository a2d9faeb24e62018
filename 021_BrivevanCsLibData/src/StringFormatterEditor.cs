/*
 * Hosts a script editor that recompiles its text into a StringFormatter once typing pauses, shows
 * the compile status, and shows each test line run through the last compiled formatter. Script
 * edits stamp lasthit and start the BackgroundWorker if it is idle. The worker waits out the delay
 * and hands Compile to the UI thread, which builds the formatter from envs and then calls
 * FormatTests.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace Brivevan.Cs.Lib.Data
{
    public partial class StringFormatterEditor : UserControl
    {

        DateTime lasthit = DateTime.MinValue;
        TimeSpan delay = new TimeSpan(0, 0, 0, 0, 500);

        StringFormatter formatter;
        StringFormatter[] envs = new StringFormatter[0];

        public StringFormatter Formatter
        {
            get
            {
                return formatter;
            }
        }

        public string Script
        {
            get
            {
                return scriptTextBox.Text;
            }
            set
            {
                scriptTextBox.Text = value;
            }
        }

        public string[] ScriptLines
        {
            get
            {
                return scriptTextBox.Lines;
            }
            set
            {
                scriptTextBox.Lines = value;
            }
        }

        public StringFormatter[] Environments
        {
            set
            {
                envs = value;
            }
        }

        BackgroundWorker worker;

        public StringFormatterEditor()
        {
            InitializeComponent();
            worker = new BackgroundWorker();
            worker.DoWork += new DoWorkEventHandler(worker_DoWork);
        }

        public bool ReadOnly
        {
            set
            {
                scriptTextBox.ReadOnly = value;
                scriptTextBox.Enabled = !value;
            }
        }

        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Polls every 500 ms until a full delay has passed since the last edit; edits during
            // the wait move lasthit forward, so one run covers a burst of typing.
            while (DateTime.Now - lasthit < delay)
                Thread.Sleep(500);
            Compile();
        }

        private delegate void BeginCompile();

        private void Compile()
        {
            // DoWork runs off the UI thread, so Compile reposts itself with BeginInvoke and the
            // worker ends without waiting for it.
            if (this.InvokeRequired)
            {
                BeginInvoke(new BeginCompile(Compile));
                return;
            }

            msgTextBox.Clear();
            formatter = new StringFormatter(scriptTextBox.Lines, envs);
            if (!formatter.Compiled)
            {
                msgTextBox.Text = String.Format("{0} in line {1}", formatter.ErrMsg, formatter.Linenumber);
                return;
            }

            msgTextBox.Text = "Success";

            FormatTests();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            lasthit = DateTime.Now;
            if (!worker.IsBusy)
                worker.RunWorkerAsync();
        }

        private void testTextBox_TextChanged(object sender, EventArgs e)
        {
            FormatTests();
        }

        private void FormatTests()
        {
            formattetTextBox.Clear();
            // Without a successfully compiled formatter, the output box stays empty.
            if (formatter == null || !formatter.Compiled)
                return;

            foreach (var line in testTextBox.Lines)
            {
                formattetTextBox.AppendText(String.Format("{0}{1}", formatter.FormatString(line), Environment.NewLine));
            }
        }
    }
}
