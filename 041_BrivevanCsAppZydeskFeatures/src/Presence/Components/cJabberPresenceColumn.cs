using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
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
    /// Zydesk component for the jabber presense column of the main Gant.
    /// </summary>
    class cJabberPresenceColumn: FeatureComponent<JabberPresenceColumn>, ICollectionProvider
    {
        /// <summary>
        /// The gantt reference.
        /// </summary>
        private IGant<User> gantt;

        /// <summary>
        /// The identification string used in log entries.
        /// </summary>
        private const String logId = "JabberPresenceColumn";

        /// <summary>
        /// Initializes a new object of the <see cref="cJabberPresenceColumn"></see> class.
        /// </summary>
        public cJabberPresenceColumn(): base(FeatureLicense.Time)
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<Mod.User.UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
        }

        /// <summary>
        /// Initializes the class data.
        /// </summary>
        /// <param name="data">will hold a default instance of the class</param>
        protected override void Init(out JabberPresenceColumn data)
        {
            // Create provider
            GateKeeperPresenceManager manager = GetArgument<GateKeeperPresenceManager>();
            // This provider is local and separate from the one cJabberColumn creates, even though
            // both use the same status type.
            GateKeeperPresenceProvider<Jabber> gateKeeperPresenceProvider = new GateKeeperPresenceProvider<Jabber>(
                manager, Lib.Net.GateKeeper.services.Data.Status.StatusType.Jabber, this,
                GetArgument<Mod.User.UserBaseProvider>().OwnUser.Dn
            );

            // Get language config
            LanguageConfig langconf = GetArgument<LanguageConfig>();

            // Fetch the gantt reference.
            gantt = GetArgument<IGant<User>>();

            // Fetch layout reference
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();

            //  Do/reset the timer-based updates.
            gantt.Grid.InvalidatedFromTimer += new EventHandler(Grid_InvalidatedFromTimer);

            // Create Jabber presence column
            data = new JabberPresenceColumn(gateKeeperPresenceProvider, new JabberPresenceColumnPainter(langconf), langconf.EntryString(LanguageIdentifiers.jabber_column, "Jabber"));
            // This TextId differs from the status column's, so the two chat columns keep separate
            // layouts.
            data.TextId = "gantcolumnJabberPresence";
            // The column is registered before its layout handler, matching the order used for the
            // other presence columns.
            gantt.RegisterColumn(data);
            layoutHandler.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Available));
        }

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

            // The grid timer is the only thing that signals a collection update for this column.
            CollectionUpdated?.Invoke(this, e);
        }

        /// <summary>
        /// Get the users displayed.
        /// </summary>
        /// <returns>the collection provided</returns>
        public IEnumerable<User> GetCurrentCollection()
        {
            // This returns the grid's current view, so it always reflects the rows on display.
            return gantt.CurrentView;
        }

        /// <summary>
        /// Occurs whenever the collection is updated.
        /// </summary>
        public event EventHandler CollectionUpdated;
    }
}
