/*
 * Base for every request object. A subclass fixes its request type through the constructor and its
 * path through BaseUrl, and its own public properties form the XML body. SendReceive appends
 * BaseUrl to the connection string, serializes the whole derived object as UTF-8 without a
 * byte-order mark, and POSTs it through a ZyWebRequest. It either converts the reply to a given
 * type or returns the raw HttpWebResponse. The last ZyWebRequest is kept in a field, so
 * ResponseString is valid only after a SendReceive on the same instance.
 */
using System;
using System.Text;
using System.Xml.Serialization;
using System.Net;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
namespace Brivevan.Cs.Mod.BroadWorks.Zy.Requests
{
    public abstract class ZyBWRequest
    {
        /// <summary>
        /// Path segment names. RefreshStateRequests builds its lookup from the Refresh* ones, and
        /// many others match the last segment of a subclass's BaseUrl, for example "TransmitDtmf"
        /// in "/CallControl/TransmitDtmf".
        /// </summary>
        public const string OldCallForwardingAlwaysRequestName = "CallForwardingAlways";
        public const string UserCallForwardingAlwaysRequestName = "UserCallForwardingAlways";
        public const string MultiCallForwardingAlwaysRequestName = "MultiCallForwardingAlways";
        public const string DoNotDisturbRequestName = "DoNotDisturb";
        public const string CallCenterAgentStateRequestName = "CallCenterAgentState";
        public const string CallCenterAgentAvailabilityRequestName = "CallCenterAgentAvailability";
        public const string CallForwardingRequestName = "CallForwarding";
        public const string CallForwardingBusyRequestName = "CallForwardingBusy";
        public const string CallForwardingNoAnswerRequestName = "CallForwardingNoAnswer";
        public const string CallForwardingNotReachableRequestName = "CallForwardingNotReachable";
        public const string CallForwardingAlwaysBreakthroughRequestName = "CallForwardingAlwaysBreakthrough";
        public const string SetPersonalAssistantRequestName = "SetPersonalAssistant";
        public const string CallControlRequestName = "CallControl";
        public const string GetCallsCallControlRequestName = "GetCalls";
        public const string DialCallControlRequestName = "Dial";
        public const string TalkCallControlRequestName = "Talk";
        public const string HoldCallControlRequestName = "Hold";
        public const string ReleaseCallControlRequestName = "Release";
        public const string BlindTransferCallControlRequestName = "BlindTransfer";
        public const string TransferToVoiceMailCallControlRequestName = "TransferToVoiceMail";
        public const string ConsultTransferCallControlRequestName = "ConsultTransfer";
        public const string TransmitDTMFCallControlRequestName = "TransmitDtmf";
        public const string PickupOtherUsersCallCallControlRequestName = "PickupOtherUsersCall";
        public const string MuteTransferCallControlRequestName = "MuteTransfer";
        public const string StartRecordingCallControlRequestName = "StartRecording";
        public const string PauseRecordingCallControlRequestName = "PauseRecording";
        public const string ResumeRecordingCallControlRequestName = "ResumeRecording";
        public const string StopRecordingCallControlRequestName = "StopRecording";
        public const string VoiceMailRequestName = "VoiceMail";
        public const string GetAllVoicemailsVoiceMailRequestName = "GetAllVoicemails";
        public const string GetVoicemailVoiceMailRequestName = "GetVoicemail";
        public const string DeleteVoicemailVoiceMailRequestName = "DeleteVoicemail";
        public const string MarkAllVoicemailsAsUnreadVoiceMailRequestName = "MarkAllVoicemailsAsUnread";
        public const string MarkAllVoicemailsAsReadVoiceMailRequestName = "MarkAllVoicemailsAsRead";
        public const string MarkVoicemailAsUnreadVoiceMailRequestName = "MarkVoicemailAsUnread";
        public const string MarkVoicemailAsReadVoiceMailRequestName = "MarkVoicemailAsRead";
        public const string SetVoicemailSettingsRequestName = "SetVoicemailSettings";
        public const string GetVoicemailSettingsRequestName = "GetVoicemailSettings";
        public const string DirectoryServiceRequestName = "DirectoryServices";
        public const string CallServiceRequestName = "CallServices";
        public const string BlockCallingLineIDCallServiceRequestName = "BlockCallingLineID";
        public const string GetBlockCallingLineIDCallServiceRequestName = "GetBlockCallingLineID";
        public const string BlockCallingLineIDOverrideCallServiceRequestName = "BlockCallingLineIDOverride";
        public const string GetBlockCallingLineIDOverrideCallServiceRequestName = "GetBlockCallingLineIDOverride";
        public const string RemoteOfficeServiceRequestName = "RemoteOffice";
        public const string DeleteVoiceMailMessagesCallServiceRequestName = "DeleteVoiceMailMessages";
        public const string SimultaneousRingingCallServiceRequestName = "SimultaneousRinging";
        public const string HotelingGuestServiceRequestName = "HotelingGuest";
        public const string HotelingHostServiceRequestName = "SetHotelingHost";
        public const string GetHotelingHostServiceRequestName = "GetHotelingHost";
        public const string HotelingHostRemoveAssociationServiceRequestName = "HotelingHostRemoveAssociation";
        public const string GetAvailableHotelingHostsDirectoryRequestName = "GetAvailableHotelingHosts";
        public const string GetAllHotelingHostsDirectoryRequestName = "GetAllHotelingHosts";
        public const string GetRecordingConfigRequestName = "GetRecordingConfig";
        public const string SetRecordingConfigRequestName = "SetRecordingConfig";
        public const string SecurityRequestName = "Security";
        public const string AuthenticateSecurityRequestName = "Authenticate";
        public const string RefreshStateRequestName = "RefreshState";
        public const string RefreshAllStatesRequestName = "All";
        public const string RefreshCallStateRequestName = "Call";
        public const string RefreshDNDStateRequestName = "DND";
        public const string RefreshCFAStateRequestName = "CFA";
        public const string RefreshCCAgentStateRequestName = "CCAgent";
        public const string RefreshCFBStateRequestName = "CFB";
        public const string RefreshCFNAStateRequestName = "CFNA";
        public const string RefreshRemoteOfficeStateRequestName = "RemoteOffice";
        public const string RefreshSimultaneousRingingStateRequestName = "SimultaneousRinging";
        public const string RefreshVoiceMailMessageStateRequestName = "VoiceMailMessage";
        public const string RefreshHotelingGuestStateRequestName = "HotelingGuest";
        public const string RefreshVoiceMessagingStateRequestName = "VoiceMessaging";
        public const string RefreshHotelingHostStateRequestName = "HotelingHost";

        /// <summary>
        /// Each subclass passes one member to the base constructor. Members take numeric values in
        /// declaration order, so inserting one renumbers every member after it.
        /// </summary>
        public enum ZyBWRequestType
        {
            CallForwardingAlways,
            UserCallForwardingAlways,
            MultiCallForwardingAlways,
            DoNotDisturb,
            CallCenterAgentState,
            CallCenterAgentAvailability,
            CallForwardingBusy,
            CallForwardingNoAnswer,
            CallForwardingNotReachable,
            GetCalls,
            Dial,
            Talk,
            Hold,
            Release,
            BlindTransfer,
            TransferToVoiceMail,
            ConsultTransfer,
            TransmitDTMF,
            PickupOtherUsersCall,
            BlockCallingLineID,
            BlockCallingLineIDOverride,
            RemoteOffice,
            DeleteVoiceMailMessages,
            SimultaneousRinging,
            GetBlockCallingLineID,
            GetBlockCallingLineIDOverride,
            CallForwardingAlwaysBreakthrough,
            HotelingGuest,
            HotelingHost,
            GetHotelingHost,
            HotelingHostRemoveAssociation,
            GetAvailableHotelingHosts,
            GetAllHotelingHosts,
            Authenticate,
            MuteTransfer,
            StartRecording,
            PauseRecording,
            ResumeRecording,
            StopRecording,
            GetRecordingConfig,
            SetRecordingConfig,
            GetAllVoicemails,
            GetVoicemail,
            DeleteVoicemail,
            MarkAllVoicemailsAsUnread,
            MarkAllVoicemailsAsRead,
            MarkVoicemailAsUnread,
            MarkVoicemailAsRead,
            SetVoicemailSettings,
            GetVoicemailSettings ,
            SetPersonalAssistant,
            RefreshState,
        }

        /// <summary>
        /// Kept out of the body. Each subclass returns a path that starts with a slash, and that
        /// path is appended directly to the connection string.
        /// </summary>
        [XmlIgnore]
        public abstract string BaseUrl { get; }

        /// <summary>
        /// Fixed at construction; it is excluded from the body and cannot be changed afterwards.
        /// </summary>
        [XmlIgnore]
        public ZyBWRequestType RequestType
        {
            get { return requestType; }
        }

        private ZyBWRequestType requestType;
        /// <summary>
        /// UTF8Encoding(false) omits the byte-order mark, so no BOM bytes come before the
        /// serialized XML.
        /// </summary>
        private Encoding encoding = new UTF8Encoding(false);

        /// <summary>
        /// Null until SendReceive runs and replaced on every call, so ResponseString always
        /// reflects the most recent send on this instance.
        /// </summary>
        [XmlIgnore]
        private ZyWebRequest request;
        protected ZyBWRequest(ZyBWRequestType type)
        {
            requestType = type;
        }

        /// <summary>
        /// Get-only, so the serializer does not write it; it is the encoding used for the body.
        /// </summary>
        public Encoding Encoding
        {
            get { return encoding; }
        }

        public object SendReceive(WebConnectConfig connectConfig, Type returnType)
        {
            // BaseUrl is read first, so a subclass whose BaseUrl throws fails here before the
            // request field changes. The parts are joined by plain concatenation, so a connect
            // string ending in a slash gives a double slash before the path.
            string url = connectConfig.ConnectString() + BaseUrl;
            request = new ZyWebRequest(url, ZyWebRequest.HttpMethod.POST);
            // GetType() makes the serializer write the derived class, so the subclass's own
            // properties form the body rather than only the base members.
            request.Body = SerializeManager.SerializeObject(this, this.GetType(), encoding);
            // ZyWebRequest turns the reply into returnType; the caller casts the returned object.
            return request.SendReceive(returnType);
        }

        /// <summary>
        /// Same steps as the typed overload, but it returns the raw HTTP response for the caller to
        /// read.
        /// </summary>
        public HttpWebResponse SendReceive(WebConnectConfig connectConfig)
        {
            string url = connectConfig.ConnectString() + BaseUrl;
            request = new ZyWebRequest(url, ZyWebRequest.HttpMethod.POST);
            request.Body = SerializeManager.SerializeObject(this, this.GetType(), encoding);
            return request.SendReceive();
        }

        public string ResponseString()
        {
            // Reads from the request kept by the last SendReceive; called before any send, the
            // field is null and this throws NullReferenceException.
            return request.ResponseString();
        }
    }

}
