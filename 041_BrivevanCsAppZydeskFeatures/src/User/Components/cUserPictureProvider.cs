/*
 * Creates the UserPictureProvider with the SQL handler and a flag that says whether the license
 * module map contains Time_ProfilePicture. The check is made once in Init, so the flag does not
 * follow later license changes.
 */
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    class cUserPictureProvider : FeatureComponent<UserPictureProvider>
    {
        public cUserPictureProvider()
            :  base (FeatureLicense.Time)
        {
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireBackendComponent<MsSqlHandler, cMsSqlHandler>();
        }

        protected override void Init(out UserPictureProvider data)
        {
            bool allowed = GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Time_ProfilePicture);
            MsSqlHandler mssql = GetArgument<MsSqlHandler>();
            data = new UserPictureProvider(mssql, allowed);
        }
    }
}
