using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests
{
    /// <summary>
    /// One request type covers every kind of state refresh. The kind is fixed at construction, and
    /// only the user list can be changed afterwards.
    /// </summary>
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
        /// Has no public setter and is not marked XmlIgnore. XmlSerializer writes only public
        /// read/write members, so the refresh kind does not appear in the posted XML.
        /// </summary>
        private RefreshStateType _refreshStateType;
        
        /// <summary>
        /// Users whose state should be refreshed. It starts out null.
        /// </summary>
        public List<string> UserIds
        {
            get;
            set;
        }

        public RefreshStateType RefreshType
        {
            get { return this._refreshStateType; }
        }

        public RefreshStateRequests(RefreshStateType type) : base(ZyBWRequestType.RefreshState)
        {
            this._refreshStateType = type;
        }

        /// <summary>
        /// Every refresh kind posts to this same path.
        /// </summary>
        public override string BaseUrl
        {
            get { return "/RefreshState/"; }
        }
    }
}
