/*
 * Reads and changes a user's voicemail: it lists messages, fetches or deletes one, marks one or
 * all as read or unread, and gets or sets the voicemail settings. Each method builds one request
 * object, sets UserId (and MessageId when one message is meant) and sends it with the given
 * WebConnectConfig, which comes last in every signature here. The fetching methods pass a response
 * type to SendReceive and treat a null result as failure, while the changing methods return true
 * only for HTTP 200 OK. Errors are logged as mid-level warnings and returned as null or false,
 * never thrown.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Data;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.Voicemail;
using Brivevan.Cs.Mod.BroadWorks.Zy.Responses;

namespace Brivevan.Cs.Mod.BroadWorks.Zy
{
    public class VisualVoiceMail
    {
        /// <summary>
        /// Returns the message list from the deserialized GetVoicemailsResponse. Null is returned
        /// when the request fails or throws, and also when the response holds no list, so the
        /// return value alone cannot separate those cases.
        /// </summary>
        public static List<VoicemailMessageInfo> GetAllVoicemails(string userId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new GetAllVoicemailsRequest();
                request.UserId = userId;

                // The typed SendReceive overload gives back an object that is cast here. A reply
                // object of another type would make the cast throw, and the catch would report
                // that as failure.
                var response = (GetVoicemailsResponse)request.SendReceive(connectConfig, typeof(GetVoicemailsResponse));
                
                // No status code is checked on this path; a null result is the only failure signal
                // before the property is read.
                if (response == null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error getting voicemails for user: {0}. Response:{1}", userId, request.ResponseString()));
                    return null;
                }

                return response.VoiceMailMessages;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error getting voicemails for user: {0}. Error:{1}.", userId, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// Fetches one message by voicemailId. GetVoicemailResponse.Voicemail is passed back as it
        /// is, so null means either a failure or an empty field in the response.
        /// </summary>
        public static Voicemail GetVoicemail(string userId, string voicemailId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new GetVoicemailRequest();
                request.UserId = userId;
                request.MessageId = voicemailId;

                var response = (GetVoicemailResponse)request.SendReceive(connectConfig, typeof(GetVoicemailResponse));

                if (response == null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error getting voicemail message for user: {0}. Response:{1}", userId, request.ResponseString()));
                    return null;
                }

                return response.Voicemail;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error getting voicemail message for user: {0}. Error:{1}.", userId, ex.Message));
                return null;
            }
        }

        /// <summary>
        /// Returns true only on 200 OK; a non-OK reply and an exception both give false, with the
        /// logged text as the only detail.
        /// </summary>
        public static bool DeleteVoicemail(string userId, string voicemailId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new DeleteVoicemailRequest();
                request.UserId = userId;
                request.MessageId = voicemailId;

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error deleting voicemail: {0} for user: {1}. Response:{2}.", voicemailId, userId, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error deleting voicemail: {0} for user: {1}. Error:{2}.", voicemailId, userId, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Sets only UserId on this request and sends no message ID.
        /// </summary>
        public static bool MarkAllVoicemailsAsUnread(string userId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new MarkAllVoicemailsAsUnread();
                request.UserId = userId;

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error marking all voicemails as unread for user: {0}. Response:{1}.", userId, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error marking all voicemails as unread for user: {0}. Error:{1}.", userId, ex.Message));
                return false;
            }
        }
        /// <summary>
        /// Like the unread variant, sets only UserId and sends no message ID; returns true only on
        /// 200 OK.
        /// </summary>
        public static bool MarkAllVoicemailsAsRead(string userId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new MarkAllVoicemailsAsRead();
                request.UserId = userId;

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error marking all voicemails as read for user: {0}. Response:{1}.", userId, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error marking all voicemails as read for user: {0}. Error:{1}.", userId, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Despite the plural in the name, this marks the single message named by voicemailId,
        /// through MarkVoicemailAsUnread.
        /// </summary>
        public static bool MarkVoicemailsAsUnread(string userId, string voicemailId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new MarkVoicemailAsUnread();
                request.UserId = userId;
                request.MessageId = voicemailId;

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error marking voicemail: {0} as unread for user: {1}. Response:{2}.", voicemailId, userId, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error marking voicemail: {0} as unread for user: {1}. Error:{2}.", voicemailId, userId, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Marks the single message named by voicemailId, through MarkVoicemailAsRead; true only on
        /// 200 OK.
        /// </summary>
        public static bool MarkVoicemailsAsRead(string userId, string voicemailId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new MarkVoicemailAsRead();
                request.UserId = userId;
                request.MessageId = voicemailId;

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error marking voicemail: {0} as read for user: {1}. Response:{2}.", voicemailId, userId, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error marking voicemail: {0} as read for user: {1}. Error:{2}.", voicemailId, userId, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// vmSettings is sent whole as the request's VoicemailSettings. Only its Active value is
        /// echoed in the log, so a warning shows which Active value was being sent.
        /// </summary>
        public static bool SetVoicemailSettings(string userId, VoicemailSettings vmSettings, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new SetVoicemailSettings();
                request.UserId = userId;
                request.VoicemailSettings = vmSettings;

                var response = request.SendReceive(connectConfig);

                if (response.StatusCode != System.Net.HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting voicemail settings for user: {0}: (active: {1}). Response:{2}.",
                                                    userId, vmSettings.Active, request.ResponseString()));
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting voicemail settings for user: {0}: (active: {1}). Error:{2}.",
                                                userId, vmSettings.Active, ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Follows the same fetch pattern: null for a null response or any exception, otherwise the
        /// VoicemailSettings carried by GetVoicemailSettingsResponse, which may itself be null.
        /// </summary>
        public static VoicemailSettings GetVoicemailSettings(string userId, WebConnectConfig connectConfig)
        {
            try
            {
                var request = new GetVoicemailSettings();
                request.UserId = userId;

                var response = (GetVoicemailSettingsResponse)request.SendReceive(connectConfig, typeof(GetVoicemailSettingsResponse));

                if (response == null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error getting voicemail settings for user: {0}. Response:{1}", userId, request.ResponseString()));
                    return null;
                }

                return response.VoicemailSettings;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error getting voicemail settings for user: {0}. Error:{1}.", userId, ex.Message));
                return null;
            }
        }
    }
}
