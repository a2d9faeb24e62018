/*
 * Creates the ProfileProvider that chooses the active profile for the user, starting from
 * Program.ArgProfileID. If no profile results, the user is told and the application closes.
 * Otherwise the profile is set on the controller and its id is set on the user provider. Profile
 * selection events from the provider are re-raised through this component's own selectProfile
 * event.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Mod.Form;


namespace Brivevan.Cs.App.Zydesk.Features.License.Components
{
    public class cProfileProvider : BackendComponent<ProfileProvider>
    {
		public event Mod.ZydeskUser.ProfileProvider.SelectProfileHandler selectProfile;

        public cProfileProvider()
        {
            RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();
			RequireBackendComponent<ZUserSource, cZUserSource>();
			RequirePreComponent<Controller.Controller, Controller.Components.cController>();
			RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
		}

        protected override void Init(out ProfileProvider data)
        {
			MsSqlHandler sqlHandler = GetArgument<MsSqlHandler>();
			ZUserSource userSource = GetArgument<ZUserSource>();
			LicenseModuleMapProvider moduleMapProvider = GetArgument<LicenseModuleMapProvider>();

			data = new ProfileProvider(sqlHandler, moduleMapProvider, userSource, Program.ArgProfileID);
			// This subscription is made before the ActiveProfile check, so selection events raised
			// later are forwarded whichever branch runs.
			data.selectProfile += new Mod.ZydeskUser.ProfileProvider.SelectProfileHandler(data_selectProfile);

			if (data.ActiveProfile == null)
			{
				MdiMessageBox.Show("No profile could be mapped to user. Closing down");
				GetArgument<Controller.Controller>().CloseApplication();
			}
			else
            {
				// The controller and the user provider receive the same profile, so both work from
				// one profile id.
				GetArgument<Controller.Controller>().ActiveProfile = data.ActiveProfile;

				userSource.UserProvider.SetProfileId(data.ActiveProfile.ProfileId.Value);
			}

        }

		void data_selectProfile(Mod.ZydeskUser.SelectProfileArgs args)
		{
			// Events are forwarded only when a subscriber exists.
			if (selectProfile != null)
				selectProfile(args);
		}
	}
}
