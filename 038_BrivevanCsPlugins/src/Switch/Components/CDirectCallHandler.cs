/*
 * Builds the receptionist phone window and wires it to the switch through a DirectCallHandler
 * created over the state machine, the window and the operator call controller. Init creates the
 * window and its caller and state grid columns, registers it as an MDI child with layout and skin
 * support, and fills its toolstrip with a DTMF button, a dial-number box and Dial, Pickup and End
 * actions. The event handlers run after Init and use the fields it sets. CallsChanged rebinds the
 * grid, the switch-link event turns the DTMF button on or off, and typing in the number box
 * filters the text and enables Dial.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.ID.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.Events;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Switch.Properties;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.ToolStripItems;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Component whose data is the DirectCallHandler built in Init, constructed with the
    /// HotlineClient and CallCenterAgent feature licenses.
    /// </summary>
    class cDirectCallHandler : FeatureComponent<Brivevan.Cs.Mod.Switch.DirectCallHandler>
    {
        // views and controls
        private Brivevan.Cs.Mod.Switch.DirectCallWindow window;
        /// <summary>
        /// Source of the call manager and connection manager used below; it is also passed into the
        /// handler and into the Dial and Pickup actions.
        /// </summary>
        private IStateMachine statemachine;
        // helper objects
        private NumPadFocusToolStripTextBox dialnumber;
        /// <summary>
        /// Dial action; dialnumber_TextChanged sets Enabled so it is usable only while the number
        /// box holds at least one character.
        /// </summary>
        private DeviceDial dial;
        /// <summary>
        /// Keypad popup toggled by the dtmf button; each clicked digit goes to the call manager.
        /// </summary>
        private DTMFPopup dtmfpopup;
        private ToolStripButton dtmf;
        /// <summary>
        /// Taken from statemachine.CallManager in Init; it receives DTMF digits and raises the
        /// switch-link changes that decide whether DTMF is usable.
        /// </summary>
        private ICallManager callmanager;

        public cDirectCallHandler()
            : base(new FeatureLicense[] { FeatureLicense.HotlineClient, FeatureLicense.CallCenterAgent })
        {
            // Each dependency declared here is fetched again in Init through GetArgument with the
            // same service type.
            RequireFeatureComponent<Brivevan.Cs.Mod.Switch.IStateMachine, cStateMachine>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider, cSkinProvider>();
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, Brivevan.Cs.App.Zydesk.Features.Layout.Components.cLayoutHandler>();

            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, cLanguageConfig>();

            RequireFeatureComponent<PhoneActionTargetHandler, cPhoneActionTargetHandler>();
            RequireFeatureComponent<Brivevan.Cs.Mod.Operator.OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<Brivevan.Cs.Mod.Operator.CallCenterUserProvider, cCallCenterUserProvider>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Operator.CallCenter, cCallCenter>();
        }

        protected override void Init(out Brivevan.Cs.Mod.Switch.DirectCallHandler data)
        {
            // Kept in a field because the link-change handler and the toolstrip actions need it
            // after Init returns.
            statemachine = GetArgument<Brivevan.Cs.Mod.Switch.IStateMachine>();
            LanguageConfig languageConfig = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();
            LanguageConfig conf = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();

            window = new Brivevan.Cs.Mod.Switch.DirectCallWindow();
            // EntryString looks up the localized text and falls back to the given English literal.
            window.Text = conf.EntryString(LanguageIdentifiers.DevicePhoneWindowTitle, "Receptionist phone");
            Brivevan.Cs.Mod.Operator.OperatorGenerator operatorGenerator = GetArgument<Brivevan.Cs.Mod.Operator.OperatorGenerator>();
            data = new Brivevan.Cs.Mod.Switch.DirectCallHandler(statemachine, window, operatorGenerator.CallController);
            // The handler reports the switch user state to the connection manager, so it is
            // registered before any toolstrip action is created.
            statemachine.ConnectionManager.RegisterSwitchUserStateProvider(data);

            // adding columns to the device window 
            DeviceCallProvider deviceprovider = new DeviceCallProvider();
            // Each column gets its own Clone of one DeviceCallProvider; the painter decides
            // whether the column draws the caller or the call state.
            DeviceCallColumn nameCol = new DeviceCallColumn(
                deviceprovider.Clone(),
                new DeviceCallCallerPainter());
            nameCol.Text = conf.EntryString(LanguageIdentifiers.Caller, "Caller");
            DeviceCallColumn stateCol = new DeviceCallColumn(
                deviceprovider.Clone(),
                new DeviceCallStatePainter());
            stateCol.Text = conf.EntryString(LanguageIdentifiers.State, "State");

            window.View.AddColumn(nameCol);
            window.View.AddColumn(stateCol);
            Brivevan.Cs.App.Zydesk.IZydeskForm iform = GetArgument<Brivevan.Cs.App.Zydesk.IZydeskForm>();

            // The returned ToolStripItemProvider is what the MDI layout handler below restores the
            // window through.
            ToolStripItemProvider mdiform = iform.RegisterMdiChildForm(window, window.Id);

            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layout = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();

            // Each layout handler is registered under a fixed string key or the window id, so the
            // window position, designer and column settings are stored and restored under those
            // names.
            layout.Register(new MdiChildLayoutHandler(
                mdiform, window, (MdiMainForm)iform, window.Id));
            layout.Register(new ControlDesignerLayoutHandler(
                window.View.Designer, "switch_device_call_view_designer"));

            layout.Register(new GridColumnLayoutHandler<Brivevan.Cs.Lib.Data.Device.DeviceCall>(
                nameCol, "switch_device_call_window_caller", Brivevan.Cs.Lib.Windows.Forms.LayoutFamily.Domain));
            layout.Register(new GridColumnLayoutHandler<Brivevan.Cs.Lib.Data.Device.DeviceCall>(
                stateCol, "switch_device_call_window_state", Brivevan.Cs.Lib.Windows.Forms.LayoutFamily.Domain));

            // Whenever the handler's call list changes, the grid is pointed at the new collection.
            data.CallsChanged += new EventHandler(data_CallsChanged);
            callmanager = statemachine.CallManager;

            dtmfpopup = new DTMFPopup();
            dtmfpopup.DigitClicked += dtmfpopup_DigitClicked;
            dtmf = new CustomToolstripButton();
            // The button starts disabled with the disabled keypad image; only
            // callmanager_SwitchUserLinkChanged enables it.
            dtmf.BackgroundImage = Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_disabled;
            dtmf.Enabled = false;
            dtmf.BackgroundImageLayout = ImageLayout.Stretch;
            dtmf.AutoSize = false;
            dtmf.Size = new System.Drawing.Size(21, 21);
            dtmf.Click += new EventHandler(dtmf_Click);

            var ico = new GScaleIcon(Resources.numpad_enabled);
            dtmf.ToolTipText = languageConfig.EntryString(LanguageIdentifiers.DTMFButton);
            dtmf.Text = "";

            // Subscribed after dtmf and dtmfpopup exist, because the handler changes both.
            callmanager.SwitchUserLinkChanged += new SwitchUserEventHandler(callmanager_SwitchUserLinkChanged);

            window.RegisterToolStripItem(dtmf);

            // Free-text number entry; TextChanged strips anything that is not a digit or a leading
            // plus.
            dialnumber = new NumPadFocusToolStripTextBox("");
            dialnumber.Width = 100;
            dialnumber.TextChanged += new EventHandler(dialnumber_TextChanged);
            window.RegisterToolStripItem(dialnumber);

            PhoneActionTargetHandler phoneActionTarget = GetArgument<PhoneActionTargetHandler>();

            // Dial reads the number from dialnumber and acts through the handler, phone target
            // handler and state machine, with the call view passed in as well.
            dial = new DeviceDial("switch_device_dial", "Switch Device",
                dialnumber, data, phoneActionTarget, statemachine, window.View);
            dial.Text = languageConfig.EntryString(LanguageIdentifiers.DialButton, "Dial");
            window.RegisterToolStripItem(dial.ToToolStripButton());
            // Pickup

            DevicePick pick = new DevicePick("switch_device_pick", "Switch Device",
                data, window.View, statemachine);
            pick.Text = languageConfig.EntryString(LanguageIdentifiers.Pickup);
            window.RegisterToolStripItem(pick.ToToolStripButton());
            // End
            DeviceEnd end = new DeviceEnd("switch_device_end", "Switch Device",
                data, window.View);
            end.Text = languageConfig.EntryString(LanguageIdentifiers.EndButtonDevice);
            window.RegisterToolStripItem(end.ToToolStripButton());

            // skin provider 
            SkinProvider skinProvider = GetArgument<SkinProvider>();

            // Register returns the provider, so the window and its call view are skinned in one
            // chained call.
            skinProvider.Register(window)
                .Register(window.View);
        }

        /// <summary>
        /// Saves the length before filtering to detect removed characters. Example: typing "+4a5"
        /// gives "+45", the length drops from 4 to 3 and the caret moves to the end. Assigning the
        /// filtered text can raise TextChanged again, but the clean string then passes through
        /// unchanged.
        /// </summary>
        private void dialnumber_TextChanged(object sender, EventArgs e)
        {
            int l = dialnumber.Text.Length;

            dialnumber.Text = CheckAndAdjustNumber(dialnumber.Text);

            if (dialnumber.Text.Length != l)
            {
                // Replacing Text resets the caret, so it is put back at the end for continued
                // typing.
                dialnumber.Select(dialnumber.Text.Length, 0);
            }

            if (dialnumber.Text.Length > 0)
            {
                dial.Enabled = true;
            }
            else
            {
                dial.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps a '+' only at index 0 and every character char.IsDigit accepts, which includes
        /// non-ASCII decimal digits. Examples: "+1-800" gives "+1800", "12+3" gives "123", and an
        /// empty string gives "".
        /// </summary>
        private string CheckAndAdjustNumber(string s)
        {
            string res = "";
            for (int i = 0; i < s.Length; i++)
            {
                if (i == 0 && s[i] == '+')
                {
                    res += s[i];
                }
                if (char.IsDigit(s[i]))
                {
                    res += s[i];
                }
            }

            return res;
        }

        /// <summary>
        /// Digits go straight to the call manager; the popup itself holds no call state.
        /// </summary>
        private void dtmfpopup_DigitClicked(object sender, DTMFPopup.DTMFEventArgs e)
        {
            callmanager.SendDtmf(e.Digits);
        }

        /// <summary>
        /// A second click hides the open popup; otherwise it opens below the toolstrip and stays
        /// inside the screen's working area.
        /// </summary>
        void dtmf_Click(object sender, EventArgs e)
        {
            if (dtmfpopup.Visible)
            {
                dtmfpopup.Hide();
            }
            else
            {
                // Places the popup 5 pixels right of the toolstrip's left edge and 5 pixels below
                // its bottom, converted to screen coordinates.
                dtmfpopup.Location = dtmf.Owner.PointToScreen(new System.Drawing.Point(dtmf.Owner.Left + 5, dtmf.Owner.Top + dtmf.Owner.Size.Height + 5));

                Rectangle r = System.Windows.Forms.Screen.FromControl(dtmf.Owner).WorkingArea;

                // Clamping, for example: a working area bottom of 1040, a popup height of 200 and
                // a computed bottom of 1100 move Top to 840; the right edge is handled the same
                // way.
                if (dtmfpopup.Bottom > r.Bottom)
                {
                    dtmfpopup.Top = r.Bottom - dtmfpopup.Height;
                }

                if (dtmfpopup.Right > r.Right)
                {
                    dtmfpopup.Left = r.Right - dtmfpopup.Width;
                }

                // Kept above other windows so the keypad stays reachable while other windows have
                // focus.
                dtmfpopup.TopMost = true;
                dtmfpopup.Show();

            }

        }

        /// <summary>
        /// The event can arrive off the UI thread; BeginInvoke queues the same handler on the
        /// window's thread and returns without waiting.
        /// </summary>
        private void callmanager_SwitchUserLinkChanged(object sender, Brivevan.Cs.Mod.Switch.SwitchUserEventArgs e)
        {

            if (window.InvokeRequired)
            {

                window.BeginInvoke(new SwitchUserEventHandler(callmanager_SwitchUserLinkChanged), sender, e);

            }
            else
            {



                // DTMF is offered only while the own user has a switch link.
                if (callmanager.OwnUser.HasSwitchLink)
                {

                    dtmf.Enabled = true;

                    dtmf.BackgroundImage = Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_enabled;

                }

                else
                {

                    dtmf.Enabled = false;

                    dtmf.BackgroundImage = Brivevan.Cs.Plugins.Switch.Properties.Resources.numpad_disabled;

                    // Losing the link also closes an open keypad, so no digits can be clicked
                    // without a link.
                    dtmfpopup.Hide();

                }

            }

        }

        /// <summary>
        /// Replaces the grid source with the handler's current Calls instead of editing rows one by
        /// one.
        /// </summary>
        void data_CallsChanged(object sender, EventArgs e)
        {
            window.View.GridSource.Collection = base.TData.Calls;
        }

    }
}
