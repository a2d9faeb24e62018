/*
 * Builds the GroupTreeAllSectionProvider from the group display's tree, the user provider, the
 * user source's logged-in value, the localized "show all" label and whether the license includes
 * the Time_Gantt_Queues module. It then registers the provider with the same tree so the tree can
 * use it.
 */
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    class cGroupTreeAllSectionProvider : FeatureComponent<GroupTreeAllSectionProvider>
    {
        public cGroupTreeAllSectionProvider() : base(FeatureLicense.Time)
        {
            RequireFeatureComponent<ZGroupDisplay, cZGroupDisplay>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireBackendComponent<LanguageConfig, Language.Components.cLanguageConfig>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireBackendComponent<LicenseModuleMapProvider, License.Components.cLicenseModuleMapProvider>();
        }

        protected override void Init(out GroupTreeAllSectionProvider data)
        {
            var lang = GetArgument<LanguageConfig>();
            var grpDisp = GetArgument<ZGroupDisplay>();
            var usrprov = GetArgument<UserProvider>();
            var userSource = GetArgument<ZUserSource>();

            // LoggedIn, the label and the module check are evaluated once here and passed by value
            // to the constructor.
            data = new GroupTreeAllSectionProvider(grpDisp.GroupTree, usrprov, 
                userSource.LoggedIn, lang.EntryString(LanguageIdentifiers.groupdisplay_showall), 
                GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_Gantt_Queues));
            // Registration happens after construction and is what connects the provider to the
            // group tree.
            grpDisp.GroupTree.Register(data);

        }
    }
}
