/*
 * Reads and changes a user's voice messaging over HTTP: service settings, the message list, single
 * messages with their media, deletion, and read/unread marking. Each method builds a full URI from
 * the stored config's connect string plus one of the path templates, then sends a fresh
 * BroadWorksWebRequestR21 with the config's user, password and tenant. It then either checks for
 * status 200 or deserializes the reply into an R21 schema type, which is copied into the module's
 * own data classes. The only shared state is the connection config set by the constructor, so
 * calls need no particular order. Most failures are logged with the request and response text and
 * reported as false or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

using Brivevan.Cs.Lib.Xml;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Com.R21;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action.R21_0.HTTP
{
    /// <summary>
    /// VoiceMessaging interface
    /// </summary>
    public class VoiceMessagingInterface : IBwVoiceMessaging
    {
        /// <summary>
        /// Connection settings for every request. It is set once by the internal constructor and
        /// not reassigned here, so each call reads the same host, credentials, tenant, encoding and
        /// base action path.
        /// </summary>
        private BroadWorksConnectConfig connectInfo = null;

        /// <summary>
        /// Templates take {0} as the user id, {1} as the base action path and {2} as the message
        /// id. For example, user u1 with base xsi gives /xsi/v2.0/user/u1/services/VoiceMessaging,
        /// which is appended to the connect string. Note that the Format calls pass the user id
        /// first and the base path second.
        /// </summary>
        private const string voiceMailSettingsUri = "/{1}/v2.0/user/{0}/services/VoiceMessaging";
        private const string getAllVoiceMailMessageUri = "/{1}/v2.0/user/{0}/voicemessagingmessages";
        private const string voiceMailMessageUri = "/{1}/v2.0/user/{0}/voicemessagingmessages/{2}";
        private const string markAllAsUnreadVoiceMailMessageUri = "/{1}/v2.0/user/{0}/voicemessagingmessages/markallasunread";
        private const string markAllAsReadVoiceMailMessageUri = "/{1}/v2.0/user/{0}/voicemessagingmessages/markallasread";
        private const string markAsUnreadVoiceMailMessageUri = "/{1}/v2.0/user/{0}/voicemessagingmessages/{2}/markasunread";
        private const string markAsReadVoiceMailMessageUri = "/{1}/v2.0/user/{0}/voicemessagingmessages/{2}/markasread";

        /// <summary>
        /// Constructor for voiceMessaging interface
        /// </summary>
        /// <param name="connectConfig"></param>
        internal VoiceMessagingInterface(BroadWorksConnectConfig connectConfig)
        {
            connectInfo = connectConfig;
        }

        /// <summary>
        /// Exclusive method to R21
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="voicemailSettings"></param>
        /// <returns></returns>
        public bool SetVoicemailSetting(string userId, VoicemailSettings voicemailSettings)
        {
            // The whole settings object is sent in one PUT, so every field below is written, not
            // only the ones the caller changed.
            string finalUri = this.connectInfo.HttpConnectConfig.ConnectString() + 
                String.Format(voiceMailSettingsUri, userId, connectInfo.BaseXsiActionUrl);

            Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R21_0.VoiceMessaging vMsg = new Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R21_0.VoiceMessaging();
            vMsg.active = voicemailSettings.Active;
            // Each Specified flag is set to true so that false values are sent as false instead of
            // being treated as absent.
            vMsg.activeSpecified = true;
            vMsg.alwaysRedirectToVoiceMail = voicemailSettings.AlwaysRedirectToVoiceMail;
            vMsg.alwaysRedirectToVoiceMailSpecified = true;
            vMsg.busyRedirectToVoiceMail = voicemailSettings.BusyRedirectToVoiceMail;
            vMsg.busyRedirectToVoiceMailSpecified = true;
            vMsg.noAnswerRedirectToVoiceMail = voicemailSettings.NoAnswerRedirectToVoiceMail;
            vMsg.noAnswerRedirectToVoiceMailSpecified = true;
            vMsg.outOfPrimaryZoneRedirectToVoiceMail = voicemailSettings.OutOfPrimaryZoneRedirectToVoiceMail;
            vMsg.outOfPrimaryZoneRedirectToVoiceMailSpecified = true;
            vMsg.transferOnZeroToPhoneNumber = voicemailSettings.TransferOnZeroToPhoneNumber;
            vMsg.transferOnZeroToPhoneNumberSpecified = true;
            vMsg.sendCarbonCopyVoiceMessage = voicemailSettings.SendCarbonCopyVoiceMessage;
            vMsg.sendCarbonCopyVoiceMessageSpecified = true;
            // The notify-email Specified flag is forced to true like the others, so a false
            // SendVoiceMessageNotifyEmail is sent as false.
            vMsg.sendVoiceMessageNotifyEmailSpecified = true;
            vMsg.usePhoneMessageWaitingIndicator = voicemailSettings.UsePhoneMessageWaitingIndicator;
            vMsg.usePhoneMessageWaitingIndicatorSpecified = true;
            // An empty string becomes null for the address and number fields, so no empty value is
            // set on the schema object. A null input stays null, because null != "" is true.
            vMsg.voiceMessageDeliveryEmailAddress = (voicemailSettings.VoiceMessageDeliveryEmailAddress != "") ? voicemailSettings.VoiceMessageDeliveryEmailAddress : null;
            vMsg.voiceMessageNotifyEmailAddress = (voicemailSettings.VoiceMessageNotifyEmailAddress != "") ? voicemailSettings.VoiceMessageNotifyEmailAddress : null;
            vMsg.sendVoiceMessageNotifyEmail = voicemailSettings.SendVoiceMessageNotifyEmail;
            vMsg.transferPhoneNumber = (voicemailSettings.TransferPhoneNumber != "") ? voicemailSettings.TransferPhoneNumber : null;
            vMsg.voiceMessageCarbonCopyEmailAddress = (voicemailSettings.VoiceMessageCarbonCopyEmailAddress != "") ? voicemailSettings.VoiceMessageCarbonCopyEmailAddress : null;
            // Processing type is mapped by member name, so the name must exist in the R21
            // VoiceMessagingMessageProcessing enum; otherwise Enum.Parse throws an
            // ArgumentException out of this method before any request is sent.
            vMsg.processing = (BroadWorksSchema.Release.R21_0.VoiceMessagingMessageProcessing)Enum.Parse(typeof(BroadWorksSchema.Release.R21_0.VoiceMessagingMessageProcessing), voicemailSettings.ProcessingType.ToString());
            vMsg.processingSpecified = true;
            

            // The body is serialized with the connection's encoding and attached to the PUT
            // request.
            string body = SerializeManager.SerializeObject(vMsg, typeof(Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R21_0.VoiceMessaging), connectInfo.Encoding);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);
            brw.Body = body;
            // The using block disposes the response. Only status 200 counts as success, so any
            // other code, including other 2xx codes, logs a warning and returns false.
            using (HttpWebResponse resp = brw.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error setting voicemail settings for user: {0}, active: {1}. Request:{2}. Response:{3}.", userId, voicemailSettings.Active, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                    return false;
                }
                
                return true;
            }
        }

        /// <summary>
        /// Fetches the settings with a GET. Returns null after logging when the typed SendReceive
        /// yields no object.
        /// </summary>
        public VoicemailSettings GetVoicemailSettings(string userId)
        {
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailSettingsUri, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R21_0.VoiceMessaging vMsg = (Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R21_0.VoiceMessaging)brw.SendReceive(typeof(Brivevan.Cs.Mod.BroadWorks.BroadWorksSchema.Release.R21_0.VoiceMessaging));

            if (vMsg == null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting voicemail settings for user: {0}. Request:{1}. Response:{2}.", userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                return null;
            }

            VoicemailSettings voicemailSettings = new VoicemailSettings();
            // Each boolean is read as Specified && value, so a flag missing from the reply reads
            // as false, not as an error.
            voicemailSettings.Active = (vMsg.activeSpecified && vMsg.active);
            voicemailSettings.AlwaysRedirectToVoiceMail = (vMsg.alwaysRedirectToVoiceMailSpecified && vMsg.alwaysRedirectToVoiceMail);
            voicemailSettings.BusyRedirectToVoiceMail = (vMsg.busyRedirectToVoiceMailSpecified && vMsg.busyRedirectToVoiceMail);
            voicemailSettings.NoAnswerRedirectToVoiceMail = (vMsg.noAnswerRedirectToVoiceMailSpecified && vMsg.noAnswerRedirectToVoiceMail);
            voicemailSettings.OutOfPrimaryZoneRedirectToVoiceMail = (vMsg.outOfPrimaryZoneRedirectToVoiceMailSpecified && vMsg.outOfPrimaryZoneRedirectToVoiceMail);
            // When processing is absent, an empty string is passed to GetProcessingType, and that
            // method's handling of it decides the resulting type.
            voicemailSettings.ProcessingType = VoicemailSettings.GetProcessingType((vMsg.processingSpecified) ? vMsg.processing.ToString() : "");
            voicemailSettings.SendCarbonCopyVoiceMessage = (vMsg.sendCarbonCopyVoiceMessageSpecified && vMsg.sendCarbonCopyVoiceMessage);
            voicemailSettings.SendVoiceMessageNotifyEmail = (vMsg.sendVoiceMessageNotifyEmailSpecified && vMsg.sendVoiceMessageNotifyEmail);
            voicemailSettings.TransferOnZeroToPhoneNumber = (vMsg.transferOnZeroToPhoneNumberSpecified && vMsg.transferOnZeroToPhoneNumber);
            // String fields are copied as received, so absent ones come back null, matching the
            // nulls SetVoicemailSetting sends for empty strings.
            voicemailSettings.TransferPhoneNumber = vMsg.transferPhoneNumber;
            voicemailSettings.UsePhoneMessageWaitingIndicator = (vMsg.usePhoneMessageWaitingIndicatorSpecified && vMsg.usePhoneMessageWaitingIndicator);
            voicemailSettings.VoiceMessageCarbonCopyEmailAddress = vMsg.voiceMessageCarbonCopyEmailAddress;
            voicemailSettings.VoiceMessageDeliveryEmailAddress = vMsg.voiceMessageDeliveryEmailAddress;
            voicemailSettings.VoiceMessageNotifyEmailAddress = vMsg.voiceMessageNotifyEmailAddress;
            return voicemailSettings;
        }

        /// <summary>
        /// Returns a list of voicemail messages
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public List<VoicemailMessageInfo> GetAllVoicemailInfos(string userId)
        {
            // Lists message metadata only, without media. A null deserialization result is logged
            // and returned as null, while an empty list means the reply held no entries.
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(getAllVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            BroadWorksSchema.Release.R21_0.VoiceMessagingMessages vmMessages = (BroadWorksSchema.Release.R21_0.VoiceMessagingMessages)brw.SendReceive(typeof(BroadWorksSchema.Release.R21_0.VoiceMessagingMessages));
            if (vmMessages == null)
            {
                BwLog.LogWarningMiddleLevel(String.Format("Error collecting all voicemailmessages for user: {0}. Request:{1}. Response:{2}.", userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                return null;
            }
            else
            {
                List<VoicemailMessageInfo> voiceMailInfos = new List<VoicemailMessageInfo>();
                foreach(BroadWorksSchema.Release.R21_0.MessageInfo info in vmMessages.messageInfoList)
                {
                    // The message id arrives as a path, and only the part after the last slash is
                    // kept. For example, /xsi/v2.0/user/u1/voicemessagingmessages/m7 gives m7. An
                    // id without a slash is kept whole, since index -1 selects Substring(0). This
                    // short id is the value the single-message methods insert as {2}.
                    int delimiterIndex = info.messageId.LastIndexOf("/");
                    string msgId = info.messageId.Substring(delimiterIndex > -1 ? delimiterIndex + 1 : 0);
                    VoicemailMessageInfo voiceMailInfo = new VoicemailMessageInfo();
                    // Confidential, fax, read, urgent and video are presence-only elements: each
                    // flag is true whenever the element exists, whatever its content.
                    voiceMailInfo.IsConfidential = (info.confidential != null);
                    // Duration and fax page count use -1 when the element is absent, so 0 remains
                    // a real value.
                    voiceMailInfo.Duration = (info.durationSpecified) ? info.duration : (int?)-1;
                    voiceMailInfo.IsFax = (info.fax != null);
                    voiceMailInfo.FaxPageCount = (info.faxPageCountSpecified) ? info.faxPageCount : (int?)-1;
                    voiceMailInfo.MessageId = msgId;
                    voiceMailInfo.IsRead = (info.read != null);
                    voiceMailInfo.Time = BwDate.GetDateFromBwTime(info.time);
                    voiceMailInfo.IsUrgent = info.urgent != null;
                    voiceMailInfo.IsVideo = (info.video != null);

                    // Calling party details are optional. When absent, CallingPartyInfo stays
                    // unset; when present, the address value is unwrapped only if its element
                    // exists.
                    if (info.callingPartyInfo != null)
                    {
                        voiceMailInfo.CallingPartyInfo = new VoicemailMessageInfo.VoiceMailPartyInformation();
                        voiceMailInfo.CallingPartyInfo.Address = (info.callingPartyInfo.address != null) ? info.callingPartyInfo.address.Value : null;
                        voiceMailInfo.CallingPartyInfo.Name = info.callingPartyInfo.name;
                        voiceMailInfo.CallingPartyInfo.Privacy = (info.callingPartyInfo.privacy != null);
                        voiceMailInfo.CallingPartyInfo.UserId = info.callingPartyInfo.userId;
                    }

                    // Entries are added in the order the reply lists them.
                    voiceMailInfos.Add(voiceMailInfo);
                }

                return voiceMailInfos;
            }
        }

        /// <summary>
        /// Deletes a voicemail message.
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="voicemailId"></param>
        /// <returns></returns>
        public bool DeleteVoicemail(string userId, string voicemailId)
        {
            // Deletes by the short message id taken from the list, placed as {2}. Only a 200 reply
            // counts as success.
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl, voicemailId);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.DELETE, connectInfo.TenantId, true);

            using (HttpWebResponse resp = brw.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error deleting voice mail message {0} for user: {1}. Request:{2}. Response:{3}.", voicemailId, userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Gets the actual voicemail
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="voicemailId"></param>
        /// <returns></returns>
        public Voicemail GetVoicemail(string userId, string voicemailId)
        {
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(voiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl, voicemailId);

            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.GET, connectInfo.TenantId, true);

            // The reply is taken as a raw string and deserialized here with the XSI namespace
            // string passed explicitly, where the other calls pass null. A null reply returns null
            // without a log entry.
            string response = (string)brw.SendReceive(typeof(string));

            if (response != null)
            {
                BroadWorksSchema.Release.R21_0.VoiceMessage message = (BroadWorksSchema.Release.R21_0.VoiceMessage)SerializeManager.DeserializeObject(response, 
                    typeof(BroadWorksSchema.Release.R21_0.VoiceMessage), connectInfo.Encoding, null, "http://schema.broadsoft.com/xsi");

                VoicemailMessageInfo messageInfo = null;
                // messageInfo is mapped exactly as in GetAllVoicemailInfos. When that element is
                // absent, the returned Voicemail carries a null MessageInfo.
                if (message.messageInfo != null)
                {
                    int delimiterIndex = message.messageInfo.messageId.LastIndexOf("/");
                    string msgId = message.messageInfo.messageId.Substring(delimiterIndex > -1 ? delimiterIndex + 1 : 0);
                    messageInfo = new VoicemailMessageInfo();
                    messageInfo.IsConfidential = (message.messageInfo.confidential != null);
                    messageInfo.Duration = (message.messageInfo.durationSpecified) ? message.messageInfo.duration : (int?)-1;
                    messageInfo.IsFax = (message.messageInfo.fax != null);
                    messageInfo.FaxPageCount = (message.messageInfo.faxPageCountSpecified) ? message.messageInfo.faxPageCount : (int?)-1;
                    messageInfo.MessageId = msgId;
                    messageInfo.IsRead = (message.messageInfo.read != null);
                    messageInfo.Time = BwDate.GetDateFromBwTime(message.messageInfo.time);
                    messageInfo.IsUrgent = (message.messageInfo.urgent != null);
                    messageInfo.IsVideo = (message.messageInfo.video != null);


                    if (message.messageInfo.callingPartyInfo != null)
                    {
                        messageInfo.CallingPartyInfo = new VoicemailMessageInfo.VoiceMailPartyInformation();
                        messageInfo.CallingPartyInfo.Address = (message.messageInfo.callingPartyInfo.address != null) ? message.messageInfo.callingPartyInfo.address.Value : null;
                        messageInfo.CallingPartyInfo.Name = message.messageInfo.callingPartyInfo.name;
                        messageInfo.CallingPartyInfo.Privacy = (message.messageInfo.callingPartyInfo.privacy != null);
                        messageInfo.CallingPartyInfo.UserId = message.messageInfo.callingPartyInfo.userId;
                    }
                }

                // Media content is optional. Without it, only MessageInfo is filled, and
                // Description, MediaType and MediaData keep their defaults.
                if (message.messageMediaContent != null)
                {
                    Voicemail voicemail = new Voicemail();
                    voicemail.MessageInfo = messageInfo;
                    voicemail.Description = message.messageMediaContent.description;
                    // Media type is mapped by member name, so each schema media type needs a
                    // same-named MessageMediaFileType member, or Enum.Parse throws.
                    voicemail.MediaType = (MessageMediaFileType)Enum.Parse(typeof(MessageMediaFileType),message.messageMediaContent.mediaType.ToString());
                    // Content is assigned as received, with no decoding in this method.
                    voicemail.MediaData = message.messageMediaContent.content;
                    return voicemail;
                }
                else
                {
                    Voicemail voicemail = new Voicemail();
                    voicemail.MessageInfo = messageInfo;
                    return voicemail;
                }
                
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Marks all voicemails as unread.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool MarkAllVoicemailsAsUnread(string userId)
        {
            // Mark-all calls are PUTs with no body: the action is carried in the path, and success
            // means status 200.
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAllAsUnreadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse resp = brw.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking all voice mail message as unread for user: {0}. Request:{1}. Response:{2}.", userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Marks all voicemails as read.
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public bool MarkAllVoicemailsAsRead(string userId)
        {
             // Works like the unread variant apart from the path template.
             string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAllAsReadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

             using (HttpWebResponse resp = brw.SendReceive())
             {
                 if (resp.StatusCode != HttpStatusCode.OK)
                 {
                     BwLog.LogWarningMiddleLevel(String.Format("Error marking all voice mail message as read for user: {0}. Request:{1}. Response:{2}.", userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                     return false;
                 }

                 return true;
             }
        }

        /// <summary>
        /// Marks a voicemail as unread
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="voicemailId"></param>
        /// <returns></returns>
        public bool MarkVoicemailsAsUnread(string userId, string voicemailId)
        {
            // Acts on one message by its short id from the list, despite the plural method name.
            // Only status 200 returns true.
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAsUnreadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl,voicemailId);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password,ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse resp = brw.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking voice mail message: {0} as unread for user: {1}. Request:{2}. Response:{3}.", voicemailId, userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Marks a voicemail as read
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="voicemailId"></param>
        /// <returns></returns>
        public bool MarkVoicemailsAsRead(string userId, string voicemailId)
        {
            // Same steps as MarkVoicemailsAsUnread with the markasread template: any non-200
            // status is logged and returns false.
            string finalUri = connectInfo.HttpConnectConfig.ConnectString() + String.Format(markAsReadVoiceMailMessageUri, userId, connectInfo.BaseXsiActionUrl,voicemailId);
            BroadWorksWebRequestR21 brw = new BroadWorksWebRequestR21(finalUri, connectInfo.HttpConnectConfig.User, connectInfo.HttpConnectConfig.Password, ZyWebRequest.HttpMethod.PUT, connectInfo.TenantId, true);

            using (HttpWebResponse resp = brw.SendReceive())
            {
                if (resp.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(String.Format("Error marking voice mail message: {0} as read for user: {1}. Request:{2}. Response:{3}.", voicemailId, userId, brw.RequestString, brw.ResponseString()), connectInfo.TenantId);
                    return false;
                }

                return true;
            }
        }
    }
}
