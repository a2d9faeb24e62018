/*
 * Declares per-user voicemail operations: reading and writing settings, listing message infos,
 * fetching or deleting one message by ID, and marking messages read or unread, either all at once
 * or one at a time.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.BroadWorks.Data;

namespace Brivevan.Cs.Mod.BroadWorks.Action
{
    public interface IBwVoiceMessaging
    {
        bool SetVoicemailSetting(string userId, VoicemailSettings voicemailSettings);
        VoicemailSettings GetVoicemailSettings(string userId);

        List<VoicemailMessageInfo> GetAllVoicemailInfos(string userId);
        bool DeleteVoicemail(string userId, string voicemailId);
        Voicemail GetVoicemail(string userId, string voicemailId);

        bool MarkAllVoicemailsAsUnread(string userId);
        bool MarkAllVoicemailsAsRead(string userId);
        
        /// <summary>
        /// Despite the plural name, takes a single voicemailId.
        /// </summary>
        bool MarkVoicemailsAsUnread(string userId, string voicemailId);
        bool MarkVoicemailsAsRead(string userId, string voicemailId);
    }
}
