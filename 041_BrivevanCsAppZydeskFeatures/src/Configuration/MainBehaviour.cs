/*
 * Decides how the main window reacts to incoming calls while minimized or out of focus, from a
 * radio-button choice stored as text. The choice terminal is built and registered only when the
 * license holds the ServiceCenter, ContactCenter or Operator module; otherwise every public
 * property answers false. The properties split the stored value on semicolons and test for
 * particular option names. ControlInit labels the options and, without the ServiceCenter module,
 * hides the show-enqueued option and moves that saved choice to the focus option.
 */
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.Lib.Configuration;
using F = Brivevan.Cs.Lib.Configuration.FormTerminals<Brivevan.Cs.App.Zydesk.ConfigEndpoint>;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
	public class MainBehaviour
	{
		public bool MinimizedShowIncoming
		{
			get
			{
				if (behaviour == null)
					return false;
				return behaviour.ConfigValues.Contains(BehaviourControl.SHOW_ENQUEUED) ||
					   behaviour.ConfigValues.Contains(BehaviourControl.SHOW_ALLWAYS);
			}
		}
		public bool MainformRestoreIncoming
		{
			get
			{
				if (behaviour == null)
					return false;
				// Besides the two button names, a literal "True" stored value also counts as
				// restore: "True" splits to ["True"], so this returns true.
				return 
					behaviour.ConfigValues.Contains(BehaviourControl.RESTORE_ENQUEUED) || 
					behaviour.ConfigValues.Contains("True") ||
					behaviour.ConfigValues.Contains(BehaviourControl.SHOWN_MOVE_TO_FOCUS); 
			}
		}
		
		public bool HideAllways
		{
			get
			{
				if (behaviour == null)
					return false;
				return behaviour.ConfigValues.Contains(BehaviourControl.HIDE_ALLWAYS);
			}
		}
		
		/// <summary>
		/// Stays null when no qualifying module is licensed, which is why each property checks it
		/// first.
		/// </summary>
		private Terminal behaviour = null;
		
		public MainBehaviour(ConfiguratorController<ConfigEndpoint,ConfigIDs> conf, 
						LanguageConfig langconf, LicenseModuleMapProvider modulemap)
		{
            if (modulemap.HasModule(FeatureModule.ServiceCenter_Target) ||
                modulemap.HasModule(FeatureModule.ContactCenter_Target)   ||
                modulemap.HasModule(FeatureModule.Operator_Target)           )
            {
                behaviour = new Terminal(conf.StringConfigEntryHandler, langconf, modulemap);
                conf.RegisterTerminal(ConfigEndpoint.app_behaviour, behaviour);
            }
		}

		/// <summary>
		/// When loading the stored value fails, HandleLoadError sets the checkbox to the
		/// defaultcheck given at construction.
		/// </summary>
		class DCheckBox : F.CheckBox<ConfigIDs>
		{
			private bool defaultcheck;
			public DCheckBox(bool defaultcheck, ConfigEndpoint endpoint, ConfigIDs configs, IConfigEntryHandler<string,ConfigIDs> entryhandler) : base(endpoint, configs, entryhandler)
			{
				this.defaultcheck = defaultcheck;
			}

			protected override void HandleLoadError(ref bool value)
			{
				value = defaultcheck;
			}
		}

		class Terminal : F.TypeControl<string, ConfigIDs, Terminal.ConfigBehaviourControl>
		{
			private LanguageConfig langconf;
			private LicenseModuleMapProvider modulemap;

			internal System.Collections.Generic.List<string> ConfigValues
			{
				// Builds a new list on every read. For example a Value of "a;b" gives ["a","b"],
				// and Contains then needs an exact, case-sensitive match of a whole item.
				get { return new System.Collections.Generic.List<string>(Value.Split(';')); }
			}

			public Terminal(IConfigEntryHandler<string,ConfigIDs> confighandler, LanguageConfig langconf, LicenseModuleMapProvider modulemap) : base(ConfigEndpoint.app_behaviour, ConfigIDs.switch_minimize_mode, confighandler)
			{
				this.langconf = langconf;
				this.modulemap = modulemap;
				
			}

			protected override void ControlInit(ConfigBehaviourControl control)
			{
                base.ControlInit(control);
                
                control.IncomingCallMinimizedText = langconf.EntryString(LanguageIdentifiers.settings_switch_behaviour_incoming_call_when_minimized_not_focused, "Action on Incoming calls when minimized/not in focus");
				control.ShowEnqueuedText          = langconf.EntryString(LanguageIdentifiers.settings_switch_behaviour_minimize_showenqueued);
				control.RestoreEnqueuedText       = langconf.EntryString(LanguageIdentifiers.settings_switch_behaviour_focus_zydesk, "Focus ZyDesk");
				control.HideAllwaysText           = langconf.EntryString(LanguageIdentifiers.settings_switch_behaviour_minimize_no_action, "No Action");
				control.ShownMoveToFocusText      = langconf.EntryString(LanguageIdentifiers.settings_switch_behaviour_minimize_shown_focus);

				// ContactCenter or Operator without ServiceCenter reaches this branch. A saved
				// show-enqueued selection is moved to focus so the selected button is not one
				// whose radio button is hidden.
				if (!modulemap.HasModule(FeatureModule.ServiceCenter_Target))
                {
					control.ShowenqueuedRadioButton = false;
					if (control.SelectedButton == BehaviourControl.SHOW_ENQUEUED)
                    {
						control.SelectedButton = BehaviourControl.RESTORE_ENQUEUED;
						Log.LogOkLowLevel("MainBehaviour", "ControlInit. CC: 'Show minimized window when calls enqueued' replaced with 'Focus ZyDesk'");
					}
				}
			}
			/// <summary>
			/// Adapts BehaviourControl to the configurator's string control interface. Value reads
			/// and writes SelectedButton, and ValueChanged forwards subscriptions to
			/// SelectionChanged, hiding the base ValueChanged so interface subscribers hear
			/// selection changes.
			/// </summary>
			public class ConfigBehaviourControl : BehaviourControl, F.IConfigControl<string>
			{
				public string Value
				{
					get
					{
						return SelectedButton;
					}
					set
					{
						SelectedButton = value;
					}
				}

				public new event System.EventHandler ValueChanged
				{
					add { SelectionChanged += value; }
					remove { SelectionChanged -= value; }
				}
			}
		}
		
		class ConnectionStartupTerminal : F.CheckBox<ConfigIDs>
		{
			public ConnectionStartupTerminal(IConfigEntryHandler<string,ConfigIDs> entryhandler)
						: base(ConfigEndpoint.switch_startup, ConfigIDs.switch_connectstartup, entryhandler)
			{
			}

			/// <summary>
			/// A failed load of the startup-connect switch falls back to checked.
			/// </summary>
			protected override void HandleLoadError(ref bool value)
			{
				value = true;
			}
		}
	}
}
