/*
 * Builds the switch plugin's behaviour checkboxes, binds each one to a config endpoint and ID
 * through the controller's string entry handler, and registers them with the configurator
 * according to which licensed feature modules are present. Every terminal is constructed in the
 * constructor whether or not it is registered, so the properties never return null. Labels come
 * from the language config, with English fallback text. When the queue module is present, the
 * startup-active box controls the administer-queues box. Two nested checkbox subclasses supply the
 * value used when loading a stored setting fails.
 */
using System;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Config
{
    public class Behaviour
    {
        /// <summary>
        /// Constructed as a ConnectionStartupTerminal, so a failed load reads as checked.
        /// ConnectAtStartup exposes only its bool value.
        /// </summary>
        private FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> connectatstartup;
        private FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> keyboarddirectnumpad;
        private FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> useenteranddial;
        /// <summary>
        /// Typed as the nested DCheckBox so the constructor can pass its own fallback value for a
        /// failed load.
        /// </summary>
        private DCheckBox showqueuewarning;
        private FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> showadministerqueueatstartup;
        private DCheckBox setInactiveWhenWindowsIsLocked;

        public bool ConnectAtStartup
        {
            get
            {
                return connectatstartup.Value;
            }
        }

        /// <summary>
        /// Returns the terminal itself rather than its bool, so callers can read Value or subscribe
        /// to it. The object exists even when it was not registered.
        /// </summary>
        public FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> KeyboardDirectNumpad
        {
            get
            {
                return keyboarddirectnumpad;
            }
        }

        public bool UseEnterAndDial
        {
            get
            {
                return useenteranddial.Value;
            }
        }

        public FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> ShowQueueWarning
        {
            get
            {
                return showqueuewarning;
            }
        }

        public FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> ShowAdministerQueueAtStartup
        {
            get
            {
                return showadministerqueueatstartup;
            }
        }

        public FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs> SetInactiveWhenWindowsisLocked
        {
            get
            {
                return setInactiveWhenWindowsIsLocked;
            }
        }
        /// <summary>
        /// All six terminals are created before any registration, so fields and properties are
        /// usable whichever modules are licensed.
        /// </summary>
        public Behaviour(ConfiguratorController<App.Zydesk.ConfigEndpoint, App.Zydesk.ConfigIDs> conf, App.Zydesk.Features.Language.Config.LanguageConfig langconf, App.Zydesk.Features.License.LicenseModuleMapProvider modulemap)
        {
            // ConnectionStartupTerminal sets its endpoint and config ID in its own base call, so
            // only the entry handler is passed here.
            connectatstartup = new ConnectionStartupTerminal(conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(App.Zydesk.LanguageIdentifiers.StartupActive, "Start up as 'Active'")
            };

            showadministerqueueatstartup = new FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs>(App.Zydesk.ConfigEndpoint.switch_startup, App.Zydesk.ConfigIDs.switch_administer_queue_at_startup, conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(App.Zydesk.LanguageIdentifiers.ShowAdministerQueuesAtStartup, "Show Administer Queues dialog at startup")
            };

            keyboarddirectnumpad = new FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs>(App.Zydesk.ConfigEndpoint.LimitedBehaviour, App.Zydesk.ConfigIDs.switch_keyboard, conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(App.Zydesk.LanguageIdentifiers.KeyboardDirectNumpad, "Redirect numpad to dial field")
            };

            useenteranddial = new FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs>(App.Zydesk.ConfigEndpoint.LimitedBehaviour, App.Zydesk.ConfigIDs.switch_keyboard_enterdial, conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(App.Zydesk.LanguageIdentifiers.UseEnterAndDial, "Use Enter to dial from textbox")
            };

            // The leading false is the value HandleLoadError substitutes when loading fails. Group
            // puts the box under the administer-queues heading.
            showqueuewarning = new DCheckBox(false, App.Zydesk.ConfigEndpoint.Behaviour, App.Zydesk.ConfigIDs.switch_show_queue_warning, conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(App.Zydesk.LanguageIdentifiers.ShowLastSubscriberStopsQueueWarning, "Show warning when unsubscribing queue and last subscriber"),
                Group = langconf.EntryString(App.Zydesk.LanguageIdentifiers.QueuesEntryGroup, "Administer Queues")
            };

            setInactiveWhenWindowsIsLocked = new DCheckBox(false, App.Zydesk.ConfigEndpoint.Behaviour, App.Zydesk.ConfigIDs.switch_set_inactive_when_windows_is_locked, conf.StringConfigEntryHandler)
            {
                Desc = langconf.EntryString(App.Zydesk.LanguageIdentifiers.SetInactiveWhenWindowsIsLocked, "Set agent inactive when windows is locked"),
                Group = langconf.EntryString(App.Zydesk.LanguageIdentifiers.WorkmodeGroup, "Workmode")
            };

            // These two boxes are registered whatever modules are present.
            conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.Behaviour, setInactiveWhenWindowsIsLocked);
            conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.switch_startup, connectatstartup);

            // Without Switch_Queue, these three boxes exist but are not registered with the
            // configurator.
            if (modulemap.HasModule(App.Zydesk.FeatureModule.Switch_Queue))
            {
                conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.Behaviour, showqueuewarning);
                conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.LimitedBehaviour, keyboarddirectnumpad);
                conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.switch_startup, showadministerqueueatstartup);

                // The startup-active to administer-queues link is wired only here, so without the
                // queue module toggling startup-active leaves that box untouched.
                connectatstartup.ValueChanged += Connectatstartup_ValueChanged;
            }

            // With only external dialing present, this is the path that registers the queue
            // warning box. With both modules present, the same box is passed to RegisterTerminal a
            // second time.
            if (modulemap.HasModule(App.Zydesk.FeatureModule.Switch_ExternalDialing))
            {
                conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.Behaviour, showqueuewarning);
            }

            // The enter-to-dial box is registered whatever modules are present.
            conf.RegisterTerminal(App.Zydesk.ConfigEndpoint.LimitedBehaviour, useenteranddial);
        }

        /// <summary>
        /// Runs on each change of the startup-active value. Unchecking disables the
        /// administer-queues box and also sets it to false, so a disabled box never stays checked.
        /// Checking only re-enables it and leaves its value as it is.
        /// </summary>
        void Connectatstartup_ValueChanged(object sender, EventArgs e)
        {
            if (connectatstartup.Value)
            {
                showadministerqueueatstartup.Enabled = true;
            }
            else
            {
                showadministerqueueatstartup.Enabled = false;
                showadministerqueueatstartup.Value = false;
            }
        }

        /// <summary>
        /// Checkbox whose fallback after a load error is chosen per instance. Both instances here
        /// pass false.
        /// </summary>
        class DCheckBox : FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs>
        {
            private bool defaultcheck;

            public DCheckBox(bool defaultcheck, App.Zydesk.ConfigEndpoint endpoint, App.Zydesk.ConfigIDs configs, IConfigEntryHandler<string, App.Zydesk.ConfigIDs> entryhandler)
                : base(endpoint, configs, entryhandler)
            {
                this.defaultcheck = defaultcheck;
            }

            /// <summary>
            /// Overrides the base hook that receives the loaded value by ref. Replacing it with
            /// defaultcheck makes a failed load read as that default.
            /// </summary>
            protected override void HandleLoadError(ref bool value)
            {
                value = defaultcheck;
            }
        }

        /// <summary>
        /// Startup-active checkbox with a fixed endpoint and config ID.
        /// </summary>
        class ConnectionStartupTerminal : FormTerminals<App.Zydesk.ConfigEndpoint>.CheckBox<App.Zydesk.ConfigIDs>
        {
            public ConnectionStartupTerminal(IConfigEntryHandler<string, App.Zydesk.ConfigIDs> entryhandler)
                : base(App.Zydesk.ConfigEndpoint.switch_startup, App.Zydesk.ConfigIDs.switch_connectstartup, entryhandler)
            { }

            protected override void HandleLoadError(ref bool value)
            {
                // Makes a failed load read as true, so the agent starts active unless a stored
                // false is read.
                value = true;
            }
        }
    }
}
