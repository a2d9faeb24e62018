/*
 * Adds a Sametime presence column to the main gantt, but only when the licence contains the
 * Time_Sametime module. Init creates a GateKeeper presence provider for the Sametime status type
 * and gives it this component as its collection provider. It then wraps the provider in a column
 * with its painter and a localized title, and registers the column with the gantt and the layout
 * handler. After that, the component forwards the grid's timer invalidations as CollectionUpdated
 * and returns the gantt's current view as the collection.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using User = Brivevan.Cs.Mod.User.User;
    using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

    /// <summary>
    /// Zydesk component for the Sametime presence column of the main Gant, fed by the
    /// GateKeeper's Sametime status. Only present with the Time_Sametime licence module.
    /// </summary>
    class cSametimePresenceColumn : FeatureComponent<SametimePresenceColumn>, ICollectionProvider
    {
        private IGant<User> gantt;

        /// <summary>
        /// Tag under which this component writes its low-level log lines.
        /// </summary>
        private const String logId = "SametimePresenceColumn";

        public cSametimePresenceColumn() : base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<Mod.User.UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
        }

        /// <summary>
        /// Init is skipped unless the licence contains the Time_Sametime module.
        /// </summary>
        protected override bool AbortInit
        {
            get { return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_Sametime); }
        }

        protected override void Init(out SametimePresenceColumn data)
        {
            // Passing this ties the provider to GetCurrentCollection and CollectionUpdated below;
            // the own directory name is handed over as well.
            GateKeeperPresenceProvider<Sametime> provider = new GateKeeperPresenceProvider<Sametime>(
                GetArgument<GateKeeperPresenceManager>(), Status.StatusType.Sametime, this,
                GetArgument<Mod.User.UserBaseProvider>().OwnUser.Dn);

            LanguageConfig langconf = GetArgument<LanguageConfig>();
            gantt = GetArgument<IGant<User>>();
            // The gantt is stored here because GetCurrentCollection reads it later; it stays null
            // until Init runs.
            gantt.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;

            data = new SametimePresenceColumn(provider, new SametimePresenceColumnPainter(langconf),
                langconf.EntryString(LanguageIdentifiers.sametime_column, "Sametime"));
            // TextId must be set before registration, because the layout handler below is keyed on
            // it.
            data.TextId = "gantcolumnSametimePresence";
            gantt.RegisterColumn(data);
            // Registered in the Available layout family, unlike the voicemail column, which uses
            // Gantt.
            GetArgument<LayoutHandler>().Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Available));
        }

        private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
        {
            // The log line is written only while extended logging is enabled.
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, "Grid_InvalidatedFromTimer");
            // The grid's own event args are passed on unchanged.
            CollectionUpdated?.Invoke(this, e);
        }

        public IEnumerable<User> GetCurrentCollection()
        {
            return gantt.CurrentView;
        }

        public event EventHandler CollectionUpdated;
    }
}
