/*
 * Loads a profile's license module maps from the database once and caches the resulting array per
 * Profile for the lifetime of this provider, with no expiry or invalidation. The lookup and the
 * query both run inside the scope returned by ZyLock.Lock on this instance, which is disposed on
 * exit, including when an exception is thrown.
 */
using System.Collections.Generic;
using System.Data.Common;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class LicenseModuleMapProvider
    {
        private MsSqlHandler sqlhandler;
        private ProfileLicenseModuleMapParser parser;

        private Dictionary<Profile, ProfileLicenseModuleMap[]> dic = new Dictionary<Profile, ProfileLicenseModuleMap[]>();




        public LicenseModuleMapProvider(MsSqlHandler sqlhandler)
        {
            this.sqlhandler = sqlhandler;
            this.parser = new ProfileLicenseModuleMapParser();
        }


        public IEnumerable<ProfileLicenseModuleMap> ProfileLicenseModuleMaps(Profile profile)
        {
            using( ZyLock.Lock(this, "-") )
            {
                ProfileLicenseModuleMap[] maps;
                if( !this.dic.TryGetValue(profile, out maps))
                {
                    Statement statement = this.parser.SelectLicenseModuleMaps(profile.ProfileId);
                    // The cache entry is written only after Request returns, so a failing query
                    // leaves nothing cached and the next call retries.
                    this.dic[profile] = this.sqlhandler.Request(statement, new DataParser<ProfileLicenseModuleMap>(this.parser.ToProfileLicenseModuleMap));
                }
                return this.dic[profile];
            }
        }
    }
}
