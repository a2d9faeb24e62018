/*
 * Holds service name constants and translates between BroadWorks service names and those names in
 * both directions. The forward map is fixed when the type initializes. Many entries map a name to
 * itself, while others rename it: for example "Voice Messaging User" becomes "Voice Mail", and
 * "Call Recording" becomes "CallRecording". The reverse map is built from the forward map on first
 * access and then cached, so both getters return the same dictionary instances on every call.
 */
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.BroadWorks.Zy
{
    public static class Services
    {
        #region Brivevan server services
        /// <summary>
        /// Static readonly fields are initialized in declaration order, so these constants must
        /// stay above the map initializer below; if they were moved after it, the map values taken
        /// from them would be null.
        /// </summary>
        public static readonly string VoiceMail = "Voice Mail";
        public static readonly string MobilePhone = "Mobile Phone";
        public static readonly string DoNotDisturb = "Do Not Disturb";
        public static readonly string CallTransfer = "Call Transfer";
        public static readonly string CallWaiting = "Call Waiting";
        public static readonly string Authentication = "Authentication";
        public static readonly string CallForwardingAlways = "Call Forwarding Always";
        public static readonly string CallForwardingBusy = "Call Forwarding Busy";
        public static readonly string CallForwardingNoAnswer = "Call Forwarding No Answer";
        public static readonly string CallForwardingSelective = "Call Forwarding Selective";
        public static readonly string HuntGroup = "Client Call Control";
        public static readonly string CallCenterStandard = "Call Center - Standard";
        public static readonly string CallCenterBasic = "Call Center - Basic";
        public static readonly string CallCenterAdvanced = "Call Center - Advanced";
        public static readonly string CallCenterPremium = "Call Center - Premium";
        public static readonly string SimultaneousRingPersonal = "Simultaneous Ring Personal";
        public static readonly string RemoteOffice = "Remote Office";
        public static readonly string HotelingGuest = "Hoteling Guest";
        public static readonly string HotelingHost = "Hoteling Host";
        public static readonly string RoutePoint = "RoutePoint";
        public static readonly string CallRecording = "CallRecording";
        public static readonly string ThirdPartyVoiceMail = "Third-Party Voice Mail Support";
        public static readonly string PersonalAssistant = "Personal Assistant";

        // Lists the broadworks services to Brivevan services map, which reflects the capabilities of the Brivevan server app
        private static Dictionary<string, string> _broadworksToBrivevanServiceMap = new Dictionary<string, string>()
        {
            { "Voice Messaging User", VoiceMail },
            { "MWI Delivery to Mobile Endpoint", MobilePhone }, // Is translated to mobile on the server
            { "Do Not Disturb", DoNotDisturb },
            { "Call Forwarding Always", CallForwardingAlways }, 
            { "Call Forwarding Busy", CallForwardingBusy }, 
            { "Call Forwarding No Answer", CallForwardingNoAnswer }, 
            { "Call Notify", "Call Notify" },
            { "Calling Line ID Delivery Blocking", "Calling Line ID Delivery Blocking" },
            { "Intercept User", "Intercept User" },
            { "Last Number Redial", "Last Number Redial" },
            { "Priority Alert", "Priority Alert" },
            { "Remote Office", RemoteOffice },
            { "Selective Call Acceptance", "Selective Call Acceptance" },
            { "Selective Call Rejection", "Selective Call Rejection" },
            { "Simultaneous Ring Personal", SimultaneousRingPersonal },
            { "Alternate Numbers", "Alternate Numbers" },
            { "Shared Call Appearance", "Shared Call Appearance" },
            { "Speed Dial 100", "Speed Dial 100" },
            { "Directed Call Pickup", "Directed Call Pickup" },
            { "External Calling Line ID Delivery", "External Calling Line ID Delivery" },
            { "Internal Calling Line ID Delivery", "Internal Calling Line ID Delivery" },
            { "Call Waiting", CallWaiting }, 
            { "Barge-in Exempt", "Barge-in Exempt" },
            { "Basic Call Logs", "Basic Call Logs" },
            { "Multiple Call Arrangement", "Multiple Call Arrangement" },
            { "Busy Lamp Field", "Busy Lamp Field" },
            { "Three-Way Call", "Three-Way Call" },
            { "Call Transfer", CallTransfer },
            { "Authentication", Authentication },
            { "Client Call Control", "Client Call Control" },
            { "Call Center Supervisor Reporting", "Call Center Supervisor Reporting" },
            { "Call Center - Standard", CallCenterStandard }, 
            { "Call Center - Basic", CallCenterBasic }, 
            { "Call Center - Advanced", CallCenterAdvanced }, 
            { "Call Center - Premium", CallCenterPremium },
            { "Call Recording", CallRecording },
            { "Call Forwarding Selective", CallForwardingSelective },
            { "Third-Party Voice Mail Support", ThirdPartyVoiceMail },
            { "Personal Assistant", PersonalAssistant }
        };

        /// <summary>
        /// Returns the shared dictionary itself, so a change made by one caller is seen by every
        /// later reader. Changes made after BrivevanToBroadworksServiceMap has been read once do
        /// not reach the reverse map.
        /// </summary>
        public static Dictionary<string, string> BroadworksToBrivevanServiceMap
        {
            get { return _broadworksToBrivevanServiceMap; }
        }

        /// <summary>
        /// Stays null until the reverse getter first runs; after that it is kept and reused.
        /// </summary>
        private static Dictionary<string, string> _brivevanToBroadworksServiceMap;

        public static Dictionary<string, string> BrivevanToBroadworksServiceMap
        {
            get
            {
                // Built only once; every later read skips the loop and returns the cached
                // dictionary.
                if (_brivevanToBroadworksServiceMap == null)
                {
                    _brivevanToBroadworksServiceMap = new Dictionary<string, string>();

                    foreach (KeyValuePair<string, string> BwToZyService in _broadworksToBrivevanServiceMap)
                    {
                        // Each value becomes a key, for example "CallRecording" maps back to "Call
                        // Recording". The indexer overwrites instead of throwing, so if two keys
                        // ever shared a value only one pairing would remain. Constants that never
                        // appear as a value, such as RoutePoint or HotelingHost, get no entry.
                        // HuntGroup works only because its text, "Client Call Control", is also a
                        // value.
                        _brivevanToBroadworksServiceMap[BwToZyService.Value] = BwToZyService.Key;
                    }
                }
                return _brivevanToBroadworksServiceMap;
            }
        }
        #endregion
    }
}
