/*
 * Builds the social media window from the state machine, the standard message manager, the social
 * transporter and a callback reason-code view. The window text comes from the language
 * configuration. Init gives the window the main form as its owner and registers it with the layout
 * handler so its MDI placement is saved and restored under a fixed key.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Calls.ReasonCodeControl;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Mod.SwitchSocial.SocialWindowControl;
using Brivevan.Cs.Mod.SwitchSocial;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// Component whose data is the SocialWindow created in Init, constructed with the HotlineClient
    /// feature license.
    /// </summary>
    public class cSocialWindow : FeatureComponent<SwitchSocial.SocialWindow>
    {
        IStateMachine statemachine;
        LanguageConfig langconf;

        public cSocialWindow()
            : base(new FeatureLicense[] { FeatureLicense.HotlineClient })
        {
            RequireFeatureComponent<LayoutHandler, Brivevan.Cs.App.Zydesk.Features.Layout.Components.cLayoutHandler>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, Brivevan.Cs.App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireFeatureComponent<SocialTransporter, cSocialTransporter>();
            RequireFeatureComponent<StandardMessageManager, cStandardMessageManager>();
        }

        protected override void Init(out SwitchSocial.SocialWindow data)
        {
            statemachine = GetArgument<IStateMachine>();
            langconf = GetArgument<LanguageConfig>();
            
            // Both the reason-code config and SwitchSocialLanguage wrap the same LanguageConfig,
            // so the window and its reason view read one set of texts.
            WrapUpReasonCodeLanguageConfig wrapupReasonCodeConfig = new WrapUpReasonCodeLanguageConfig(langconf);
            
            CallbackReasonCodeWindow reasonview =
                new CallbackReasonCodeWindow(wrapupReasonCodeConfig);

            SwitchSocialLanguage socialconfig = new SwitchSocialLanguage(langconf);
            SocialTransporter socialtransport = GetArgument<SocialTransporter>();
            StandardMessageManager mm = GetArgument<StandardMessageManager>();
            
            // The reason-code view is switched to its social title before it is handed to the
            // window.
            reasonview.SetSocialTitle();

            IZydeskForm mainform = GetArgument<IZydeskForm>();
            data = new SwitchSocial.SocialWindow(
                statemachine,mm, reasonview, 
                socialtransport, socialconfig);
            data.Text = socialconfig.SocialWindowTitle;
            // The as cast yields null when the main form is not a ZydeskForm, which leaves the
            // window without an owner.
            data.Owner = mainform as ZydeskForm;

            //////// register with LayoutHandler 
            LayoutHandler layout = GetArgument<LayoutHandler>();

            // This direct cast throws InvalidCastException if the main form is not an MdiMainForm.
            layout.Register(new MdiChildNonComponentLayoutHandler(
                 data, (MdiMainForm)mainform, "mdiform_switch_socialwindow"));
        }
    }
}
