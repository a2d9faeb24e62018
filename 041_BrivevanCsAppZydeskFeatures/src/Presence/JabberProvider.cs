/*
 * Presence column fed by "xmpp.cup.presence" events. Each event body is parsed into a JabberState,
 * and users are keyed by their lower-cased SMTP address. ToPresenceInfo maps the state's status
 * onto the shared PresenceInfo levels, using the note as the text.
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

	public class JabberProvider: PresenceProvider<JabberState>, IPresenceProvider<User>
	{
		public JabberProvider (PresenceDataProvider provider, ICollectionProvider collectionProvider, string ownDn)
			: base (provider, "Jabber", collectionProvider, ownDn)
		{
		}

		public override IGridColumnDataProvider<User, JabberState> Clone ()
		{
			// The clone is built from the same data provider, collection source and own DN.
			return new JabberProvider(provider, collectionProvider, ownDn);
		}
		
		public override String Type {
			get { return "xmpp.cup.presence"; }
		}

		public override JabberState parseEvent (ref string id, string body)
		{
			// The id is passed by reference but left unchanged.
			JabberState state = new JabberState(body);
            return state;
		}

        protected override string GetKey(User user)
        {
            // Lower-casing keeps the key matching whatever case the directory holds. A user with
            // no SMTP address gives "".
            return (user.SmtpAddress ?? "").ToLower();
        }

        protected override string[] SubscriptionKeys
        {
            get
            {
                // The key list is copied while subscriptionMap is locked, so callers get a
                // snapshot that later subscriptions do not change.
                using (ZyLock.Lock(subscriptionMap, "-"))
                {
                    return subscriptionMap.Keys.ToArray();
                }
            }
        }

        protected override PresenceInfo ToPresenceInfo(JabberState status)
        {
            // Any status other than ONLINE, AWAY or DND stays Unknown with empty text.
            PresenceInfo info = new PresenceInfo(PresenceInfo.PresenceStatus.Unknown, "");
            switch (status.Status)
            {
                case JABBERStatus.ONLINE:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Available, status.Note);
                    break;
                case JABBERStatus.AWAY:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Away, status.Note);
                    break;
                case JABBERStatus.DND:
                    info = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, status.Note);
                    break;
            }

            return info;
        }
	}
}
