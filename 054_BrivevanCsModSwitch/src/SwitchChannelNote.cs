/*
 * Holds a channel note as one string that packs any number of timestamped messages, and parses
 * that string into SwitchChannelNoteMessage objects. Each message serializes as "version date
 * textLength text nameLength name", with single spaces between fields and nothing between
 * messages; the length prefixes let text and names contain spaces and digits. FromString feeds the
 * string through one shared character queue and calls Parse repeatedly until a call fails, while
 * keeping the original string as ZapNote. AddMessage builds a new note whose ZapNote is
 * regenerated from the message list.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

#endregion

namespace Brivevan.Cs.Mod.Switch
{
    public class SwitchChannelNote
    {
        #region Fields and properties

        /// <summary>
        /// Shared note with an empty ZapNote and no messages.
        /// </summary>
        public readonly static SwitchChannelNote Empty = new SwitchChannelNote(String.Empty, new SwitchChannelNoteMessage[] { });

        public SwitchChannelNoteMessage[] Messages;
        public readonly string ZapNote;

        #endregion

        #region Parse/FromString

        /// <summary>
        /// The loop stops at the first message that fails to parse, so everything after it is
        /// missing from Messages while ZapNote still holds the full input; an empty string gives no
        /// messages.
        /// </summary>
        public static SwitchChannelNote FromString(string s)
        {
            System.Collections.Generic.List<SwitchChannelNoteMessage> msglist = new List<SwitchChannelNoteMessage>();
            SwitchChannelNoteMessage msg;

            Queue<char> queue = new Queue<char>(s.ToArray());

            while (SwitchChannelNoteMessage.Parse(queue, out msg))
            {
                msglist.Add(msg);
            }

            return new SwitchChannelNote(s, msglist.ToArray());
        }

        private SwitchChannelNote(string zapnote, SwitchChannelNoteMessage[] messages)
        {
            ZapNote = zapnote;
            Messages = messages;
        }

        public SwitchChannelNote AddMessage(SwitchChannelNoteMessage message)
        {
            // Copies into a new list, so this note's Messages array is left untouched and the
            // result is a separate note.
            var messageList = new List<SwitchChannelNoteMessage>(this.Messages);
            messageList.Add(message);
            // ZapNote is regenerated rather than appended to, so version 1 messages come out in
            // version 2 form and any unparsed tail of the original string is dropped.
            return new SwitchChannelNote(this.ToString(messageList), messageList.ToArray());
        }

        public override string ToString()
        {
            return ZapNote;
        }

        /// <summary>
        /// Concatenates with no separator, relying on each message's length prefixes and on the
        /// version digit that opens the next message; Empty placeholders are skipped.
        /// </summary>
        private string ToString(IEnumerable<SwitchChannelNoteMessage> msglist)
        {
            var b = new StringBuilder();

            foreach (var msg in msglist)
            {
                if (!msg.IsEmpty)
                {
                    b.Append(msg.ToString());
                }
            }

            return b.ToString();
        }

        #endregion
    }

    public class SwitchChannelNoteMessage
    {
        #region Fields and properties

        /// <summary>
        /// Placeholder that Parse returns on failure. IsEmpty compares by reference, so only this
        /// instance counts as empty.
        /// </summary>
        private static readonly SwitchChannelNoteMessage Empty = new SwitchChannelNoteMessage(DateTime.MinValue, String.Empty, String.Empty);

        private static char tokenseperator = ' ';
        /// <summary>
        /// Written as the first field of every serialized message. Parse accepts 1 and 2, and
        /// version 1 has no display-name fields.
        /// </summary>
        private static int version = 2;
        private static string datetimeformat = "yyyy-MM-ddTHH:mm:ss";

        public readonly DateTime DateTime;
        public readonly string Text;
        public readonly string DisplayName;

        #endregion

        #region Parse from string

        public static bool Parse(Queue<char> charqueue, out SwitchChannelNoteMessage msg)
        {
            // msg is set to Empty first, so every failure path returns it without a further
            // assignment.
            msg = Empty;

            int messageversion;

            // Each Read consumes what it examines, so a failed Parse leaves the queue partly
            // consumed; FromString stops at that point anyway.
            if (!Read(charqueue, out messageversion)) { return false; }
            if (!Read(charqueue, tokenseperator)) { return false; }

            switch (messageversion)
            {
                case 1:
                    {
                        // The expected date width comes from formatting the current time with the
                        // same format string that ToString uses. Every field in that format is
                        // zero-padded, so the width does not depend on the date, e.g. 19
                        // characters when the time separator is ':'.
                        int datetimestringlength = DateTime.Now.ToString(datetimeformat).Length;

                        string datetimestring;

                        DateTime datetime;

                        if (!Read(charqueue, datetimestringlength, out datetimestring)) { return false; }
                        if (!DateTime.TryParse(datetimestring, out datetime)) { return false; }
                        if (!Read(charqueue, tokenseperator)) { return false; }

                        int textlength;

                        if (!Read(charqueue, out textlength)) { return false; }
                        if (!Read(charqueue, tokenseperator)) { return false; }

                        string text;

                        if (!Read(charqueue, textlength, out text)) { return false; }

                        // Version 1 carries no display name, so it is stored as an empty string.
                        msg = new SwitchChannelNoteMessage(datetime, text, String.Empty);

                        return true;
                    }
                case 2:
                    {
                        int datetimestringlength = DateTime.Now.ToString(datetimeformat).Length;

                        string datetimestring;

                        DateTime datetime;

                        if (!Read(charqueue, datetimestringlength, out datetimestring)) { return false; }
                        if (!DateTime.TryParse(datetimestring, out datetime)) { return false; }
                        if (!Read(charqueue, tokenseperator)) { return false; }

                        int textlength;

                        if (!Read(charqueue, out textlength)) { return false; }
                        if (!Read(charqueue, tokenseperator)) { return false; }

                        string text;

                        if (!Read(charqueue, textlength, out text)) { return false; }
                        if (!Read(charqueue, tokenseperator)) { return false; }

                        int displayNameLength;
                        if (!Read(charqueue, out displayNameLength)) { return false; }
                        if (!Read(charqueue, tokenseperator)) { return false; }

                        string displayName;
                        if (!Read(charqueue, displayNameLength, out displayName)) { return false; }

                        msg = new SwitchChannelNoteMessage(datetime, text, displayName);

                        return true;
                    }
            }

            return false;
        }

        private static bool Read(Queue<char> queue, char c)
        {
            if (queue.Count > 0)
            {
                // The character is removed even when it does not match, so a failed check still
                // consumes input.
                if (queue.Dequeue() == c)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads a run of digits, e.g. "12 hi" yields 12 and leaves " hi". With no digits, TryParse
        /// gets an empty string and fails, and a run too large for int fails too.
        /// </summary>
        private static bool Read(Queue<char> queue, out int result)
        {
            StringBuilder b = new StringBuilder();

            while (queue.Count > 0 && char.IsDigit(queue.Peek()))
            {
                b.Append(queue.Dequeue());
            }

            return int.TryParse(b.ToString(), out result);
        }

        /// <summary>
        /// Takes exactly length characters without looking at them, which is what lets text contain
        /// spaces; running out early fails and returns an empty string.
        /// </summary>
        private static bool Read(Queue<char> queue, int length, out string s)
        {
            StringBuilder b = new StringBuilder();

            while (length-- > 0)
            {
                if (queue.Count == 0)
                {
                    s = String.Empty;
                    return false;
                }

                b.Append(queue.Dequeue());
            }

            s = b.ToString();
            return true;
        }

        #endregion

        #region properties

        public bool IsEmpty { get { return this == Empty; } }

        #endregion

        #region Contructor

        public SwitchChannelNoteMessage(DateTime dt, string text, string displayname)
        {
            DateTime = dt;
            Text = text;
            DisplayName = displayname;
        }

        #endregion

        #region method

        public override string ToString()
        {
            // Fields in order are version, date, text length, text, name length and name, e.g.
            // Text "hi" and DisplayName "x" give "2 <date> 2 hi 1 x". Text and DisplayName must
            // not be null, because their Length is read.
            return String.Format("{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}", version, tokenseperator, DateTime.ToString(datetimeformat), Text.Length, Text, DisplayName.Length, DisplayName);
        }

        #endregion
    }
}
