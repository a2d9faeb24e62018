/*
 * Connects the social standard messages to the configuration system. The constructor registers a
 * terminal for the switch_social_standard_messages endpoint and then forces it to initialize. The
 * terminal's control stores the message manager in the string entry by serializing it, and loads
 * it back by deserializing. The control's change event is routed straight to the manager's
 * MessagesChanged event.
 */
using System;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.SwitchSocial;

namespace Brivevan.Cs.Plugins.Switch.Config
{
	internal class StandardSocialMessageConfig
	{
		StandardMessageManager standardsocialmessagemanager;

		/// <summary>
		/// Returns the manager passed to the constructor. This class never replaces it.
		/// </summary>
		public StandardMessageManager StandardSocialMessageManager
		{
			get
			{
				return standardsocialmessagemanager;
			}
		}

		/// <summary>
		/// The terminal is registered with the controller before ForceInit runs, so the first
		/// create, set and init cycle happens on a terminal the controller already knows.
		/// </summary>
		public StandardSocialMessageConfig (
		ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs> configcontroller,
		StandardMessageManager standardsocialmessagemanager,
		App.Zydesk.Features.Language.Config.LanguageConfig langconf)
		{
			this.standardsocialmessagemanager = standardsocialmessagemanager;
			ConfigTerminal cterminal = new ConfigTerminal (standardsocialmessagemanager, configcontroller.StringConfigEntryHandler, langconf);

			configcontroller.RegisterTerminal (App.Zydesk.ConfigEndpoint.switch_social_standard_messages, cterminal);
			cterminal.ForceInit ();
		}

		/// <summary>
		/// Binds the string config entry of the switch_social_standard_messages ID to a
		/// configurator control.
		/// </summary>
		class ConfigTerminal : FormTerminals<App.Zydesk.ConfigEndpoint>.TypeControl<string, App.Zydesk.ConfigIDs, ConfigTerminal.ConfigStandardSocialMesssageManagerConfigurator>
		{
			/// <summary>
			/// Created and initialized once in the constructor. ControlCreate returns this same
			/// instance each time it is called, so every cycle works on one control.
			/// </summary>
			ConfigStandardSocialMesssageManagerConfigurator _control;
			StandardMessageManager standardsocialmessagemanager;


			protected override bool DisposeCancel
			{
				get
				{
					return true;
				}
			}

			public ConfigTerminal (StandardMessageManager standardsocialmessagemanager, IConfigEntryHandler<string, App.Zydesk.ConfigIDs> configentryhandler, LanguageConfig langconf)
				: base (App.Zydesk.ConfigEndpoint.switch_social_standard_messages, App.Zydesk.ConfigIDs.switch_social_standard_messages, configentryhandler)
			{
				this.standardsocialmessagemanager = standardsocialmessagemanager;
				_control = new ConfigStandardSocialMesssageManagerConfigurator ();
				_control.Init (standardsocialmessagemanager);
			}

			/// <summary>
			/// Exposes the protected Create_Set_Init so that the outer constructor can run it
			/// immediately.
			/// </summary>
			public void ForceInit ()
			{
				Create_Set_Init ();
			}

            protected override ConfigStandardSocialMesssageManagerConfigurator ControlCreate()
			{
				return _control;
			}

            /// <summary>
            /// Adapts the manager configurator to IConfigControl&lt;string&gt; through the
            /// standardemailmessagemanager field it inherits from the base configurator.
            /// </summary>
            public class ConfigStandardSocialMesssageManagerConfigurator : StandardSocialMessageManagerConfigurator, FormTerminals<App.Zydesk.ConfigEndpoint>.IConfigControl<string>
			{
				/// <summary>
				/// The stored value is the manager serialized to a string. Setting the value
				/// deserializes the string back into that same manager.
				/// </summary>
				public string Value
				{
					get
					{
						return standardemailmessagemanager.Serialize ();
					}

					set
					{
						standardemailmessagemanager.Deserialize (value);
					}
				}

				/// <summary>
				/// Subscriptions are passed straight through to MessagesChanged, so listeners are
				/// notified whenever the manager's messages change, and the control keeps no
				/// handler list of its own.
				/// </summary>
				public event EventHandler ValueChanged
				{
					add
					{
						standardemailmessagemanager.MessagesChanged += value;
					}

					remove
					{
						standardemailmessagemanager.MessagesChanged -= value;
					}
				}
			}
		}
	}
}
