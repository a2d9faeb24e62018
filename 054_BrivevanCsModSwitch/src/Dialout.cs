/*
 * Holds the details of one dialout entry as plain settable properties. The two argument-taking
 * constructors differ only in how the note is stored: a ChannelNote goes to Note and a string goes
 * to DialoutNote, leaving the other null. Neither constructor sets the outgoing call or view
 * format properties, so those stay null until assigned.
 */
using System;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Data.Device;

namespace Brivevan.Cs.Mod.Switch
{
    public class Dialout 
    {
        public string ZyTag { get; set; }

        public string DialoutNumber { get; set; }

        public string DialoutName { get; set; }

        public string DialoutNote { get; set; }

        public DateTime DialoutDateTime { get; set; }

        public string OutgoingCallNumber { get; set; }

        public string OutgoingCallName { get; set; }

        public string DialoutViewFormat { get; set; }

        public string DialoutNameAndNumberViewFormat { get; set; }

        public string Owner { get; set; }

        public string ChannelId { get; set; }

        public ChannelNote Note { get; set; }

        public Dialout(string zyTag, string callbackNumber, string queueName, DateTime callBackTime, DateTime scheduleTime, string displayName, ChannelNote note, string owner, string channelID)
        {
            ZyTag = zyTag;
            DialoutNumber = callbackNumber;
            DialoutName = displayName;
            Note = note;
            DialoutDateTime = callBackTime;
            Owner = owner;
            ChannelId = channelID;
        }

        public Dialout(string zyTag, string callbackNumber, string queueName, DateTime callBackTime, DateTime scheduleTime, string displayName, string note, string owner, string channelID)
        {
            ZyTag = zyTag;
            DialoutNumber = callbackNumber;
            DialoutName = displayName;
            DialoutNote = note;
            DialoutDateTime = callBackTime;
            Owner = owner;
            ChannelId = channelID;
        }

        /// <summary>
        /// Leaves every property at its default, null for strings and DateTime.MinValue for
        /// DialoutDateTime, for callers that fill properties one by one.
        /// </summary>
        public Dialout() { }
    }
}
