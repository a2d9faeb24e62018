/*
 * Lists today's calls in a four-column ListView whose header texts come from the caller. The list
 * is rebuilt whenever the window becomes visible. While the window is visible, it is also rebuilt
 * whenever the handler reports that today's calls changed. A hidden window skips those reloads and
 * catches up when it is shown again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Switch;

namespace Brivevan.Cs.Plugins.Zydesk.Switch
{
    /// <summary>
    /// The own user's calls of today from the statistics database (CallHistoryHandler), newest
    /// first; read again each time the window is shown and when today's calls change.
    /// </summary>
    public class CallHistoryWindow : Brivevan.Cs.Mod.Form.MdiChildForm
    {
        private readonly CallHistoryHandler handler;
        private readonly ListView list = new ListView { View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };

        public CallHistoryWindow(CallHistoryHandler handler, string time, string number, string name, string duration)
            : base("CallHistoryWindow")
        {
            this.handler = handler;
            Name = "CallHistoryWindow";
            ClientSize = new System.Drawing.Size(400, 300);
            list.Columns.Add(time, 120);
            list.Columns.Add(number, 100);
            list.Columns.Add(name, 110);
            list.Columns.Add(duration, 60);
            panel1.Controls.Add(list);
            // Reload checks InvokeRequired itself, so this handler may run on any thread.
            handler.TodaysChanged += (s, e) => { if (Visible) Reload(); };
            VisibleChanged += (s, e) => { if (Visible) Reload(); };
        }

        private void Reload()
        {
            // Off the UI thread, the call is queued with BeginInvoke and returns at once, so the
            // reload runs later on the window's thread.
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Reload));
                return;
            }
            // BeginUpdate and EndUpdate hold off repainting while all rows are cleared and added
            // again.
            list.BeginUpdate();
            list.Items.Clear();
            foreach (CallHistoryItem item in handler.Read(new[] { DateTime.Today }).OrderByDescending(i => i.Created))
                list.Items.Add(new ListViewItem(new[] { item.Created.ToString("g"), item.CallerNum, item.Name, TimeSpan.FromSeconds(Math.Max(item.Duration, 0)).ToString() }));
            list.EndUpdate();
        }
    }
}
