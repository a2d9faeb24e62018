/*
 * Turns the state fields of a Sametime status object into localized display text through the
 * language configuration. TranslateStatus gives a label for each listed presence state, but
 * Undefined and any unlisted value yield an empty string. TranslateSutStatus gives text only for
 * Busy and DontDisturb and an empty string for everything else, so an empty result means there is
 * nothing to show.
 */
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;

using GateKeeperSutStatus = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.SutStatus;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
	public class SameTimeStatusMisc
	{
		private LanguageConfig langconf = null;

		public SameTimeStatusMisc(LanguageConfig langconf)
		{
			this.langconf = langconf;
		}

		/// <summary>
		/// Each listed state maps to exactly one language entry. A value outside the listed cases
		/// falls to default and returns empty, the same as Undefined.
		/// </summary>
		public string TranslateStatus(Sametime status)
		{
			switch (status.StState)
			{
				case StStatus.Offline:
					return langconf.EntryString(LanguageIdentifiers.presence_status_offline);
				case StStatus.Connecting:
					return langconf.EntryString(LanguageIdentifiers.presence_status_connecting);
				case StStatus.InMeeting:
					return langconf.EntryString(LanguageIdentifiers.presence_status_in_meeting);
				case StStatus.Available:
					return langconf.EntryString(LanguageIdentifiers.presence_status_available);
				case StStatus.NotUsing:
					return langconf.EntryString(LanguageIdentifiers.presence_status_not_using);
				case StStatus.Away:
					return langconf.EntryString(LanguageIdentifiers.presence_status_away);
				case StStatus.DoNotDisturb:
					return langconf.EntryString(LanguageIdentifiers.presence_status_do_not_disturb);
				case StStatus.Mobile:
					return langconf.EntryString(LanguageIdentifiers.presence_status_mobile);
				case StStatus.AvailableMobile:
					return langconf.EntryString(LanguageIdentifiers.presence_status_available_mobile);
				case StStatus.DontCare:
					return langconf.EntryString(LanguageIdentifiers.presence_status_dont_care);
				case StStatus.Undefined:
					return "";
				case StStatus.Other:
					return langconf.EntryString(LanguageIdentifiers.presence_status_other);
				default:
					return "";
			}
		}

		/// <summary>
		/// Every case that breaks, and the default, reaches the final return of an empty string.
		/// DontDisturb reuses the same language entry that DoNotDisturb uses in TranslateStatus.
		/// </summary>
		public string TranslateSutStatus(Sametime status)
		{
			switch (status.StSuState)
			{
				case GateKeeperSutStatus.Unkonwn:
					break;
				case GateKeeperSutStatus.Available:
					break;
				case GateKeeperSutStatus.Busy:
					return langconf.EntryString(LanguageIdentifiers.presence_status_busy);
				case GateKeeperSutStatus.DontDisturb:
					return langconf.EntryString(LanguageIdentifiers.presence_status_do_not_disturb);
				case GateKeeperSutStatus.Away:
					break;
				case GateKeeperSutStatus.InMeeting:
					break;
				case GateKeeperSutStatus.IvrHold:
					break;
				default:
					break;
			}
			return "";
		}
	}
}
