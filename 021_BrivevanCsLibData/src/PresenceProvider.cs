/*
 * Combines the presence reported by several registered providers into one status per user, and
 * passes each provider's user-updated event on to a subclass hook. RegisterProvider and
 * DeregisterProvider keep the provider list and the event subscriptions in step. GetInfo asks
 * every listed provider and keeps the status that ranks highest in PresenceStatus's numeric order,
 * joining the messages of the providers that share it. PresenceInfo carries the status and message
 * and supplies that ordering.
 */
using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Lib.Data
{
    public abstract class PresenceAggregator<T>
    {
        public delegate void PresenceEventHandler(string dn);

        List<IPresenceProvider<T>> providers;
        /// <summary>
        /// Subclasses get here each dn raised by any registered provider's UserUpdated event,
        /// through provider_UserUpdated.
        /// </summary>
        protected abstract void OnUserUpdated(string dn);

        public PresenceAggregator()
        {
            this.providers = new List<IPresenceProvider<T>>();
        }

        public void RegisterProvider(IPresenceProvider<T> provider)
        {
            // A provider registered twice is listed and subscribed twice, so GetInfo counts it
            // twice and its updates arrive twice; DeregisterProvider removes one of each.
            providers.Add(provider);
            provider.UserUpdated += provider_UserUpdated;
        }
        public void DeregisterProvider(IPresenceProvider<T> provider)
        {
            providers.Remove(provider);
            provider.UserUpdated -= provider_UserUpdated;
        }

        void provider_UserUpdated(string dn)
        {
            OnUserUpdated(dn);
        }

        public PresenceInfo GetInfo(T user)
        {
            // Starts from Unknown (0), the lowest rank, so with no providers the result is Unknown
            // with an empty message, and providers reporting Unknown still add their lines.
            PresenceInfo worstInfo = new PresenceInfo(PresenceInfo.PresenceStatus.Unknown, ""); ;
            foreach (IPresenceProvider<T> provider in providers)
            {
                PresenceInfo info = provider.GetStatus(user);
                // Negative means the provider ranks higher: Available (1) then Busy (3) replaces
                // the result with Busy and drops the Available provider's lines; an equal status
                // appends a "- name" line and that provider's message.
                int result = worstInfo.CompareTo(info);
                if (result == 0)
                {
                    worstInfo.appendMessage("- " + provider.DisplayName);
                    worstInfo.appendMessage(info.Message);
                }
                else if (result == -1)
                {
                    worstInfo = new PresenceInfo(info.Status, "");
                    worstInfo.appendMessage("- " + provider.DisplayName);
                    worstInfo.appendMessage(info.Message);
                }
            }
            return worstInfo;
        }

    }
    public class PresenceInfo : IComparable<PresenceInfo>
    {
        public enum PresenceStatus
        {
            Available = 1,
            Away = 2,
            Busy = 3,
            Unknown = 0,
            /// <summary>
            /// Aliases share their target's value, so Offline ranks with Unknown and Unavailable
            /// with Away in CompareTo.
            /// </summary>
            Offline = Unknown,
            // The names the presence columns use.
            None = Unknown,
            Undefined = Unknown,
            Unavailable = Away,
            unknown = Unknown,
            none = Unknown,
            available = Available,
            present = Available,
            away = Away,
            busy = Busy
        }

        PresenceStatus status;
        string message;

        public PresenceStatus Status { get { return this.status; } }
        public string Message { get { return this.message; } }
        public void appendMessage(string message)
        {
            if (String.IsNullOrEmpty(message))
                return;

            // The newline goes in only after existing text, so the message never starts with a
            // blank line.
            if (this.message.Length > 0)
                this.message += Environment.NewLine;
            this.message += message;
        }

        public PresenceInfo(PresenceStatus status, string message)
        {   this.status = status;   this.message = message;    }

        public int CompareTo(PresenceInfo other)
        {
            return this.status.CompareTo(other.status);
        }
    }
}
