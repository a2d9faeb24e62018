/*
 * A toolbar item that acts as a push button: checking it raises RefreshPressed and unchecks it
 * again, and OnRefresh raises the same event from code.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Gant
{
    public class Refresh:ToolStripItemProvider
    {
        public event EventHandler RefreshPressed;
        public Refresh(string itemid, string logicalGroup, string text):base(itemid, logicalGroup, text)
        {
            base.CheckedChanged += new EventHandler(Refresh_CheckedChanged);
        }

        public void OnRefresh()
        {
            Log.LogOkLowLevel("Refresh", "Refreshed action invoked");
            OnRefreshPressed(EventArgs.Empty);
        }

        void Refresh_CheckedChanged(object sender, EventArgs e)
        {
            if(Checked)
            {

                Log.LogOkLowLevel("Refresh", "Refreshed pressed");
                OnRefreshPressed(EventArgs.Empty);
                // Unchecking lets the next press register; any CheckedChanged this raises is
                // ignored by the Checked test.
                Checked = false;
            }
        }
        
        /// <summary>
        /// Raises nothing when there are no subscribers.
        /// </summary>
        void OnRefreshPressed(EventArgs e)
        {
            if (RefreshPressed != null)
            {
                RefreshPressed(this, e);
            }
        }
    }
}
