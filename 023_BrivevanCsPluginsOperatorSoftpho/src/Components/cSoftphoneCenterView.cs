/*
 * Builds the docked softphone as an MDI child window inside the ZyDesk main form, for users whose
 * phone type is SIPEK or LINSPHONE. AbortInit mirrors the floating form's test but requires the
 * softphone to be docked. Init creates the view, hands its tabs to the shared softphone center,
 * and turns the center's ringing and visibility events into alerting and visibility on the view.
 * It also recomputes the view's size whenever the MDI size updates and registers the view in the
 * main form's window list and layout handling. Closing the view closes only the softphone
 * controller; the main form stays open.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Windows.Forms.FullTabControl;
using Brivevan.Cs.Mod.ZydeskUser;
using static Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneTabs;
using Brivevan.Cs.Mod.Operator.SoftphoneCenter;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using System.Drawing;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;


namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftphoneCenterView : FeatureComponent<SoftphoneCenterView>, ILanguage 
    {
        /// <summary>
        /// Tag passed to every Log call in this class.
        /// </summary>
        private const string logId = "SoftPhoneCenterView";

        private IZydeskForm izydeskform;
        private MdiMainForm mainform;
        private LanguageConfig langconf;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
        private SoftphoneCenterView softPhoneCenterView;
        private cSoftphoneCenter cSoftphoneCenter;
        private SoftphoneController softphoneController;
        private FullTabControl tabControl;

        /// <summary>
        /// Registers the same dependency set as cSoftphoneCenterForm, so whichever variant passes
        /// AbortInit finds the same components.
        /// </summary>
        public cSoftphoneCenterView()
            : base(FeatureLicense.SIPEK_SOFTPHONE)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<App.Zydesk.Features.StringFormatter.Config.Config, cConfig>();
            RequirePreComponent<App.Zydesk.Controller.Controller, App.Zydesk.Controller.Components.cController > ();
            RequireFeatureComponent<PhoneActionTargetHandler, cPhoneActionTargetHandler>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireBackendComponent<Lib.Data.Sql.MsSqlHandler, App.Zydesk.Components.cMsSqlHandler>();
            RequireBackendComponent<ZydeskUserIdentifier, App.Zydesk.Components.cZydeskUserIdentifier>();
            RequireBackendComponent<Mod.User.UserProvider, cZUserProvider>();
            RequireLoginComponent<ConfiguratorController<ConfigEndpoint, ConfigIDs>, Brivevan.Cs.App.Zydesk.Features.Configuration.Components.cConfiguration>();
            RequireFeatureComponent<cSoftphoneCenter, cSoftphoneCenter>();
            RequireFeatureComponent<SoftphoneController, cSoftphoneController>();
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
        }

        /// <summary>
        /// Returns true, which skips the component, unless both operator modules are licensed and
        /// the softphone is docked; this is the inverse of the docked condition in
        /// cSoftphoneCenterForm.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                bool docked = GetArgument<OperatorConfig>().SoftphoneConfig.Docked;
                bool isOperator = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Target);
                bool hasLicense = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Softphone);
                bool show = isOperator && hasLicense && docked;
                Log.LogOkLowLevel(logId, string.Format("AbortInit, show = {0}, docked = {1}, isOperator = {2}, has license = {3}", show, docked, isOperator, hasLicense ));
                return !show;
            }
        }

        /// <summary>
        /// The view is always created and returned through data; everything after the phone-type
        /// check runs only for SIPEK or LINSPHONE users.
        /// </summary>
        protected override void Init(out SoftphoneCenterView data)
        {
            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            izydeskform = GetArgument<IZydeskForm>();
            Mod.User.UserBase ownUser = GetArgument<Mod.User.UserProvider>().UserBaseProvider.OwnUser;
            bool isOperator = (ownUser.PhoneType == Mod.User.InnerTypes.PhoneType.SIPEK || ownUser.PhoneType == Mod.User.InnerTypes.PhoneType.LINSPHONE);
            Log.LogOkLowLevel(logId, string.Format("Init. phoneType = {0}", ownUser.PhoneType));
            softPhoneCenterView = new SoftphoneCenterView(isOperator);
            data = softPhoneCenterView;
            
            if (!isOperator)
                return;

            // Read before SoftphoneTabs.Init, which receives this component as its ILanguage
            // source, and before the header text below uses it.
            langconf = GetArgument<LanguageConfig>();
            softPhoneCenterView.SoftphoneTabs.Init(this);

            // Init Softphone
            SoftphoneCenter center = softPhoneCenterView.SoftphoneCenter;
            
            this.cSoftphoneCenter = GetArgument<cSoftphoneCenter>();
            tabControl = softPhoneCenterView.SoftphoneTabs.TabControl;

            // The final argument is true for this docked view; the floating form passes false.
            this.cSoftphoneCenter.InitSoftphoneCenter(softPhoneCenterView.SoftphoneTabs.TabControl, center, softPhoneCenterView.SoftphoneTabs.History, true);
            // Ringing turns alerting on the view on, and ringing stopped turns it off. The visible
            // event only ever sets the view visible.
            this.cSoftphoneCenter.softphoneRinging += cSoftphoneCenter_softphoneRinging;
            this.cSoftphoneCenter.softphoneRingingStopped += cSoftphoneCenter_softphoneRingingStopped;
            this.cSoftphoneCenter.softphoneVisible += cSoftphoneCenter_softphoneVisible;

            // Each MDI size update recomputes the view's height, width and tab placement.
            softPhoneCenterView.MdiFormSizeUpdated += softPhoneCenterView_MdiFormSizeUpdated;
            softPhoneCenterView.FormClosing += softPhoneCenterView_FormClosing;


            configurator.BeforeApply += configurator_BeforeApply;
            // Manual resizing is disabled because SetSoftPhoneCenterFormSize dictates the size.
            softPhoneCenterView.Resizeable = false;

            //Init Softphone Controller
            softphoneController = GetArgument<SoftphoneController>();
            softPhoneCenterView.UpdateHeader(langconf.EntryString(LanguageIdentifiers.SOFTPHONE, "Softphone"));

            //Register MDI window in ZyDesk (Window list)
            Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            // Adds the view to the main form's window list. The returned menu item is passed to
            // MdiChildLayoutHandler so layouts can save and restore this child under its key.
            ToolStripItemProvider tsip = izydeskform.RegisterMdiChildForm(softPhoneCenterView, "operator_softphone_view_window");
            layouthandler.Register(new MdiChildLayoutHandler(tsip, softPhoneCenterView, (MdiMainForm)izydeskform, "mdiform_operator_softphone_viewwwindow"));

        }

        private void cSoftphoneCenter_softphoneVisible(object sender, EventArgs e)
        {
            softPhoneCenterView.SetVisible(true);
        }

        private void cSoftphoneCenter_softphoneRingingStopped(object sender, EventArgs e)
        {
            softPhoneCenterView.SetAlerting(false);
        }

        private void cSoftphoneCenter_softphoneRinging(object sender, EventArgs e)
        {
            softPhoneCenterView.SetAlerting(true);
        }

        private void softPhoneCenterView_MdiFormSizeUpdated(object sender, EventArgs e)
        {
            SetSoftPhoneCenterFormSize();
        }

        /// <summary>
        /// Header height counts only when the header is shown. With the header hidden, tabs 24 and
        /// center 300x200 give height 24+0+200+4=228, width 314, tabs at (2,2) and tab height 224.
        /// </summary>
        private void SetSoftPhoneCenterFormSize()
        {
            int headerHeight = 0;

            if (softPhoneCenterView.ShowHeader)
            {
                headerHeight = softPhoneCenterView.HeaderHeight;
            }

            softPhoneCenterView.Height = softPhoneCenterView.SoftphoneTabs.TabHeight + headerHeight
                + cSoftphoneCenter.GetSoftphoneCenterHeight() + 4;
            softPhoneCenterView.Width = cSoftphoneCenter.GetSoftphoneCenterWidth() + 14;
            softPhoneCenterView.SoftphoneTabs.Location = new Point(2 , headerHeight + 2);
            softPhoneCenterView.SoftphoneTabs.Height = softPhoneCenterView.SoftphoneTabs.TabHeight + cSoftphoneCenter.GetSoftphoneCenterHeight();

        }

        private void cSoftphoneCenter_softphoneCenterResized(object sender, EventArgs e)
        {
            SetSoftPhoneCenterFormSize();
        }

        private void configurator_BeforeApply(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Unlike the floating form, closing this view leaves the main form running.
        /// </summary>
        private void softPhoneCenterView_FormClosing(object sender, FormClosingEventArgs e)
        {
            Log.LogOkLowLevel(logId, "Unregister Softphone");
            softphoneController.Close();
        }

        /// <summary>
        /// Localized labels for the softphone tabs, with English fallbacks when no language entry
        /// exists.
        /// </summary>
        string ILanguage.MissedCalls
        {
            get { return langconf.EntryString(LanguageIdentifiers.MISSED_CALLS, "Missed calls"); }
        }

        string ILanguage.Phone
        {
            get { return langconf.EntryString(LanguageIdentifiers.PHONE, "Phone"); }
        }
    }
}
