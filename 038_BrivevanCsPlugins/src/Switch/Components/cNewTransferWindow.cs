/*
 * Creates the transfer window feature, a host form wrapping a TransferWindow view bound to the
 * state machine, language texts and channel target manager. The constructor declares the license
 * and the components it needs; Init builds the host and, when a main form exists, registers it as
 * an MDI child with layout and skin handling. The view reports through a callback whether it needs
 * attention, and the host is marked for attention only while it is hidden.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.Views;
using Brivevan.Cs.Mod.Switch.NewTransferWindow.ViewModels;
using Brivevan.Cs.Mod.ZydeskUser;
using StateMachine.StateMachineHelpers;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cNewTransferWindow : FeatureComponent<Mod.Switch.NewTransferWindow.Views.TransferWindowHost>
    {

        StateMachine.StateMachine statemachine;
        IZydeskForm zydeskForm;
        LanguageConfig languageConf;

        /// <summary>
        /// Last attention flag the view reported; kept so it can be applied again whenever
        /// visibility changes.
        /// </summary>
        bool attention = false;

        public cNewTransferWindow()
            : base(FeatureLicense.SwitchTransferWindow)
        {
            // Each Require call names a component Init later reads through GetArgument, the state
            // machine among them.
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<ChannelTargetManager, cChannelTargetManager>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            
        }

        protected override void Init(out TransferWindowHost data)
        {
            statemachine = GetArgument<StateMachine.StateMachine>();
            zydeskForm = GetArgument<IZydeskForm>();
            languageConf = GetArgument<LanguageConfig>();
            // TransferRequireAttention is handed to the view as its callback for attention
            // requests.
            data = new TransferWindowHost(new TransferWindow(statemachine, new TransferWindowLanguage(languageConf), GetArgument<ChannelTargetManager>(), TransferRequireAttention));
            data.BorderWidth = 0;
            data.MinimumSize = new Size(203, 134);
            data.Text = languageConf.EntryString(Brivevan.Cs.App.Zydesk.LanguageIdentifiers.TransferWindow);

            // Without a main form the host is not owned, registered as an MDI child, laid out or
            // skinned.
            if (zydeskForm != null)
            {
                data.Owner = zydeskForm as Brivevan.Cs.App.Zydesk.Features.MainForm.ZydeskForm;
                var layout = GetArgument<LayoutHandler>();
                var tsbitem = zydeskForm.RegisterMdiChildForm(data, "switch_transferwindow");
                layout.Register(new MdiChildLayoutHandler(tsbitem, data, zydeskForm.Form, "mdiform_switch_transferwindow"));
                GetArgument<SkinProvider>().Register<MdiChildForm>(data).Register(data.DockStripPainter as Brivevan.Cs.Mod.Form.DockStripPainters.LookitPainter);
            }

            data.VisibleChanged += OnVisibilityChanged;
            
        }

        void OnVisibilityChanged(Object sender, EventArgs e)
        {
            // Attention shows only while hidden: if the flag is true, showing the window clears
            // the mark and hiding it sets the mark again.
            TData.SetAttention(attention && !TData.Visible);
        }

        void TransferRequireAttention(bool att)
        {
            attention = att;
            TData.SetAttention(attention && !TData.Visible);
        }
    }
}
