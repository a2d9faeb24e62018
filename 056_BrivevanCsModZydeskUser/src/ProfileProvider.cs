/*
 * Works out which profile applies to a user. It reads the profiles the user's DN may access, then
 * tags each with module details: whether CallAction_All is granted, and a module name. It then
 * chooses one profile and loads its license module maps from the LicenseModuleMapProvider. With
 * more than one candidate, it takes the requested id first; failing that it raises selectProfile,
 * or falls back to the first profile after sorting. When the SQL connection is closed, the lookups
 * return no profiles and a timer id of 0 instead of querying.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

namespace Brivevan.Cs.Mod.ZydeskUser
{
    public class ProfileProvider
    {
        #region Delegates
        /// <summary>
        /// Handlers receive the sorted candidates and choose by setting SelectedProfile on the
        /// args.
        /// </summary>
        public delegate void SelectProfileHandler(SelectProfileArgs args);
        #endregion

        private static String logId = "ProfileProvider";
        private ProfileParser parser;
        private MsSqlHandler sqlhandler;
        private LicenseModuleMapProvider modulemapprovider;

        protected LicenseModuleMapProvider ModuleMapProvider { get { return this.modulemapprovider; } }

        public event SelectProfileHandler selectProfile;

        public ProfileProvider(MsSqlHandler sqlhandler, LicenseModuleMapProvider modulemapprovider)
        {
            this.sqlhandler = sqlhandler;
            this.parser = new ProfileParser();
            this.modulemapprovider = modulemapprovider;
        }

        #region Protected Interface
        protected internal void LoadModuleMaps(Profile profile)
        {
            List<ProfileLicenseModuleMap> maps = new List<ProfileLicenseModuleMap>(this.modulemapprovider.ProfileLicenseModuleMaps(profile));
            profile.SetMaps(maps.ToArray());
        }

        /// <summary>
        /// Same steps as GetAccessableProfiles, but returns the array as an IEnumerable.
        /// </summary>
        protected internal IEnumerable<Profile> AccessableProfiles(String usr_dn)
        {
            Profile[] profilesMs;

            if (this.sqlhandler.IsOpen)
            {
                Statement profile = this.parser.SelectProfilesMs(usr_dn);
                profilesMs = this.sqlhandler.Request<Profile>(profile, this.parser.ToProfile);
                UpdateProfilesModule(profilesMs.ToList());
            }
            else
            {
                profilesMs = new Profile[0];
            }
            return profilesMs;
        }
        private String ParseString(DbDataReader reader)
        {
            return reader.GetString(0);
        }

        /// <summary>
        /// Runs one query per call; a closed connection yields an empty list.
        /// </summary>
        private List<String> GetModules(int profileId)
        {
            String[] modules;

            if (this.sqlhandler.IsOpen)
            {
                Statement profile = this.parser.ModuleName(profileId);
                modules = this.sqlhandler.Request<String>(profile, this.ParseString);
            }
            else
            {
                modules = new String[0];
            }

            return modules.ToList();
        }

        /// <summary>
        /// HasCallAction is true only when CallAction_All is among the modules. ModuleName starts
        /// as the first name, then takes every other name in turn, so it ends as the last name that
        /// is not CallAction_All, or CallAction_All if that is the only one. Example: [A_target,
        /// CallAction_All, B_target] gives B_target. With no modules, ModuleName is left as it was
        /// and a warning is logged.
        /// </summary>
        private void UpdateProfilesModule(List<Profile> profiles)
        {
            Log.LogOkLowLevel(logId, "UpdateProfilesModule. Update profiles with profile names.");

            foreach (Profile profile in profiles)
            {
                List<string> modules = GetModules(profile.ProfileId.Value);
                if (modules.Contains("CallAction_All"))
                {
                    profile.HasCallAction = true;
                }
                else
                {
                    profile.HasCallAction = false;
                }

                if (modules.Count > 0)
                {
                    profile.ModuleName = modules[0];
                    foreach (string module in modules)
                    {
                        if (module != "CallAction_All")
                        {
                            profile.ModuleName = module;
                        }
                    }
                }
                else
                {
                    Log.LogWarningLowLevel(logId, string.Format("UpdateProfilesModule. No modules found in profile: {0}", profile.ProfileDesc.ToString()));
                }
            }
        }
        #endregion

        #region Public interface
        public List<Profile> GetAccessableProfiles(String usr_dn)
        {
            Profile[] profilesMs;

            if (this.sqlhandler.IsOpen)
            {
                Statement profile = this.parser.SelectProfilesMs(usr_dn);
                profilesMs = this.sqlhandler.Request<Profile>(profile, this.parser.ToProfile);
                UpdateProfilesModule(profilesMs.ToList());
            }
            else
            {
                profilesMs = new Profile[0];
            }
            return profilesMs.ToList();
        }

        /// <summary>
        /// Passes id 0, so with several profiles a direct match happens only if one has id 0;
        /// otherwise selection falls to the event.
        /// </summary>
        protected internal Profile GetProfile(String usr_dn)
        {
            return this.GetProfile(usr_dn, 0);
        }

        /// <summary>
        /// Zero profiles yield null after a warning. Exceptions from the query, the selection
        /// handler or LoadModuleMaps are logged and also yield null. Module maps are loaded only
        /// for the chosen profile.
        /// </summary>
        protected internal Profile GetProfile(String usr_dn, int profile_id)
        {
            try
            {
                List<Profile> profiles = new List<Profile>(this.AccessableProfiles(usr_dn));
                Profile selected = null;
                if (profiles.Count > 1)
                {
                    foreach (Profile profile in profiles)
                    {
                        if (profile.ProfileId.Value == profile_id)
                        {
                            selected = profile;
                            break;
                        }
                    }

                    // Sorting comes after the id search, so only the list handed to the event or
                    // the fallback is ordered.
                    profiles.Sort();
                    if (selected == null)
                    {
                        // If the handler returns null, the warning branch below is taken and the
                        // method returns null.
                        selected = this.OnSelectProfile(profiles);
                    }
                }
                else if (profiles.Count == 1)
                {
                    selected = profiles[0];
                }

                if (selected != null)
                {
                    this.LoadModuleMaps(selected);
                    Log.LogOkTopLevel(ProfileProvider.logId, "Solved Profile: " + selected.ProfileDesc?.ToString());
                    return selected;
                }
                else
                {
                    Log.LogWarningMiddleLevel(ProfileProvider.logId, "Could not solve usr Profile");
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionMiddleLevel(ProfileProvider.logId, "Could not read usr Profile", e);
            }
            return null;
        }

        private void OnSqliteError(object sender, SqlErrorEventArgs e)
        {
        }

        /// <summary>
        /// Only the first returned row is used; a closed connection or an empty result both give 0.
        /// </summary>
        protected internal int GetProfileClientTimerID(int profileid)
        {
            int[] timerids;
            if (this.sqlhandler.IsOpen)
            {
                Statement profile = this.parser.LocateProfileTimerID(profileid);
                timerids = this.sqlhandler.Request<int>(profile, this.parser.ToProfileClientTimerID);
            }
            else
            {
                return 0;
            }

            return timerids.Length > 0 ? timerids[0] : 0;
        }

        /// <summary>
        /// Called only with more than one profile, so profiles[0] exists; with no subscribers, the
        /// first sorted profile wins.
        /// </summary>
        private Profile OnSelectProfile(List<Profile> profiles)
        {
            if (this.selectProfile != null)
            {
                SelectProfileArgs spa = new SelectProfileArgs(profiles);
                this.selectProfile(spa);
                return spa.SelectedProfile;
            }
            return profiles[0];
        }

        #endregion
    }
}
