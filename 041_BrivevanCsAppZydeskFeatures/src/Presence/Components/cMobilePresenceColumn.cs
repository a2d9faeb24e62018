/*
 * Adds a mobile-phone presence column to the user Gantt grid, but only when the
 * Time_Mobile_Presence licence module is present. It can also serve as one source for the presence
 * aggregator. Init builds a presence provider for the MobilePhone status type, a painter
 * configured with a country code read from the mobile configuration, and the column, then
 * registers the column with the grid, the user column and the layout handler. Membership in the
 * aggregator follows the UseMobile setting, both at Init and again on each configuration Apply.
 * GetStatus maps the mobile status to aggregator presence values, and UserUpdated forwards
 * per-user changes from the provider.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Presence.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Status;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.Presence.Components
{
    using Mobile = Brivevan.Cs.Lib.Net.GateKeeper.services.Data.Mobile;
	using Brivevan.Cs.Mod.User;
	using ZydeskUser = Brivevan.Cs.Mod.ZydeskUser;

	/// <summary>
	/// Implements IPresenceProvider&lt;User&gt; so the aggregator can query GetStatus and listen to
	/// UserUpdated.
	/// </summary>
	class cMobilePresenceColumn : FeatureComponent<MobilePresenceColumn>, ICollectionProvider, IPresenceProvider<User>
	{
		private IGant<User> gantt;

		private const string logId = "MobilePresenceColumn";

		/// <summary>
		/// Mirrors whether this instance is currently registered with the aggregator, so that Apply
		/// registers or deregisters only on a real change.
		/// </summary>
		private bool aggregating = false;

		/// <summary>
		/// Kept as a field because GetStatus and the UserUpdated relay both use it after Init.
		/// </summary>
		private GateKeeperPresenceProvider<Mobile> gateKeeperPresenceProvider;

		private LanguageConfig langconf;

		public cMobilePresenceColumn()
			: base(FeatureLicense.Time)
		{
			RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
			RequireFeatureComponent<IGant<User>, Gant.Components.cGant>();
			RequireFeatureComponent<ZydeskUser.LayoutHandler, Layout.Components.cLayoutHandler>();
			RequireBackendComponent<License.LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
			RequireFeatureComponent<Features.StringFormatter.Config.Config, Features.StringFormatter.Components.cConfig>();
			RequireFeatureComponent<ISecurityProvider, Operator.Components.cSecurityProvider>();
			RequireFeatureComponent<Features.User.ZUserColumn, Features.User.Components.cZUserColumn>();
			RequireBackendComponent<Brivevan.Cs.Mod.User.UserBaseProvider, Features.User.Components.cUserBaseProvider>();
			RequireFeatureComponent<GateKeeperPresenceManager, cGateKeeperPresenceManager>();
			RequireBackendComponent<ConfReader, Features.Configuration.Components.cConfReader>();
			RequireFeatureComponent<PresenceAggregator, cPresenceAggregator>();
			RequireFeatureComponent<PresenceAggregatorConfig, cPresenceAggregatorConfig>();
			RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Features.Configuration.Components.cConfiguration>();
		}

		/// <summary>
		/// Reports an abort whenever the licence map lacks the Time_Mobile_Presence module.
		/// </summary>
		protected override bool AbortInit
		{
			get
			{
				return !GetArgument<License.LicenseModuleMapProvider>().HasModule(FeatureModule.Time_Mobile_Presence);
			}
		}

		protected override void Init(out MobilePresenceColumn data)
		{
			GateKeeperPresenceManager manager = GetArgument<GateKeeperPresenceManager>();
			this.gateKeeperPresenceProvider = new GateKeeperPresenceProvider<Mobile>(
				manager,
				Lib.Net.GateKeeper.services.Data.Status.StatusType.MobilePhone,
				this,
				GetArgument<Brivevan.Cs.Mod.User.UserBaseProvider>().OwnUser.Dn);

			this.langconf = GetArgument<LanguageConfig>();
			StringFormatter.Config.Config conf = GetArgument<StringFormatter.Config.Config>();
			ISecurityProvider secProv = GetArgument<ISecurityProvider>();
			// Takes the countryCode entry from the mobile settings read through ConfReader and
			// hands it to the painter.
			string countryCode = Extension.GetMobileConfig(GetArgument<ConfReader>())[Brivevan.Cs.App.Zydesk.Mobile.countryCode];
			MobilePresenceColumnPainter painter = new MobilePresenceColumnPainter(this.langconf, conf, secProv, countryCode);

			Features.User.ZUserColumn userColumn = GetArgument<Features.User.ZUserColumn>();

			gantt = GetArgument<IGant<User>>();
			ZydeskUser.LayoutHandler layout = GetArgument<ZydeskUser.LayoutHandler>();

			string mobilePresenceTimeCol = this.langconf.EntryString(LanguageIdentifiers.mobile_presence_time_column);

			// Both subscriptions are made before the column is created, so no grid refresh or
			// provider update after this point is lost.
			this.gantt.Grid.InvalidatedFromTimer += Grid_InvalidatedFromTimer;
			this.gateKeeperPresenceProvider.UserUpdated += GateKeeperPresenceProvider_UserUpdated;
			// PreparePhonenumber is passed as a callback that the column applies to phone numbers.
			data = new MobilePresenceColumn(this.gateKeeperPresenceProvider, painter, mobilePresenceTimeCol, PreparePhonenumber);
			data.TextId = "gantcolumnmobilepresence";
			gantt.RegisterColumn(data);

			// Links the user column's "mobilephone" destination to this column.
			userColumn.SetDestination("mobilephone", data);

			layout.Register(new Lib.Windows.Forms.GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Gantt));

			// Registers with the aggregator only when UseMobile is set at startup; later changes
			// are handled in CMobilePresenceColumn_Apply.
			if (GetArgument<Features.Presence.Config.PresenceAggregatorConfig>().UseMobile)
			{
				this.aggregating = true;
				GetArgument<PresenceAggregator>().RegisterProvider(this);
			}

			// Every configuration Apply rechecks UseMobile against the current registration.
			GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>().Apply += this.CMobilePresenceColumn_Apply;
		}

		/// <summary>
		/// Re-raises the provider's per-user update under this component's own UserUpdated event,
		/// passing the same dn.
		/// </summary>
		private void GateKeeperPresenceProvider_UserUpdated(string dn)
		{
			if (UserUpdated != null)
			{
				UserUpdated(dn);
			}
		}

		private void CMobilePresenceColumn_Apply(object sender, EventArgs e)
		{
			bool checkBoxState = GetArgument<PresenceAggregatorConfig>().UseMobile;
			// Does nothing when the setting is unchanged, so repeated Apply calls never register
			// the same provider twice or deregister it when it is not registered.
			if (checkBoxState != this.aggregating)
			{
				if (checkBoxState)
				{
					this.aggregating = true;
					GetArgument<PresenceAggregator>().RegisterProvider(this);
				}
				else
				{
					this.aggregating = false;
					GetArgument<PresenceAggregator>().DeregisterProvider(this);
				}
			}
		}

		/// <summary>
		/// Maps the provider's Mobile status for the user: Ready gives present, Busy gives busy,
		/// and a null result or any other status keeps the default of none with empty text.
		/// </summary>
		public PresenceInfo GetStatus(User user)
		{
			// This default is what the aggregator receives for unknown users or for statuses other
			// than Ready and Busy.
			PresenceInfo status = new PresenceInfo(PresenceInfo.PresenceStatus.none, string.Empty);

			Mobile mobilStatus = gateKeeperPresenceProvider.Request(user);
			if (mobilStatus != null)
			{
				switch (mobilStatus.Status)
				{
					case StatusValue.Ready:
						status = new PresenceInfo(PresenceInfo.PresenceStatus.present, String.Empty);
						break;
					case StatusValue.Busy:
						status = new PresenceInfo(PresenceInfo.PresenceStatus.busy, String.Empty);
						break;
				}
			}
			return status;
		}

		#region IPresenceProvider Member
		public event PresenceAggregator<User>.PresenceEventHandler UserUpdated;
		#endregion

		/// <summary>
		/// Returns the number unchanged; the column receives it as its phone-number preparation
		/// step.
		/// </summary>
		public string PreparePhonenumber(string phonenumber)
		{
			return phonenumber;
		}

		/// <summary>
		/// Turns each timer-driven grid invalidation into CollectionUpdated for the presence
		/// provider.
		/// </summary>
		private void Grid_InvalidatedFromTimer(object sender, EventArgs e)
		{
			if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, string.Format("Grid_InvalidatedFromTimer"));
			if (CollectionUpdated != null)
				CollectionUpdated(this, e);
		}

		/// <summary>
		/// The users currently shown in the grid, as read by the presence provider.
		/// </summary>
		public IEnumerable<User> GetCurrentCollection()
		{
			return gantt.CurrentView;
		}

		/// <summary>
		/// Localised name of this presence source, with "Mobile" as the second argument to
		/// EntryString.
		/// </summary>
		public string DisplayName
		{
			get { return langconf.EntryString(LanguageIdentifiers.mobile, "Mobile"); }
		}

		public event EventHandler CollectionUpdated;
	}
}
