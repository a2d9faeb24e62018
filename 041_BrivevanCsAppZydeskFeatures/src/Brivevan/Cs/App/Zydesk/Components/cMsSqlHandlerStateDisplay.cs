/*
 * Keeps one status-bar label in step with the database connection. Init registers the label with
 * the main form, subscribes to StateChanged, and calls Show once so the label is correct before
 * any change occurs. Show builds the text from the current state and writes it directly, or
 * through BeginInvoke if it is called off the label's UI thread.
 */
using System;
using System.Data;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Components
{
    /// <summary>
    /// Shows the database connection in the status bar while it is not open, e.g.
    /// "Database: Disconnected"; the label is empty while the connection is open.
    /// </summary>
    public class cMsSqlHandlerStateDisplay : FeatureComponent<cMsSqlHandlerStateDisplay>
    {
        private LabelWrapper label;
        private MsSqlHandler handler;
        private LanguageConfig langconf;

        public cMsSqlHandlerStateDisplay()
        {
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out cMsSqlHandlerStateDisplay data)
        {
            handler = GetArgument<MsSqlHandler>();
            langconf = GetArgument<LanguageConfig>();
            label = GetArgument<IZydeskForm>().RegisterStatusLabel(this);
            handler.StateChanged += handler_StateChanged;
            // Shows the state at startup; StateChanged only reports later changes.
            Show();
            data = this;
        }

        private void handler_StateChanged(object sender, EventArgs e)
        {
            Show();
        }

        private void Show()
        {
            // Any state other than Open, such as connecting or broken, shows the disconnected
            // text.
            string statusText = handler.State == ConnectionState.Open ? "" :
                langconf.EntryString(LanguageIdentifiers.connectionstatus_database, "Database") + ": " + langconf.EntryString(LanguageIdentifiers.connectionstatus_disconnected, "Disconnected");
            System.Windows.Forms.Control control = label.Label;
            // StateChanged may be raised on another thread; BeginInvoke queues the write on the
            // label's thread without waiting for it.
            if (control.InvokeRequired)
                control.BeginInvoke((Action)(() => label.Text = statusText));
            else
                label.Text = statusText;
        }
    }
}
