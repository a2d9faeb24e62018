/*
 * Shows broadcast messages from the presence server as message boxes. Init subscribes the presence
 * provider to the "broadcast" channel and registers a private subscriber that shows each non-empty
 * event body under a localized title. It also re-subscribes whenever the connection comes back, so
 * broadcasts keep arriving after a reconnect.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    public class cBroadcast: FeatureComponent<cBroadcast>
    {
        private PresenceDataProvider provider;

        public cBroadcast() : base()
        {
            // Init reads the presence data provider and the language config through GetArgument,
            // so both must be declared here.
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
        }

        protected override void Init(out cBroadcast data)
        {
            provider = GetArgument<PresenceDataProvider>();
            // The title falls back to "Broadcast" when the language config has no entry for it.
            String broadcast = GetArgument<LanguageConfig>().EntryString(LanguageIdentifiers.broadcast, "Broadcast");
            provider.Subscribe("broadcast", "broadcast");
            data = this;
            provider.IsConnectedChanged += new System.EventHandler(provider_IsConnectedChanged);

            provider.RegisterSubscriber(new ZygoSubscriber(broadcast));
        }

        private void provider_IsConnectedChanged(Object sender, EventArgs e)
        {
            // Only a reconnect acts here; a disconnect leaves the subscription as it is.
            if (provider.IsConnected)
            {
                provider.Subscribe("broadcast", "broadcast");
            }
        }

        private class ZygoSubscriber : PresenceSubscriber
        {
            private string broadcast;

            public ZygoSubscriber(string broadcast)
            {
                this.broadcast = broadcast;
            }

            public string Type
            {
                get { return "broadcast"; }
            }

            public void eventReceived(string id, string body)
            {
                // A null or empty body is dropped, so no blank box appears.
                if (!String.IsNullOrEmpty(body))
                {
                    MdiMessageBox.Show(body, broadcast);
                }
            }
        }
    }
}
