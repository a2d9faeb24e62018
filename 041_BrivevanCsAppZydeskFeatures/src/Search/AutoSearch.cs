/*
 * Starts a directory search automatically when a call is offered, is talking, or is answered after
 * a failed transfer. This only happens on service center or attended console setups. The
 * constructor subscribes to the state machine's channel-change and action events. Both handlers
 * pick a channel, use the two shared ZyTag fields to avoid repeat searches, and pass the channel
 * to DoAutoSearch. DoAutoSearch picks one lookup kind in a fixed priority, builds a query string
 * from the search handler's pieces and starts it through the accessor. The configured lookup modes
 * arrive as integers and are stored as enum values.
 */
namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    using System;
    using System.Linq;
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
    using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
    using StateMachine.StateMachineEvents;

    public class AutoSearch
    {
        private const string logId = "AutoSearch";
        private SearchAccessor searchaccessor;

        private StateMachine.StateMachine newStateMachine;
        private Features.StringFormatter.Config.Config stringconfig;

        /// <summary>
        /// The integer values match the configuration numbers the constructor accepts. 0 disables
        /// the lookup, 1 searches on the phone number alone, and 2 and 3 add a company or
        /// department part to the query.
        /// </summary>
        private enum CallAutoLookup
        {
            off = 0,
            number = 1,
            company = 2,
            department = 3
        }

        /// <summary>
        /// Mode used when the channel carries a forwarding number. It is checked before
        /// autoLookupDirect.
        /// </summary>
        private CallAutoLookup autoLookupForwarded;
        /// <summary>
        /// Mode used on a channel's first queue number, only when no failed-transfer or forwarded
        /// rule matched first.
        /// </summary>
        private CallAutoLookup autoLookupDirect;

        public AutoSearch( 
            StateMachine.StateMachine newStateMachine, 
            SearchAccessor searchaccessor, 
            int autoLookupForward, 
            int autoLookupDirect,
            Features.StringFormatter.Config.Config stringconfig )
        {
            this.newStateMachine = newStateMachine;
            this.searchaccessor = searchaccessor;
            this.stringconfig = stringconfig;

            // Out-of-range values fall back to off, so a configured 5 or -1 becomes 0 instead of
            // an undefined enum value.
            if (autoLookupForward < 0 || autoLookupForward > 3)
                autoLookupForward = 0;

            this.autoLookupForwarded = (CallAutoLookup)autoLookupForward;
          
            if (autoLookupDirect < 0 || autoLookupDirect > 3)
                autoLookupDirect = 0;

            this.autoLookupDirect = (CallAutoLookup)autoLookupDirect;

            Log.LogOkLowLevel(logId, string.Format("AutoSearch. autoLookupForwarded = {0}, autoLookupDirect = {1}", this.autoLookupForwarded, this.autoLookupDirect));
            // From here on both handlers may run, and both read and write prevZytag and
            // previousFailedTransferLookup.
            newStateMachine.ChannelsChanged += NewStateMachine_ChannelsChanged;
            newStateMachine.PerformedAction += OnPerformedAction;
        }

        /// <summary>
        /// ZyTag of the channel most recently searched on. The offering and talking paths skip a
        /// channel whose ZyTag equals it, so one call does not trigger a search on every channel
        /// update.
        /// </summary>
        private string prevZytag = "";
        /// <summary>
        /// ZyTag of the last failed-transfer search. It lets such a call be searched once more even
        /// when its ZyTag equals prevZytag, and a Transfer action clears it.
        /// </summary>
        private string previousFailedTransferLookup = "";

        /// <summary>
        /// Reacts to user actions by name. Answer on a channel in transfer-failed state searches at
        /// once and records its ZyTag in both fields, so the channel-change handler does not repeat
        /// that search. Any exception is discarded.
        /// </summary>
        private void OnPerformedAction(object sender, PerformedActionEventArgs e)
        {
            try
            {
                if (e.Action.Equals("Answer"))
                {
                    ChannelData transferChannel;
                    // GetChannel reports whether the ZyTag is known; an unknown tag does nothing.
                    if (newStateMachine.GetChannel(e.ZyTag, out transferChannel))
                    {
                        if (transferChannel.HasTransferFailedState)
                        {
                            Log.LogOkLowLevel(logId, "Answered channel that has transfer failed state, auto search on failed extension");
                            this.prevZytag = transferChannel.ZyTag;
                            this.previousFailedTransferLookup = transferChannel.ZyTag;
                            this.DoAutoSearch(transferChannel);
                        }
                    }
                }
                else if (e.Action.Equals("Transfer"))
                {
                    // This makes sure that if the lookup fails to a busy failed extension and the user using the
                    // same Zytag for his next transfer lookup (to some other failed number that also is busy)
                    // the search will be done again even though the zytag is the same as last time, this does not cover
                    // the case where the same zytag is used on failed transfers these lookups will be eaten by auto search.
                    this.previousFailedTransferLookup = "";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Chooses which channel to search on after a channel event. An offering call takes
        /// precedence; otherwise the current talking call is used.
        /// </summary>
        void NewStateMachine_ChannelsChanged(object sender, ChannelsChangedEventArgs e)
        {
            try
            {
                // Relies on the enum ordering: event types declared after Update are ignored.
                if (e.EventType > ChannelEventType.Update)
                    return;

                Log.LogOkLowLevel(logId, string.Format("NewStateMachine_ChannelsChanged, EventType = {0}", e.EventType));

                ChannelData offeringChannel;
                if (newStateMachine.HasOfferingChannel(out offeringChannel))
                {
                    Log.LogOkLowLevel(logId, string.Format("NewStateMachine_ChannelsChanged (HasOfferingChannel), ZyTag = {0}, IsPersonalQueue = {1}, prevZytag = {2}", offeringChannel?.ZyTag, offeringChannel?.IsPersonalQueue, prevZytag));
                    // Null, empty and personal-queue channels are skipped, as is a ZyTag already
                    // searched on. prevZytag is set before the search, so a search that throws is
                    // not retried on the next event.
                    if (offeringChannel != null && !offeringChannel.IsEmpty && !offeringChannel.IsPersonalQueue && offeringChannel.ZyTag != this.prevZytag)
                    {
                        this.prevZytag = offeringChannel.ZyTag;
                        this.DoAutoSearch(offeringChannel);
                    }
                }
                else
                {
                    ChannelData talkingChannel = newStateMachine.CurrentTalkingCall;
                    // A new ZyTag that belongs to a personal queue is neither searched nor
                    // recorded, so it is checked again on later events.
                    if (talkingChannel != null && talkingChannel.ZyTag != this.prevZytag)
                    {
                        Log.LogOkLowLevel(logId, string.Format("NewStateMachine_ChannelsChanged (CurrentTalkingCall), IsPersonalQueue = {0}, ZyTag = {1}, prevZytag = {2}", talkingChannel.IsPersonalQueue, talkingChannel.ZyTag, this.prevZytag));
                        if (!talkingChannel.IsPersonalQueue)
                        {
                            this.prevZytag = talkingChannel.ZyTag;
                            this.DoAutoSearch(talkingChannel);
                        }
                    }
                    // The special case when a failed transfer has been done the lookup should be re-initiated
                    // since an extension has been assigned/unassigned from the queue
                    else if (talkingChannel != null && talkingChannel.HasTransferFailedState && talkingChannel.ZyTag != this.previousFailedTransferLookup)
                    {
                        // Reached only when the talking channel's ZyTag equals prevZytag. The
                        // previousFailedTransferLookup check allows one repeat per failed transfer
                        // until a Transfer action clears it.
                        Log.LogOkLowLevel(logId, string.Format("NewStateMachine_ChannelsChanged (CurrentTalkingCall), HasTransferFailedState = {0}, ZyTag = {1}, prevZytag = {2}", talkingChannel.HasTransferFailedState, talkingChannel.ZyTag, this.prevZytag));
                        this.prevZytag = talkingChannel.ZyTag;
                        this.previousFailedTransferLookup = talkingChannel.ZyTag;
                        this.DoAutoSearch(talkingChannel);
                    }
                }
            }
            catch( Exception exc )
            {
                Log.LogExceptionLowLevel(logId, "NewStateMachine_ChannelsChanged error: ", exc);
            }
        }

        /// <summary>
        /// Builds at most one query from the first matching rule, in this order: failed transfer,
        /// then forwarded lookups, then direct lookups. The query is started only if it is
        /// non-empty.
        /// </summary>
        private void DoAutoSearch(ChannelData channel)
        {
            // Other setups log and return without searching.
            if (!this.newStateMachine.IsServiceCenter && !this.newStateMachine.IsAttendedConsole)
            {
                Log.LogOkLowLevel(logId, "DoAutoSearch skipped (is not ServiceCenter/Switch)!");
                return;
            }

            string search = "";
            // Also skipped when the failed extension is this user's own extension.
            if( channel.HasTransferFailedState && !string.IsNullOrEmpty(channel.FailedExtension) && newStateMachine.Extension != channel.FailedExtension)
            {
                // When the failed transfer went to this user's own agent DN, search stays empty.
                // Because the branches form one else-if chain, no forwarded or direct lookup is
                // tried either.
                if (channel.FailedAgentDn != OwnAgentInfo.Dn)
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Failed transfer on " + channel.FailedExtension);
                    // Query shape is "<AOE> <exact phone-number criterion>".
                    search = string.Format("{0} {1}", searchaccessor.SearchHandler.AOEString, searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, channel.FailedExtension));
                }
            }
           else if (autoLookupForwarded == CallAutoLookup.number && !string.IsNullOrEmpty(channel.ForwardedByPhoneNumber))
            {
                // Reached only when a forwarding number exists; with none, the chain falls through
                // to the direct-call rules.
                var temp = channel.ForwardedByPhoneNumber;
                string result;
                // If the active formatter compiled, its output is used with all spaces removed;
                // otherwise the database formatter's output is used unchanged.
                if (stringconfig.PhonenumberActiveFormatter.Compiled)
                {
                    result = stringconfig.PhonenumberActiveFormatter.FormatString(temp);
                    result = result.Replace(" ", "");
                }
                else
                {
                    result = stringconfig.PhonenumberDBFormatter.FormatString(temp);
                }
                // An empty formatter result means no search for this mode.
                if (result != "")
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Forwarded Call (number) on " + result);
                    search = string.Format("{0} {1}", searchaccessor.SearchHandler.AOEString, searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, result));
                }
            }
            else if (autoLookupForwarded == CallAutoLookup.company && !string.IsNullOrEmpty(channel.ForwardedByPhoneNumber) )
            {
                var temp = channel.ForwardedByPhoneNumber;
                string result = stringconfig.PhonenumberDBFormatter.FormatString( temp );
                if (result != "")
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Forwarded Call (company) on " + result);
                    // Query shape is "<company prefix><company identifier number> <AOE> <exact
                    // phone-number criterion>". The prefix and identifier are joined with no space
                    // between them.
                    search = string.Format("{0} {1} {2}",
                        searchaccessor.SearchHandler.AutoSearchOnCompanyString + searchaccessor.SearchHandler.IdentifierToInt(SearchIdentifiers.Usr_Company),
                        searchaccessor.SearchHandler.AOEString,
                        searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, result));
                }
            } 
            else if (autoLookupForwarded == CallAutoLookup.department && !string.IsNullOrEmpty(channel.ForwardedByPhoneNumber))
            {
                var temp = channel.ForwardedByPhoneNumber;
                string result = stringconfig.PhonenumberDBFormatter.FormatString( temp );
                if (result != "")
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Forwarded Call (department) on " + result);

                    // Same shape as the company query, using the department prefix and identifier.
                    search = string.Format("{0} {1} {2}",
                        searchaccessor.SearchHandler.AutoSearchOnDepartmentString + searchaccessor.SearchHandler.IdentifierToInt(SearchIdentifiers.Usr_Department),
                        searchaccessor.SearchHandler.AOEString,
                        searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, result));
                }
            }
            else if (autoLookupDirect == CallAutoLookup.number && !string.IsNullOrEmpty(channel.FirstQueueNumber) )
            {
                // Direct-call rules search on the channel's first queue number, formatted with the
                // database formatter only.
                var temp = channel.FirstQueueNumber;
                string result = stringconfig.PhonenumberDBFormatter.FormatString( temp );
                if (!string.IsNullOrEmpty(result))
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Direct Call, B-number (number) on " + result);
                    search = string.Format("{0} {1}",
                        searchaccessor.SearchHandler.AOEString,
                        searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, result));
                }
            }
            else if (autoLookupDirect == CallAutoLookup.company && !string.IsNullOrEmpty(channel.FirstQueueNumber) )
            {
                var temp = channel.FirstQueueNumber;
                string result = stringconfig.PhonenumberDBFormatter.FormatString( temp );
                if (!string.IsNullOrEmpty( result ))
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Direct Call, B-number (company) on " + result);

                    search = string.Format("{0} {1} {2}",
                        searchaccessor.SearchHandler.AutoSearchOnCompanyString + searchaccessor.SearchHandler.IdentifierToInt(SearchIdentifiers.Usr_Company),
                        searchaccessor.SearchHandler.AOEString,
                        searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, result));
                }
            }
            else if (autoLookupDirect == CallAutoLookup.department && !string.IsNullOrEmpty(channel.FirstQueueNumber))
            {
                var temp = channel.FirstQueueNumber;
                string result = stringconfig.PhonenumberDBFormatter.FormatString( temp );
                if (!string.IsNullOrEmpty( result ))
                {
                    Log.LogOkLowLevel(logId, "DoAutoSearch on Direct Call, B-number (department) on " + result);

                    search = string.Format("{0} {1} {2}",
                        searchaccessor.SearchHandler.AutoSearchOnDepartmentString + searchaccessor.SearchHandler.IdentifierToInt(SearchIdentifiers.Usr_Department),
                        searchaccessor.SearchHandler.AOEString,
                        searchaccessor.SearchHandler.CalcSearchString(SearchIdentifiers.Usr_Phonenumber, SearchFlags.Exact, result));
                }
            }

            // An empty string means no rule produced a query, so nothing is started.
            if (search != "")
            {
                Log.LogOkLowLevel(logId, string.Format("DoAutosearch. Search = {0}", search));
                searchaccessor.BeginAllSearch(search);
            }
            else
            {
                Log.LogOkLowLevel(logId, "DoAutosearch. NO Search");
            }
        }
    }
}
