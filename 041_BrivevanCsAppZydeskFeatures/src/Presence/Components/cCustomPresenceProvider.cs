/*
 * Sets up a custom presence column whose key comes from a user property named in configuration.
 * Init reads the mapping from the custom presence config and parses it into a User.Property. It
 * then builds a CustomPresenceProvider with a localized title and the own user's DN, and always
 * registers it with the presence aggregator. An empty mapping leaves the column disabled and logs
 * a warning. This component is also the provider's collection source: it returns the grid's
 * current view and raises CollectionUpdated on each timer invalidation of the grid.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Presence.PresenceClient;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Windows.Forms;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;

    public class cCustomPresenceProvider : FeatureComponent<CustomPresenceProvider>, ICollectionProvider
    {
        IGant<User> gant;

        public cCustomPresenceProvider()
            : base(Brivevan.Cs.App.Zydesk.FeatureLicense.Time)
        {
            RequireFeatureComponent<PresenceDataProvider, cPresenceDataProvider>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ConfReader, Configuration.Components.cConfReader>();
        }

        protected override void Init(out CustomPresenceProvider data)
        {
            var cfg = GetArgument<ConfReader>();
            var lang = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();

            var title = lang.EntryString(LanguageIdentifiers.presence_custom, "Custom presence");

            var s = Extension.GetCustomPresenceConfig(cfg)[Brivevan.Cs.App.Zydesk.CustomPresence.mapping];
            var property = ParseMapping(s);

            var provider = GetArgument<PresenceDataProvider>();

            data = new CustomPresenceProvider(provider, title, this, GetArgument<UserBaseProvider>().OwnUser.Dn, property);

            // An empty or null mapping still builds the provider, with the fallback property from
            // ParseMapping, but marks it disabled.
            if (string.IsNullOrEmpty(s))
            {
                data.Disabled = true;
                Log.LogWarningMiddleLevel("CustomPresenceProvider", "No mapping detected, disabling column!", null);
            }

            gant = GetArgument<IGant<User>>();
            gant.Grid.InvalidatedFromTimer += new EventHandler(Grid_InvalidatedFromTimer);

            GetArgument<PresenceAggregator>().RegisterProvider(data);
        }

        private User.Property ParseMapping(string s)
        {
            User.Property property;

            // Matching ignores case, so "EXTENSIONNUMBER" parses. A null, empty or unknown name
            // falls back to extensionNumber.
            return Enum.TryParse<User.Property>(s, true, out property) ? property : User.Property.extensionNumber;
        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            // The event is raised only when at least one handler is attached.
            if (CollectionUpdated != null)
            {
                CollectionUpdated(this, System.EventArgs.Empty);
            }
        }

        IEnumerable<User> ICollectionProvider.GetCurrentCollection()
        {
            return gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;
    }
}
