/*
 * Creates the switch mail window and ties it to the main form. Init gathers the state machine, the
 * standard message manager, the mail transporter, the mail shortcuts, the configured signature and
 * the caller lookup, and passes them to MailWindow. It then sets the window title from the
 * language configuration and makes the main form the owner, except in contact-center mode. The
 * window is registered with the layout handler under a fixed key, and hiding it reactivates the
 * main form.
 */
using StateMachine;
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.SwitchMail;
using static Brivevan.Cs.Mod.SwitchMail.MailWindowControl;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Mail-fönstret
    /// </summary>
    public class cMailWindow : App.Zydesk.Controller.FeatureComponent<MailWindow>
    {
        private LanguageConfig langconf;
        IZydeskForm zydeskmainform = null;
        private MailWindow mailWindow;

        public cMailWindow() : base(App.Zydesk.FeatureLicense.SWITCH_PLUGIN_LICENSE_TYPE)
        {
            base.RequirePreComponent<App.Zydesk.Controller.Controller, App.Zydesk.Controller.Components.cController>();
            base.RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            base.RequireFeatureComponent<App.Zydesk.IZydeskForm, cIZydeskForm>();
            base.RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            base.RequireBackendComponent<LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
            base.RequireFeatureComponent<MailTransporter, cMailTransporter>();
            base.RequireFeatureComponent<StandardEmailMessageManager, cStandardEmailMessageManager>();
            base.RequireFeatureComponent<Config.StandardEmailMessageConfig, cStandardEmailMessageConfig>();
            base.RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            base.RequireFeatureComponent<cCallerLookup, cCallerLookup>();
        }

        protected override void Init(out MailWindow data)
        {
            // The as cast leaves the field null when the form is not a ZydeskForm; the visibility
            // handler allows for that with the null-conditional call.
            zydeskmainform = GetArgument<IZydeskForm>() as App.Zydesk.Features.MainForm.ZydeskForm;
            langconf = GetArgument<LanguageConfig>();
            SwitchMailLanguage langs = new SwitchMailLanguage(langconf);
            var shortcuts = GetArgument<Config.StandardEmailMessageConfig>();
            var sm = GetArgument<StateMachine.StateMachine>();
            var sc = GetArgument<SwitchConfig>();
            var cc = GetArgument<cCallerLookup>();

            MailTransporter mailTransporter = GetArgument<MailTransporter>();
            StandardEmailMessageManager sems = GetArgument<StandardEmailMessageManager>();
            data = new MailWindow(sm, sems, mailTransporter, langs, shortcuts.MailShortcuts, sc.IConfig.EmailSignature , cc);
            data.Text = langs.MailWindowTitle;

            data.Owner = (zydeskmainform as App.Zydesk.Features.MainForm.ZydeskForm);

            // In contact-center mode the window has no owner, so Windows Forms does not keep it in
            // front of the main form or minimize it together with the main form.
            if (sm.IsContactCenter)
            {
                data.Owner = null;
            }

            var layouthandler = GetArgument<LayoutHandler>();
            // The key mdiform_switch_mailwindow identifies this window's layout. The main form is
            // passed as an MdiMainForm, which is null if it is not one.
            layouthandler.Register(new MdiChildNonComponentLayoutHandler(data, zydeskmainform as MdiMainForm, "mdiform_switch_mailwindow"));
            mailWindow = data;
            // The window is kept in a field because the handler reads its Visible property.
            mailWindow.VisibleChanged += Data_VisibleChanged;
        }

        private void Data_VisibleChanged(object sender, EventArgs e)
        {
            // Reacts only to the window being hidden; showing it does nothing here.
            if(!mailWindow.Visible)
            {
                Lib.Data.Log.LogOkLowLevel("MailWindow", "Data_VisibleChanged. Mail window closed. Set ZyDesk on top");
                zydeskmainform?.Activate();
            }
        }
    }
}
