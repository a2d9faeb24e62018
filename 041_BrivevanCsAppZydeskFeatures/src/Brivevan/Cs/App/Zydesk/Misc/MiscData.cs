/*
 * Keeps application settings as key/value text rows in a local SQLite table and exposes each
 * setting as a typed property. The setting getters read their MiscKey through one of the Get
 * helpers. When that read reports failure, they write a default back through Set and return a
 * fallback, so reading a setting also creates its row. Values go in as ToString text through
 * MiscParser.Update and come back through the parser's typed Parse methods. The login email and
 * password properties pass their text through EnCrypt and DeCrypt. The nested LanguageProxy
 * serializes a map of language entries into the single Language_Proxy setting.
 */
namespace Brivevan.Cs.App.Zydesk.Misc {
    public class MiscData {
        /// <summary>
        /// Source tag passed to every log call in this class.
        /// </summary>
        private static string logId = "MiscData";

        /// <summary>
        /// Created lazily by LangProxy and then kept for the life of this instance.
        /// </summary>
        private LanguageProxy langproxy;
        /// <summary>
        /// Set once in the constructor and shared by every Get helper, Set and CreateTable. If the
        /// constructor's try block fails before this is assigned, it stays null and each later
        /// database call relies on its own try/catch.
        /// </summary>
        private System.Data.SQLite.SQLiteConnectionStringBuilder sqLiteConnectionStringBuilder;
        /// <summary>
        /// Builds the SQL statements and reader parsers used by every Get helper, Set and
        /// CreateTable.
        /// </summary>
        private MiscParser parser;

        /// <summary>
        /// pwHash, salt and BaseIV together form the AES key set that DeCrypt and EnCrypt build
        /// afresh on each call. Changing any of them means text stored under the old values no
        /// longer decrypts to what was saved.
        /// </summary>
        private string pwHash = "PLACEHOLDER_PW_HASH";
        private string BaseIV = "PLACEHOLDER_BASE_IV";
        private string salt = "PLACEHOLDER_SALT";

        /// <summary>
        /// Built on first access from the stored Language_Proxy text. From then on the same proxy
        /// is returned, so the stored text is not parsed again for this instance.
        /// </summary>
        public MiscData.LanguageProxy LangProxy {
            get {
                if (this.langproxy == null) {
                    langproxy = new LanguageProxy(this);
                }

                return this.langproxy;
            }
        }

        /// <summary>
        /// Plain text setting with an empty default. The setter writes the value as given, and a
        /// null value ends up stored as empty text because of how MiscParser.Update concatenates
        /// it.
        /// </summary>
        public string AutoUpdate_Path {
            get {
                string val;

                // GetString returns false for any result other than exactly one row, and also for
                // a caught exception. In every such case the empty default is written through Set
                // before returning.
                if (!this.GetString(MiscKey.Autoupdate_Path, out val)) {
                    this.Set(MiscKey.Autoupdate_Path, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Autoupdate_Path, value);
            }
        }

        /// <summary>
        /// Same read-or-store-empty pattern as AutoUpdate_Path, stored under
        /// MiscKey.Autoupdate_Version_DB.
        /// </summary>
        public string AutoUpdate_Version_DB {
            get {
                string val;

                if (!this.GetString(MiscKey.Autoupdate_Version_DB, out val)) {
                    this.Set(MiscKey.Autoupdate_Version_DB, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Autoupdate_Version_DB, value);
            }
        }

        /// <summary>
        /// Empty-string default, stored under MiscKey.Autoupdate_Version_VTM.
        /// </summary>
        public string Autoupdate_Version_VTM {
            get {
                string val;

                if (!this.GetString(MiscKey.Autoupdate_Version_VTM, out val)) {
                    this.Set(MiscKey.Autoupdate_Version_VTM, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Autoupdate_Version_VTM, value);
            }
        }

        /// <summary>
        /// GetBool stores and returns false when the row is missing. A row whose text bool.TryParse
        /// rejects still counts as found, and it reads as false.
        /// </summary>
        public bool Supervisor_Enabled {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Supervisor_Enabled, out val)) {
                    this.Set(MiscKey.Supervisor_Enabled, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Supervisor_Enabled, value);
            }
        }

        /// <summary>
        /// Defaults to false like Supervisor_Enabled. MiscParser.Update writes the value with
        /// ToString as True or False, and bool.TryParse reads that text back.
        /// </summary>
        public bool Environment_AutoRestartEnabled {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Environment_AutoRestartEnabled, out val)) {
                    this.Set(MiscKey.Environment_AutoRestartEnabled, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Environment_AutoRestartEnabled, value);
            }
        }

        /// <summary>
        /// Private store for LanguageProxy's serialized map. Within this class only the proxy's
        /// constructor reads it and only LanguageProxy.Save writes it.
        /// </summary>
        private string Language_Proxy {
            get {
                string val;

                if (!this.GetString(MiscKey.Language_Proxy, out val)) {
                    this.Set(MiscKey.Language_Proxy, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Language_Proxy, value);
            }
        }

        /// <summary>
        /// Kept as DateTime.Ticks in a long row. When the row is absent, today minus one day is
        /// stored and returned, so the first read always lands one day before today. new
        /// DateTime(ticks) yields DateTimeKind.Unspecified. A row that long.TryParse rejects comes
        /// back as zero ticks, which is DateTime.MinValue.
        /// </summary>
        public System.DateTime Switch_Logger_CurrentDay {
            get {
                long val;

                if (!this.GetLong(MiscKey.Switch_Logger_CurrentDay, out val)) {
                    this.Set(MiscKey.Switch_Logger_CurrentDay, System.DateTime.Today.AddDays(-1).Ticks);
                    return System.DateTime.Today.AddDays(-1);
                } else {
                    return new System.DateTime(val);
                }
            }
            set {
                this.Set(MiscKey.Switch_Logger_CurrentDay, value.Ticks);
            }
        }

        /// <summary>
        /// Defaults to 0 when the row is missing. An unparsable row also reads as 0, because
        /// int.TryParse zeroes its out value on failure.
        /// </summary>
        public int Switch_Logger_TotalCalls {
            get {
                int val;

                if (!this.GetInt(MiscKey.Switch_Logger_TotalCalls, out val)) {
                    this.Set(MiscKey.Switch_Logger_TotalCalls, 0);
                    return 0;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Switch_Logger_TotalCalls, value);
            }
        }

        /// <summary>
        /// Same zero default and parsing rules as Switch_Logger_TotalCalls, under its own key.
        /// </summary>
        public int Switch_Logger_TotalSeconds {
            get {
                int val;

                if (!this.GetInt(MiscKey.Switch_Logger_TotalSeconds, out val)) {
                    this.Set(MiscKey.Switch_Logger_TotalSeconds, 0);
                    return 0;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Switch_Logger_TotalSeconds, value);
            }
        }

        /// <summary>
        /// Rebuilds the AES key set from the three fields on each call and decrypts with
        /// javaAES128Decrypt. Any exception is logged together with the input text and turns into
        /// an empty result. Callers therefore receive "" rather than an exception for text that
        /// fails to decrypt.
        /// </summary>
        private string DeCrypt(string s) {
            var key = new Lib.ZyCrypt.AESKeySet(this.pwHash, this.salt, this.BaseIV);
            string decr = "";

            try {
                decr = Lib.ZyCrypt.AESCrypt.javaAES128Decrypt(s, key);
            }
            catch (System.Exception) {
                Lib.Data.Log.LogWarningLowLevel(Misc.MiscData.logId,
                    string.Format("DeCrypet. Could not decrypt {0}", s));
            }

            return decr;
        }

        /// <summary>
        /// Mirror of DeCrypt using javaAES128Encrypt. On any exception it logs without the input
        /// and returns "", which the calling setter then stores as an empty value.
        /// </summary>
        private string EnCrypt(string s) {
            var key = new Lib.ZyCrypt.AESKeySet(this.pwHash, this.salt, this.BaseIV);
            string encr = "";

            try {
                encr = Lib.ZyCrypt.AESCrypt.javaAES128Encrypt(s, key);
            }
            catch (System.Exception) {
                Lib.Data.Log.LogWarningLowLevel(Misc.MiscData.logId,
                    "EnCrypet. Could not encrypt value");
            }

            return encr;
        }

        /// <summary>
        /// Stored encrypted. On read, a missing row stores and returns "". An empty stored value is
        /// logged and returned as "" without decrypting, and anything else goes through DeCrypt. On
        /// write, null or empty is logged and stored as "", and other text is encrypted first.
        /// Example: if EnCrypt throws, "" is stored, and the next read takes the empty-value branch
        /// and logs a warning.
        /// </summary>
        public string Login_EmailAddress {
            get {
                string val;

                if (!this.GetString(MiscKey.Login_EmailAddress, out val)) {
                    this.Set(MiscKey.Login_EmailAddress, "");
                    return "";
                } else if (string.IsNullOrEmpty(val)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Login_EmailAddress: reading empty value");
                    return "";
                } else {
                    return this.DeCrypt(val);
                }
            }
            set {
                string s = value;
                if (string.IsNullOrEmpty(s)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Login_EmailAddress: saving empty value");
                    s = "";
                } else {
                    s = this.EnCrypt(s);
                }
                this.Set(MiscKey.Login_EmailAddress, s);
            }
        }

        /// <summary>
        /// Same encrypted read and write rules as Login_EmailAddress, under MiscKey.Login_Password.
        /// </summary>
        public string Login_Password {
            get {
                string val;

                if (!this.GetString(MiscKey.Login_Password, out val)) {
                    this.Set(MiscKey.Login_Password, "");
                    return "";
                } else if (string.IsNullOrEmpty(val)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Login_Password: reading empty value");
                    return "";
                } else {
                    return this.DeCrypt(val);
                }
            }
            set {
                string s = value;
                if (string.IsNullOrEmpty(s)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Login_Password: saving empty value");
                    s = "";
                } else {
                    s = this.EnCrypt(s);
                }
                this.Set(MiscKey.Login_Password, s);
            }
        }

        /// <summary>
        /// Plain text, not encrypted, with an empty default.
        /// </summary>
        public string Login_LastProfile {
            get {
                string val;

                if (!this.GetString(MiscKey.Login_LastProfile, out val)) {
                    this.Set(MiscKey.Login_LastProfile, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Login_LastProfile, value);
            }
        }

        /// <summary>
        /// False when no row exists yet. Stored as True or False text.
        /// </summary>
        public bool Login_Remember {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Login_Remember, out val)) {
                    this.Set(MiscKey.Login_Remember, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Login_Remember, value);
            }
        }

        /// <summary>
        /// Encrypted like Login_EmailAddress, with the same empty-value logging on read and write,
        /// but kept under its own key.
        /// </summary>
        public string Unified_Login_EmailAddress {
            get {
                string val;

                if (!this.GetString(MiscKey.Unified_Login_EmailAddress, out val)) {
                    this.Set(MiscKey.Unified_Login_EmailAddress, "");
                    return "";
                } else if (string.IsNullOrEmpty(val)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Unified_Login_EmailAddress: reading empty value");
                    return "";
                } else {
                    return this.DeCrypt(val);
                }
            }
            set {
                string s = value;
                if (string.IsNullOrEmpty(s)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Unified_Login_EmailAddress: saving empty value");
                    s = "";
                } else {
                    s = this.EnCrypt(s);
                }
                this.Set(MiscKey.Unified_Login_EmailAddress, s);
            }
        }

        /// <summary>
        /// Encrypted like Login_Password, under MiscKey.Unified_Login_Password.
        /// </summary>
        public string Unified_Login_Password {
            get {
                string val;

                if (!this.GetString(MiscKey.Unified_Login_Password, out val)) {
                    this.Set(MiscKey.Unified_Login_Password, "");
                    return "";
                } else if (string.IsNullOrEmpty(val)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Unified_Login_Password: reading empty value");
                    return "";
                } else {
                    return this.DeCrypt(val);
                }
            }
            set {
                string s = value;
                if (string.IsNullOrEmpty(s)) {
                    Lib.Data.Log.LogWarningLowLevel(MiscData.logId,
                        "Unified_Login_Password: saving empty value");
                    s = "";
                } else {
                    s = this.EnCrypt(s);
                }
                this.Set(MiscKey.Unified_Login_Password, s);
            }
        }

        /// <summary>
        /// False default, stored as True or False text.
        /// </summary>
        public bool Unified_Login_As_Admin {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Unified_Login_As_Admin, out val)) {
                    this.Set(MiscKey.Unified_Login_As_Admin, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Unified_Login_As_Admin, value);
            }
        }

        /// <summary>
        /// Defaults to -1 rather than 0 when the row is missing. A row with unparsable text still
        /// reads as 0, since GetInt reports it as found.
        /// </summary>
        public int Unified_Login_Selected_Profile_Id {
            get {
                int val;

                if (!this.GetInt(MiscKey.Unified_Login_Selected_Profile_Id, out val)) {
                    this.Set(MiscKey.Unified_Login_Selected_Profile_Id, -1);
                    return -1;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Unified_Login_Selected_Profile_Id, value);
            }
        }

        /// <summary>
        /// Backed by MiscKey.Unified_UsingTunnel, whose name differs from the property's. False
        /// default.
        /// </summary>
        public bool UsingTunnel {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Unified_UsingTunnel, out val)) {
                    this.Set(MiscKey.Unified_UsingTunnel, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Unified_UsingTunnel, value);
            }
        }

        /// <summary>
        /// Plain text with an empty default.
        /// </summary>
        public string Tunneled_DBAdr {
            get {
                string val;

                if (!this.GetString(MiscKey.Tunneled_DBAdr, out val)) {
                    this.Set(MiscKey.Tunneled_DBAdr, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Tunneled_DBAdr, value);
            }
        }

        /// <summary>
        /// Kept as a string, so no numeric check happens here. Empty by default.
        /// </summary>
        public string Tunneled_DBPort {
            get {
                string val;

                if (!this.GetString(MiscKey.Tunneled_DBPort, out val)) {
                    this.Set(MiscKey.Tunneled_DBPort, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Tunneled_DBPort, value);
            }
        }

        /// <summary>
        /// Same empty-string pattern as Tunneled_DBAdr, for the StatDB address key.
        /// </summary>
        public string Tunneled_StatDBAdr {
            get {
                string val;

                if (!this.GetString(MiscKey.Tunneled_StatDBAdr, out val)) {
                    this.Set(MiscKey.Tunneled_StatDBAdr, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Tunneled_StatDBAdr, value);
            }
        }

        /// <summary>
        /// Kept as a string like Tunneled_DBPort, with an empty default.
        /// </summary>
        public string Tunneled_StatDBPort {
            get {
                string val;

                if (!this.GetString(MiscKey.Tunneled_StatDBPort, out val)) {
                    this.Set(MiscKey.Tunneled_StatDBPort, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Tunneled_StatDBPort, value);
            }
        }

        /// <summary>
        /// Enum stored by member name. A missing row stores and returns WindowsAuthentication. A
        /// row whose name EnumMap does not recognise still counts as found, and it reads as
        /// default(StartupAuthentication), which need not be WindowsAuthentication.
        /// </summary>
        public StartupAuthentication Startup_Authentication {
            get {
                StartupAuthentication val;

                if (!this.GetEnum(MiscKey.Startup_AuthenticationMethod, out val)) {
                    this.Set(MiscKey.Startup_AuthenticationMethod, StartupAuthentication.WindowsAuthentication);
                    return StartupAuthentication.WindowsAuthentication;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Startup_AuthenticationMethod, value);
            }
        }

        /// <summary>
        /// False default, stored as True or False text.
        /// </summary>
        public bool Startup_PromptLocationForm {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Startup_PromptLocationForm, out val)) {
                    this.Set(MiscKey.Startup_PromptLocationForm, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Startup_PromptLocationForm, value);
            }
        }

        /// <summary>
        /// Defaults to SkipWhenPossible when the row is missing. As with Startup_Authentication, an
        /// unrecognised stored name reads as the enum's default value instead.
        /// </summary>
        public Brivevan.Cs.App.Zydesk.Features.Location.Config.AuthLevelConfig Environment_AuthLevelConfig {
            get {
                Brivevan.Cs.App.Zydesk.Features.Location.Config.AuthLevelConfig val;

                if (!this.GetEnum(MiscKey.Environment_AuthLevelConfig, out val)) {
                    this.Set(MiscKey.Environment_AuthLevelConfig,
                        Brivevan.Cs.App.Zydesk.Features.Location.Config.AuthLevelConfig.SkipWhenPossible);
                    return Brivevan.Cs.App.Zydesk.Features.Location.Config.AuthLevelConfig.SkipWhenPossible;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Environment_AuthLevelConfig, value);
            }
        }

        /// <summary>
        /// Empty string when unset. The value is stored as given, with no check against known
        /// languages.
        /// </summary>
        public string Environment_Language {
            get {
                string val;

                if (!this.GetString(MiscKey.Environment_Language, out val)) {
                    this.Set(MiscKey.Environment_Language, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Environment_Language, value);
            }
        }

        /// <summary>
        /// Device name kept as plain text with an empty default.
        /// </summary>
        public string Switch_Sounddevice_Ringsound {
            get {
                string val;

                if (!this.GetString(MiscKey.Switch_Sounddevice_Ringsound, out val)) {
                    this.Set(MiscKey.Switch_Sounddevice_Ringsound, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Switch_Sounddevice_Ringsound, value);
            }
        }

        /// <summary>
        /// Same empty-default text pattern as Switch_Sounddevice_Ringsound, under its own key.
        /// </summary>
        public string Switch_Sounddevice_Softphone {
            get {
                string val;

                if (!this.GetString(MiscKey.Switch_Sounddevice_Softphone, out val)) {
                    this.Set(MiscKey.Switch_Sounddevice_Softphone, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Switch_Sounddevice_Softphone, value);
            }
        }

        /// <summary>
        /// Plain text device name, empty by default.
        /// </summary>
        public string Device_Capture_Device_Name {
            get {
                string val;

                if (!this.GetString(MiscKey.Device_Capture_Device_Name, out val)) {
                    this.Set(MiscKey.Device_Capture_Device_Name, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Device_Capture_Device_Name, value);
            }
        }

        /// <summary>
        /// Same pattern as Device_Capture_Device_Name for the playback key.
        /// </summary>
        public string Device_Playback_Device_Name {
            get {
                string val;

                if (!this.GetString(MiscKey.Device_Playback_Device_Name, out val)) {
                    this.Set(MiscKey.Device_Playback_Device_Name, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Device_Playback_Device_Name, value);
            }
        }


        /// <summary>
        /// When the row is missing, 0 is stored but -1 is returned, so -1 appears only on the first
        /// read. Example: read one stores 0 and returns -1; read two finds the 0 row and returns 0.
        /// </summary>
        public int Feedback_Login_Count {
            get {
                int val;

                if (!this.GetInt(MiscKey.Feedback_Login_Count, out val)) {
                    this.Set(MiscKey.Feedback_Login_Count, 0);
                    return -1;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Feedback_Login_Count, value);
            }
        }

        /// <summary>
        /// Plain text with an empty default.
        /// </summary>
        public string Feedback_Last_ZyDeskVersion {
            get {
                string val;

                if (!this.GetString(MiscKey.Feedback_Last_ZyDeskVersion, out val)) {
                    this.Set(MiscKey.Feedback_Last_ZyDeskVersion, "");
                    return "";
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Feedback_Last_ZyDeskVersion, value);
            }
        }

        /// <summary>
        /// False default, stored as True or False text.
        /// </summary>
        public bool Feedback_HasPrompted {
            get {
                bool val;

                if (!this.GetBool(MiscKey.Feedback_HasPrompted, out val)) {
                    this.Set(MiscKey.Feedback_HasPrompted, false);
                    return false;
                } else {
                    return val;
                }
            }
            set {
                this.Set(MiscKey.Feedback_HasPrompted, value);
            }
        }


        /// <summary>
        /// Points the connection string builder at SQLiteConnectionStrings.MiscPath + filename and
        /// then makes sure the misc table exists. Errors are logged rather than thrown, so
        /// construction still completes when setup fails.
        /// </summary>
        public MiscData(string filename) {
            try {
                this.parser = new MiscParser();
                this.sqLiteConnectionStringBuilder =
                    new System.Data.SQLite.SQLiteConnectionStringBuilder(SQLiteConnectionStrings.MiscPath + filename);
                // The statement uses CREATE TABLE IF NOT EXISTS, so running it on every
                // construction keeps existing rows.
                this.CreateTable();
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    "MiscData Error creating SQLiteConnectionStringBuilder: ",
                    e
                );
            }
        }

        /// <summary>
        /// Opens a connection, selects the key's value and parses it with MiscParser.ParseEnum.
        /// Only a result of exactly one row counts as success. Otherwise, or on any exception
        /// (which is logged), t stays default(T) and false is returned.
        /// </summary>
        private bool GetEnum<T>(MiscKey key, out T t) {
            t = default(T);
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                var result = new System.Collections.Generic.List<T>(conn.Request<T>(this.parser.SelectFromMisc(key), this.parser.ParseEnum<T>));
                if (result.Count == 1) {
                    t = result[0];
                    return true;
                }
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    string.Format("MiscData Error GetEnum {0}", key),
                    e
                );
            }
            return false;
        }

        /// <summary>
        /// Same flow as GetEnum for text, using ParseString. s is "" whenever false is returned.
        /// </summary>
        private bool GetString(MiscKey key, out string s) {
            s = "";
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                var result = new System.Collections.Generic.List<string>(
                    conn.Request<string>(this.parser.SelectFromMisc(key), this.parser.ParseString));
                if (result.Count == 1) {
                    s = result[0];
                    return true;
                }
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    string.Format("MiscData Error GetString {0}", key),
                    e
                );
            }
            return false;
        }

        /// <summary>
        /// Same flow for int. On failure i is left at int.MinValue, but callers ignore it then and
        /// apply their own default.
        /// </summary>
        private bool GetInt(MiscKey key, out int i) {
            i = int.MinValue;
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                var result = new System.Collections.Generic.List<int>(conn.Request<int>(this.parser.SelectFromMisc(key),
                    this.parser.ParseInt));
                if (result.Count == 1) {
                    i = result[0];
                    return true;
                }
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    string.Format("MiscData Error GetInt {0}", key),
                    e
                );
            }
            return false;
        }

        /// <summary>
        /// Same as GetInt for long, with long.MinValue on failure.
        /// </summary>
        private bool GetLong(MiscKey key, out long i) {
            i = long.MinValue;
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                var result = new System.Collections.Generic.List<long>(conn.Request<long>(this.parser.SelectFromMisc(key),
                    this.parser.ParseLong));
                if (result.Count == 1) {
                    i = result[0];
                    return true;
                }
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    string.Format("MiscData Error GetLong {0}", key),
                    e
                );
            }
            return false;
        }

        /// <summary>
        /// b is false on failure. A found row with unparsable text also yields false but returns
        /// true.
        /// </summary>
        private bool GetBool(MiscKey key, out bool b) {
            b = false;
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                var result = new System.Collections.Generic.List<bool>(conn.Request<bool>(this.parser.SelectFromMisc(key),
                    this.parser.ParseBool));
                if (result.Count == 1) {
                    b = result[0];
                    return true;
                }
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    string.Format("MiscData Error GetBool {0}", key),
                    e
                );
            }
            return false;
        }


        /// <summary>
        /// Writes through MiscParser.Update, which deletes the key's row and inserts
        /// value.ToString() with single quotes doubled. Exceptions are logged and swallowed. The
        /// bool result, true when the request count is above zero, is ignored by every caller in
        /// this class.
        /// </summary>
        private bool Set(MiscKey key, object value) {
            int result = 0;
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                result = conn.Request(this.parser.Update(key, value));
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    string.Format("MiscData Error Set {0}/{1}", key.ToString(), value),
                    e
                );
            }

            return result > 0;
        }

        /// <summary>
        /// Creates the misc table if it is absent. Failures are logged, and the constructor carries
        /// on.
        /// </summary>
        private void CreateTable() {
            try {
                var conn = Lib.Data.Sql.SQLiteConnectionHandler.FromStringBuilder(this.sqLiteConnectionStringBuilder, true);
                var stmnt = this.parser.CreateMiscTable();
                conn.Request(stmnt);
            }
            catch (System.Exception e) {
                Lib.Data.Log.LogExceptionTopLevel(MiscData.logId,
                    "MiscData Error CreateTable",
                    e
                );
            }
        }

        /// <summary>
        /// Static helper taking a string, separate from the parser's reader-based versions. Returns
        /// errorval when bool.TryParse rejects s. Example: ParseBool("yes", true) gives true, and
        /// ParseBool("False", true) gives false.
        /// </summary>
        public static bool ParseBool(string s, bool errorval) {
            if (bool.TryParse(s, out bool result)) {
                return result;
            } else
                return errorval;
        }

        /// <summary>
        /// Accepts only the exact strings "0" and "1". ParseBit(" 1", false) returns errorval false
        /// because of the leading space.
        /// </summary>
        public static bool ParseBit(string s, bool errorval) {
            if (s == "0")
                return false;
            else if (s == "1")
                return true;
            else
                return errorval;
        }

        /// <summary>
        /// ParseInt("12", -1) gives 12, and ParseInt("", -1) gives -1. Text beyond the int range
        /// also falls back to errorval.
        /// </summary>
        public static int ParseInt(string s, int errorval) {
            if (int.TryParse(s, out int result)) {
                return result;
            } else
                return errorval;
        }

        /// <summary>
        /// Looks s up by name in EnumMap and falls back to errorval. MiscParser.ParseEnum instead
        /// falls back to default(TEnum).
        /// </summary>
        public static TEnum ParseEnum<TEnum>(string s, TEnum errorval) {
            if (Lib.Data.EnumMap<TEnum>.IsDefined(s)) {
                return Lib.Data.EnumMap<TEnum>.Get(s);
            } else {
                return errorval;
            }
        }


        /// <summary>
        /// Holds language entries keyed by LanguageIdentifiers and persists them as one
        /// length-prefixed string in Language_Proxy. Each entry is written as name length, '-',
        /// name, '-', value length, '-', value, '-'. Example: emptyidentifier with value "Hi"
        /// becomes "15-emptyidentifier-2-Hi-". Because lengths are read before the text, a name or
        /// value may itself contain '-'.
        /// </summary>
        public class LanguageProxy {
            /// <summary>
            /// Owner whose Language_Proxy setting is read at construction and written by Save.
            /// </summary>
            private MiscData miscdata;

            /// <summary>
            /// In-memory entries. Nothing here is persisted until Save.
            /// </summary>
            private System.Collections.Generic.Dictionary<LanguageIdentifiers, string> langmap =
                new System.Collections.Generic.Dictionary<LanguageIdentifiers, string>();

            /// <summary>
            /// Separator written after every length and every field. Both the constructor's parsing
            /// and ToString use it.
            /// </summary>
            private char splitter = '-';

            /// <summary>
            /// Parses entries in order. On the first malformed piece or unknown identifier name it
            /// returns, keeping entries already read and dropping the rest. A later Save then
            /// writes back only what was kept.
            /// </summary>
            public LanguageProxy(MiscData miscdata) {
                this.miscdata = miscdata;
                var queue = new System.Collections.Generic.Queue<char>(miscdata.Language_Proxy.ToCharArray());

                while (queue.Count > 0) {
                    // get info
                    int length1;
                    string name;
                    LanguageIdentifiers id;
                    // Reads name length, separator, exactly that many name characters, then
                    // separator. && short-circuits, so the first failed read stops the chain.
                    if (
                        !(this.Read(queue, out length1) && this.Read(queue, this.splitter)
                                                        && this.Read(queue, length1, out name) &&
                                                        this.Read(queue, this.splitter))) {
                        return;
                    }

                    // An unrecognised identifier name ends parsing, even though the value after it
                    // could still be read.
                    if (!this.Parse(name, out id))
                        return;

                    // get value
                    int length2;
                    string value;
                    // Reads value length, separator and value. The length decides how much is
                    // taken, so '-' inside a value is read as data.
                    if (!(this.Read(queue, out length2) && this.Read(queue, this.splitter) &&
                          this.Read(queue, length2, out value))) {
                        return;
                    }

                    // finish up
                    if (!this.Read(queue, this.splitter))
                        return;
                    // A duplicate identifier later in the string overwrites the earlier value.
                    this.langmap[id] = value;
                }
            }

            /// <summary>
            /// Rebuilds the whole string from langmap and saves it through Language_Proxy, which
            /// replaces the stored row. Each stored value is first passed through
            /// langprovider.EntryString with its identifier. Entry order follows the dictionary's
            /// key enumeration.
            /// </summary>
            public void Save(Brivevan.Cs.App.Zydesk.Features.Language.LanguageProvider langprovider) {
                var sb = new System.Text.StringBuilder();
                foreach (var identifier in this.langmap.Keys) {
                    sb.Append(this.ToString(identifier, langprovider.EntryString(identifier, this.langmap[identifier])));
                }

                this.miscdata.Language_Proxy = sb.ToString();
            }

            /// <summary>
            /// Keeps the first value registered for an identifier; later calls with the same
            /// identifier change nothing.
            /// </summary>
            public void Register(LanguageIdentifiers i, string value) {
                if (!this.langmap.ContainsKey(i)) {
                    this.langmap[i] = value;
                }
            }

            /// <summary>
            /// Returns the stored value, inserting defaultvalue first when the identifier is
            /// absent. That insert stays in memory until Save.
            /// </summary>
            public string EntryString(LanguageIdentifiers i, string defaultvalue) {
                if (!this.langmap.ContainsKey(i)) {
                    this.langmap[i] = defaultvalue;
                }

                return this.langmap[i];
            }

            /// <summary>
            /// Produces one entry in the length-prefixed form the constructor reads. The lengths
            /// count string chars, which matches the char-by-char queue used when parsing.
            /// </summary>
            private string ToString(LanguageIdentifiers i, string line) {
                return string.Format("{1}{0}{2}{0}{3}{0}{4}{0}", this.splitter, i.ToString().Length,
                    i.ToString(), line.Length, line);
            }

            /// <summary>
            /// Resolves an identifier by name. On false, result is left as emptyidentifier.
            /// </summary>
            private bool Parse(string s, out LanguageIdentifiers result) {
                if (Lib.Data.EnumMap<LanguageIdentifiers>.IsDefined(s)) {
                    result = Lib.Data.EnumMap<LanguageIdentifiers>.Get(s);
                    return true;
                } else {
                    result = LanguageIdentifiers.emptyidentifier;
                    return false;
                }
            }

            /// <summary>
            /// Consumes one character even when it is not c, so a mismatch also advances the queue.
            /// Returns false on an empty queue.
            /// </summary>
            private bool Read(System.Collections.Generic.Queue<char> queue, char c) {
                if (queue.Count > 0)
                    return queue.Dequeue() == c;
                else
                    return false;
            }

            /// <summary>
            /// Consumes leading digits only. No digits gives "", which int.TryParse rejects, and a
            /// digit run too large for int also returns false.
            /// </summary>
            private bool Read(System.Collections.Generic.Queue<char> queue, out int result) {
                var chars = new System.Text.StringBuilder();

                while (queue.Count > 0 && char.IsDigit(queue.Peek())) {
                    chars.Append(queue.Dequeue());
                }

                return int.TryParse(chars.ToString(), out result);
            }

            /// <summary>
            /// Takes exactly length characters. Length 0 yields "" and true, and running out of
            /// characters returns false with s empty.
            /// </summary>
            private bool Read(System.Collections.Generic.Queue<char> queue, int length, out string s) {
                var chars = new System.Text.StringBuilder();
                while (length-- > 0) {
                    if (queue.Count == 0) {
                        s = string.Empty;
                        return false;
                    }

                    chars.Append(queue.Dequeue());
                }

                s = chars.ToString();
                return true;
            }
        }
    }
}
