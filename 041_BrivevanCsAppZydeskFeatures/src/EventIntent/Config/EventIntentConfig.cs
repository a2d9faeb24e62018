/*
 * Registers the intent binding editor as a string configuration entry on the events endpoint. The
 * nested ConfigTerminal gives the configuration system one pre-initialized
 * ConfigIntentManagerConfigurator. That control's Value is the IntentManager's serialized form,
 * and its ValueChanged follows PairsChanged. Stored values therefore reach the manager through
 * Deserialize, and binding edits are read back through Serialize.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using System;

namespace Brivevan.Cs.App.Zydesk.Features.EventIntent.Config
{
	public class EventIntentConfig
	{
		private class ConfigTerminal : FormTerminals<ConfigEndpoint>.TypeControl<string, ConfigIDs, ConfigTerminal.ConfigIntentManagerConfigurator>
		{
			public class ConfigIntentManagerConfigurator : ItentManagerConfigurator, FormTerminals<ConfigEndpoint>.IConfigControl<string>
			{
				public string Value
				{
					get
					{
						return IntentManager.Serialize();
					}
					set
					{
						IntentManager.Deserialize(value);
					}
				}

				/// <summary>
				/// Mapped only to PairsChanged, so changes to the trigger or handler lists do not
				/// count as a change to the stored value.
				/// </summary>
				public event EventHandler ValueChanged
				{
					add
					{
						IntentManager.PairsChanged += value;
					}
					remove
					{
						IntentManager.PairsChanged -= value;
					}
				}
			}

			private ConfigIntentManagerConfigurator _control;

			protected override bool DisposeCancel => true;

			/// <summary>
			/// The control is built and bound to the manager here, before the terminal ever asks
			/// for it.
			/// </summary>
			public ConfigTerminal(IntentManager intentmanager, IConfigEntryHandler<string, ConfigIDs> configentryhandler) : base(ConfigEndpoint.events, ConfigIDs.event_intents, configentryhandler)
			{
				_control = new ConfigIntentManagerConfigurator();
				_control.Init(intentmanager);
			}

			public void ForceInit()
			{
				Create_Set_Init();
			}

			/// <summary>
			/// Returns the same control built in the constructor on every call rather than creating
			/// a new one.
			/// </summary>
			protected override ConfigIntentManagerConfigurator ControlCreate()
			{
				return _control;
			}
		}

		public EventIntentConfig(ConfiguratorController<ConfigEndpoint, ConfigIDs> configcontroller, IntentManager intentmanager)
		{
			ConfigTerminal cterm = new ConfigTerminal(intentmanager, configcontroller.StringConfigEntryHandler);
			configcontroller.RegisterTerminal(ConfigEndpoint.events, cterm);
			cterm.ForceInit();
		}
	}
}
