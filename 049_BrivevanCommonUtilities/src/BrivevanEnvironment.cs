/*
 * Resolves facts about the running application: its entry assembly and file version info, a
 * product name, folder paths built from them, a runtime mode read from the environment, and
 * whether a test runner is loaded. The static constructor calls InitAssembly once. The getters
 * that need the assembly call it again, so a failed first attempt is retried on later reads.
 * OverrideAssembly swaps in another assembly, which later reads then use, because InitAssembly
 * keeps values already set.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Brivevan.Common.Utilities
{
    public static class BrivevanEnvironment
    {
        /// <summary>
        /// Null or empty means CustomProductName falls back to the assembly name.
        /// </summary>
        private static string customProductName;
        private static bool? isRunningInUnitTest;
        /// <summary>
        /// Null or empty means ResourceName falls back to CustomProductName.
        /// </summary>
        private static string resourceName;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        [Browsable(false)]
        public static Assembly OverrideAssembly
        {
            set
            {
                EntryAssembly = value;

                // Clearing both lets the next InitAssembly call resolve the entry or executing
                // assembly again.
                if (value == null)
                {
                    FileVersionInfo = null;
                    return;
                }

                FileVersionInfo = FileVersionInfo.GetVersionInfo(EntryAssembly.Location);
            }
        }

        public static string CustomProductName
        {
            get
            {
                if (string.IsNullOrEmpty(customProductName))
                {
                    if (InitAssembly())
                    {
                        return EntryAssembly.GetName().Name;
                    }
                    return "Unknown";
                }

                return customProductName;
            }
            set => customProductName = value;
        }

        public static Assembly EntryAssembly { get; private set; }

        public static FileVersionInfo FileVersionInfo { get; private set; }

        public static string ResourceName
        {
            get
            {
                if (string.IsNullOrEmpty(resourceName))
                {
                    return CustomProductName;
                }

                return resourceName;
            }
            set => resourceName = value;
        }

        public static string ApplicationDataPath
        {
            get
            {
                if (InitAssembly())
                {
                    return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Brivevan", CustomProductName, EntryAssembly.GetName().Version.ToString(), ResourceName);
                }
                return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "Brivevan", "Unknown", "?.?.?.?", ResourceName);
            }
        }

        public static string ApplicationLogPath => Path.Combine(ApplicationDataPath, "Log");

        public static RuntimeMode RuntimeMode
        {
            get
            {
                // ToLower makes the match case-insensitive, so "Docker" or "SERVER" match; an
                // unset, empty or other value gives Unknown.
                var mode = System.Environment.GetEnvironmentVariable("RuntimeMode")?.ToLower();
                if (!string.IsNullOrEmpty(mode))
                {
                    switch (mode)
                    {
                        case "docker":
                            return RuntimeMode.Docker;

                        case "server":
                            return RuntimeMode.Server;
                    }
                }

                return RuntimeMode.Unknown;
            }
        }

        public static bool IsRunningInUnitTest
        {
            get
            {
                // The assembly scan runs once and is cached; if it throws, false is returned
                // without caching, so the next read scans again.
                if (!isRunningInUnitTest.HasValue)
                {
                    try
                    {
                        var isUnitTest = AppDomain.CurrentDomain.GetAssemblies().FirstOrDefault(o => o.FullName.StartsWith("Microsoft.TestPlatform", StringComparison.OrdinalIgnoreCase) ||
                                                                                                     o.FullName.StartsWith("Microsoft.VisualStudio.TestPlatform", StringComparison.OrdinalIgnoreCase) ||
                                                                                                     o.FullName.StartsWith("Xunit", StringComparison.OrdinalIgnoreCase)) != null;

                        isRunningInUnitTest = isUnitTest;
                    }
                    catch
                    {
                        return false;
                    }
                }

                return isRunningInUnitTest.Value;
            }
        }

        static BrivevanEnvironment()
        {
            InitAssembly();
        }

        private static bool InitAssembly()
        {
            try
            {
                // Values already present, including one set through OverrideAssembly, are kept;
                // only missing ones are resolved.
                if (EntryAssembly == null)
                {
                    EntryAssembly = Assembly.GetEntryAssembly();
                }
                // GetEntryAssembly can return null, and the fallback is then the assembly that
                // contains this class.
                if (EntryAssembly == null)
                {
                    EntryAssembly = Assembly.GetExecutingAssembly();
                }
                if (FileVersionInfo == null)
                {
                    FileVersionInfo = FileVersionInfo.GetVersionInfo(EntryAssembly.Location);
                }
                return true;
            }
            catch
            {
                // Any failure, such as version info that cannot be read, clears both values, and
                // the method returns false.
                EntryAssembly = null;
                FileVersionInfo = null;
            }

            return false;
        }
    }
}
