/*
 * Grid column for a user's Lync presence that hides its header text and, on double-click, starts a
 * process for the user's sip: URI. The same data provider supplies the Lync record to the base
 * column and to the double-click handler.
 */
using System;

using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using System.Diagnostics;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
    using User = Brivevan.Cs.Mod.User.User;
    public class LyncPresenceColumn : GridColumn<User, Lync>
    {
        IGridColumnDataProvider<User,Lync> dataprovider;

        public LyncPresenceColumn(IGridColumnDataProvider<User,Lync> dataprovider, IGridColumnPainter<Lync> painter, string name): base(dataprovider, painter)
        {
            this.dataprovider = dataprovider;
            this.Text = name;
            InvalidateInterval = 60 * 1000;
            DrawHeaderText = false;
            MinimumSize = new System.Drawing.Size(18, 18);
        }

        /// <summary>
        /// Acts only on a collapsed row or the first sub-row, and only when the status is not
        /// OFFLINE and a SIP URI is known; the result is what Process.Start reports. Exceptions are
        /// logged and the method returns false, which is also the result when any condition fails.
        /// </summary>
        public override bool ColumnDoubleClick(User item, bool isexpanded, int expandedindex)
        {
            try
            {
                if (!isexpanded || (expandedindex == 0))
                {
                    if ((Status.StatusValue)dataprovider.Request(item).Status != Status.StatusValue.OFFLINE)
                    {
                        if (!String.IsNullOrEmpty(dataprovider.Request(item).LyncSipUri))
                        {
                            Process appProcess = new Process();
                            appProcess.StartInfo.FileName = "sip:"+dataprovider.Request(item).LyncSipUri;
                            return appProcess.Start();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel("Lync", "Error launching (lync) communicator", e);
            }
            return false;
        }
        /// <summary>
        /// Returns true, matching the !isexpanded case that ColumnDoubleClick handles.
        /// </summary>
        public override bool DoubleClickWhenNotExpanded
        {
            get
            {
                return true;
            }
        }
    }
}
