/*
 * Builds the application's licensed features from the module maps of the logged-in profile.
 * ProfileLicenseModuleMaps loads those maps from the base provider once and caches them. The lazy
 * FeaturesList iterator walks the cached maps, refills the module list, adds a
 * ServiceCenter_Target module for each switch_target map, and yields licences, holding back Time
 * and Operator when a higher licence is present. AddFeatures has to be called to fill Features: it
 * drains the iterator, adds any licence from a fresh base query that is still missing, sets
 * IsFeaturesLoaded and raises FeaturesLoaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;

using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.License
{
    public class LicenseModuleMapProvider : Brivevan.Cs.Mod.ZydeskUser.LicenseModuleMapProvider
    {
        #region Vars
        /// <summary>
        /// Stays null until ProfileLicenseModuleMaps is first read and is assigned only in that
        /// getter, so the maps of the first profile read are kept afterwards.
        /// </summary>
        IEnumerable<ProfileLicenseModuleMap> profileLicenseModuleMaps = null;
        List<LicenseFeature<FeatureLicense>> features = new List<LicenseFeature<FeatureLicense>>();
        /// <summary>
        /// Cleared and refilled each time FeaturesList is enumerated; HasModule reads only this
        /// list.
        /// </summary>
        List<ProfileLicenseModuleMap> licensemodules = new List<ProfileLicenseModuleMap>();
        bool isfeaturesloaded = false;
        #endregion

        #region Properties
        /// <summary>
        /// Set from outside, by the GateKeeper verification when the licence is exceeded or has
        /// zero days left.
        /// </summary>
        public bool Expired { get; set; }
        public IEnumerable<LicenseFeature<FeatureLicense>> Features { get { return features; } }
        public IEnumerable<ProfileLicenseModuleMap> Modules { get { return licensemodules; } }
        public bool IsFeaturesLoaded { get { return isfeaturesloaded; } }
        /// <summary>
        /// Read afresh from the global login data on each access, and may be null before login.
        /// </summary>
        public Profile ActiveProfile { get { return Program.unifiedLoginData.UnifiedLoginProfile; } }

        /// <summary>
        /// Hides the base method of the same name with a cached property; AddFeatures still calls
        /// the base method directly and so queries again.
        /// </summary>
        public new IEnumerable<ProfileLicenseModuleMap> ProfileLicenseModuleMaps
        {
            get
            {
                if (profileLicenseModuleMaps == null)
                {
                    // Copies the base result into a list so that the query runs only once, and
                    // logs each module name.
                    var liclist = new List<ProfileLicenseModuleMap>(base.ProfileLicenseModuleMaps(ActiveProfile));
                    this.profileLicenseModuleMaps = liclist;
                    Log.LogOkLowLevel("LicenseModuleMapProvider", "Loaded license modules:\n" + string.Join("\n", liclist.Select(m => m.LicenseModule.Name)));
                }
                return profileLicenseModuleMaps;
            }
        }

        #endregion

        #region Ctor
        /// <summary>
        /// Constructor of LicenseModuleMapProvider
        /// 
        /// </summary>
        /// <param name="sqlhandler"></param>
        public LicenseModuleMapProvider(MsSqlHandler sqlhandler)
            : base(sqlhandler)
        {
            this.Expired = false;
        }
        #endregion
        
        #region Public

        /// <summary>
        /// Add features based on modules
        /// </summary>
        private IEnumerable<FeatureLicense> FeaturesList
        {
            // Iterator body: none of it runs until enumeration starts, and with no active profile
            // it ends before clearing, so licensemodules keeps whatever it held before.
            get
            {
                if (ActiveProfile == null)
                    yield break;

                licensemodules.Clear();

                // Add all features      
                List<FeatureLicense> featurelicenses = new List<FeatureLicense>();
                // This local hides the field of the same name; reading the property fills the
                // cache on first use.
                var profileLicenseModuleMaps = ProfileLicenseModuleMaps;

                foreach (var map in profileLicenseModuleMaps)
                {
                    var module = map;

                    // Switch_Target also brings the ServiceCenter_Target module
                    if (map.LicenseModule.Name.ToLower() == "switch_target")
                    {
                        // The switch map itself is recorded first. Then module is swapped for a
                        // synthetic ServiceCenter map with the same ProfileId, and that map is
                        // recorded and turned into a licence below. From this pass, a
                        // switch_target map therefore yields ServiceCenter and not Switch.
                        licensemodules.Add(module);
                        module = new ProfileLicenseModuleMap(map.ProfileId, new LicenseModule(FeatureModule.ServiceCenter_Target.ToString(), FeatureLicense.ServiceCenter.ToString()));
                    }

                    licensemodules.Add(module);

                    string licensename = module.LicenseModule.LicenseName;
                    // Licence names that are not FeatureLicense members are skipped, and repeated
                    // licences are kept once.
                    if (EnumMap<FeatureLicense>.IsDefined(licensename))
                    {
                        FeatureLicense licence = EnumMap<FeatureLicense>.Get(licensename);
                        if (!featurelicenses.Contains(licence))
                        {
                            featurelicenses.Add(licence);
                        }
                    }
                }

                // Add directly contained features
                foreach (FeatureLicense license in featurelicenses)
                {
                    bool isValid = false;
                    // Holds back lower tiers: for collected {Time, Operator} only Operator is
                    // yielded, and for {Time, Switch} only Switch.
                    switch (license)
                    {
                        case FeatureLicense.Time:
                            if (!featurelicenses.Contains(FeatureLicense.Switch) && !featurelicenses.Contains(FeatureLicense.Operator))
                                isValid = true;
                            break;
                        case FeatureLicense.Operator:
                            if (!featurelicenses.Contains(FeatureLicense.Switch))
                                isValid = true;
                            break;
                        default:
                            isValid = true;
                            break;
                    }

                    if (isValid)
                        yield return license;
                }
            }
        }

        /// <summary>
        /// Compares case-insensitively against licensemodules, so it stays false for every module
        /// until FeaturesList has been enumerated, normally through AddFeatures.
        /// </summary>
        public bool HasModule(FeatureModule module)
        {
            foreach (ProfileLicenseModuleMap map in licensemodules)
            {
                if (map.LicenseModule.Name.ToUpper().Equals(module.ToString().ToUpper()))
                {
                    return true;
                }
            }
            return false;
        }

        public void AddFeatures()
        {
            // Clearing lets repeated calls rebuild the list instead of adding to it.
            features.Clear();

            foreach (var lic in FeaturesList)
                features.Add(new LicenseFeature<FeatureLicense>(lic, LicenseFeatureStatus.Ok));

            // Add all features
            foreach (ProfileLicenseModuleMap map in base.ProfileLicenseModuleMaps(ActiveProfile))
            {
                // Any defined licence still missing is appended here, including those the first
                // pass held back. For {Time, Operator} the list ends up as Operator then Time,
                // with Ok status for both.
                string licensename = map.LicenseModule.LicenseName;
                if (EnumMap<FeatureLicense>.IsDefined(licensename))
                {
                    FeatureLicense license = EnumMap<FeatureLicense>.Get(licensename);

                    // If it is already added, do not add again
                    if (FeatureIsContained(license))
                        continue;

                    features.Add(new LicenseFeature<FeatureLicense>(license, LicenseFeatureStatus.Ok));
                }
            }

            // Raised only after both passes, so handlers see the complete list.
            OnFeaturesLoaded(new EventArgs());
        }

        private bool FeatureIsContained(FeatureLicense license)
        {
            foreach (LicenseFeature<FeatureLicense> og_license in features)
            {
                if (og_license.Feature == license)
                    return true;
            }
            return false;
        }

        public event EventHandler FeaturesLoaded;

        /// <summary>
        /// The flag is set before handlers run, so they already see IsFeaturesLoaded as true.
        /// </summary>
        private void OnFeaturesLoaded(EventArgs e)
        {
            isfeaturesloaded = true;
            if (FeaturesLoaded != null)
                FeaturesLoaded(this, e);
        }
        #endregion
    }
}
