/*
 * Gathers machine facts as display strings: OS version and bitness, installed framework versions,
 * processor, total memory, login name, and whether a client program is installed or running. The
 * class keeps no state and its methods are independent. The registry and WMI reads catch their
 * exceptions, log them under logId, and fall back to the runtime version, "N.A." or false;
 * getOSInfo, GetProcessorInfo, GetCurrentWindowsLoginName and LyncRunning have no such guard.
 */
using System;
using System.Diagnostics;
using System.Management;
using Microsoft.Win32;

using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.App.Zydesk
{
    /// <summary>
    /// Facts about the machine for the start banner and the system information window. Each
    /// answers "N.A." when the system cannot tell.
    /// </summary>
    public class SystemUtil
    {
        private const string logId = "SystemUtil";
        private const string NotAvailable = "N.A.";

        public string getOSInfo()
        {
            OperatingSystem os = Environment.OSVersion;
            // The bitness is the operating system's, not the process's, so a 32-bit process on a
            // 64-bit system still reports 64.
            return string.Format("{0} ({1}, {2} bit)", os.VersionString, os.Platform, Environment.Is64BitOperatingSystem ? 64 : 32);
        }

        /// <summary>The .NET Framework versions the registry lists as installed, comma separated.</summary>
        public string DotNetFrameworkInstalled()
        {
            try
            {
                using (RegistryKey ndp = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP"))
                {
                    if (ndp != null)
                    {
                        // Only subkeys starting with "v" are kept. If the key exists but has none,
                        // the result is an empty string, not the fallback below.
                        return string.Join(", ", Array.FindAll(ndp.GetSubKeyNames(), n => n.StartsWith("v")));
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "DotNetFrameworkInstalled", ex);
            }
            // Reached when the key is missing or reading it threw, giving the running CLR's
            // version instead of a list.
            return Environment.Version.ToString();
        }

        /// <summary>The highest installed version ("4.8" and so on).</summary>
        public string HighDotNetFrameworkInstalled()
        {
            try
            {
                using (RegistryKey v4 = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v4\Full"))
                {
                    // A missing subkey or a missing Version value both lead to the fallback.
                    object version = v4 == null ? null : v4.GetValue("Version");
                    if (version != null)
                    {
                        return version.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "HighDotNetFrameworkInstalled", ex);
            }
            return Environment.Version.ToString();
        }

        public string GetProcessorInfo()
        {
            string name = Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER");
            // The core count is Environment.ProcessorCount, the logical processors; an unset
            // variable shows "N.A.".
            return string.Format("Processor: {0}, {1} cores", string.IsNullOrEmpty(name) ? NotAvailable : name, Environment.ProcessorCount);
        }

        public string GetTotalRam()
        {
            try
            {
                foreach (ManagementObject mo in new ManagementObjectSearcher("SELECT TotalPhysicalMemory FROM Win32_ComputerSystem").Get())
                {
                    // Returns from the first result object. Integer division truncates, e.g.
                    // 17179869184 bytes / 1048576 = 16384 MB. With no result objects the method
                    // ends at "N.A.".
                    return (Convert.ToUInt64(mo["TotalPhysicalMemory"]) / (1024 * 1024)) + " MB";
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "GetTotalRam", ex);
            }
            return NotAvailable;
        }

        public string GetCurrentWindowsLoginName()
        {
            return Environment.UserDomainName + "\\" + Environment.UserName;
        }

        public bool LyncInstalled()
        {
            try
            {
                // The three version keys are tried newest first; the mere existence of any one key
                // counts as installed, whatever it contains.
                foreach (string version in new string[] { "16.0", "15.0", "14.0" })
                {
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Office\" + version + @"\Lync"))
                    {
                        if (key != null)
                            return true;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "LyncInstalled", ex);
            }
            return false;
        }

        public bool LyncRunning()
        {
            // Matches by process name without extension, among all processes on the local machine.
            return Process.GetProcessesByName("lync").Length > 0;
        }
    }
}
