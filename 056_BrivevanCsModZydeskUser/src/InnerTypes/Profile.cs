using System;
using System.Collections.Generic;

namespace Brivevan.Cs.Mod.ZydeskUser.InnerTypes
{
    /// <summary>
    /// A ZyDesk profile (zydesk_profile) with its licence modules once they are loaded. Profiles
    /// are equal by id and sort by name.
    /// </summary>
    public class Profile : IComparable<Profile>
    {
        public static readonly Profile Empty = new Profile(new ProfileId(0), new ProfileDesc(string.Empty), 0);

        private ProfileLicenseModuleMap[] maps = new ProfileLicenseModuleMap[0];

        public readonly ProfileId ProfileId;
        public readonly ProfileDesc ProfileDesc;
        /// <summary>
        /// zydesk_profile.group_sync_method: 0 syncs every group, otherwise only the groups mapped
        /// to the profile.
        /// </summary>
        public int IncludeSyncGroups { get; set; }

        public bool HasCallAction { get; set; }
        public string ModuleName { get; set; } = string.Empty;

        public IEnumerable<ProfileLicenseModuleMap> LicenseModuleMaps
        {
            get { return this.maps; }
        }

        public bool IsEmpty
        {
            get { return this == Empty; }
        }

        public Profile(ProfileId profileId, ProfileDesc profileDesc, int includeSyncGroups)
        {
            this.ProfileId = profileId;
            this.ProfileDesc = profileDesc;
            this.IncludeSyncGroups = includeSyncGroups;
        }

        public void SetMaps(ProfileLicenseModuleMap[] maps)
        {
            this.maps = maps;
        }

        public int CompareTo(Profile other)
        {
            return string.Compare(this.ProfileDesc.Value, other.ProfileDesc.Value, StringComparison.CurrentCultureIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return obj is Profile && this.ProfileId.Equals(((Profile)obj).ProfileId);
        }

        public override int GetHashCode()
        {
            return this.ProfileId.GetHashCode();
        }

        public override string ToString()
        {
            return this.ProfileDesc.ToString();
        }
    }

    /// <summary>
    /// A licence module (zydesk_license_module): the module name and the licence it belongs to.
    /// Modules are equal by name. The string form is "name,licence".
    /// </summary>
    public class LicenseModule
    {
        public readonly string Name;
        public readonly string LicenseName;

        public LicenseModule(string name, string licenseName)
        {
            this.Name = name;
            this.LicenseName = licenseName;
        }

        public static LicenseModule FromStringRepresentation(string s)
        {
            string[] parts = s.Split(new[] { ',' }, 2);
            return new LicenseModule(parts[0].Trim(), parts.Length > 1 ? parts[1].Trim() : string.Empty);
        }

        public override bool Equals(object obj)
        {
            return obj is LicenseModule && string.Equals(this.Name, ((LicenseModule)obj).Name);
        }

        public override int GetHashCode()
        {
            return this.Name == null ? 0 : this.Name.GetHashCode();
        }

        public override string ToString()
        {
            return this.Name + "," + this.LicenseName;
        }
    }

    /// <summary>
    /// A licence module granted to a profile (zydesk_profile_license_module_map).
    /// </summary>
    public class ProfileLicenseModuleMap
    {
        public readonly ProfileId ProfileId;
        public readonly LicenseModule LicenseModule;

        public ProfileLicenseModuleMap(ProfileId profileId, LicenseModule licenseModule)
        {
            this.ProfileId = profileId;
            this.LicenseModule = licenseModule;
        }

        public override string ToString()
        {
            return this.ProfileId + ": " + this.LicenseModule;
        }
    }
}
