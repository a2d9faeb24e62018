/*
 * Turns contact-center agent state messages into SwitchUserState values and then into general
 * presence statuses for display. Users are keyed by their Dn. parseEvent reads a phone state and a
 * work state from an XML body, and ToPresenceInfo later turns the phone state alone into a
 * PresenceInfo with localized text. The list of subscription keys is copied from the base class's
 * subscriptionMap while its lock is held.
 */
using System;
using System.Linq;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using System.Xml;

namespace Brivevan.Cs.App.Zydesk.Features.Presence {
  public class ContactCenterStatusProvider : PresenceProvider<SwitchUserState> {
    /// <summary>
    /// Identifier returned by the Type property for this kind of presence data.
    /// </summary>
    public const string TYPE = "agent.states";
    private const string logId = "ContactCenterStatusProvider";

    private LanguageConfig langconf;

    /// <summary>
    /// Passes the fixed "CC" string and the shared dependencies to the base class; langconf is kept
    /// only for the status labels built in ToPresenceInfo.
    /// </summary>
    public ContactCenterStatusProvider(PresenceDataProvider provider, ICollectionProvider collectionProvider, string ownDn, LanguageConfig langconf)
      : base(provider, "CC", collectionProvider, ownDn) {
      this.langconf = langconf;
    }

    protected override string GetKey(Brivevan.Cs.Mod.User.User user) {
      return user.Dn;
    }

    public override string Type {
      get { return TYPE; }
    }

    protected override string[] SubscriptionKeys {
      get {
        // Copies the keys under the map's lock, so callers get an array that later changes to
        // subscriptionMap cannot alter.
        using (subscriptionMap.Lock()) {
          return subscriptionMap.Keys.ToArray();
        }
      }
    }

    /// <summary>
    /// Builds a fresh provider from the same constructor arguments.
    /// </summary>
    public override IGridColumnDataProvider<Brivevan.Cs.Mod.User.User, SwitchUserState> Clone() {
      return new ContactCenterStatusProvider(provider, collectionProvider, ownDn, langconf);
    }

    #region PARSING
    public override SwitchUserState parseEvent(ref string id, string body) {
      // A null or empty body means both states are logged off, stamped with the current time.
      if (string.IsNullOrEmpty(body)) {
        return new SwitchUserState(SwitchUserState.State.LoggedOff, DateTime.Now, SwitchUserState.WorkState.LoggedOff);
      } else {
        XmlDocument doc = new XmlDocument();
        // With no resolver, the document does not fetch external DTDs or entities while loading.
        doc.XmlResolver = null;
        doc.LoadXml(body);

        // Expects a root <States> element with <PhoneState> and <WorkState> children. If either is
        // missing, the indexer returns null and the InnerText read below throws, and malformed XML
        // makes LoadXml throw.
        XmlElement phoneStateNode = doc["States"]["PhoneState"];
        XmlElement workStateNode = doc["States"]["WorkState"];

        SwitchUserState.State state = ParseState(phoneStateNode.InnerText);
        SwitchUserState.WorkState workState = ParseWorkState(workStateNode.InnerText);

        // id is passed by ref but is only logged here, never changed.
        Log.LogOkLowLevel(logId, String.Format("parseEvent, id = {0}, userState = {1}, userWorkState = {2}", id, state, workState));

        return new SwitchUserState(state, DateTime.Now, workState);
      }
    }

    /// <summary>
    /// Matching is case-insensitive through ToLower, so "WrapUp" gives Wrapup; an empty or
    /// unrecognised text gives Unknown.
    /// </summary>
    private SwitchUserState.State ParseState(string state) {
      if (string.IsNullOrEmpty(state))
        return SwitchUserState.State.Unknown;

      switch (state.ToLower()) {
        case "offline":
          return SwitchUserState.State.LoggedOff;
        case "idle":
          return SwitchUserState.State.Idle;
        case "busy":
          return SwitchUserState.State.Busy;
        case "wrapup":
          return SwitchUserState.State.Wrapup;
        case "unavailable":
          return SwitchUserState.State.Unavailable;
        default:
          return SwitchUserState.State.Unknown;
      }
    }

    /// <summary>
    /// Also case-insensitive: "InactiveQC" lowercases to "inactiveqc" and gives InactiveQC; empty
    /// or unknown text gives Unknown.
    /// </summary>
    private SwitchUserState.WorkState ParseWorkState(string workState) {
      if (string.IsNullOrEmpty(workState))
        return SwitchUserState.WorkState.Unknown;

      switch (workState.ToLower()) {
        case "offline":
          return SwitchUserState.WorkState.LoggedOff;
        case "active":
          return SwitchUserState.WorkState.Active;
        case "inactive":
          return SwitchUserState.WorkState.Inactive;
        case "inactiveqc":
          return SwitchUserState.WorkState.InactiveQC;
        case "standby":
          return SwitchUserState.WorkState.Standby;
        case "monitor":
          return SwitchUserState.WorkState.Monitor;
        default:
          return SwitchUserState.WorkState.Unknown;
      }
    }

    /// <summary>
    /// Only the phone state (Value) decides the result, and the work state is ignored. Wrapup shows
    /// as Busy with the same label as Busy. LoggedOff, Unknown and any other state give None with
    /// empty text. Each label is looked up by language identifier, with an English default string
    /// passed alongside.
    /// </summary>
    protected override PresenceInfo ToPresenceInfo(SwitchUserState status) {
      switch (status.Value) {
        case SwitchUserState.State.Idle:
          return new PresenceInfo(PresenceInfo.PresenceStatus.Available, langconf.EntryString(LanguageIdentifiers.presence_status_available, "Available"));
        case SwitchUserState.State.Unavailable:
          return new PresenceInfo(PresenceInfo.PresenceStatus.Away, langconf.EntryString(LanguageIdentifiers.presence_status_away, "Away"));
        case SwitchUserState.State.Busy:
          return new PresenceInfo(PresenceInfo.PresenceStatus.Busy, langconf.EntryString(LanguageIdentifiers.presence_status_busy, "Busy"));
        case SwitchUserState.State.Wrapup:
          return new PresenceInfo(PresenceInfo.PresenceStatus.Busy, langconf.EntryString(LanguageIdentifiers.presence_status_busy, "Busy"));
        default:
          return new PresenceInfo(PresenceInfo.PresenceStatus.None, "");
      }
    }

    #endregion
  }
}
