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
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using User = Brivevan.Cs.Mod.User.User;
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

    /// <summary>
    /// Zydesk component for the Lync column of the main Gant.
    /// </summary>
    public class cLyncColumn: FeatureComponent<LyncColumn>, ICollectionProvider, IPresenceProvider<User>
    {
        /// <summary>
        /// The gantt reference.
        /// </summary>
        private IGant<User> gantt;

        /// <summary>
        /// The identification string used in log entries.
        /// </summary>
        private const String logId = "LyncColumn";

        /// <summary>
        /// Is true when aggregating
        /// </summary>
        private bool aggregating;

        /// <summary>
        /// Provider for gatekeeper data
        /// </summary>
        private GateKeeperPresenceProvider<Lync> gateKeeperPresenceProvider;

        /// <summary>
        /// Language manager
        /// </summary>
        private LanguageConfig langconf;

        /// <summary>
        /// Both Lync columns share one provider and differ only by which paint item their painter
        /// draws.
        /// </summary>
        private LyncColumn activityColumn;

        /// <summary>
        /// This is used only by GetStatus, so it must be created in Init before any aggregation
        /// request arrives.
        /// </summary>
        private LyncStatusMisc lyncStatusMisc;

        /// <summary>
        /// Initializes a new object of the <see cref="cLyncColumn"></see> class.
        /// </summary>
        public cLyncColumn(): base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<Mod.User.UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, cConfiguration>();
        }

        /// <summary>
        /// When the Time_OCS module is not licensed, initialization is aborted and none of the Lync
        /// columns or aggregation are set up.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_OCS);
            }
        }

        /// <summary>
        /// Initializes the class data.
        /// </summary>
        /// <param name="data">will hold a default instance of the class</param>
        protected override void Init(out LyncColumn data)
        {
            // Create provider
            GateKeeperPresenceManager manager = GetArgument<GateKeeperPresenceManager>();
            // The provider is stored in a field because the location column, the activity column
            // and GetStatus all share it.
            gateKeeperPresenceProvider = new GateKeeperPresenceProvider<Lync>(
                manager, Lib.Net.GateKeeper.services.Data.Status.StatusType.Lync, this,
                GetArgument<Mod.User.UserBaseProvider>().OwnUser.Dn
            );

            // Get language config
            langconf = GetArgument<LanguageConfig>();

            // Fetch the gantt reference.
            gantt = GetArgument<IGant<User>>();

            // Fetch layout reference
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();

            //  Do/reset the timer-based updates.
            gantt.Grid.InvalidatedFromTimer += new EventHandler(Grid_InvalidatedFromTimer);

            // Register user updated events
            gateKeeperPresenceProvider.UserUpdated += new GateKeeperPresenceProvider<Lync>.UserUpdatedEventHandler(GateKeeperPresenceProvider_UserUpdated);

            // Create Lync column
            data = new LyncColumn(gateKeeperPresenceProvider, new LyncColumnPainter(langconf, LyncStatusMisc.LyncPaintItem.Location), langconf.EntryString(LanguageIdentifiers.lync_location_column, "Lync Location"));
            // The location and activity columns each need their own TextId, because that id is the
            // layout key.
            data.TextId = "gantcolumnLyncLocation";
            gantt.RegisterColumn(data);
            layoutHandler.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Available));

            // Create activity column
            lyncStatusMisc = new LyncStatusMisc(langconf);
            // The second column reuses the same provider, so both columns show one data set per
            // user.
            activityColumn = new LyncColumn(gateKeeperPresenceProvider, new LyncColumnPainter(langconf, LyncStatusMisc.LyncPaintItem.Activity), langconf.EntryString(LanguageIdentifiers.lync_activity_column, "Lync Activity"));
            activityColumn.TextId = "gantcolumnLyncActivity";
            gantt.RegisterColumn(activityColumn);
            layoutHandler.Register(new GridColumnLayoutHandler<User>(activityColumn, activityColumn.TextId, LayoutFamily.Available));

            // Register as presence provider
            if (GetArgument<PresenceAggregatorConfig>().UseOCS)
            {
                // Aggregation is enabled by UseOCS, not by a Lync-named setting.
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(this);
            }

            // Listen for config changes
            GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += CLyncColumn_Apply;
        }

        /// <summary>
        /// Relay events
        /// </summary>
        /// <param name="dn"></param>
        private void GateKeeperPresenceProvider_UserUpdated(String dn)
        {
            UserUpdated?.Invoke(dn);
        }

        /// <summary>
        /// Register or deregister as a presence source depending on the chosen use case.
        /// </summary>
        /// <param name="sender">Who sent this event?</param>
        /// <param name="e">The event itself</param>
        private void CLyncColumn_Apply(object sender, EventArgs e)
        {
            bool ocs = GetArgument<PresenceAggregatorConfig>().UseOCS;
            // Register and deregister calls happen only on a real change, which keeps them
            // balanced.
            if (!(ocs == aggregating))
            {
                if (ocs)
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
            { return langconf.EntryString(LanguageIdentifiers.lync_column, "Lync"); }
        }

        /// <summary>
        /// Gets the user status
        /// </summary>
        /// <param name="user">User to retrieve presence for</param>
        /// <returns>The status along with a header and description</returns>
        public PresenceInfo GetStatus(User user)
        {
            // Missing data, or a LyncState not listed below, gives Undefined with empty text.
            PresenceInfo status = new PresenceInfo(PresenceInfo.PresenceStatus.Undefined, "");

            Lib.Net.GateKeeper.services.Data.Lync data = gateKeeperPresenceProvider.Request(user);
            if (data != null)
            {
                String text = lyncStatusMisc.TranslateStatus(data);
                if (!String.IsNullOrEmpty(data.LyncActivity))
                {
                    // No separator is added, so "Busy" with activity "Meeting" gives
                    // "Busy(Meeting)".
                    text = text + "(" + data.LyncActivity + ")";
                }

                switch (data.LyncState)
                {
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.Available:
                        status = new PresenceInfo(PresenceInfo.PresenceStatus.Available, text);
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.Busy:
                    // Gone counts as Busy and not as Unavailable, while Away and Offline below are
                    // treated as Unavailable.
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.Gone:
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.InActiveCall:
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.InConferenceCall:
                        status = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, text);
                        break;
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.Away:
                    case Lib.Net.GateKeeper.services.Data.Status.LyncStatus.Offline:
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

            // This notifies collection listeners on every grid timer tick, whether or not any data
            // changed.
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
