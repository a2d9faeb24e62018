/*
 * Adds an Agent Extension entry to the Tools menu that opens a dialog for entering a phone number,
 * and routes the user's destination to that number through the state machine's SetUserDestination.
 * The dialog's enable, disable and delete events update two shared fields, the stored number and
 * the enabled flag, along with the menu item's text and check mark. When the state machine reports
 * that Connected has changed, the stored number is applied again if it is enabled and not empty.
 * Init must run before any menu click, because the click handler and dialog handlers use the
 * language config and state machine it fetches.
 */
using StateMachine;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms.Integration;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.AgentExtension;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cAgentExtension : FeatureComponent<cAgentExtension>
    {
        /// <summary>
        /// Tag passed with every log entry from this component.
        /// </summary>
        private const string logId = "AgentExtension";

        private LanguageConfig _langConf;
        private IZydeskForm _mainForm;

        private ExtendedToolStripMenuItem _agentExtension;

        /// <summary>
        /// Last number entered in the dialog; disabling keeps it so the dialog reopens prefilled,
        /// and only the delete event clears it.
        /// </summary>
        string agentPhoneExtension = "";
        /// <summary>
        /// True while the stored number is applied as the user destination; read on reconnect and
        /// passed to the dialog to show its current state.
        /// </summary>
        bool extensionEnabled = false;

        StateMachine.StateMachine newStateMachine = null;

        /// <summary>
        /// Each Require call declares a component that Init later fetches with GetArgument.
        /// </summary>
        public cAgentExtension() : base()
        {
            this.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            this.RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequirePreComponent<Controller, Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
            this.RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            this.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
        }

        protected override void Init(out cAgentExtension data)
        {
            data = this;
            List<IExtendedToolStripItem> menuItems = new List<IExtendedToolStripItem>();

            // Subscribed before the try block, so reconnect handling stays wired even if the menu
            // setup below throws.
            newStateMachine  = this.GetArgument<StateMachine.StateMachine>();
            newStateMachine.PropertyChanged += NewStateMachine_PropertyChanged;

            try
            {
                _langConf = this.GetArgument<LanguageConfig>();
                _mainForm = this.GetArgument<IZydeskForm>();

                // Label is localized with "Agent Extension" as fallback; the enable and delete
                // handlers rebuild the same text.
                _agentExtension = new ExtendedToolStripMenuItem("agent_extension", _langConf.EntryString(LanguageIdentifiers.string_agentextension, "Agent Extension"), false);
                menuItems.Add(new ExtendedToolStripSeparator("agent_extension_separator", "Atent Extension Separator"));
                menuItems.Add(_agentExtension);

                _mainForm.RegisterToolStripMenuItems(MenuStripPath.MSP_TOOLS, menuItems, MenuStripItemPosition.MSIP_AFTER_ITEM_WITH_NAME);

                _agentExtension.Click += _agentExtension_Click;

                Log.LogOkLowLevel(logId, "cAgentExtension initialized");
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, "cAgentExtension initialization Error", e);
            }
        }

        /// <summary>
        /// Reacts only to the Connected property. Example: with "204" enabled, a drop and reconnect
        /// raises Connected = true and SetUserDestination("204") is sent again.
        /// </summary>
        private void NewStateMachine_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName.Equals("Connected"))
            {
                bool connected = newStateMachine.Connected;

                Log.LogOkLowLevel(logId, string.Format("NewStateMachine_PropertyChanged, connected = {0}", connected));

                if (connected && extensionEnabled && ! string.IsNullOrEmpty(agentPhoneExtension))
                {
                    EnableExtension(agentPhoneExtension);
                }
            }
        }

        /// <summary>
        /// Sets the destination and marks it enabled; the only return path returns true, which the
        /// enable handler uses to set Handled.
        /// </summary>
        private bool EnableExtension(string extension)
        {
            Log.LogOkLowLevel(logId, "EnableExtension, extension = " + extension);

            newStateMachine.SetUserDestination(extension);

            extensionEnabled = true;

            return true;
        }

        /// <summary>
        /// An empty string clears the destination; the stored number and the menu text are left
        /// unchanged.
        /// </summary>
        private void DisableExtension()
        {
            Log.LogOkLowLevel(logId, "DisableExtension");

            newStateMachine.SetUserDestination("");

            extensionEnabled = false;
        }

        /// <summary>
        /// Each click builds a new dialog with its own handlers, and ShowDialog blocks until it
        /// closes.
        /// </summary>
        private void _agentExtension_Click(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, "_agentExtension_Click");



            AgentExtensionControl extentionControl = new AgentExtensionControl();
            extentionControl.EnableButtonClicked += ExtensionControl_EnableButtonClicked;
            extentionControl.DisableButtonClicked += ExtensionControl_DisableButtonClicked;
            extentionControl.DeleteExtensionEvent += ExtensionControl_DeleteExtensionEvent;


            extentionControl.Localize(
                _langConf.EntryString(LanguageIdentifiers.string_entextension, "Enter Number"),
                _langConf.EntryString(LanguageIdentifiers.string_number, "Number"),
                _langConf.EntryString(LanguageIdentifiers.string_enable, "Enable"),
                _langConf.EntryString(LanguageIdentifiers.string_disable, "Disable"),
                _langConf.EntryString(LanguageIdentifiers.string_cancel, "Cancel"));
           

            // Prefills the number and enabled state from the fields so the dialog reflects what is
            // currently applied.
            extentionControl.AgentExtensionNumber = agentPhoneExtension;
            extentionControl.SetCaretAtEnd();
            extentionControl.ExtensionEnabled(extensionEnabled);
            // Lets the WPF window receive keyboard input when it is opened from the Windows Forms
            // host.
            ElementHost.EnableModelessKeyboardInterop(extentionControl);

            extentionControl.ShowDialog();

        }

        /// <summary>
        /// Removes the extension entirely: clears the destination, forgets the number and returns
        /// the menu label to plain text without a check mark.
        /// </summary>
        private void ExtensionControl_DeleteExtensionEvent(object sender, RoutedEventArgs e)
        {
            Log.LogOkLowLevel(logId, "ExtensionControl_DeleteExtensionEvent");

            DisableExtension();

            agentPhoneExtension = "";
            _agentExtension.Text = _langConf.EntryString(LanguageIdentifiers.string_agentextension, "Agent Extension"); 
            _agentExtension.Checked = false;
            extensionEnabled = false;

            // Marks the routed event handled once the state has been reset.
            e.Handled = true;
        }

        /// <summary>
        /// Unchecks the menu item but keeps the number in its text, so a later enable can reuse it.
        /// </summary>
        private void ExtensionControl_DisableButtonClicked(object sender, RoutedEventArgs e)
        {
            Log.LogOkLowLevel(logId,"ExtensionControl_DisableButtonClicked");

            _agentExtension.Checked = false;
            DisableExtension();

            e.Handled = true;
        }

        /// <summary>
        /// Stores the number and shows it in the menu, e.g. "Agent Extension 204", before applying
        /// it as the destination.
        /// </summary>
        private void ExtensionControl_EnableButtonClicked( object sender, string extension, RoutedEventArgs e)
        {
            Log.LogOkLowLevel(logId, "ExtensionControl_EnableButtonClicked, extension = " + extension );

            agentPhoneExtension = extension;
    
            _agentExtension.Checked = true;
            _agentExtension.Text = _langConf.EntryString(LanguageIdentifiers.string_agentextension, "Agent Extension") +" " + agentPhoneExtension;

            if (EnableExtension(agentPhoneExtension))
            {
                e.Handled = true;
            }
        }
    }
}
