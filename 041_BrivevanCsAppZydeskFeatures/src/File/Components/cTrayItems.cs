/*
 * Populates the tray icon menu with a Logs submenu, whose only entry opens the main log in an
 * external reader, and with the Connections item on the info layer. The Connections instance is
 * kept in a field after its caption is set. The component returns itself so the click handler
 * stays bound to it.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.File.Components
{
    public class cTrayItems : FeatureComponent<cTrayItems>
    {
        Connections connections;
        public cTrayItems() : base(new FeatureLicense[] { FeatureLicense.CallAction, FeatureLicense.Time })
        {
            RequireBackendComponent<Language.Config.LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Connections, cConnections>();
            RequireFeatureComponent<Lib.Windows.Forms.TrayIcon, cTrayIcon>();
        }

        protected override void Init(out cTrayItems data)
        {
            data = this;
            connections = GetArgument<Connections>();
            var langconfig = GetArgument<Language.Config.LanguageConfig>();
            connections.Text = langconfig.EntryString(LanguageIdentifiers.connectionstatus);

            // The names given to these menu items are control names; the visible captions come
            // from the language configuration.
            ToolStripMenuItem logs = new ToolStripMenuItem("mainlog");
            logs.Text = langconfig.EntryString(LanguageIdentifiers.trayicon_mainlog);
            logs.Click += new EventHandler(mainlog_Click);
            var trayicon = GetArgument<Lib.Windows.Forms.TrayIcon>();

            ToolStripMenuItem logDirMenu = new ToolStripMenuItem("Logs");
            logDirMenu.Text = langconfig.EntryString(LanguageIdentifiers.trayicon_logs);
            logDirMenu.DropDownDirection = ToolStripDropDownDirection.Default;
            logDirMenu.DisplayStyle = ToolStripItemDisplayStyle.Text;

            // The parent must be added under the key "logs" before AddDropDownItem refers to that
            // key to place the main log entry beneath it.
            trayicon.AddItem("logs", logDirMenu, Lib.Windows.Forms.TrayIcon.Layer.Status);
            trayicon.AddDropDownItem("mainlog", logs, "logs");

            // The cast assumes ToToolStripMenuItem returns a ToolStripMenuItem; any other type
            // would throw InvalidCastException during Init.
            trayicon.AddItem("connection_backend_connections", (ToolStripMenuItem) connections.ToToolStripMenuItem(), Lib.Windows.Forms.TrayIcon.Layer.Info);

        }

        void mainlog_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process p = new System.Diagnostics.Process();
                p.StartInfo.FileName = "LogReader.exe";
                // The log path is wrapped in quotes so that a path containing spaces reaches the
                // reader as one argument.
                p.StartInfo.Arguments = "\"" + Log.Filename + "\"";
                p.Start();
            }
            catch (Exception ex)
            {
                // Any failure to start the reader, such as a missing executable, is reported in a
                // message box instead of escaping the click handler.
                MdiMessageBox.Show("Could not open link (" + ex.Message + ")", "Could not open link");
            }
        }
    }
}
