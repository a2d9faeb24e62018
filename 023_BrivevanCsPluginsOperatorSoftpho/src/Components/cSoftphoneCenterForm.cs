/*
 * Builds the floating, undocked softphone window for users whose own phone type is SIPEK or
 * LINSPHONE, and ties its layout and lifetime to the ZyDesk main window. AbortInit lets the
 * component start only when the license has both operator modules and the softphone is configured
 * as not docked. Init then creates the form, hands its tabs to the shared softphone center and
 * hooks main-window, layout, minimize and closing events. Snap and topmost settings travel through
 * OuterLayoutParam: Init loads them from the configurator, and form_FormClosing saves them back
 * under the same key. Closing this form closes the softphone controller and then the main form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator.SoftphoneCenter;
using static Brivevan.Cs.Mod.Operator.SoftphoneCenter.SoftphoneTabs;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using System.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;

namespace Brivevan.Cs.Plugins.OperatorSoftphone.Components
{
    public class cSoftphoneCenterForm : FeatureComponent<SoftphoneCenterForm>, ILanguage
    {
        /// <summary>
        /// Tag passed to every Log call in this class.
        /// </summary>
        private const string logId = "SoftPhoneCenterForm";

        private IZydeskForm izydeskform;
        /// <summary>
        /// Assigned only on the operator path of Init; the handlers that use it are subscribed only
        /// after it is set.
        /// </summary>
        private MdiMainForm mainform;
        private ConfiguratorController<ConfigEndpoint, ConfigIDs> configurator;
        private SoftphoneCenterForm softPhoneCenterForm;
        private cSoftphoneCenter cSoftphoneCenter;
        private SoftphoneController softphoneController;
        private LanguageConfig langconf;

        /// <summary>
        /// Signature used by UpdateMainFormText to post itself back onto the main form's UI thread
        /// with BeginInvoke.
        /// </summary>
        private delegate void UpdateMainFormTextHandler(Lib.Windows.Forms.Layoutset set);

        /// <summary>
        /// Packs three form settings as "SnapToScreen;SnapToScreenSide;TopMost", with booleans as
        /// True/False and the side as its enum member name, for example "True;{side name};False".
        /// </summary>
        public string OuterLayoutParam
        {
            get{
                StringBuilder sb = new StringBuilder();
                sb.Append(softPhoneCenterForm.SnapToScreen);
                sb.Append(";");
                sb.Append(softPhoneCenterForm.SnapToScreenSide);
                sb.Append(";");
                sb.Append(softPhoneCenterForm.TopMost);
                return sb.ToString();
            }
            set{
                // A value that does not split into exactly three parts is ignored. An empty string
                // splits into one part, so it leaves the form's defaults in place. A three-part
                // value with a malformed part makes bool.Parse or Enum.Parse throw.
                string[] components = value.Split(new char[]{';'});
                if(components.Length == 3) {
                    softPhoneCenterForm.SnapToScreen = bool.Parse(components[0]);
                    softPhoneCenterForm.SnapToScreenSide = (ScreenSide)Enum.Parse(typeof(ScreenSide), components[1]);
                    softPhoneCenterForm.TopMost = bool.Parse(components[2]);
                }
            }
        }

        /// <summary>
        /// Licensed under SIPEK_SOFTPHONE; the types registered here are the ones later fetched
        /// with GetArgument in AbortInit and Init.
        /// </summary>
        public cSoftphoneCenterForm()
            : base(FeatureLicense.SIPEK_SOFTPHONE)
        {
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<App.Zydesk.Features.StringFormatter.Config.Config, cConfig>();
            RequirePreComponent<App.Zydesk.Controller.Controller, App.Zydesk.Controller.Components.cController>();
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
        /// Returns true, which skips the component, unless the operator target and softphone
        /// modules are both licensed and the softphone is not docked. cSoftphoneCenterView runs the
        /// same test but requires docked, so for a given configuration at most one of the two
        /// passes.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                bool docked  = GetArgument<OperatorConfig>().SoftphoneConfig.Docked;
                bool isOperator = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Target);
                bool hasLicense = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Softphone);
                bool show = isOperator && hasLicense && !docked;
                Log.LogOkLowLevel(logId, string.Format("AbortInit, show = {0}, docked = {1}, isOperator = {2}, has license = {3}", show, docked, isOperator, hasLicense ));
                return !show;
            }
        }

        /// <summary>
        /// The form is always created and returned through data. All wiring below happens only for
        /// SIPEK or LINSPHONE phone types, which is a per-user check separate from the license test
        /// in AbortInit.
        /// </summary>
        protected override void Init(out SoftphoneCenterForm data)
        {
            configurator = GetArgument<ConfiguratorController<ConfigEndpoint, ConfigIDs>>();
            langconf = GetArgument<LanguageConfig>();
            izydeskform = GetArgument<IZydeskForm>();
            Mod.User.UserBase ownUser = GetArgument<Mod.User.UserProvider>().UserBaseProvider.OwnUser;
            bool isOperator = (ownUser.PhoneType == Mod.User.InnerTypes.PhoneType.SIPEK || ownUser.PhoneType == Mod.User.InnerTypes.PhoneType.LINSPHONE);
            Log.LogOkLowLevel(logId, string.Format("Init. phoneType = {0}", ownUser.PhoneType));
            softPhoneCenterForm = new SoftphoneCenterForm(isOperator);
            data = softPhoneCenterForm;

            // Non-operator users get a bare form. No event handlers are attached for them, so none
            // of the handlers below can run against an unset mainform or cSoftphoneCenter.
            if (!isOperator)
                return;
            softPhoneCenterForm.SoftphoneTabs.Init(this);

            SoftphoneCenter center = softPhoneCenterForm.SoftphoneCenter;

            this.cSoftphoneCenter = GetArgument<cSoftphoneCenter>();
            // The final argument is false for this floating form; the docked view passes true.
            this.cSoftphoneCenter.InitSoftphoneCenter(softPhoneCenterForm.SoftphoneTabs.TabControl, center, softPhoneCenterForm.SoftphoneTabs.History, false);
            this.cSoftphoneCenter.softphoneCenterCanPick += cSoftphoneCenter_softphoneCenterCanPick;

            // FormClosing handlers run in subscription order, so data_FormClosing closes the
            // controller and main form before form_FormClosing, attached below, saves the layout
            // string.
            softPhoneCenterForm.FormClosing += data_FormClosing;
            configurator.BeforeApply += configurator_BeforeApply;

            //Set Mainform
            mainform = izydeskform as MdiMainForm;
            mainform.HideCloseButton();
            // Whenever the main window returns to Normal state, the softphone window is normalized
            // and brought in front of it.
            mainform.Resize += mainform_Resize;
            mainform.AggressiveOnActivated = false;

            // The header starts with the main form's current title; later layout loads change the
            // main form title through UpdateMainFormText.
            softPhoneCenterForm.UpdateHeader(mainform.Text);
            GetArgument<Brivevan.Cs.App.Zydesk.Controller.Controller>().RunForm = softPhoneCenterForm;

            // Register for layout
            Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            // Each layout load retitles the main window after the loaded layout set.
            layouthandler.ItemsLoaded += new TagEventHandler<Lib.Windows.Forms.LayoutHandler, Layoutset>(layouthandler_ItemsLoaded);
            // Window dimensions are persisted by the layout handler under this key, separately
            // from the snap and topmost string handled by OuterLayoutParam.
            ZyDeskMainFormDimensions zydeskmainformdimensions = new ZyDeskMainFormDimensions(softPhoneCenterForm, "zydesksoftphoneformdimensions");
            layouthandler.Register(zydeskmainformdimensions);

            softPhoneCenterForm.FormClosing += form_FormClosing;

            // Load stuff from the db used for dimensions.
            string string_value;
            // If no stored entry exists, the empty string falls through OuterLayoutParam's
            // three-part check and changes nothing.
            if(!configurator.StringConfigEntryHandler.Load(GetArgument<ZydeskUserIdentifier>().ZydeskUser.ID.Value, (int)ConfigurationTypeID.MetaLevel, ConfigIDs.main_outerlayout_param, out string_value))
                string_value = "";
            OuterLayoutParam = string_value;

            // Misc.
            softPhoneCenterForm.ResizableBottom = false;
            softPhoneCenterForm.ResizableTop = false;
            // Minimizing the softphone window also minimizes the main window.
            softPhoneCenterForm.windowMinimized += softPhoneCenterForm_windowMinimized;
            softPhoneCenterForm.formLoaded += softPhoneCenterForm_formLoaded;

            //Init Softphone Controller
            softphoneController = GetArgument<SoftphoneController>();

        }

        /// <summary>
        /// Raised by the softphone center; it restores the window to its normal state.
        /// </summary>
        private void cSoftphoneCenter_softphoneCenterCanPick(object sender, EventArgs e)
        {
            // Call normalize
            softPhoneCenterForm.NormalizeWindow();
        }

        private void mainform_Resize(object sender, EventArgs e)
        {
            if (mainform.WindowState == FormWindowState.Normal)
            {
                softPhoneCenterForm.NormalizeWindow();
                softPhoneCenterForm.BringToFront();
            }
        }

        /// <summary>
        /// Height is tab strip plus header plus softphone center plus a 5-pixel margin. For
        /// example, tabs 24, header 30 and center 200 give 259.
        /// </summary>
        private void SetSoftPhoneCenterFormHeight()
        {
            softPhoneCenterForm.Height = softPhoneCenterForm.SoftphoneTabs.TabHeight + softPhoneCenterForm.HeaderHeight + cSoftphoneCenter.GetSoftphoneCenterHeight() + 5;
        }

        /// <summary>
        /// Sized once the form has loaded, when the tab and center heights are available.
        /// </summary>
        private void softPhoneCenterForm_formLoaded(object sender, EventArgs e)
        {
            SetSoftPhoneCenterFormHeight();
        }

        private void cSoftphoneCenter_softphoneCenterResized(object sender, EventArgs e)
        {
            SetSoftPhoneCenterFormHeight();
        }

        private void softPhoneCenterForm_windowMinimized(object sender, EventArgs e)
        {
            //Minimize zydesk (mainform)
            mainform.WindowState = FormWindowState.Minimized;
        }

        private void configurator_BeforeApply(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Writes OuterLayoutParam under the same user ID, MetaLevel type and config ID that Init
        /// reads, so the next start restores it.
        /// </summary>
        private void form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Store dimensions
            configurator.StringConfigEntryHandler.Save(GetArgument<ZydeskUserIdentifier>().ZydeskUser.ID.Value, (int)ConfigurationTypeID.MetaLevel, ConfigIDs.main_outerlayout_param, OuterLayoutParam, false);
        }

        private void layouthandler_ItemsLoaded(Lib.Windows.Forms.LayoutHandler sender, Lib.Windows.Forms.TagEventArgs<Lib.Windows.Forms.Layoutset> e)
        {
            UpdateMainFormText(e.Taga0);
        }

        /// <summary>
        /// When called off the UI thread, it reposts itself with BeginInvoke and returns, so the
        /// title is only set on the main form's thread.
        /// </summary>
        private void UpdateMainFormText(Lib.Windows.Forms.Layoutset set)
        {
            if (mainform.InvokeRequired)
            {
                mainform.BeginInvoke(new UpdateMainFormTextHandler(UpdateMainFormText), new object[] {set});
                return;
            }

            string layoutName = set.Name;
            // Only deduced sets lose a leading "v_". A deduced set "v_Support" gives "ZyDesk -
            // Support", while a non-deduced "v_Support" keeps the prefix.
            if (set.IsDeducted == true && (layoutName.StartsWith("v_") == true))
                layoutName = layoutName.Remove(0, 2);
            mainform.Text = string.Format("ZyDesk - {0}", layoutName);
        }

        private void data_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing the floating softphone ends the whole application: the controller is closed
            // first, then the main form.
            Log.LogOkLowLevel(logId, "Unregister and closing Softphone");
            softphoneController.Close();
            //Also kill ZyDesk!
            izydeskform.Close();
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
