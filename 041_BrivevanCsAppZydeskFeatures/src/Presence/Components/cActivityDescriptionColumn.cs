/*
 * Builds the gant grid's activity description column and also serves the presence aggregator as a
 * presence provider and collection source. Init resolves the required components, creates a
 * GateKeeper activity provider bound to the own user's Dn, and hands it to the column together
 * with a painter and a localized title. It then registers the column with the gant and the layout
 * handler. Registration with the aggregator follows PresenceAggregatorConfig.UseActivity, read
 * once in Init and again on every configuration Apply. Timer-driven grid invalidations are
 * forwarded as CollectionUpdated, and GetCurrentCollection returns the gant's current view.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    class cActivityDescriptionColumn : FeatureComponent<ActivityDescriptionColumn>, ICollectionProvider, IPresenceProvider<User>
    {
        IGant<User> gant;
        LanguageConfig langconf;
        /// <summary>
        /// True while this object is registered with the PresenceAggregator. The Apply handler
        /// compares it with the configuration so that RegisterProvider and DeregisterProvider are
        /// called only when the setting actually changes.
        /// </summary>
        bool aggregating = false;

        /// <summary>
        /// Declares the components Init and the handlers later fetch with GetArgument; a type that
        /// is not required here cannot be fetched there. The base call ties the component to the
        /// Time license.
        /// </summary>
        public cActivityDescriptionColumn()
            : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager >();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler >();
            RequireBackendComponent<License.LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
        }
        protected override void Init(out ActivityDescriptionColumn data)
        {
            langconf = GetArgument<Language.Config.LanguageConfig>();
            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler lh = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();

            GateKeeperPresenceManager g = GetArgument<GateKeeperPresenceManager>();

            // The provider watches the Activity status type, is given this object, and is given
            // the own user's Dn taken from the user base.
            GateKeeperPresenceProvider<Activity> presenceProvider = new GateKeeperPresenceProvider<Activity>(g, StatusType.Activity, this, GetArgument<UserBaseProvider>().OwnUser.Dn);

            data = new ActivityDescriptionColumn(presenceProvider, new ActivityColumnPainter(langconf), langconf.EntryString(LanguageIdentifiers.activity_description_column, "Activity Description"));
            data.TextId = "gantcolumnActivityDescription";
            gant = GetArgument<IGant<User>>();
            // The grid's timer is what drives CollectionUpdated, which tells aggregator consumers
            // to read GetCurrentCollection again.
            gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;
            gant.RegisterColumn(data);

            // The layout handler is keyed by the TextId set just above, so both must stay the same
            // string.
            lh.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Time));
            // Initial registration; the aggregating flag is set so that a later Apply with
            // UseActivity still true does not register a second time.
            if (GetArgument<PresenceAggregatorConfig>().UseActivity)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(this);
            }
            // The configuration is checked again on each Apply, so UseActivity can change while
            // the application runs.
            GetArgument<ConfiguratorController<ConfigEndpoint,ConfigIDs>>().Apply += cActivityDescriptionColumn_Apply;

        }


        /// <summary>
        /// Forwards the same EventArgs; if nothing has subscribed, nothing is raised.
        /// </summary>
        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            if (CollectionUpdated != null)
                CollectionUpdated(this, e);
        }


        public IEnumerable<User> GetCurrentCollection()
        {
            return gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;

        /// <summary>
        /// Acts only on a transition. For example, aggregating false with UseActivity now true
        /// registers; true with false deregisters; equal values do nothing.
        /// </summary>
        private void cActivityDescriptionColumn_Apply(object sender, EventArgs e)
        {
            bool usingActivity = GetArgument<PresenceAggregatorConfig>().UseActivity;

            if (usingActivity != aggregating)
            {
                if (usingActivity)
                {
                    aggregating = true;
                    GetArgument<PresenceAggregator>().RegisterProvider(this);
                }
                else
                {
                    aggregating = false;
                    GetArgument<PresenceAggregator>().DeregisterProvider(this);
                }
            }
        }

        #region IPresenceProvider<User> Members

        /// <summary>
        /// Returns status None with empty text for every user, null included, without consulting
        /// the activity provider.
        /// </summary>
        public PresenceInfo GetStatus(User user)
        {
            return new PresenceInfo(PresenceInfo.PresenceStatus.None, "");
        }

        #endregion

        #region IPresenceProvider Members

        /// <summary>
        /// Localized name under activity_column, with "Activity" as the fallback text.
        /// </summary>
        public string DisplayName
        {
            get {
                return langconf.EntryString(LanguageIdentifiers.activity_column, "Activity");
            }
        }
        public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;


        #endregion
    }
}
