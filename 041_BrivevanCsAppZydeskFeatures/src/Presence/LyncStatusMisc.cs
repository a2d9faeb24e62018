/*
 * Turns presence data into display text through the language configuration given at construction.
 * TranslateStatus picks a localized label for a status, TranslateStatusDuration renders a seconds
 * count as one localized unit, and ShowStatusDuration decides for which statuses such a duration
 * is displayed.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using GateKeeperLyncStatus = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.LyncStatus;


namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
	public class LyncStatusMisc
	{
		public enum LyncPaintItem { Location, Activity };
		private LanguageConfig langconf;

		public LyncStatusMisc(LanguageConfig langconf)
		{
			this.langconf = langconf;
		}

		/// <summary>
		/// BeRightBack reuses the away label; Unknown, both forwarded states and any value not
		/// listed produce an empty string.
		/// </summary>
		public string TranslateStatus(Lync status)
		{
			switch (status.LyncState)
			{
				case GateKeeperLyncStatus.Available:
					return langconf.EntryString(LanguageIdentifiers.presence_status_available);
				case GateKeeperLyncStatus.Away:
					return langconf.EntryString(LanguageIdentifiers.presence_status_away);
				case GateKeeperLyncStatus.Busy:
					return langconf.EntryString(LanguageIdentifiers.presence_status_busy);
				case GateKeeperLyncStatus.DoNotDisturb:
					return langconf.EntryString(LanguageIdentifiers.presence_status_do_not_disturb);
				case GateKeeperLyncStatus.Inactive:
					return langconf.EntryString(LanguageIdentifiers.presence_status_inactive);
				case GateKeeperLyncStatus.BusyInactive:
					return langconf.EntryString(LanguageIdentifiers.presence_status_busyinactive);
				case GateKeeperLyncStatus.Offline:
					return langconf.EntryString(LanguageIdentifiers.presence_status_offline);
				case GateKeeperLyncStatus.Other:
					return langconf.EntryString(LanguageIdentifiers.presence_status_other);
				case GateKeeperLyncStatus.BeRightBack:
					return langconf.EntryString(LanguageIdentifiers.presence_status_away);
				case GateKeeperLyncStatus.Unknown:
					return "";
				case GateKeeperLyncStatus.Forwarded:
					return "";
				case GateKeeperLyncStatus.ForwardedPermanent:
					return "";
			}
			return "";
		}

		public string TranslateStatusDuration(string statusDurationString)
		{
			// Unparsable, null or empty input leaves seconds at 0, which gives an empty result.
			double seconds = 0;
			double.TryParse(statusDurationString, out seconds);
			TimeSpan durationTime = TimeSpan.FromSeconds(seconds);
			string statusDuration = string.Empty;

			// Only the largest non-zero unit is shown, with the count rounded down: 3700 seconds
			// gives Hours 1, so "1 hour" in the configured language, and anything under 60 seconds
			// gives an empty string. Each lookup passes the English unit word as a second
			// argument.
			if (durationTime.Days > 0)
			{
				if (durationTime.Days == 1)
				{
					statusDuration = string.Format("{0} {1}", durationTime.Days, langconf.EntryString(LanguageIdentifiers.duration_day, "day"));
				}
				else
				{
					statusDuration = string.Format("{0} {1}", durationTime.Days, langconf.EntryString(LanguageIdentifiers.duration_days, "days"));
				}

			}
			else if (durationTime.Hours > 0)
			{
				if (durationTime.Hours == 1)
				{
					statusDuration = string.Format("{0} {1}", durationTime.Hours, langconf.EntryString(LanguageIdentifiers.duration_hour, "hour"));
				}
				else
				{
					statusDuration = string.Format("{0} {1}", durationTime.Hours, langconf.EntryString(LanguageIdentifiers.duration_hours, "hours"));
				}
			}
			else if (durationTime.Minutes > 0)
			{
				if (durationTime.Minutes == 1)
				{
					statusDuration = string.Format("{0} {1}", durationTime.Minutes, langconf.EntryString(LanguageIdentifiers.duration_minute, "minute"));
				}
				else
				{
					statusDuration = string.Format("{0} {1}", durationTime.Minutes, langconf.EntryString(LanguageIdentifiers.duration_minutes, "minutes"));
				}
			}

			return statusDuration;
		}

		/// <summary>
		/// True only for Away, BeRightBack, Offline and Inactive; every other status, Busy and
		/// Available included, hides the duration.
		/// </summary>
		public bool ShowStatusDuration(GateKeeperLyncStatus lyncStatus)
		{
			switch (lyncStatus)
			{
				case GateKeeperLyncStatus.Away:
				case GateKeeperLyncStatus.BeRightBack:
				case GateKeeperLyncStatus.Offline:
				case GateKeeperLyncStatus.Inactive:
					return true;
			}

			return false;
		}
	}
}
