/*
 * Gathers the text for an information view: interface, framework and system lines, a version
 * string, available licenses, module names, the logged-in user and the active profile. UpdateInfo
 * creates fresh event args, lets InfoRequest subscribers append lines or override the version,
 * then RebuildInfo merges the built-in lines with theirs. The properties hold the results of the
 * last UpdateInfo. Before the first call the strings and lists are null and ProfileID is 0. The
 * constructor localizes the label texts.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using System.Diagnostics;

using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;

namespace Brivevan.Cs.App.Zydesk.Features.MainForm
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using ProfileProvider = Brivevan.Cs.App.Zydesk.Features.License.ProfileProvider;
    public class SystemInfo
    {
		#region EventHandler
		/// <summary>
		/// Delegate for event InfoRequest
		/// </summary>
		public delegate void SystemInfoEventHandler(object sender, SystemInfoEventArgs eventArgs);
		#endregion

		#region Eventhandling
		/// <summary>
		/// If a subscriber defines a SystemInfoRequestor, is attaches itself to this eventhandler
		/// </summary>
		public event SystemInfoEventHandler InfoRequest;
		#endregion

        #region EventArgs
        /// <summary>
        /// Each Add method prefixes a line break and "- ", so subscriber text can be appended
        /// directly after the built-in lines. Example: AddInterface("X") makes Interfaces equal to
        /// Environment.NewLine + "- X".
        /// </summary>
        public class SystemInfoEventArgs
        {
            private string system = "";
            private string interfaces = "";
            private string frameworks = "";
            /// <summary>
            /// Null means no subscriber set a version; SetVersion then falls back to the assembly's
            /// major.minor version.
            /// </summary>
            private string version = null;
            
            public string System
            {
                get
                {
                    return this.system;
                }
            }

			public void AddSystem(string value)
			{
				this.system += Environment.NewLine + "- " + value;
			}

            public string Interfaces
            {
                get
                {
                    return this.interfaces;
                }
            }

			public void AddInterface(string value)
			{
				this.interfaces += Environment.NewLine + "- " + value;
			}

			public string Frameworks
            {
                get
                {
                    return this.frameworks;
                }
            }

			public void Addframework(string value)
			{
				this.frameworks += Environment.NewLine + "- " + value;
			}

            public string Version
            {
                get
                {
                    return this.version;
                }
                set
                {
                    this.version = value;
                }
            }
        }
        #endregion

        #region variables
        private ZUserSource userSource;

        private ProfileProvider profileProvider;

        private LicenseModuleMapProvider moduleMap;

        private GateKeeper gateKeeper;

        private string system;
        private string interfaces;
        private string frameworks;
        private Brivevan.Cs.Mod.User.User user;
        private string version;
        private string profile;
        private int profileID;

        private List<FeatureLicense> licenses;
        private List<string> modules;

        private LanguageConfig langconf;
        private Brivevan.Cs.App.Zydesk.Misc.MiscData misc;
        #endregion

        #region properties
        public string SystemData
        {
            get
            {
                return this.system;
            }
        }

        public string Interfaces
        {
            get
            {
                return this.interfaces;
            }
        }

        public string Frameworks
        {
            get
            {
                return this.frameworks;
            }
        }

        public Brivevan.Cs.Mod.User.User User
        {
            get
            {
                return this.user;
            }
        }

        public string Version
        {
            get
            {
                return this.version;
            }
        }

        public string Profile
        {
            get
            {
                return this.profile;
            }
        }

        public int ProfileID
        {
            get
            {
                return this.profileID;
            }
        }

        public IEnumerable<FeatureLicense> Licenses
        {
            get
            {
                return this.licenses;
            }
        }

        public IEnumerable<string> Modules
        {
            get
            {
                return this.modules;
            }
        }

        /// <summary>
        /// Defaults that Localize, called from the constructor, overwrites with langconf entries.
        /// </summary>
        private string versionString = "Version";
        private string memoryUsageString = "Memory usage";
        private string profileString = "Profile: ";
        #endregion

        public SystemInfo(LanguageConfig langconf, Brivevan.Cs.App.Zydesk.Misc.MiscData misc, ZUserSource userSource, ProfileProvider profileProvider, LicenseModuleMapProvider moduleMap, GateKeeper gateKeeper)
		{
		    this.langconf = langconf;
		    this.misc = misc;
            this.userSource = userSource;
            this.profileProvider = profileProvider;
            this.moduleMap = moduleMap;
            this.gateKeeper = gateKeeper;

            this.Localize();		    
		}

        protected void Localize()
        {
            this.versionString = langconf.EntryString(LanguageIdentifiers.about_version);
            this.memoryUsageString = langconf.EntryString(LanguageIdentifiers.about_memory_usage);
            this.profileString = langconf.EntryString(LanguageIdentifiers.about_profile) + ": ";
        }

        /// <summary>
        /// Subscribers run synchronously and write into args before RebuildInfo reads it.
        /// </summary>
        public void UpdateInfo()
        {
            SystemInfoEventArgs args = new SystemInfoEventArgs();

            if (this.InfoRequest != null)
            {
				this.InfoRequest(this, args);
            }

            this.RebuildInfo(args);
        }

        /// <summary>
        /// Rebuilds the four text sections first. It then lists only licenses whose status is
        /// Available, the name of every module, the logged-in user and the active profile.
        /// </summary>
        private void RebuildInfo(SystemInfoEventArgs args)
        {
            this.SetInterfaces(args);
            this.SetFramework(args);
            this.SetSystem(args);
            this.SetVersion(args);

            this.licenses = new List<FeatureLicense>();
            foreach (LicenseFeature<FeatureLicense> li in moduleMap.Features)
            {
                if (li.Status == LicenseFeatureStatus.Available)
                {
                    this.licenses.Add(li.Feature);
                }
            }

            this.modules = new List<string>();
            foreach (Brivevan.Cs.Mod.ZydeskUser.InnerTypes.ProfileLicenseModuleMap mod in moduleMap.Modules)
            {
                this.modules.Add(mod.LicenseModule.Name);
            }

            this.user = this.userSource.LoggedIn;

            this.profile = this.profileProvider.ActiveProfile.ProfileDesc.Value;
            this.profileID = this.profileProvider.ActiveProfile.ProfileId.Value;
        }

        private void SetInterfaces(SystemInfoEventArgs args)
        {
            // ClientManager comes first, then ZyDB, then any subscriber lines.
            string zydbVersion = "- ZyDB: " + this.misc.AutoUpdate_Version_DB;
            string gateKeeperVersion = "- ClientManager: " + this.gateKeeper.ClientManagerVersion;

            this.interfaces = gateKeeperVersion + Environment.NewLine + 
                zydbVersion + args.Interfaces;
        }

        private void SetFramework(SystemInfoEventArgs args)
        {
            // The full four-part assembly version goes here, unlike the major.minor version used
            // by SetVersion.
            string zydeskVersion = "- ZyDesk v" + AssemblyVersion;

            SystemUtil su = new SystemUtil();
            string frameWorkVersion = "- Microsoft .NET v" + su.HighDotNetFrameworkInstalled();

            this.frameworks = zydeskVersion + Environment.NewLine + frameWorkVersion + args.Frameworks;
        }

        private void SetSystem(SystemInfoEventArgs args)
        {
            SystemUtil su = new SystemUtil();

            string osInfo = "- " + su.getOSInfo();

            // Localized label followed by the process memory figure from AssemblyMemory.
            string memoryUsage = "- " + this.memoryUsageString + ": " + this.AssemblyMemory;

            this.system = osInfo + Environment.NewLine + memoryUsage + args.System;
        }

        private string GetOS()
        {
            var v = Environment.OSVersion;
            return v.VersionString.Replace("Service Pack", "SP");        
        }
        
        private void SetVersion(SystemInfoEventArgs args)
        {
            this.version = this.versionString + ": " + (args.Version ?? AssemblyMajorMinorVersion);
        }

        private static string AssemblyMajorMinorVersion
        {
            get
            {
                Version version = Assembly.GetExecutingAssembly().GetName().Version;

                return version.Major + "." + version.Minor;
            }
        }

        private static string AssemblyVersion
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        private string AssemblyMemory
        {
            get
            {
                // Passing true makes the runtime collect garbage before it measures.
                long lng = GC.GetTotalMemory(true);

                Process c_Process = Process.GetCurrentProcess();

                long privateBytes = c_Process.PrivateMemorySize64;

                int intPrivate = (int) lng / 1024;
                // The reported figure is the process's private bytes in KB; for example,
                // 52,428,800 bytes gives "51200 KB".
                int usage = (int) privateBytes / 1024;

                return usage + " KB";
            }

        }
    }
}
