/*
 * Creates the window for choosing which queues to subscribe to, under the Switch Call Center
 * license. The component also serves as the window's language source: it passes itself in as
 * AdministerQueuesWindow.ILanguage, and each caption is looked up in the language config when it
 * is read.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.AdministerQueues;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
	/// <summary>
	/// The ILanguage members are implemented explicitly, so they can only be reached through that
	/// interface and not as public members of the class.
	/// </summary>
	public class cAdministerQueues : FeatureComponent<AdministerQueuesWindow>, AdministerQueuesWindow.ILanguage
	{
        App.Zydesk.Features.Language.Config.LanguageConfig langconf;
        SwitchConfig config;

		/// <summary>
		/// The license is the only argument passed to the base constructor.
		/// </summary>
		public cAdministerQueues () : base(




		App.Zydesk.FeatureLicense.SwitchCallCenter )
		{
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine> ();
			RequireFeatureComponent<SwitchConfig, cSwitchConfig> ();
		}

		/// <summary>
		/// langconf must be assigned before the window is built, because the window gets this
		/// object as its language source and any caption read during its construction goes through
		/// langconf.
		/// </summary>
		protected override void Init (out AdministerQueuesWindow data)
		{
            langconf = GetArgument<App.Zydesk.Features.Language.Config.LanguageConfig>();
            config = GetArgument<SwitchConfig>();
			data = new AdministerQueuesWindow (GetArgument<StateMachine.StateMachine> (), this, config);
		}

		/// <summary>
		/// Each caption passes an AdministerQueues identifier and an English default to EntryString
		/// on every read.
		/// </summary>
		string AdministerQueuesWindow.ILanguage.AdministerQueues
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueues, "Administer Queues");
			}
		}

		string AdministerQueuesWindow.ILanguage.Subscribed
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueuesSubscribed, "Subscribed");
			}
		}

		string AdministerQueuesWindow.ILanguage.SubscribedTooltip
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueuesSubscribedTooltip, "The queues you are subscribing to");
			}
		}

		string AdministerQueuesWindow.ILanguage.NotSubscribed
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueuesNotSubscribed, "Not Subscribed");
			}
		}

		string AdministerQueuesWindow.ILanguage.NotSubscribedTooltip
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueuesNotSubscribedTooltip, "The queues you are not subscribing to");
			}
		}

		string AdministerQueuesWindow.ILanguage.Save
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueuesSave, "Save");
			}
		}

		string AdministerQueuesWindow.ILanguage.Cancel
		{
			get
			{
				return langconf.EntryString (App.Zydesk.LanguageIdentifiers.AdministerQueuesCancel, "Cancel");
			}
		}
	}
}
