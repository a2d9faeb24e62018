/*
 * Tells a grid column whether a user is the target of a camp-on-busy transfer. It maps each
 * formatted extension to the camp TransferTrying events of channels in transfer. The map is
 * rebuilt when transfers change or a channel is removed, and then the column last given by
 * RequestForUpdate is invalidated. Lookups and rebuilds both lock the map, so a request never sees
 * it half rebuilt.
 */
using System;
using System.Collections.Generic;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;

using Zap;

namespace Brivevan.Cs.Mod.Switch.ViewProviders
{
    public class CampOnBusyProvider : IGridColumnDataProvider<User.User, CampOnBusyItem>
    {
        private IQueueManager queuemanager;

        private IGridColumn<User.User> column;

        /// <summary>
        /// Keys are destination extensions run through formatter, so they match user numbers
        /// formatted the same way.
        /// </summary>
        private Dictionary<string, List<SwitchChannelEvent.TransferTrying>> transfermap = new Dictionary<string, List<SwitchChannelEvent.TransferTrying>>();

        private StringFormatter formatter;
       
        public CampOnBusyProvider(IQueueManager queuemanager, StringFormatter formatter)
        {
            this.queuemanager = queuemanager;
            this.queuemanager.SwitchChannelTransfersChanged += new EventHandler(queuemanager_SwitchChannelTransfersChanged);
            this.queuemanager.SwitchChannelRemoved += new SwitchChannelEventHandler(queuemanager_SwitchChannelRemoved);

            this.formatter = formatter;
            UpdateCamps();
        }

        private void queuemanager_SwitchChannelRemoved(object sender, SwitchChannelEventArgs e)
        {
            UpdateCamps();
        }

        private void queuemanager_SwitchChannelTransfersChanged(object sender, EventArgs e)
        {
            UpdateCamps();
        }

        /// <summary>
        /// Rebuilds from scratch under the lock and invalidates after it. Until the first
        /// RequestForUpdate, column is null and no repaint is asked for.
        /// </summary>
        private void UpdateCamps()
        {
            using(transfermap.Lock())
            { 
                transfermap.Clear();
                foreach (SwitchChannel c in queuemanager.SwitchChannelsInTransfer)
                {
                    SwitchChannelEvent.TransferTrying t;
                    // Only channels whose last history entry is a TransferTrying of type Camp
                    // count; several camps on one number share a list.
                    if (c.HasHistory && c.GetLastHistoryAs<SwitchChannelEvent.TransferTrying>(out t))
                    {
                        if (t.TransferType == TransferType.Camp)
                        {
                            string number = formatter.FormatString(t.Destination.Extension);
                            if (transfermap.ContainsKey(number) == false)
                            {
                                transfermap.Add(number, new List<SwitchChannelEvent.TransferTrying>());
                            }
                            transfermap[number].Add(t);
                        }
                    }
                }
            }
            if(column != null)
            {
                column.Invalidate();
            }
        }

        /// <summary>
        /// Tries the office, mobile, short and Lync numbers in that order and returns the first
        /// match, so a user with both office and mobile camped shows the office list. No match
        /// gives CampOnBusyItem.Empty.
        /// </summary>
        public CampOnBusyItem Request(User.User item)
        {
            using (transfermap.Lock())
            {
            string number = formatter.FormatString(item.OfficePhonenumber);
            if(transfermap.ContainsKey(number))
            {
                return new CampOnBusyItem(transfermap[number]);
            }

            number = formatter.FormatString(item.MobilePhonenumber);
            if (transfermap.ContainsKey(number))
            {
                return new CampOnBusyItem(transfermap[number]);
            }

            number = formatter.FormatString(item.ShortPhonenumber);
            if (transfermap.ContainsKey(number))
            {
                return new CampOnBusyItem(transfermap[number]);
            }

            number = formatter.FormatString(item.LyncNumber);
            if (transfermap.ContainsKey(number))
            {
                return new CampOnBusyItem(transfermap[number]);
            }

            return CampOnBusyItem.Empty;
            }
        }

        public CampOnBusyItem RequestPeriodsShown(User.User item)
        {
            throw new NotImplementedException("Method not implemented");
        }


        public CampOnBusyItem RequestForUpdate(User.User item, GridDataRequestArgs<User.User> e)
        {
            // Remembers the requesting column so UpdateCamps can invalidate it later.
            column = e.Column;

            return Request(item);
        }


        /// <summary>
        /// One row per user.
        /// </summary>
        public virtual int ExpandedLength(User.User item)
        {
            return 1;
        }

        #region IGridColumnDataProvider<User, CampOnBusyItem> Members

        /// <summary>
        /// The clone subscribes to the queue manager itself, builds its map from the current
        /// transfers and starts with no column.
        /// </summary>
        public IGridColumnDataProvider<User.User, CampOnBusyItem> Clone()
        {
            return new CampOnBusyProvider(queuemanager, this.formatter);
        }

        #endregion
    }
}
