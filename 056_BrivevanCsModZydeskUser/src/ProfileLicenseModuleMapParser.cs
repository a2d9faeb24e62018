/*
 * Builds the stored-procedure statement that selects a profile's license modules and turns each
 * result row into a ProfileLicenseModuleMap.
 */
using System.Data.Common;
using System.Text;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ProfileLicenseModuleMapParser
    {
        public ProfileLicenseModuleMap ToProfileLicenseModuleMap(DbDataReader reader)
        {
            // Columns are read by position as profile id, permission url and module name; a
            // database NULL in any of them makes the typed getter throw.
            int profileid           = reader.GetInt32(0);
            string permissionurl    = reader.GetString(1);
            string name             = reader.GetString(2);
            return new ProfileLicenseModuleMap(new ProfileId(profileid), new LicenseModule(permissionurl, name));
        }

        public Statement SelectLicenseModuleMaps(ProfileId profile_id)
        {
            return new Statement($"EXEC zydesk_profile_get_license_modules @pid = {profile_id}");
        }
    }
}
