/*
 * Wraps an array copied from a list of TransferTrying events. Empty is one shared instance, and
 * IsEmpty compares by reference, so a different item built from an empty list still reports
 * IsEmpty false.
 */
using System.Collections.Generic;
using System.Linq;

namespace Brivevan.Cs.Mod.Switch
{
    public class CampOnBusyItem
    {
        public static CampOnBusyItem Empty
        {
            get { return empty; }
        }

        public bool IsEmpty
        {
            get { return this == empty; }
        }

        private SwitchChannelEvent.TransferTrying[] events;

        public SwitchChannelEvent.TransferTrying[] Events
        {
            get { return events; }
        }

        public CampOnBusyItem(List<SwitchChannelEvent.TransferTrying> events)
        {
            this.events = events.ToArray();
        }

        private static CampOnBusyItem empty =
            new CampOnBusyItem(new List<SwitchChannelEvent.TransferTrying>());
    }
}
