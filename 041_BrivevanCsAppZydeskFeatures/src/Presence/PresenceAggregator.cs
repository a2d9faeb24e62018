/*
 * Keeps track of which grid rows show which users, so a presence change repaints only the affected
 * row. RequestForUpdate records each row's GridDataRequestArgs by user and indexes the user by Dn.
 * OnUserUpdated(dn) then goes from dn to user to args and calls Invalidate. GarbageCollect trims
 * both maps to the users still in the grid, and both maps are guarded by the lock on the gridMap
 * instance. Also defines the aggregated presence column, refreshed once a minute, and its painter,
 * which draws a 12x12 icon centred in the cell.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Properties;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using User = Brivevan.Cs.Mod.User.User;
    public class PresenceAggregator : Lib.Data.PresenceAggregator<User>, IGridColumnDataProvider<User, PresenceInfo>
    {
        protected Dictionary<User, GridDataRequestArgs<User>> gridMap;
        /// <summary>
        /// Dn-to-User index used by OnUserUpdated(string); it is guarded by the lock on gridMap,
        /// not by one of its own.
        /// </summary>
        protected Dictionary<string, User> userMap;

        private string LOGID = "PresenceAggregator";

        public PresenceAggregator()
        {
            gridMap = new Dictionary<User, GridDataRequestArgs<User>>();
            userMap = new Dictionary<string, User>();
        }

        protected override void OnUserUpdated(string dn)
        {
            User user = null;
            using (ZyLock.Lock(gridMap, "PresenceAggregator.OnUserUpdated (userMap)"))
            {
                userMap.TryGetValue(dn, out user);
            }
            // A dn with no registered user, because no row has requested it, is ignored.
            if (user != null)
            {
                OnUserUpdated(user);
            }
        }

        protected void OnUserUpdated(User user)
        {
            GridDataRequestArgs<User> args = null;
            using (ZyLock.Lock(gridMap, "PresenceAggregator.OnUserUpdated (gridMap)"))
            {
                if (gridMap.ContainsKey(user))
                {
                    args = gridMap[user];
                }
            }
            // Invalidate runs after the lock is released.
            if (args != null)
            {
                args.Invalidate();
            }
        }

        /// <summary>
        /// The clone starts with empty maps and shares no row registrations with this instance.
        /// </summary>
        IGridColumnDataProvider<User, PresenceInfo> IGridColumnDataProvider<User, PresenceInfo>.Clone()
        {
            return new PresenceAggregator();
        }

        PresenceInfo IGridColumnDataProvider<User, PresenceInfo>.Request(User t)
        {
            return base.GetInfo(t);
        }

        PresenceInfo IGridColumnDataProvider<User, PresenceInfo>.RequestPeriodsShown(User t)
        {
            throw new NotImplementedException("Method not implemented");
        }

        /// <summary>
        /// Stores e as the current request args for t, replacing any earlier ones, and returns the
        /// presence the base class holds now. A Dn is indexed only when its user first enters
        /// gridMap, and the first user seen for a Dn keeps that entry.
        /// </summary>
        PresenceInfo IGridColumnDataProvider<User, PresenceInfo>.RequestForUpdate(User t, GridDataRequestArgs<User> e)
        {
            using (ZyLock.Lock(gridMap, "PresenceAggregator.RequestForUpdate (gridMap)"))
            {
                if (gridMap.ContainsKey(t))
                {
                    gridMap[t] = e;
                }
                else
                {
                    gridMap.Add(t, e);
                    if (!userMap.ContainsKey(t.Dn))
                        userMap.Add(t.Dn, t);
                }
            }

            return base.GetInfo(t);
        }

        int IGridColumnDataProvider<User, PresenceInfo>.ExpandedLength(User t)
        {
            // Zero: this column adds no expanded sub-rows.
            return 0;
        }

        /// <summary>
        /// Rebuilds both maps from currentCollection. Users of the collection that already have
        /// request args are kept, all others are dropped, and users without args are not added. A
        /// duplicate user or Dn is logged and only its first occurrence is kept, so a Dn maps to
        /// the first kept user that has it.
        /// </summary>
        public void GarbageCollect(IEnumerable<User> currentCollection)
        {
            Dictionary<User, GridDataRequestArgs<User>> newgridMap = new Dictionary<User, GridDataRequestArgs<User>>();
            Dictionary<string, User> newUserMap = new Dictionary<string, User>();
            
            using (ZyLock.Lock(gridMap, "PresenceAggregator.GarbageCollect (gridMap)"))
            {
                foreach(User user in currentCollection)
                {
                    if (gridMap.ContainsKey(user))
                    {
                        if (newgridMap.ContainsKey(user))
                            Log.LogErrorMiddleLevel(LOGID, "Trying to add the key " + user.ToString() + ": the DN " + user.Dn.ToString() + " twice to the newgridMap");
                        else
                            newgridMap.Add(user, gridMap[user]);
                    }
                }
                foreach (User key in newgridMap.Keys)
                {
                    if (newUserMap.ContainsKey(key.Dn))
                        Log.LogErrorMiddleLevel(LOGID, "Trying to add the key " + key.Dn.ToString() + " : " + key.ToString() + " twice to the newUserMap");
                    else
                        newUserMap.Add(key.Dn, key);
                }
                // Both maps are refilled in place while still under the lock on the gridMap instance.
                userMap.Clear();
                foreach (KeyValuePair<string, User> pair in newUserMap)
                    userMap.Add(pair.Key, pair.Value);
                gridMap.Clear();
                foreach (KeyValuePair<User, GridDataRequestArgs<User>> pair in newgridMap)
                    gridMap.Add(pair.Key, pair.Value);
            }
            
        }

    }
    class PresenceAggregatorColumn : GridColumn<User, PresenceInfo>
    {
        public PresenceAggregatorColumn(string name, IGridColumnDataProvider<User, PresenceInfo> dataProvider, IGridColumnPainter<PresenceInfo> painter)
            : base(dataProvider, painter)
        {
            this.Text = name;
            // 60000 ms, so the cell is repainted every minute.
            this.InvalidateInterval = 1000 * 60;
            this.DrawHeaderText = false;
            // 18x18 leaves room for the 12x12 icon the painter centres.
            this.MinimumSize = new Size(18, 18);
        }
    }

    class PresenceAggregatorColumnPainter : IGridColumnPainter<PresenceInfo>
    {
        private Image available;
        private Image away;
        private Image busy;

        public PresenceAggregatorColumnPainter()
        {
            available = Resources.aggregated_available;
            away = Resources.aggregated_away;
            busy = Resources.aggregated_busy;
        }

        void IGridColumnPainter<PresenceInfo>.Paint(PresenceInfo u, IGridPaintEventArgs e)
        {
            // Draws only on the first row of an expanded cell. Example: a 30x18 clip gives startX
            // (30-12)/2 = 9 and startY (18-12)/2 = 3. Offline or any other status draws nothing
            // and registers no tooltip.
            if (e.ExpandedIndex == 0)
            {
                Size size = new Size(12, 12);
                int startX = (e.ClipRectangle.Width - size.Width) / 2;
                int startY = (e.ClipRectangle.Height - size.Height) / 2;

                Rectangle imageRectangle = new Rectangle(new Point(e.ClipRectangle.X + startX, e.ClipRectangle.Y + startY), size);
                switch (u.Status)
                {
                    case PresenceInfo.PresenceStatus.Available:
                        e.RegisterToolTip(u.Message);
                        e.Graphics.DrawImage(available, imageRectangle);
                        break;
                    case PresenceInfo.PresenceStatus.Away:
                        e.RegisterToolTip(u.Message);
                        e.Graphics.DrawImage(away, imageRectangle);
                        break;
                    case PresenceInfo.PresenceStatus.Busy:
                        e.RegisterToolTip(u.Message);
                        e.Graphics.DrawImage(busy, imageRectangle);
                        break;
                }
            }
        }
    }
}
