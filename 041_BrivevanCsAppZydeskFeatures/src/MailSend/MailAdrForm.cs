/*
 * A fixed-size, non-dockable prompt for one e-mail address; Ok returns OK while both Cancel and
 * the header close button return Cancel, which is how ErrorReportingTask decides whether to send.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend {
    public partial class MailAdrForm : MdiChildForm {
        public MailAdrForm() {
            // The flag is raised only for the duration of InitializeComponent.
            InInitializeComponent = true;
            InitializeComponent();
            InInitializeComponent = false;

            IsDockable = false;
            Resizeable = false;
            MaximizeButton = false;
            MinimizeButton = false;

            CloseClicked += MailAdrForm_CloseClicked;
        }

        /// <summary>
        /// Read live from the text box with no trimming or validation; an empty string is returned
        /// as it is.
        /// </summary>
        public string MailAdr { get { return textBoxMailAdr.Text; } }

        public void Localize(string title, string label, string ok, string cancel) {
            Text = title;
            labelMailAdr.Text = label;
            buttonOk.Text = ok;
            buttonCancel.Text = cancel;
        }

        private void buttonOk_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }

        private void MailAdrForm_CloseClicked(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
    }
}
