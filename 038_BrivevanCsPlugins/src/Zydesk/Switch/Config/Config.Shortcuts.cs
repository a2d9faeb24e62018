/*
 * Builds one shortcut box for each telephony action, such as picking, dialing, holding,
 * transferring, setting a status or showing a panel. Each box is bound to its own configuration
 * entry under the General endpoint and gets a localized description and a fixed identifier string.
 * The constructor then registers with the configurator only the boxes that the licensed feature
 * modules allow. The public properties read each box's current key combinations on demand. All of
 * this happens inside the constructor in three stages: create the boxes, label them, then register
 * them. Some descriptions are replaced after registration, depending on which modules are present.
 */
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.License;
using LanguageConfig = Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config {
	/// <summary>
	/// Shortcuts.cs class.
	/// Allows the user to configure the function key combinations to trigger a number of telephony events.
	/// Holds all the configurable shortcuts for button and panels.
	/// </summary>
	public class Shortcuts {

		/// <summary>
		/// One box per action, thirty in all. The constructor assigns every one of them, so none is
		/// null after construction, but only some are registered, depending on the licence modules.
		/// </summary>
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> globalpick;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> pick;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> dial;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> end;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> hold;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> park;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> resume;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> toggle;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> transfer;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> camp;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> rejectchannel;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> rejectqueue;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> rejectall;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> withdraw;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> endWrapup;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> extendWrapup;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> playCallbackMessage;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> dialCallback;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> lookup;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> setstatusunavailable;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> setstatusavailable;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> setstatusoffline;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> setstatusstandby;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> record;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> notes;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> dtmf;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> administerqueue;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> followme;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> finish;
		FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs> callhistory;

		/// <summary>
		/// Each property reads the box's Value every time it is accessed, with no caching, so
		/// callers always see the key combinations the box currently holds. The property names
		/// mostly match the field names but not always the configuration ids or the Id strings set
		/// in the constructor.
		/// </summary>
		public KeyActionCollection GlobalPick { get { return globalpick.Value; } }
		public KeyActionCollection Pick { get { return pick.Value; } }
		public KeyActionCollection Dial { get { return dial.Value; } }
		public KeyActionCollection End { get { return end.Value; } }
		public KeyActionCollection Hold { get { return hold.Value; } }
		public KeyActionCollection Park { get { return park.Value; } }
		public KeyActionCollection Resume { get { return resume.Value; } }
		public KeyActionCollection Toggle { get { return toggle.Value; } }
		public KeyActionCollection Transfer { get { return transfer.Value; } }
		public KeyActionCollection Camp { get { return camp.Value; } }
		public KeyActionCollection RejectChannel { get { return rejectchannel.Value; } }
		public KeyActionCollection RejectQueue { get { return rejectqueue.Value; } }
		public KeyActionCollection RejectAll { get { return rejectall.Value; } }
		public KeyActionCollection Withdraw { get { return withdraw.Value; } }
		public KeyActionCollection EndWrapup { get { return endWrapup.Value; } }
		public KeyActionCollection ExtendWrapup { get { return extendWrapup.Value; } }
		public KeyActionCollection PlayCallbackMessage { get { return playCallbackMessage.Value; } }
		public KeyActionCollection DialCallback { get { return dialCallback.Value; } }
		public KeyActionCollection Lookup { get { return lookup.Value; } }
		public KeyActionCollection SetStatusUnavailable { get { return setstatusunavailable.Value; } }
		public KeyActionCollection SetStatusAvailable { get { return setstatusavailable.Value; } }
		public KeyActionCollection SetStatusOffline { get { return setstatusoffline.Value; } }
		public KeyActionCollection SetStatusStandby { get { return setstatusstandby.Value; } }
		public KeyActionCollection Record { get { return record.Value; } }
		public KeyActionCollection Notes { get { return notes.Value; } }
		public KeyActionCollection Finish { get { return finish.Value; } }
		public KeyActionCollection DTMF { get { return dtmf.Value; } }
		public KeyActionCollection AdministerQueue { get { return administerqueue.Value; } }
		public KeyActionCollection FollowMe { get { return followme.Value; } }
		public KeyActionCollection CallHistory { get { return callhistory.Value; } }

		/// <summary>
		/// All three parameters are dereferenced without checks. conf supplies both the string
		/// entry handler that each box uses to store its value and the registry the boxes are added
		/// to, and langconf supplies the description texts. moduleMap decides which boxes are
		/// registered and which status descriptions are used.
		/// </summary>
		public Shortcuts(ConfiguratorController<ConfigEndpoint, ConfigIDs> conf, LanguageConfig langconf, LicenseModuleMapProvider moduleMap) {
			// Every box uses ConfigEndpoint.General and conf.StringConfigEntryHandler and differs
			// only in the ConfigIDs member. That member is what ties the box to its stored
			// setting, so changing it points the shortcut at a different stored entry. Creation
			// order here is not the field order and has no effect, because nothing is registered
			// until every box exists and is labelled.
			this.pick = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_pickfromqueue, conf.StringConfigEntryHandler, conf);
			this.globalpick = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_globalpickfromqueue, conf.StringConfigEntryHandler, conf);
			this.dial = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_dial, conf.StringConfigEntryHandler, conf);
			this.end = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_end, conf.StringConfigEntryHandler, conf);
			this.hold = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_hold, conf.StringConfigEntryHandler, conf);
			this.park = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_park, conf.StringConfigEntryHandler, conf);
			this.resume = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_resume, conf.StringConfigEntryHandler, conf);
			this.toggle = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_toggle, conf.StringConfigEntryHandler, conf);
			this.transfer = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_transfer, conf.StringConfigEntryHandler, conf);
			// The field camp is bound to the id switch_shortcuts_camponhold. Searching the ids by
			// field name will not find it.
			this.camp = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_camponhold, conf.StringConfigEntryHandler, conf);
			this.rejectchannel = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_rejectchannel, conf.StringConfigEntryHandler, conf);
			this.rejectqueue = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_rejectqueue, conf.StringConfigEntryHandler, conf);
			this.rejectall = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_rejectall, conf.StringConfigEntryHandler, conf);
			this.withdraw = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_withdraw, conf.StringConfigEntryHandler, conf);
			this.endWrapup = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_endWrapup, conf.StringConfigEntryHandler, conf);
			this.extendWrapup = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_extendWrapup, conf.StringConfigEntryHandler, conf);
			this.playCallbackMessage = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_playCallbackMessage, conf.StringConfigEntryHandler, conf);
			this.dialCallback = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_dialcallback, conf.StringConfigEntryHandler, conf);
			this.lookup = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_lookup, conf.StringConfigEntryHandler, conf);
			this.setstatusunavailable = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_setstatusunavailable, conf.StringConfigEntryHandler, conf);
			this.setstatusavailable = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_setstatusavailable, conf.StringConfigEntryHandler, conf);
			this.setstatusoffline = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_setstatusoffline, conf.StringConfigEntryHandler, conf);
			this.setstatusstandby = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_setstatusstandby, conf.StringConfigEntryHandler, conf);
			this.record = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_record, conf.StringConfigEntryHandler, conf);
			this.notes = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_notes, conf.StringConfigEntryHandler, conf);
			// dtmf is bound to switch_shortcuts_dtmfpad, and below it uses ST_SWITCH_SHOW_DTMF_PAD
			// for its text rather than a SHORTCUT identifier.
			this.dtmf = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_dtmfpad, conf.StringConfigEntryHandler, conf);
			this.administerqueue = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_administerqueue, conf.StringConfigEntryHandler, conf);
			this.followme = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_followme, conf.StringConfigEntryHandler, conf);
			// finish is bound to switch_shortcuts_reason_finish, which does not follow the field
			// name.
			this.finish = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_reason_finish, conf.StringConfigEntryHandler, conf);
			this.callhistory = new FormTerminals<ConfigEndpoint>.ShortcutBox<ConfigIDs>(ConfigEndpoint.General, ConfigIDs.switch_shortcuts_callhistory, conf.StringConfigEntryHandler, conf);

			// Each box gets two labels: Desc, a text looked up by language identifier, and Id, a
			// fixed literal that is not translated. The Id literals do not always equal the
			// property names: End carries "EndCall", Withdraw carries "WithDraw", ExtendWrapup
			// carries "ExtendedWrapup", DTMF carries "ShowDTMF", and AdministerQueue carries
			// "ShowAdministerQueues". Renaming a property therefore leaves its Id unchanged, and
			// editing an Id changes the string the box carries.
			this.pick.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_PICK);
			this.pick.Id = "Pick";
			this.globalpick.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_GLOBALPICK);
			this.globalpick.Id = "GlobalPick";
			// Pick and GlobalPick share the same Desc pattern but only this box has
			// IsGlobalShortcut set. It is the only box in the class marked that way.
			this.globalpick.IsGlobalShortcut = true;
			this.dial.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_DIAL);
			this.dial.Id = "Dial";
			this.end.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_END);
			this.end.Id = "EndCall";
			this.hold.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_HOLD);
			this.hold.Id = "HoldCall";
			this.park.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_PARK);
			this.park.Id = "ParkCall";
			this.resume.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_RESUME);
			this.resume.Id = "ResumeCall";
			this.toggle.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_TOGGLE);
			this.toggle.Id = "ToggleCall";
			this.transfer.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_TRANSFER);
			this.transfer.Id = "TransferCall";
			this.camp.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_CAMP);
			this.camp.Id = "CampCall";
			this.rejectchannel.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_REJECTCHANNEL);
			this.rejectchannel.Id = "RejectChannel";
			this.rejectqueue.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_REJECTQUEUE);
			this.rejectqueue.Id = "RejectQueue";
			this.rejectall.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_REJECTALL);
			this.rejectall.Id = "RejectAll";
			this.withdraw.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_WITHDRAW);
			this.withdraw.Id = "WithDraw";
			this.endWrapup.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_ENDWRAPUP);
			this.endWrapup.Id = "EndWrapup";
			// Some calls here pass a second English text along with the identifier, while most
			// pass the identifier alone. This second form is used for extendWrapup, dialCallback,
			// setstatusstandby, notes, dtmf, administerqueue, finish, followme and callhistory,
			// and later for the two toggle texts.
			this.extendWrapup.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_EXTENDWRAPUP, "Extend wrapup");
			this.extendWrapup.Id = "ExtendedWrapup";
			this.playCallbackMessage.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_PLAYCALLBACKMESSAGE);
			this.playCallbackMessage.Id = "PlayCallbackMessage";
			this.dialCallback.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_DIALCALLBACK, "Dial callback");
			this.dialCallback.Id = "DialCallback";
			this.lookup.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_LOOKUP);
			this.lookup.Id = "Lookup";
			this.setstatusunavailable.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_SETSTATUSUNAVAILABLE);
			this.setstatusunavailable.Id = "SetStatusUnavailable";
			this.setstatusavailable.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_SETSTATUSAVAILABLE);
			this.setstatusavailable.Id = "SetStatusAvailable";
			this.setstatusoffline.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_SETSTATUSOFFLINE);
			this.setstatusoffline.Id = "SetStatusOffline";
			this.setstatusstandby.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_SETSTATUSSTANDBY, "Set status 'Standby'");
			this.setstatusstandby.Id = "SetStatusStandby";
			// record takes its text from ST_SWITCH_RECORDSALL rather than an ST_SWITCH_SHORTCUT
			// identifier, so it shares that wording.
			this.record.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_RECORDSALL);
			this.record.Id = "Record";
			this.notes.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_NOTES, "Show history for active call");
			this.notes.Id = "Notes";
			this.dtmf.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHOW_DTMF_PAD, "Show DTMFpad");
			this.dtmf.Id = "ShowDTMF";
			this.administerqueue.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_ADMNISTERQUEUE, "Show Administer Queues");
			this.administerqueue.Id = "ShowAdministerQueues";
			this.finish.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_FINISH, "Finish callback/reason code");
			this.finish.Id = "Finish";
			this.followme.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_FOLLOWME, "Set Follow Me");
			this.followme.Id = "FollowMe";
			this.callhistory.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_CALLHISTORY, "Call History");
			this.callhistory.Id = "CallHistory";

			// These twelve registrations run regardless of licence: globalpick, pick, dial, end,
			// hold, transfer, followme, setstatusavailable, setstatusunavailable, notes, dtmf and
			// callhistory. The two status boxes are registered here with their default
			// descriptions, before any module check can change those descriptions.
			conf.RegisterTerminal(ConfigEndpoint.General, globalpick);
			conf.RegisterTerminal(ConfigEndpoint.General, pick);
			conf.RegisterTerminal(ConfigEndpoint.General, dial);
			conf.RegisterTerminal(ConfigEndpoint.General, end);
			conf.RegisterTerminal(ConfigEndpoint.General, hold);
			conf.RegisterTerminal(ConfigEndpoint.General, transfer);
			conf.RegisterTerminal(ConfigEndpoint.General, followme);
			conf.RegisterTerminal(ConfigEndpoint.General, setstatusavailable);
			conf.RegisterTerminal(ConfigEndpoint.General, setstatusunavailable);
			conf.RegisterTerminal(ConfigEndpoint.General, notes);
			conf.RegisterTerminal(ConfigEndpoint.General, dtmf);
			conf.RegisterTerminal(ConfigEndpoint.General, callhistory);
			// The record shortcut is registered only when the Switch_ChatLog module is present.
			// The check is independent of the queueing modules below.
			if (moduleMap.HasModule(FeatureModule.Switch_ChatLog)) {
				conf.RegisterTerminal(ConfigEndpoint.General, record);
			}
			// With Switch_AdvancedQueueing, park, camp and withdraw are registered. The two status
			// descriptions are assigned from the same identifiers used when the boxes were
			// labelled.
			if (moduleMap.HasModule(FeatureModule.Switch_AdvancedQueueing)) {
				setstatusunavailable.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_SETSTATUSUNAVAILABLE);
				setstatusavailable.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_SETSTATUSAVAILABLE);
				conf.RegisterTerminal(ConfigEndpoint.General, park);
				conf.RegisterTerminal(ConfigEndpoint.General, camp);
				conf.RegisterTerminal(ConfigEndpoint.General, withdraw);
			}
			// This branch runs when either agent module is present. Tracing the three cases: with
			// AgentBasic alone, it registers administerqueue, endWrapup, lookup, finish and
			// playCallbackMessage and replaces the two status descriptions with toggle texts. With
			// AdvancedQueueing, present alone or with AgentBasic, it registers those same four
			// plus extendWrapup, setstatusoffline, setstatusstandby, playCallbackMessage and
			// dialCallback, in addition to park, camp and withdraw from the block above. With
			// neither module, only setstatusoffline is added.
			if (moduleMap.HasModule(FeatureModule.Switch_AgentBasic) || moduleMap.HasModule(FeatureModule.Switch_AdvancedQueueing)) {
				conf.RegisterTerminal(ConfigEndpoint.General, administerqueue);
				conf.RegisterTerminal(ConfigEndpoint.General, endWrapup);
				conf.RegisterTerminal(ConfigEndpoint.General, lookup);
				conf.RegisterTerminal(ConfigEndpoint.General, finish);
				// AdvancedQueueing is tested again here to split the agent branch. Reaching this
				// point means at least one of the two modules is present, so the else branch below
				// means AgentBasic without AdvancedQueueing.
				if (moduleMap.HasModule(FeatureModule.Switch_AdvancedQueueing)) {
					// setstatusoffline and playCallbackMessage are registered in more than one
					// place in this method. The branches are mutually exclusive, so each is
					// registered at most once per construction.
					conf.RegisterTerminal(ConfigEndpoint.General, extendWrapup);
					conf.RegisterTerminal(ConfigEndpoint.General, setstatusoffline);
					conf.RegisterTerminal(ConfigEndpoint.General, setstatusstandby);
					conf.RegisterTerminal(ConfigEndpoint.General, playCallbackMessage);
					conf.RegisterTerminal(ConfigEndpoint.General, dialCallback);
				} else {
					// playCallbackMessage is registered in both arms of this inner check, so it is
					// present whenever either agent module is licensed. dialCallback appears only
					// with AdvancedQueueing.
					conf.RegisterTerminal(ConfigEndpoint.General, playCallbackMessage);
					// In the AgentBasic-only case the two status shortcuts are relabelled as
					// toggles: the unavailable box gets the standby toggle text and the available
					// box gets the active/inactive toggle text. The new Desc values are set on the
					// same box objects that were registered unconditionally earlier, after that
					// registration has already happened.
					setstatusunavailable.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_CHANGESTANDBY, "Toggle standby");
					setstatusavailable.Desc = langconf.EntryString(LanguageIdentifiers.ST_SWITCH_SHORTCUT_CHANGEACTIVE, "Toggle active/inactive");
				}
			} else {
				// Without either agent module, the offline status shortcut is still offered.
				// Standby, wrap-up, lookup, finish and callback shortcuts are not registered in
				// this case.
				conf.RegisterTerminal(ConfigEndpoint.General, setstatusoffline);
			}
		}

	};

}
