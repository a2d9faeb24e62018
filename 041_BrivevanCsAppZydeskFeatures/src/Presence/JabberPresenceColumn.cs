/*
 * A grid column without header text that opens a chat on double-click. If the user's Jabber status
 * is not Offline and has a URI, the doubleClick event is raised first. When no handler marks it
 * handled, an "XMPP:" URI is started as a process so the system can open it.
 */
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using System;
using System.Diagnostics;
using System.Drawing;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    class JabberPresenceColumn : GridColumn<User, Jabber>
    {
        private IGridColumnDataProvider<User, Jabber> dataprovider;

        public delegate void HandleDoubleClick(String uri, Handled handled);
        public event HandleDoubleClick doubleClick;
        public JabberPresenceColumn(IGridColumnDataProvider<User, Jabber> dataprovider, IGridColumnPainter<Jabber> painter, string name) : base(dataprovider, painter)
        {
            this.Text = name;
            this.dataprovider = dataprovider;
            this.InvalidateInterval = 60000;
            this.DrawHeaderText = false;
            this.MinimumSize = new Size(18, 18);
        }

        public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex)
        {
            try
            {
                // A double-click counts only on a collapsed row or on the first sub-row of an
                // expanded one.
                if (isexpanded == false || expandedindex == 0)
                {
                    if (dataprovider.Request(item).Status != StatusValue.Offline)
                    {
                        string uri = dataprovider.Request(item).Uri;
                        if (!string.IsNullOrEmpty(uri))
                        {
                            Handled handled = new Handled {Value = false};

                            OnDoubleClick(uri, handled);

                            if (!handled.Value)
                            {
                                Process p = new Process();
                                p.StartInfo.FileName = "XMPP:" + uri;
                                p.Start();
                            }

                            // True is returned whenever a URI was found, whether the event handler
                            // or the started process dealt with it; every other path, including a
                            // logged exception, returns false.
                            return true;
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogExceptionTopLevel("Jabber", "Error launching (Jabber) client", exc);
            }
            return false;
        }

        public override bool DoubleClickWhenNotExpanded => true;

        protected virtual void OnDoubleClick(String uri, Handled handled)
        {
            HandleDoubleClick handler = doubleClick;
            if (handler != null) handler(uri, handled);
        }

        /// <summary>
        /// A mutable flag handed to event handlers, so a handler can set Value to true to stop the
        /// default launch.
        /// </summary>
        public class Handled
        {
            public bool Value;
        }
    }
}
