/*
 * Adds a Lync presence column to the user Gantt grid, but only when the licence map holds the
 * Time_OCS module. The constructor declares the components this one depends on, and Init fetches
 * them with GetArgument. Init builds a presence provider for the Lync status type, tied to the
 * logged-in user's Dn. It wraps the provider in a column with a localised header and a painter,
 * then registers that column with the grid and the layout handler. Each timer invalidation of the
 * grid is relayed as CollectionUpdated, so listeners re-read the grid's current view.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using Lync = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Lync;
	using Brivevan.Cs.Mod.User;
	using ZydeskUser = Brivevan.Cs.Mod.ZydeskUser;

	/// <summary>
	/// Acts both as the feature component that produces the column and as the ICollectionProvider
	/// handed to its presence provider.
	/// </summary>
	class cLyncPresenceColumn : FeatureComponent<LyncPresenceColumn>, ICollectionProvider
	{

		private Dictionary<string, string> Ipphonenumbers = new Dictionary<string, string>();

		private IGant<User> gantt;
		
		private const string logId = "LyncPresenceColumn";

		private LanguageConfig langconf;

    /// <summary>
    /// Each Require call pairs an interface with the component that supplies it, and Init later
    /// obtains each of them through GetArgument.
    /// </summary>
    public cLyncPresenceColumn()
			: base(FeatureLicense.Time)
		{
      RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
      RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
      RequireFeatureComponent<ZydeskUser.LayoutHandler, Layout.Components.cLayoutHandler>();
      RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
      RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();
      RequireFeatureComponent<Brivevan.Cs.Mod.Operator.ISecurityProvider, Operator.Components.cSecurityProvider>();
			RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
		}
		/// <summary>
		/// Builds a pair from the first two reader columns: column 0 as text, and column 1 as the
		/// value, with a DBNull there giving an empty string; a row (42, DBNull) yields ("42", "").
		/// </summary>
		private KeyValuePair<string, string> Parse(System.Data.Common.DbDataReader reader)
		{
			string country = string.Empty;
			if (!(reader.GetValue(1) is System.DBNull))
				country = reader.GetString(1);
			return new KeyValuePair<string, string>(reader.GetValue(0).ToString(), country);
		}
		protected override void Init(out LyncPresenceColumn data)
		{
			GateKeeperPresenceManager manager = GetArgument<GateKeeperPresenceManager>();
			// Passing this lets the provider use this component's GetCurrentCollection and
			// CollectionUpdated as its source of users.
			GateKeeperPresenceProvider<Lync> gateKeeperPresenceProvider = new GateKeeperPresenceProvider<Lync>(
				manager,
				Lib.Net.GateKeeper.services.Data.Status.StatusType.Lync,
        this,
        GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Dn);

			this.langconf = GetArgument<LanguageConfig>();
			data = new LyncPresenceColumn(gateKeeperPresenceProvider,
				new LyncPresenceColumnPainter(this.langconf),
				this.langconf.EntryString(LanguageIdentifiers.lync_column, "Lync"));
			gantt = GetArgument<IGant<User>>();
			ZydeskUser.LayoutHandler layout = GetArgument<ZydeskUser.LayoutHandler>();

			// The same TextId is passed to the layout handler below as the column's identifier, so
			// the two must stay in step.
			data.TextId = "gantcolumnLyncPresence";
			gantt.RegisterColumn(data);

			// Subscribing here makes every timer-driven grid refresh raise CollectionUpdated from
			// this component.
			gantt.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;

			layout.Register(new Lib.Windows.Forms.GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Gantt));

		}

		/// <summary>
		/// Reports an abort whenever the licence map lacks the Time_OCS module.
		/// </summary>
		protected override bool AbortInit
		{
			get
			{
				return !GetArgument<License.LicenseModuleMapProvider>().HasModule(FeatureModule.Time_OCS);
			}
		}

		private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
		{
			if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("Grid_InvalidatedFromTimer"));
			// Checks for null because the event has no subscribers until some consumer attaches.
			if (CollectionUpdated != null)
				CollectionUpdated(this, e);
		}

		/// <summary>
		/// Returns whatever the grid currently shows, so the set of users follows filtering and
		/// scrolling of the Gantt view.
		/// </summary>
		public IEnumerable<User> GetCurrentCollection()
		{
			return gantt.CurrentView;
		}

		public event EventHandler CollectionUpdated;
	}
}
