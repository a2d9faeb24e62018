/*
 * Builds the gant grid's contact center agent status column and offers the same GateKeeper
 * AgentState data to the presence aggregator. Setup is skipped through AbortInit unless the
 * license module map has the Time_ContactCenterColumn module. Init creates an AgentState provider
 * for the own user's Dn and forwards its per-user updates as UserUpdated. It then builds and
 * registers the column and its layout handler, and joins the aggregator when
 * PresenceAggregatorConfig.UseContactCenter is set. Configuration Apply re-evaluates that flag,
 * and grid timer invalidations are re-raised as CollectionUpdated for readers of
 * GetCurrentCollection.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using User = Brivevan.Cs.Mod.User.User;
    public class cContactCenterStatusColumn : FeatureComponent<ContactCenterStatusColumn>, ICollectionProvider, IPresenceProvider< User >
    {
		IGant< User > gantt;
		private const string logId = "ContactCenterStatusColumn";
        /// <summary>
        /// True while registered with the PresenceAggregator; kept in step with UseContactCenter by
        /// Init and the Apply handler.
        /// </summary>
        bool aggregating = false;
        GateKeeperPresenceProvider<AgentState> gateKeeperPresenceProvider;
        LanguageConfig langconf;

        public cContactCenterStatusColumn()
            : base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant< User >, cGant>();
            RequireBackendComponent<License.LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
            RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
            RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint,ConfigIDs>, cConfiguration>();
        }
        /// <summary>
        /// Returning true stops Init from running, so none of the registrations below take place
        /// without the Time_ContactCenterColumn module.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                return !GetArgument<Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider>().HasModule(FeatureModule.Time_ContactCenterColumn);
            }
        }
        protected override void Init(out ContactCenterStatusColumn data)
        {
            GateKeeperPresenceManager g = GetArgument<GateKeeperPresenceManager>();

            // The provider watches the AgentState status type, is given this object, and is given
            // the own user's Dn.
            this.gateKeeperPresenceProvider = new GateKeeperPresenceProvider<AgentState>(g, StatusType.AgentState, this, GetArgument<UserBaseProvider>().OwnUser.Dn);
            gantt = GetArgument<IGant< User >>();
            langconf = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();

            // Subscribed before the column exists, so provider updates are forwarded from the
            // start.
            gateKeeperPresenceProvider.UserUpdated += GateKeeperPresenceProvider_UserUpdated;

            ContactCenterStatusColumnPainter painter = new ContactCenterStatusColumnPainter(langconf);
            // The column title is looked up here without a fallback string, whereas DisplayName
            // supplies "Contact Center".
            data = new ContactCenterStatusColumn(gateKeeperPresenceProvider, painter, langconf.EntryString(LanguageIdentifiers.contactcenter_time_column));

            this.GetArgument<IGant< User >>().RegisterColumn(data);

            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler lh = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
            data.TextId = "gantcolumncontactcenteragentstatus";
            // The literal key here equals the TextId set on the line above, and the two must stay
            // identical.
            lh.Register(new GridColumnLayoutHandler< User >(data, "gantcolumncontactcenteragentstatus", LayoutFamily.Time));

            // Initial registration, tied to UseContactCenter rather than UseActivity.
            if (GetArgument<PresenceAggregatorConfig>().UseContactCenter)
            {
                aggregating = true;
                GetArgument<PresenceAggregator>().RegisterProvider(this);
            }

            gantt.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;
            GetArgument<ConfiguratorController<ConfigEndpoint,ConfigIDs>>().Apply += CContactCenterStatusColumn_Apply;
        }

        /// <summary>
        /// Re-raises the provider's per-Dn notification only when UserUpdated has a subscriber.
        /// </summary>
        private void GateKeeperPresenceProvider_UserUpdated(string dn)
        {
            if (UserUpdated != null)
            {
                UserUpdated(dn);
            }
        }

        /// <summary>
        /// Registers or deregisters only when UseContactCenter differs from aggregating. For
        /// example, aggregating true with the setting now false deregisters; equal values do
        /// nothing.
        /// </summary>
        void CContactCenterStatusColumn_Apply(object sender, EventArgs e)
        {
            bool onCc = this.GetArgument<PresenceAggregatorConfig>().UseContactCenter;
            if (onCc != aggregating)
            {
                if (onCc)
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


        #region IPresenceProvider< User > Members

        public string DisplayName
        {
            get { return langconf.EntryString(LanguageIdentifiers.contactcenter_time_column, "Contact Center"); }
        }

        /// <summary>
        /// Starts from None with empty text, which is also the result for a missing AgentState or a
        /// status other than Available, Away or Busy. For example, an AgentState with Away gives
        /// Away with the localized text, "Away" by fallback. Here the request passes the User
        /// itself, not its Dn.
        /// </summary>
        public PresenceInfo GetStatus(User user)
        {
            PresenceInfo info = new PresenceInfo(PresenceInfo.PresenceStatus.None, "");

            AgentState agentState = gateKeeperPresenceProvider.Request(user);
            if (agentState != null)
            {
                switch (agentState.Status)
                {
                    case StatusValue.Available:
                        info = new PresenceInfo(PresenceInfo.PresenceStatus.Available, langconf.EntryString(LanguageIdentifiers.presence_status_available, "Available"));
                        break;
                    case StatusValue.Away:
                        info = new PresenceInfo(PresenceInfo.PresenceStatus.Away, langconf.EntryString(LanguageIdentifiers.presence_status_away, "Away"));
                        break;
                    case StatusValue.Busy:
                        info = new PresenceInfo(PresenceInfo.PresenceStatus.Busy, langconf.EntryString(LanguageIdentifiers.presence_status_busy, "Busy"));
                        break;
                }
            }

            return info;
        }

        public event PresenceAggregator< User >.PresenceEventHandler UserUpdated;

        #endregion

        /// <summary>
        /// Logs only when extended logging is on, then forwards the same EventArgs to any
        /// CollectionUpdated subscribers.
        /// </summary>
        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel( logId, string.Format("Grid_InvalidatedFromTimer", new object[0]));
            }
            if (this.CollectionUpdated != null)
            {
                this.CollectionUpdated(this, e);
            }
        }

        #region ICollectionProvider Members

        public IEnumerable< User > GetCurrentCollection()
        {
            return gantt.CurrentView;
        }

        public event EventHandler CollectionUpdated;

        #endregion
    }
}
