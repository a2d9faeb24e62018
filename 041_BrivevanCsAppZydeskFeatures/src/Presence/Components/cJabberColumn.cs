using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using User = Brivevan.Cs.Mod.User.User;
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

    /// <summary>
    /// Zydesk component for the jabber column of the main Gant.
    /// </summary>
    class cJabberColumn: FeatureComponent<JabberColumn>, ICollectionProvider, IPresenceProvider<User>
    {
        /// <summary>
        /// The gantt reference.
        /// </summary>
        private IGant<User> gantt;

        /// <summary>
        /// The identification string used in log entries.
        /// </summary>
        private const String logId = "JabberColumn";

        /// <summary>
        /// Is true when aggregating
        /// </summary>
        private bool aggregating;

        /// <summary>
        /// Provider for gatekeeper data
        /// </summary>
        private GateKeeperPresenceProvider<Jabber> gateKeeperPresenceProvider;

        /// <summary>
        /// Language manager
        /// </summary>
        private LanguageConfig langconf;

        /// <summary>
        /// This translates chat status values into display text for GetStatus.
        /// </summary>
        private JabberStatusMisc jabberStatusMisc;

        /// <summary>
        /// Initializes a new object of the <see cref="cJabberColumn"></see> class.
        /// </summary>
        public cJabberColumn(): base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<Mod.User.UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();
            // The configurator is a login component, so the Apply subscription in Init depends on
            // it being present.
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
        }

        /// <summary>
        /// Initializes the class data.
        /// </summary>
        /// <param name="data">will hold a default instance of the class</param>
        protected override void Init(out JabberColumn data)
        {
            // Create provider
            GateKeeperPresenceManager manager = GetArgument<GateKeeperPresenceManager>();
            // The provider is kept in a field because both the column and GetStatus read from the
            // same instance.
            gateKeeperPresenceProvider = new GateKeeperPresenceProvider<Jabber>(
                manager, Lib.Net.GateKeeper.services.Data.Status.StatusType.Jabber, this,
                GetArgument<Mod.User.UserBaseProvider>().OwnUser.Dn
            );

            // Get language config
            langconf = GetArgument<LanguageConfig>();

            // This must be created after langconf is assigned, because it translates through that
            // language configuration.
            jabberStatusMisc = new JabberStatusMisc(langconf);

            // Fetch the gantt reference.
            gantt = GetArgument<IGant<User>>();

            // Fetch layout reference
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();

            //  Do/reset the timer-based updates.
            gantt.Grid.InvalidatedFromTimer += new EventHandler(Grid_InvalidatedFromTimer);

            // Register user updated events
            gateKeeperPresenceProvider.UserUpdated += new GateKeeperPresenceProvider<Jabber>.UserUpdatedEventHandler(GateKeeperPresenceProvider_UserUpdated);

            // Create Jabber column
            data = new JabberColumn(gateKeeperPresenceProvider, new JabberColumnPainter(langconf), langconf.EntryString(LanguageIdentifiers.jabber_status_column, "Jabber status"));
            // The TextId serves as the layout key as well, so changing it would detach saved
            // column layouts.
            data.TextId = "gantcolumnJabberStatus";
            gantt.RegisterColumn(data);
            layoutHandler.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Available));

            // Register as presence provider
            if (GetArgument<PresenceAggregatorConfig>().UseJabber)
            {
                // The flag is set together with registration, so Apply can compare it against the
                // configuration and avoid registering twice.
                aggregating = true;
                GetArgument< PresenceAggregator>().RegisterProvider(this);
            }

            // Listen for config changes
            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += CJabberColumn_Apply;
        }

        /// <summary>
        /// Relay events
        /// </summary>
        /// <param name="dn"></param>
        private void GateKeeperPresenceProvider_UserUpdated(String dn)
        {
            // Updates are forwarded per user Dn so that the aggregator can refresh a single user.
            UserUpdated?.Invoke(dn);
        }

        /// <summary>
        /// Register or deregister as a presence source depending on the chosen use case.
        /// </summary>
        /// <param name="sender">Who sent this event?</param>
        /// <param name="e">The event itself</param>
        private void CJabberColumn_Apply(object sender, EventArgs e)
        {
            bool jabber = GetArgument<PresenceAggregatorConfig>().UseJabber;
            // The provider only acts when the configuration differs from the current state, so
            // repeated Apply events with no change never register or deregister twice.
            if (!(jabber == aggregating))
            {
                if (jabber)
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

        /// <summary>
        /// Gets the name of the provider. This name will be displayed to the end user.
        /// </summary>
        /// <value>Name</value>
        public String DisplayName
        {
            get
            { return langconf.EntryString(LanguageIdentifiers.jabber_column, "Jabber"); }
        }

        /// <summary>
        /// Gets the user status
        /// </summary>
        /// <param name="user">User to retrieve presence for</param>
        /// <returns>The status along with a header and description</returns>
        public PresenceInfo GetStatus(User user)
        {
            // A user with no data, or with a status not handled below, is reported as Undefined
            // with empty text.
            PresenceInfo status = new PresenceInfo(PresenceInfo.PresenceStatus.Undefined, "");

            Lib.Net.GateKeeper.services.Data.Jabber data = gateKeeperPresenceProvider.Request(user);
            if (data != null)
            {
                String text = jabberStatusMisc.TranslateStatus(data.Status);

                if (!String.IsNullOrEmpty(data.Text))
                {
                    // Example: an Away status with text "lunch" becomes the translated Away label,
                    // then ": lunch".
                    text += ": " + data.Text;
                }

                switch (data.Status)
                {
                    case Lib.Net.GateKeeper.services.Data.Status.StatusValue.Available:
                        status = new PresenceInfo(PresenceInfo.PresenceStatus.Available, text);
                        break;
                    // Away is mapped to Busy and not to Unavailable in the aggregated view.
                    case Lib.Net.GateKeeper.services.Data.Status.StatusValue.Away:
                        status = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, text);
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.StatusValue.Offline:
                        status = new PresenceInfo(PresenceInfo.PresenceStatus.Unavailable, text);
                        break;
                }
            }

            return status;
        }

        /// <summary>
        /// Presence events
        /// </summary>
        public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;

        /// <summary>
        /// Invoked when the main grid reads timer-based updates.
        /// </summary>
        /// <param name="sender">Event sender. Likely the grid</param>
        /// <param name="e">Event arguments</param>
        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, String.Format("Grid_InvalidatedFromTimer"));
            }

            CollectionUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// Get the users displayed.
        /// </summary>
        /// <returns>the collection provided</returns>
        public IEnumerable<User> GetCurrentCollection()
        {
            return gantt.CurrentView;
        }

        /// <summary>
        /// Occurs whenever the collection is updated.
        /// </summary>
        public event EventHandler CollectionUpdated;
    }
}
