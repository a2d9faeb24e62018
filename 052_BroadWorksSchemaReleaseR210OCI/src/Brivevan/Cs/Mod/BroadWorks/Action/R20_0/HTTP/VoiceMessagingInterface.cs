/*
 * Maps a user's voicemail settings and voicemail messages between the application's own types and
 * the server's Xsi XML over HTTP. Settings are written with a PUT of a fully populated
 * VoiceMessaging body and read back with a GET on the same URL. Messages are listed, fetched,
 * deleted and marked read or unread through the voicemessagingmessages URLs. Each method builds
 * its URL from the shared connection config, sends one BroadWorksWebRequestR20, and reports
 * failure by returning null or false, mostly after a log entry. Message ids handed out by the list
 * call are the last path segment of the server's id, and that short form is what the per-message
 * methods place back into their URLs.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Lib.Net.SoapUtil;
using System.Net;
using Brivevan.Cs.Mod.BroadWorks.Utils;
using System.Xml.Serialization;
using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com.R20;
using BroadWorksSchema.Release.R20_0.Ocip;
using Brivevan.Cs.Lib.Data;
using BroadWorksSchema.Release.R20_0;
using Brivevan.Cs.Mod.BroadWorks.Data;


namespace Brivevan.Cs.Mod.BroadWorks.Action.R20_0.HTTP
{
    public class VoiceMessagingInterface : IBwVoiceMessaging
    {
        #region Data

        /// <summary>
        /// Set once by the constructor and only read afterwards, for host, credentials, Xsi base
        /// path, tenant and body encoding.
        /// </summary>
        private BroadWorksConnectConfig connectInfo;

        #endregion

        #region Constructors

        #region VoiceMessagingInterface

        internal VoiceMessagingInterface(BroadWorksConnectConfig connectConfig)
        {
            // Set data fields.

            this.connectInfo = connectConfig;
        }

        #endregion

        #endregion

        #region Public methods

        #region SetVoicemailSetting

        /// <summary>
        /// {0} is the user id and {1} the Xsi base path. For example, user "u1" with base "xsi"
        /// gives /xsi/v2.0/user/u1/services/VoiceMessaging after the host's ConnectString(). Both
        /// the GET and the PUT of the settings use this same URL.
        /// </summary>
        const string voiceMailSettingsUri = @"/{1}/v2.0/user/{0}/services/VoiceMessaging";

        /// <summary>
        /// Sets the voicemail settings for the user specified
        /// </summary>
        /// <param name="userId">The BroadWorks user id</param>
        /// <param name="voicemailSettings">The settings to set</param>
        public bool SetVoicemailSetting(string userId, VoicemailSettings voicemailSettings)
        {
            // Request

            string requestUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailSettingsUri, userId, connectInfo.BaseXsiActionUrl);

            // Each boolean below is paired with its Specified flag set to true, so a false value
            // is written into the body as well; with the flag left unset the serializer would omit
            // that element entirely.
            VoiceMessaging voiceMailRequest = new VoiceMessaging();

            voiceMailRequest.active = voicemailSettings.Active;
            voiceMailRequest.activeSpecified = true;

            voiceMailRequest.alwaysRedirectToVoiceMail = voicemailSettings.AlwaysRedirectToVoiceMail;
            voiceMailRequest.alwaysRedirectToVoiceMailSpecified = true;

            voiceMailRequest.busyRedirectToVoiceMail = voicemailSettings.BusyRedirectToVoiceMail;
            voiceMailRequest.busyRedirectToVoiceMailSpecified = true;

            voiceMailRequest.noAnswerRedirectToVoiceMail = voicemailSettings.NoAnswerRedirectToVoiceMail;
            voiceMailRequest.noAnswerRedirectToVoiceMailSpecified = true;

            voiceMailRequest.outOfPrimaryZoneRedirectToVoiceMail = voicemailSettings.OutOfPrimaryZoneRedirectToVoiceMail;
            voiceMailRequest.outOfPrimaryZoneRedirectToVoiceMailSpecified = true;

            voiceMailRequest.transferOnZeroToPhoneNumber = voicemailSettings.TransferOnZeroToPhoneNumber;
            voiceMailRequest.transferOnZeroToPhoneNumberSpecified = true;

            voiceMailRequest.sendCarbonCopyVoiceMessage = voicemailSettings.SendCarbonCopyVoiceMessage;
            voiceMailRequest.sendCarbonCopyVoiceMessageSpecified = true;

            // This Specified flag is always true as well, so the element is sent even when
            // notification is off.
            voiceMailRequest.sendVoiceMessageNotifyEmailSpecified = true;

            voiceMailRequest.usePhoneMessageWaitingIndicator = voicemailSettings.UsePhoneMessageWaitingIndicator;
            voiceMailRequest.usePhoneMessageWaitingIndicatorSpecified = true;

            // Empty strings are replaced by null so no empty address is sent. A null input also
            // stays null, because null != "" is true and passes the null value through unchanged.
            voiceMailRequest.voiceMessageDeliveryEmailAddress = voicemailSettings.VoiceMessageDeliveryEmailAddress != "" ? voicemailSettings.VoiceMessageDeliveryEmailAddress : null;
            voiceMailRequest.voiceMessageNotifyEmailAddress = voicemailSettings.VoiceMessageNotifyEmailAddress != "" ? voicemailSettings.VoiceMessageNotifyEmailAddress : null;
            voiceMailRequest.sendVoiceMessageNotifyEmail = voicemailSettings.SendVoiceMessageNotifyEmail;

            voiceMailRequest.transferPhoneNumber = voicemailSettings.TransferPhoneNumber != "" ? voicemailSettings.TransferPhoneNumber : null;
            voiceMailRequest.voiceMessageCarbonCopyEmailAddress = voicemailSettings.VoiceMessageCarbonCopyEmailAddress != "" ? voicemailSettings.VoiceMessageCarbonCopyEmailAddress : null;
            // Converted by name: the ProcessingType value's name must match a
            // VoiceMessagingMessageProcessing member exactly, or Enum.Parse throws
            // ArgumentException.
            voiceMailRequest.processing = (VoiceMessagingMessageProcessing)Enum.Parse(typeof(VoiceMessagingMessageProcessing), voicemailSettings.ProcessingType.ToString());
            voiceMailRequest.processingSpecified = true;

            // Send request

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(requestUri, connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true)
                {
                    Body = SerializeManager.SerializeObject(voiceMailRequest, typeof(VoiceMessaging), connectInfo.Encoding)
                };

            // Only 200 OK counts as success. Any other status is logged with the user, the active
            // flag and both message texts, and the method returns false.
            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error setting voicemail settings for user: {0}, active: {1}. Request:{2}. Response:{3}.", userId, voicemailSettings.Active, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion

        #region GetVoicemailSettings

        public VoicemailSettings GetVoicemailSettings(string userId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailSettingsUri, userId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            // A null result is taken as failure and returns null; no partially filled settings
            // object is ever built.
            VoiceMessaging response = (VoiceMessaging)requestXml.SendReceive(typeof(VoiceMessaging));

            // Check Server response and capability

            if (response == null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting voicemail settings for user: {0}. Request:{1}. Response:{2}.", userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                return null;
            }

            VoicemailSettings vSettings = new VoicemailSettings();

            // Flags the server omitted read as false, since each Specified flag is tested before
            // its value.
            vSettings.Active = response.activeSpecified && response.active;
            vSettings.AlwaysRedirectToVoiceMail = response.alwaysRedirectToVoiceMailSpecified && response.alwaysRedirectToVoiceMail;
            vSettings.BusyRedirectToVoiceMail = response.busyRedirectToVoiceMailSpecified && response.busyRedirectToVoiceMail;
            vSettings.NoAnswerRedirectToVoiceMail = response.noAnswerRedirectToVoiceMailSpecified && response.noAnswerRedirectToVoiceMail;
            vSettings.OutOfPrimaryZoneRedirectToVoiceMail = response.outOfPrimaryZoneRedirectToVoiceMailSpecified && response.outOfPrimaryZoneRedirectToVoiceMail;
            // An omitted processing value is passed on as an empty string, and GetProcessingType
            // decides what that maps to.
            vSettings.ProcessingType = VoicemailSettings.GetProcessingType(response.processingSpecified ? response.processing.ToString() : "");
            vSettings.SendCarbonCopyVoiceMessage = response.sendCarbonCopyVoiceMessageSpecified && response.sendCarbonCopyVoiceMessage;
            vSettings.SendVoiceMessageNotifyEmail = response.sendVoiceMessageNotifyEmailSpecified && response.sendVoiceMessageNotifyEmail;
            vSettings.TransferOnZeroToPhoneNumber = response.transferOnZeroToPhoneNumberSpecified && response.transferOnZeroToPhoneNumber;
            // Text fields are copied as received and are null when the server omits them. This
            // differs from the booleans, which fall back to false.
            vSettings.TransferPhoneNumber = response.transferPhoneNumber;
            vSettings.UsePhoneMessageWaitingIndicator = response.usePhoneMessageWaitingIndicatorSpecified && response.usePhoneMessageWaitingIndicator;
            vSettings.VoiceMessageCarbonCopyEmailAddress = response.voiceMessageCarbonCopyEmailAddress;
            vSettings.VoiceMessageDeliveryEmailAddress = response.voiceMessageDeliveryEmailAddress;
            vSettings.VoiceMessageNotifyEmailAddress = response.voiceMessageNotifyEmailAddress;

            return vSettings;
        }
        #endregion

        #region voicemail handling

        /// <summary>
        /// The list, per-message and mark-all templates share {0} user id and {1} base path. In the
        /// per-message templates {2} is the short message id produced by GetAllVoicemailInfos.
        /// </summary>
        const string getAllVoiceMailMessageUri = @"/{1}/v2.0/user/{0}/voicemessagingmessages";
        const string voiceMailMessageUri = @"/{1}/v2.0/user/{0}/voicemessagingmessages/{2}";
        const string markAllAsUnreadVoiceMailMessageUri = @"/{1}/v2.0/user/{0}/voicemessagingmessages/markallasunread";
        const string markAllAsReadVoiceMailMessageUri = @"/{1}/v2.0/user/{0}/voicemessagingmessages/markallasread";
        const string markAsUnreadVoiceMailMessageUri = @"/{1}/v2.0/user/{0}/voicemessagingmessages/{2}/markasunread";
        const string markAsReadVoiceMailMessageUri = @"/{1}/v2.0/user/{0}/voicemessagingmessages/{2}/markasread";
        public List<VoicemailMessageInfo> GetAllVoicemailInfos(string userId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml = 
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(getAllVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl), connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            // The typed SendReceive returns the deserialized message list; a null result is logged
            // below and null is returned.
            VoiceMessagingMessages response = (VoiceMessagingMessages)requestXml.SendReceive(typeof(VoiceMessagingMessages));
            
            // Check Server response

            if (response == null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting all voicemailmessages for user: {0}. Request:{1}. Response:{2}.", userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                return null;
            }

            // Convert to custom class

            List<VoicemailMessageInfo> retVal = new List<VoicemailMessageInfo>();

            // Each server entry becomes one VoicemailMessageInfo, added in the order the server
            // listed them.
            foreach (MessageInfo vmInfo in response.messageInfoList)
            {
                // The server's messageId may be a path, so only the text after the last slash is
                // kept. For example, ".../voicemessagingmessages/12ab" gives "12ab", and an id
                // with no slash is kept whole because the start index falls back to 0.
                int lastSLashIndex = vmInfo.messageId.LastIndexOf("/");
                string id = vmInfo.messageId.Substring(lastSLashIndex > -1 ? lastSLashIndex + 1 : 0);

                VoicemailMessageInfo voicemailInfo = new VoicemailMessageInfo();
                // confidential, fax, read, urgent and video are presence markers: the element
                // existing means true, and its content is not read.
                voicemailInfo.IsConfidential = vmInfo.confidential != null;
                // An omitted duration or fax page count becomes -1 rather than null, even though
                // the target property is nullable.
                voicemailInfo.Duration = vmInfo.durationSpecified ? vmInfo.duration : (int?)-1;
                voicemailInfo.IsFax = vmInfo.fax != null;
                voicemailInfo.FaxPageCount = vmInfo.faxPageCountSpecified ? vmInfo.faxPageCount : (int?)-1;
                voicemailInfo.MessageId = id;
                voicemailInfo.IsRead= vmInfo.read != null;
                // The server's time value is converted by BwDate.GetDateFromBwTime.
                voicemailInfo.Time = BwDate.GetDateFromBwTime(vmInfo.time);
                voicemailInfo.IsUrgent = vmInfo.urgent != null;
                voicemailInfo.IsVideo = vmInfo.video != null;
                // CallingPartyInfo stays null when the server gives no caller. The address is
                // unwrapped from its Value, and privacy is again a presence marker.
                if (vmInfo.callingPartyInfo != null)
                {
                    voicemailInfo.CallingPartyInfo = new VoicemailMessageInfo.VoiceMailPartyInformation();
                    voicemailInfo.CallingPartyInfo.Address = vmInfo.callingPartyInfo.address != null ? vmInfo.callingPartyInfo.address.Value : null;
                    voicemailInfo.CallingPartyInfo.Name = vmInfo.callingPartyInfo.name;
                    voicemailInfo.CallingPartyInfo.Privacy = vmInfo.callingPartyInfo.privacy != null;
                    voicemailInfo.CallingPartyInfo.UserId = vmInfo.callingPartyInfo.userId;
                }

                retVal.Add(voicemailInfo);
            }

            return retVal;
        }

        /// <summary>
        /// Sends a DELETE to the per-message URL, with voicemailId filling {2} as given. Only 200
        /// OK returns true; any other status is logged and returns false.
        /// </summary>
        public bool DeleteVoicemail(string userId, string voicemailId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl, voicemailId), connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.DELETE, connectInfo.TenantId, true);

            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error deleting voice mail message {0} for user: {1}. Request:{2}. Response:{3}.", voicemailId, userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        public Voicemail GetVoicemail(string userId, string voicemailId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl, voicemailId), connectInfo.HttpConnectConfig.User,
                    connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            // The body is read as raw text here and deserialized below with the Xsi namespace
            // passed explicitly, instead of asking SendReceive for the target type.
            string response = (string)requestXml.SendReceive(typeof(string));
            
            // Check Server response

            if (response != null)
            {
                // Deserializes the raw text as a VoiceMessage, which may hold a messageInfo block,
                // a messageMediaContent block, both or neither.
                VoiceMessage mp3Vm = (VoiceMessage)SerializeManager.DeserializeObject(response, typeof(VoiceMessage), connectInfo.Encoding, null, "http://schema.broadsoft.com/xsi");

                // Stays null when the message has no info block, and the returned Voicemail then
                // carries a null MessageInfo.
                VoicemailMessageInfo messageInfo = null;
                if (mp3Vm.messageInfo != null)
                {
                    // Same short-id extraction as in GetAllVoicemailInfos, so the ids from the two
                    // methods match.
                    int lastSLashIndex = mp3Vm.messageInfo.messageId.LastIndexOf("/");
                    string id = mp3Vm.messageInfo.messageId.Substring(lastSLashIndex > -1 ? lastSLashIndex + 1 : 0);

                    messageInfo = new VoicemailMessageInfo();
                    messageInfo.IsConfidential = mp3Vm.messageInfo.confidential != null;
                    messageInfo.Duration = mp3Vm.messageInfo.durationSpecified ? mp3Vm.messageInfo.duration : (int?)-1;
                    messageInfo.IsFax = mp3Vm.messageInfo.fax != null;
                    messageInfo.FaxPageCount = mp3Vm.messageInfo.faxPageCountSpecified ? mp3Vm.messageInfo.faxPageCount : (int?)-1;
                    messageInfo.MessageId = id;
                    messageInfo.IsRead = mp3Vm.messageInfo.read != null;
                    messageInfo.Time = BwDate.GetDateFromBwTime(mp3Vm.messageInfo.time);
                    messageInfo.IsUrgent = mp3Vm.messageInfo.urgent != null;
                    messageInfo.IsVideo = mp3Vm.messageInfo.video != null;
                    // Built inline with the same mapping as the list: address is unwrapped from
                    // its Value and privacy is a presence marker.
                    messageInfo.CallingPartyInfo = mp3Vm.messageInfo.callingPartyInfo == null ? null : new VoicemailMessageInfo.VoiceMailPartyInformation()
                    {
                        Address = mp3Vm.messageInfo.callingPartyInfo.address != null ? mp3Vm.messageInfo.callingPartyInfo.address.Value : null,
                        Name = mp3Vm.messageInfo.callingPartyInfo.name,
                        Privacy = mp3Vm.messageInfo.callingPartyInfo.privacy != null,
                        UserId = mp3Vm.messageInfo.callingPartyInfo.userId
                    };
                }

                // Without media content, only MessageInfo is filled, and Description, MediaType
                // and MediaData keep their default values.
                if (mp3Vm.messageMediaContent != null)
                {
                    // Convert to custom class

                    return new Voicemail()
                    {
                        MessageInfo = messageInfo,
                        Description = mp3Vm.messageMediaContent.description,
                        MediaType = (MessageMediaFileType)Enum.Parse(typeof(MessageMediaFileType), mp3Vm.messageMediaContent.mediaType.ToString()),
                        MediaData = mp3Vm.messageMediaContent.content
                    };
                }
                else
                {
                    return new Voicemail()
                    {
                        MessageInfo = messageInfo
                    };
                }
            }
            else
            {
                // Unlike the other readers in this class, a null response returns null here
                // without writing a log entry.
                return null;
            }
        }

        /// <summary>
        /// A PUT with no body: the URL path alone names the action, here markallasunread, which
        /// applies to all of the user's messages.
        /// </summary>
        public bool MarkAllVoicemailsAsUnread(string userId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml = 
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAllAsUnreadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking all voice mail message as unread for user: {0}. Request:{1}. Response:{2}.", userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Same bodyless PUT as MarkAllVoicemailsAsUnread, with markallasread as the final path
        /// segment.
        /// </summary>
        public bool MarkAllVoicemailsAsRead(string userId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml = 
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAllAsReadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking all voice mail message as read for user: {0}. Request:{1}. Response:{2}.", userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Per-message form: voicemailId fills {2} and should be the short id returned by
        /// GetAllVoicemailInfos, followed by markasunread.
        /// </summary>
        public bool MarkVoicemailsAsUnread(string userId, string voicemailId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml =
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAsUnreadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl, voicemailId),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking voice mail message: {0} as unread for user: {1}. Request:{2}. Response:{3}.", voicemailId, userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Same as MarkVoicemailsAsUnread except for the markasread path segment. Only 200 OK
        /// returns true.
        /// </summary>
        public bool MarkVoicemailsAsRead(string userId, string voicemailId)
        {
            // Request

            BroadWorksWebRequestR20 requestXml = 
                new BroadWorksWebRequestR20(connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAsReadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl, voicemailId),
                connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse response = requestXml.SendReceive())
            {
                // Check success

                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking voice mail message: {0} as read for user: {1}. Request:{2}. Response:{3}.", voicemailId, userId, requestXml.RequestString, requestXml.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        #endregion
        #endregion
    }
}
