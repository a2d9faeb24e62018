/*
 * Holds one chat line built from either a fetched Message or a MessageReceived event; both go
 * through the same private constructor. Everything except ShowName is fixed at construction.
 * ShowName raises a property change so the view can hide the name on a line.
 */
using System;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Event;
using Brivevan.Common.Domain.Model.Infrastructure.Chat.Response;

namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>
    /// One line of a chat conversation as the chat view shows it: who wrote it, when and what, and
    /// whether the writer's name is shown above it.
    /// </summary>
    public class ChatMessage : PropertyChangedBase
    {
        public enum Source { Me, System, Customer, Other }

        /// <summary>
        /// Names are shown unless the view turns them off for a line.
        /// </summary>
        private bool showName = true;

        public ChatMessage(Message message, Source source)
            : this(message.Sender, message.SenderDisplayName, message.Text, message.Timestamp, source)
        {
        }

        public ChatMessage(MessageReceived message, Source source)
            : this(message.Sender, message.SenderDisplayName, message.Text, message.Timestamp, source)
        {
        }

        private ChatMessage(string sender, string displayName, string text, DateTime timestamp, Source source)
        {
            Sender = sender;
            // A null or empty display name falls back to the sender, so Name is empty only when
            // both are empty.
            Name = string.IsNullOrEmpty(displayName) ? sender : displayName;
            Text = text;
            Timestamp = timestamp;
            MessageSource = source;
        }

        public string Sender { get; }
        public string Name { get; }
        public string Text { get; }
        public DateTime Timestamp { get; }
        public Source MessageSource { get; }

        public bool ShowName
        {
            get { return showName; }
            set
            {
                // The change is raised on every set, even when the value is the same.
                showName = value;
                RaisePropertyChanged("ShowName");
            }
        }
    }
}
