/*
 * Builds the gant grid's activity status column and exposes GateKeeper activity data to the
 * presence aggregator as a presence provider. Init creates a GateKeeper activity provider for the
 * own user's Dn and hands it to the column with a painter and a localized title. It registers the
 * column with the gant and the layout handler, joins the aggregator when
 * PresenceAggregatorConfig.UseActivity is set, and subscribes to configuration Apply. GetStatus
 * asks the provider for a user's Activity and folds its StatusValue into Available, Away, Busy or
 * None. Per-user updates from the provider are re-raised as UserUpdated, and grid timer
 * invalidations are re-raised as CollectionUpdated.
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
    class cActivityPresenceColumn
        : FeatureComponent<ActivityPresenceColumn>, ICollectionProvider, IPresenceProvider<User>
    {
        IGant<User> gant;
        LanguageConfig langconf;
        /// <summary>
        /// True while registered with the PresenceAggregator; the Apply handler compares it with
        /// the configuration so that registration changes happen only on a transition.
        /// </summary>
        bool aggregating = false;
        /// <summary>
        /// Kept as a field because GetStatus queries it and its UserUpdated event is forwarded to
        /// the aggregator.
        /// </summary>
        GateKeeperPresenceProvider<Activity> gateKeeperPresenceProvider;
        private static string logId = "ActivityPresenceColumn";

        public cActivityPresenceColumn()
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

        protected override void Init(out ActivityPresenceColumn data)
        {
            langconf = GetArgument<Language.Config.LanguageConfig>();
            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler lh = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();

            GateKeeperPresenceManager g = GetArgument<GateKeeperPresenceManager>();

            // The provider watches the Activity status type, is given this object, and is given
            // the own user's Dn from the user base.
            gateKeeperPresenceProvider = new GateKeeperPresenceProvider<Activity>(g, StatusType.Activity, this, GetArgument<UserBaseProvider>().OwnUser.Dn);

            data = new ActivityPresenceColumn(gateKeeperPresenceProvider, new ActivityPresenceColumnPainter(langconf), langconf.EntryString(LanguageIdentifiers.activity_status_column, "Activity Status"));
            data.TextId = "gantcolumnActivityPresence";
            gant = GetArgument<IGant<User>>();
            // The grid's timer drives CollectionUpdated for consumers of GetCurrentCollection.
            gant.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;
            gant.RegisterColumn(data);

            // The layout handler is keyed by the TextId set above.
            lh.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Time));
            if (GetArgument<PresenceAggregatorConfig>().UseActivity)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(this);
            }
            GetArgument<ConfiguratorController<ConfigEndpoint,ConfigIDs>>().Apply += cActivityPresenceColumn_Apply;
            // Subscribed last, after the column and registrations exist, so that forwarded updates
            // reach an initialised component.
            gateKeeperPresenceProvider.UserUpdated += GateKeeperPresenceProvider_UserUpdated;

        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            // Writes the low-level log entry only when extended logging is on; the format string
            // has no placeholders, so the text is logged as written.
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, string.Format("Grid_InvalidatedFromTimer", new object[0]));
            }

            if (CollectionUpdated != null)
                CollectionUpdated(this, e);
        }


        public IEnumerable<User> GetCurrentCollection()
        {
            return gant.CurrentView;
        }

        public event EventHandler CollectionUpdated;

        /// <summary>
        /// Acts only when UseActivity differs from the aggregating flag. For example, false to true
        /// registers, true to false deregisters, and equal values do nothing.
        /// </summary>
        private void cActivityPresenceColumn_Apply(object sender, EventArgs e)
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


        /// <summary>
        /// Several StatusValues fold into one of three presence states. For example, Lunch maps to
        /// Away, Work_From_Home to Available, On_The_Phone to Busy, and any unlisted value to None.
        /// </summary>
        private PresenceInfo.PresenceStatus ToPresenceStatus(Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue statusValue)
        {

            PresenceInfo.PresenceStatus pres = PresenceInfo.PresenceStatus.None;
            switch (statusValue)
            {

                case StatusValue.Available:
                case StatusValue.Work_From_Home:
                    pres = PresenceInfo.PresenceStatus.Available;
                    break;

                case StatusValue.Absent:
                case StatusValue.Away:
                case StatusValue.Lunch:
                    pres = PresenceInfo.PresenceStatus.Away;
                    break;

                case StatusValue.Meeting:
                case StatusValue.On_The_Phone:
                case StatusValue.Busy:
                    pres = PresenceInfo.PresenceStatus.Busy;
                    break;

                default:
                    pres = PresenceInfo.PresenceStatus.None;
                    break;
            }
            return pres;
        }


        /// <summary>
        /// A null user is looked up with an empty Dn. When the provider has no Activity, the result
        /// is None with empty text. Otherwise the text is the localized column title, not a status
        /// name. For example, an Activity with Meeting gives Busy with the text "Activity Status"
        /// under the fallback strings.
        /// </summary>
        public PresenceInfo GetStatus(User user)
        {

            Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Activity t = gateKeeperPresenceProvider.Request(user?.Dn ?? "");

            string activityDescription = "";
            PresenceInfo.PresenceStatus presenceStatus = PresenceInfo.PresenceStatus.None;
            if (t != null)
            {
                activityDescription = langconf.EntryString(LanguageIdentifiers.activity_status_column, "Activity Status");
                Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status.StatusValue statusValue = t.Status;


                presenceStatus = this.ToPresenceStatus(statusValue);
            }

            return new PresenceInfo(presenceStatus, activityDescription);
        }
        #region IPresenceProvider Members

        public string DisplayName
        {
            get
            {
                return langconf.EntryString(LanguageIdentifiers.activity_column, "Activity");
            }
        }
        public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;


        /// <summary>
        /// Bridges the provider's per-Dn notification to this object's UserUpdated, logging the Dn
        /// first when extended logging is on.
        /// </summary>
        private void GateKeeperPresenceProvider_UserUpdated(string dn)
        {
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, string.Format("GateKeeperPresenceProvider_UserUpdated. dn = {0}", new object[]{dn}));
            }

            OnUserUpdated(dn);

        }

        /// <summary>
        /// Raises UserUpdated only when there is a subscriber.
        /// </summary>
        private void OnUserUpdated(string dn)
        {
            if (UserUpdated != null)
              UserUpdated(dn);
        }
        #endregion
    }
}
