/*
 * Tracks one agent's chat presence through "zylyncchat.presence" events. The constructor forms the
 * URI as "sip:" plus the lower-cased uri, registers with the data provider and subscribes. It then
 * follows connection changes, subscribing on connect and unsubscribing on disconnect. Each
 * received event replaces state and then raises EventReceived, which carries the new state.
 */
using System;
using Brivevan.Cs.Mod.Presence.PresenceClient;

namespace Brivevan.Cs.App.Zydesk.Features.Presence
{
    public class ZyLyncChatPresenceProvider : PresenceSubscriber
    {
        private PresenceDataProvider provider;
        public string agenturi;
        public ZyLyncChatState state;

        private const string type = "zylyncchat.presence";

        public ZyLyncChatPresenceProvider(PresenceDataProvider provider, string uri)
        {
            this.provider = provider;
            // A null uri throws here, before anything is registered.
            agenturi = "sip:" + uri.ToLower();
            provider.RegisterSubscriber(this);
            // The first subscription is sent here; the handler below repeats it on each reconnect.
            provider.Subscribe(type, agenturi);

            //subscribe for connect status changes of presence server  
            provider.IsConnectedChanged += new EventHandler(provider_IsConnectedChanged);
        }

        private void provider_IsConnectedChanged(Object sender, EventArgs e)
        {
            if (provider.IsConnected)
            {
                provider.Subscribe(type, agenturi);
            }
            else
            {
                provider.Unsubscribe(type, agenturi);
            }
        }

        String PresenceSubscriber.Type
        {
            get { return type; }
        }

        void PresenceSubscriber.eventReceived(string id, string body)
        {
            // The state field is updated before the event fires, so handlers can read the new
            // state from the args or from the field.
            handleEvent(id, body);
            if (EventReceived != null)
            {
                EventReceived(this, new ZyLyncChatEventArgs(state));
            }
        }

        public void handleEvent(string id, string xml)
        {
            state = parseEvent(ref id, xml);
        }

        public ZyLyncChatState parseEvent(ref string id, string body)
        {
            // This local hides the field; handleEvent does the assignment to the field.
            ZyLyncChatState state = new ZyLyncChatState(body);
            return state;
        }

        public event EventHandler StateChanged;
        public event EventHandler EventReceived;

        public class ZyLyncChatEventArgs : EventArgs
        {
            private ZyLyncChatState chatstate;

            public ZyLyncChatState ChatState
            {
                get { return chatstate; }
            }

            public ZyLyncChatEventArgs(ZyLyncChatState chatstate)
            {
                this.chatstate = chatstate;
            }
        }
    }
}
