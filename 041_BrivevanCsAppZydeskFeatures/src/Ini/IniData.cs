using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator.PBX;

namespace Brivevan.Cs.App.Zydesk.Ini
{
    /// <summary>
    /// The local start settings of ZyDesk: the database connection and the addresses that may
    /// override the central configuration. They come from the registry key
    /// HKEY_CURRENT_USER\Software\Brivevan\Zydesk, from Zydesk.ini ("key=value" lines, ';' and
    /// '#' start a comment, "[section]" lines are skipped), or from both; a later read overrides a
    /// key read before. The key names are the property names, e.g. "DB_Server=127.0.0.1,1433".
    /// </summary>
    public class IniData
    {
        private const string logId = "IniData";
        public const string RegistryKey = @"Software\Brivevan\Zydesk";

        private readonly string path;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <param name="path">The file that Save writes to.</param>
        public IniData(string path)
        {
            this.path = path;
        }

        #region Reading and writing
        /// <summary>
        /// True when the registry key exists and names a database server.
        /// </summary>
        public bool ReadFromRegistry()
        {
            try
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegistryKey))
                {
                    if (key == null)
                        return false;
                    foreach (string name in key.GetValueNames())
                        values[name] = Convert.ToString(key.GetValue(name));
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "ReadFromRegistry", ex);
                return false;
            }
            return !string.IsNullOrEmpty(DB_Server);
        }

        /// <summary>
        /// Reads the file's keys; false when the file is missing or unreadable.
        /// </summary>
        public bool ReadFromFile(string file, out string[] lines)
        {
            lines = new string[0];
            if (string.IsNullOrEmpty(file) || !File.Exists(file))
                return false;
            try
            {
                lines = File.ReadAllLines(file);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "ReadFromFile, " + file, ex);
                return false;
            }
            foreach (string line in lines)
            {
                string l = line.Trim();
                int eq = l.IndexOf('=');
                if (l.Length == 0 || l[0] == ';' || l[0] == '#' || l[0] == '[' || eq <= 0)
                    continue;
                values[l.Substring(0, eq).Trim()] = l.Substring(eq + 1).Trim();
            }
            Log.LogOkLowLevel(logId, "ReadFromFile, " + file);
            return true;
        }

        public void WriteToFile(string file, string[] lines)
        {
            try
            {
                string dir = Path.GetDirectoryName(file);
                if (!string.IsNullOrEmpty(dir))
                    Directory.CreateDirectory(dir);
                File.WriteAllLines(file, lines);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "WriteToFile, " + file, ex);
            }
        }

        /// <summary>
        /// Sets one key and writes all keys to the file given at construction.
        /// </summary>
        public void Save(string key, string value)
        {
            values[key] = value ?? "";
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> kv in values)
                lines.Add(kv.Key + "=" + kv.Value);
            WriteToFile(path, lines.ToArray());
        }

        private string Get(string key, string defaultValue = "")
        {
            string v;
            return values.TryGetValue(key, out v) ? v : defaultValue;
        }

        private bool Has(string key)
        {
            return !string.IsNullOrEmpty(Get(key));
        }

        private int GetInt(string key, int defaultValue = 0)
        {
            int i;
            return int.TryParse(Get(key), out i) ? i : defaultValue;
        }

        private bool GetBool(string key, bool defaultValue = false)
        {
            string v = Get(key);
            if (v == "1") return true;
            if (v == "0") return false;
            bool b;
            return bool.TryParse(v, out b) ? b : defaultValue;
        }
        #endregion

        #region Database
        public string DB_Server { get { return Get("DB_Server"); } }
        public string DB_UserID { get { return Get("DB_UserID"); } }
        public string DB_Password { get { return Get("DB_Password"); } }
        public string DB_Catalog { get { return Get("DB_Catalog", "ZYDB"); } }
        /// <summary>The file name of the local misc store (SQLite) in the application data folder.</summary>
        public string Misc_Path { get { return Get("Misc_Path", "Misc.sqlite"); } }
        /// <summary>Whether a user's changed settings are written on to the profiles (default true).</summary>
        public bool UpdateUserProfiles { get { return GetBool("UpdateUserProfiles", true); } }
        public bool ForceSQLSearch { get { return GetBool("ForceSQLSearch"); } }
        #endregion

        #region Tunnel
        public bool Has_Tunnel_Server { get { return Has("Tunnel_server_adr"); } }
        public bool ForceUsingTunnelServer { get { return GetBool("ForceUsingTunnelServer"); } }
        public string Tunnel_server_adr { get { return Get("Tunnel_server_adr"); } }
        public string Tunnel_server_port { get { return Get("Tunnel_server_port"); } }
        public string AutoConfHost { get { return Get("AutoConfHost"); } }
        public string AutoConfPort { get { return Get("AutoConfPort"); } }
        public string AutoConfExponent { get { return Get("AutoConfExponent"); } }
        public string AutoConfModulus { get { return Get("AutoConfModulus"); } }
        #endregion

        #region Overrides of the central configuration
        public bool Has_ZYGO_Host { get { return Has("ZYGO_Host"); } }
        public string ZYGO_Host { get { return Get("ZYGO_Host"); } }
        public bool Has_ZYGO_Port { get { return Has("ZYGO_Port"); } }
        public int ZYGO_Port { get { return GetInt("ZYGO_Port"); } }
        public bool Has_JaldeRaDevice_Host { get { return Has("JaldeRaDevice_Host"); } }
        public string JaldeRaDevice_Host { get { return Get("JaldeRaDevice_Host"); } }
        public bool Has_JaldeRaDevice_Port { get { return Has("JaldeRaDevice_Port"); } }
        public int JaldeRaDevice_Port { get { return GetInt("JaldeRaDevice_Port"); } }

        /// <summary>The PBX kind; Auto (the default) takes it from the own user's phone type.</summary>
        public Pbx Pbx
        {
            get
            {
                Pbx pbx;
                return Enum.TryParse(Get("Pbx"), true, out pbx) ? pbx : Pbx.Auto;
            }
        }
        #endregion

        #region Softphone
        public string SoftphoneServerhost { get { return Get("SoftphoneServerhost"); } }
        public string SoftphoneServerproxy { get { return Get("SoftphoneServerproxy"); } }
        public string SoftphoneUsername { get { return Get("SoftphoneUsername"); } }
        public string SoftphonePassword { get { return Get("SoftphonePassword"); } }
        public string SoftphoneExtension { get { return Get("SoftphoneExtension"); } }
        public string SoftphoneSiptrunk { get { return Get("SoftphoneSiptrunk"); } }
        public int SoftphoneRtpPort { get { return GetInt("SoftphoneRtpPort"); } }
        #endregion
    }
}
