/*
 * Works out which GateKeeper licence profiles belong to the logged-in profile. The constructor
 * fills a map from module names to LicenseProfile values. GetLicenseProfile looks up the active
 * profile's ModuleName in that map, adds Call_Action when the profile has call action and the
 * mapped value is a different one, and caches the result after the first successful lookup.
 * ActiveProfile takes the profile from the global login data once the user is logged in and keeps
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Data.Sql;

using Brivevan.Cs.Mod.ZydeskUser;

using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk.Features.License
{
    public class ProfileProvider : Brivevan.Cs.Mod.ZydeskUser.ProfileProvider
    {
        #region Vars
        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so ConstructMap runs only once per instance; a
        /// second call throws ArgumentException.
        /// </summary>
        readonly Dictionary<string, LicenseProfile> licenseProfileMap = new Dictionary<string, LicenseProfile>();
        List<LicenseProfile> licenseProfile = new List<LicenseProfile>();
        bool done = false;
        ZUserSource usersource;
        Profile profile = null;
        int _profile_id;
        #endregion

        #region Properties
        public Profile ActiveProfile
        {
            get
            {
                // Once set, the profile is kept; while it is null, each access tries the login
                // data again.
                if (profile == null)
                {
                    if (Program.unifiedLoginData.IsLoggedIn)
                        profile = Program.unifiedLoginData.UnifiedLoginProfile;
                }

                return profile;
            }
        }

        /// <summary>
        /// Reads the profile field directly, so ActiveProfile must have been read first and
        /// ProfileId must have a value; otherwise this throws.
        /// </summary>
        public int ProfileClientTimerID { get { return this.GetProfileClientTimerID(profile.ProfileId.Value); } }
        #endregion

        #region Ctor
        public ProfileProvider(MsSqlHandler sqlhandler, LicenseModuleMapProvider modulemapprovider, ZUserSource usersource, int profile_id)
            : base(sqlhandler, modulemapprovider)
        {
            this.usersource = usersource;
            this._profile_id = profile_id;
            ConstructMap();
        }
        #endregion

        #region Public
        public void ConstructMap()
        {
            licenseProfileMap.Add("Operator_Target", LicenseProfile.Operator);
            licenseProfileMap.Add("ContactCenter_Target", LicenseProfile.Contact_Center);
            licenseProfileMap.Add("ServiceCenter_Target", LicenseProfile.Service_Center);
            licenseProfileMap.Add("Switch_Target", LicenseProfile.Switch);
            licenseProfileMap.Add("Time_Target", LicenseProfile.Time);
            licenseProfileMap.Add("CallAction_All", LicenseProfile.Call_Action);
        }

        public List<LicenseProfile> GetLicenseProfile()
        {
            // After the first successful lookup the cached list is returned, even when it is
            // empty.
            if (done)
                return licenseProfile;

            if (ActiveProfile != null)
            {
                licenseProfile = new List<LicenseProfile>();
                try
                {
                    // The lookup is exact and case-sensitive. "Switch_Target" with call action
                    // gives [Switch, Call_Action], "CallAction_All" gives [Call_Action], and an
                    // unknown name gives an empty list that is still cached.
                    string licenseProfileString = profile.ModuleName;
                    if (this.licenseProfileMap.ContainsKey(licenseProfileString))
                    {
                        licenseProfile.Add(this.licenseProfileMap[licenseProfileString]);
                        // Add profile license for CallAction (even if this doesn't exist)
                        if (this.licenseProfileMap[licenseProfileString] != LicenseProfile.Call_Action && profile.HasCallAction)
                        {
                            licenseProfile.Add(LicenseProfile.Call_Action);
                        }
                    }
                    done = true;
                    return licenseProfile;
                }
                catch (Exception ex)
                {
                    // done stays false on this path, so the next call tries again, and the caller
                    // gets a new empty list.
                    Log.LogExceptionLowLevel("cLicenseVerificationViaGateKeeper",
                        "Unable to determine current licence profile from " + (profile), ex);
                    return new List<LicenseProfile>();
                }
            }
            else
            {
                // With no profile, nothing is cached and the current list is returned, which is
                // empty until a lookup has succeeded.
                Log.LogErrorTopLevel("cLicenseVerificationViaGateKeeper", "Cannot determine license profile from null value");
                return this.licenseProfile;
            }
        }
        #endregion
    }
}
