/*
 * Presence column fed by "sametime.presence" events, keyed by the user's DN. ToPresenceInfo maps
 * the main status first and then lets the SUT status override it. A SUT status of AVAILABLE
 * replaces any status ordered after Available, and BUSY or DND replaces any status ordered after
 * Busy.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using System.Linq;


namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
	using User = Brivevan.Cs.Mod.User.User;

	public class SametimeProvider: PresenceProvider<SametimeState>, IPresenceProvider<User>
	{
		public SametimeProvider (PresenceDataProvider provider, ICollectionProvider collectionProvider, string ownDn)
			: base (provider, "Sametime", collectionProvider, ownDn)
		{
		}

		public override IGridColumnDataProvider<User, SametimeState> Clone ()
		{
			return new SametimeProvider(provider, collectionProvider, ownDn);
		}
		
		public override String Type {
			get { return "sametime.presence"; }
		}

		public override SametimeState parseEvent (ref string id, string body)
		{
			SametimeState state = new SametimeState(body);
            return state;
		}

        protected override string GetKey(User user)
        {
            // The DN is used exactly as stored, with no lower-casing; a null DN gives a null key.
            return user.Dn;
        }

        protected override string[] SubscriptionKeys
        {
            get
            {
                // A snapshot of the keys is taken while subscriptionMap is locked.
                using (ZyLock.Lock(subscriptionMap, "-"))
                {
                    return subscriptionMap.Keys.ToArray();
                }
            }
        }

        protected override PresenceInfo ToPresenceInfo(SametimeState status)
        {
            // A status not matched below stays Unknown with empty text.
            PresenceInfo info = new PresenceInfo(PresenceInfo.PresenceStatus.Unknown, "");
            switch (status.Status)
            {
                // ACTIVE_MOBILE and DONTCARE are shown as Available too.
                case STStatus.ACTIVE:
                case STStatus.ACTIVE_MOBILE:
                case STStatus.DONTCARE:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Available, status.Msg);
                    break;
                case STStatus.AWAY:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Away, status.Msg);
                    break;
                case STStatus.IN_MEETING:
                case STStatus.DND:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, status.Msg);
                    break;
            }
            // CompareTo on the enum compares its underlying values, so a replacement happens only
            // when the current status has a larger value than the target. Msg is always used as
            // the text.
            switch (status.SutStatus)
            {
                case SutStatus.AVAILABLE:
                    if (info.Status.CompareTo(PresenceInfo.PresenceStatus.Available) > 0)
                    {
                        info = new PresenceInfo(PresenceInfo.PresenceStatus.Available, status.Msg);
                    }
                    break;
                case SutStatus.BUSY:
                case SutStatus.DND:
                    if (info.Status.CompareTo(PresenceInfo.PresenceStatus.Busy) > 0)
                    {
                        info = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, status.Msg);
                    }
                    break;
            }
            return info;
        }
	}
}
