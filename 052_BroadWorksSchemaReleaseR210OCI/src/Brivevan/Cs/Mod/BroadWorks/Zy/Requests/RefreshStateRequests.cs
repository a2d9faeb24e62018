/*
 * Builds a refresh request for a list of users and one kind of state. The last path segment is
 * taken from a table of names defined on ZyBWRequest. The kind is fixed at construction and can be
 * read but not changed, and BaseUrl looks it up each time it is read. Only the user list goes into
 * the body.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests
{
    public class RefreshStateRequests : ZyBWRequest
    {
        public enum RefreshStateType
        {
            RefreshCallState,
            RefreshDNDState,
            RefreshCFAState,
            RefreshCCAgentState,
            RefreshCFBState,
            RefreshCFNAState,
            RefreshRemoteOfficeState,
            RefreshSimultaneousRingingState,
            RefreshVoiceMailMessageState,
            RefreshHotelingGuestState,
            RefreshVoiceMessagingState,
            RefreshHotelingHostState,
            RefreshAllStates
        };

        /// <summary>
        /// Private, so it never reaches the body; the refresh kind travels only in the path.
        /// </summary>
        private RefreshStateType _refreshStateType;

        /// <summary>
        /// The name of each refresh kind, as the path names it.
        /// </summary>
        private static readonly Dictionary<RefreshStateType, string> RefreshStateNames = new Dictionary<RefreshStateType, string>
        {
            { RefreshStateType.RefreshCallState, RefreshCallStateRequestName },
            { RefreshStateType.RefreshDNDState, RefreshDNDStateRequestName },
            { RefreshStateType.RefreshCFAState, RefreshCFAStateRequestName },
            { RefreshStateType.RefreshCCAgentState, RefreshCCAgentStateRequestName },
            { RefreshStateType.RefreshCFBState, RefreshCFBStateRequestName },
            { RefreshStateType.RefreshCFNAState, RefreshCFNAStateRequestName },
            { RefreshStateType.RefreshRemoteOfficeState, RefreshRemoteOfficeStateRequestName },
            { RefreshStateType.RefreshSimultaneousRingingState, RefreshSimultaneousRingingStateRequestName },
            { RefreshStateType.RefreshVoiceMailMessageState, RefreshVoiceMailMessageStateRequestName },
            { RefreshStateType.RefreshHotelingGuestState, RefreshHotelingGuestStateRequestName },
            { RefreshStateType.RefreshVoiceMessagingState, RefreshVoiceMessagingStateRequestName },
            { RefreshStateType.RefreshHotelingHostState, RefreshHotelingHostStateRequestName },
            { RefreshStateType.RefreshAllStates, RefreshAllStatesRequestName }
        };
        
        /// <summary>
        /// XmlSerializer writes the list as a UserIds element with one string child per ID; a null
        /// list leaves the element out.
        /// </summary>
        public List<string> UserIds
        {
            get;
            set;
        }

        /// <summary>
        /// Get-only, so XmlSerializer skips it.
        /// </summary>
        public RefreshStateType RefreshType
        {
            get { return this._refreshStateType; }
        }

        public RefreshStateRequests(RefreshStateType type) : base(ZyBWRequestType.RefreshState)
        {
            this._refreshStateType = type;
        }

        /// <summary>
        /// XmlSerializer needs a constructor without arguments to write the request's body.
        /// </summary>
        private RefreshStateRequests() : base(ZyBWRequestType.RefreshState)
        {
        }

        /// <summary>
        /// The refresh kind is the last part of the path, e.g. "/RefreshState/DND".
        /// </summary>
        public override string BaseUrl
        {
            // Indexing throws KeyNotFoundException for any kind missing from the table; all
            // thirteen kinds are mapped. For an instance made with the private constructor the
            // field keeps the enum default, RefreshCallState, giving "/RefreshState/Call".
            get { return "/RefreshState/" + RefreshStateNames[_refreshStateType]; }
        }
    }
}
