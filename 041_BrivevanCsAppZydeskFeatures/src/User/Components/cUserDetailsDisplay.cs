/*
 * Builds the UserDetailsDisplay under the Time license. The constructor lists fifteen required
 * components. Init fetches them, reduces some to the part the display needs, and passes everything
 * positionally to the UserDetailsDisplay constructor. Those reduced parts are the UserConfig
 * Display settings, the phone number grid formatter, the users Gant grid and a managed-by license
 * flag. The finished display is registered with the skin provider, and Init subscribes to the
 * settings' ApplyPressed event, which leads to Invalidate being called on TData.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.User.Settings;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.Search.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Config;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using Config = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;
    class cUserDetailsDisplay : FeatureComponent<UserDetailsDisplay>
    {
        public cUserDetailsDisplay()
            : base(new FeatureLicense[] { FeatureLicense.Time})
        {
            
            this.RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            this.RequireFeatureComponent<UserConfig, cUserConfigcs>();
            this.RequireFeatureComponent<SkinProvider, cSkinProvider>();
            this.RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            this.RequireFeatureComponent<Config, cConfig>();
            this.RequireLoginComponent<GroupProvider, cZGroupProvider>();
            this.RequireFeatureComponent<MessageForm, cMessageForm>();
            this.RequireFeatureComponent<SearchAccessor, cSearchAccessor>();
            this.RequireBackendComponent<UserProvider, cZUserProvider>();
            this.RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, cGant>();
            this.RequireFeatureComponent<UserManagedByProvider, cUserManagedByProvider>();
            this.RequireFeatureComponent<UserPictureProvider, cUserPictureProvider>();
            this.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            this.RequireFeatureComponent<MobilePresenceProvider, cMobilePresenceProvider>();
            this.RequireFeatureComponent<UserOrganizationProvider, cUserOrganizationProvider>();
        }

        protected override void Init(out UserDetailsDisplay data)
        {
              LanguageConfig lang = this.GetArgument<LanguageConfig>();
              // Only the Display part of UserConfig is kept. This same object is passed to the
              // display and subscribed to below, so its ApplyPressed events reach this component.
              Display displaySettings = this.GetArgument<UserConfig>().Display;
              UserBaseProvider p = this.GetArgument<UserBaseProvider>();
              // Only PhonenumberGridFormatter is taken from the StringFormatter config, whereas
              // cUserNumberProvider uses that config's PhonenumberDBFormatter.
              Brivevan.Cs.Lib.Data.StringFormatter a = this.GetArgument<Config>().PhonenumberGridFormatter;
              GroupProvider groupProvider = this.GetArgument<GroupProvider>();
              MessageForm mailprovider = this.GetArgument<MessageForm>();
              SearchAccessor searchAccessor = this.GetArgument<SearchAccessor>();
              // The display receives the Grid of the users Gant rather than the Gant component
              // itself.
              Grid<Brivevan.Cs.Mod.User.User> grid= this.GetArgument<IGant<Brivevan.Cs.Mod.User.User>>().Grid;
              UserManagedByProvider managedbyprovider = this.GetArgument<UserManagedByProvider>();
              UserPictureProvider pictureprovider = this.GetArgument<UserPictureProvider>();
              LicenseModuleMapProvider lmmp = this.GetArgument<LicenseModuleMapProvider>();
              MobilePresenceProvider presenceprovider = this.GetArgument<MobilePresenceProvider>();
              UserOrganizationProvider organizationprovider = this.GetArgument<UserOrganizationProvider>();
              // Same check as in cUserConfigcs: true only when Time_ManagedByColumn is licensed.
              // It is passed alongside the managed-by provider.
              bool enablemanagedby = lmmp.HasModule(FeatureModule.Time_ManagedByColumn);
            
              // The arguments are positional and must follow the order of the UserDetailsDisplay
              // constructor.
              data = new UserDetailsDisplay(
                  displaySettings,
                  lang,
                  mailprovider,
                  p,
                  a,
                  groupProvider,
                  searchAccessor,
                  grid,
                  enablemanagedby,
                  managedbyprovider,
                  pictureprovider,
                  presenceprovider,
                  organizationprovider);

            // Skin registration and the ApplyPressed subscription come after data is assigned,
            // since both work on the finished display.
            this.GetArgument<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider>().Register<UserDetailsDisplay>(data);
            displaySettings.ApplyPressed += new EventHandler(displaySettings_ApplyPressed);
        }
        /// <summary>
        /// Runs on every ApplyPressed raised by the Display settings and calls Invalidate on TData.
        /// </summary>
        void displaySettings_ApplyPressed(object sender, EventArgs e)
        {
            TData.Invalidate();
        }
    }
}
