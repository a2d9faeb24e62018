/*
 * Manages startup and login for the desktop client: it loads settings from the registry or an ini
 * file, decides whether the database must be reached through a tunnel server, opens the production
 * and statistics connections, then authenticates a user and lets them pick a profile. The instance
 * passes itself to MsSqlHandler as its IConfig, so the DataSource, UserId, Password and
 * InitialCatalog members below feed that handler. Login, tunnel and profile values are kept in
 * MiscData, not in fields. Without tunnelling, the constructor runs the database setup. With
 * tunnelling, that setup waits for LoginUser, because the tunnel needs the user's credentials.
 * GetAccessableProfiles must run before any profile selection method.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Location.Config;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ZydeskUser;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
	public class LoginData : IConfig
	{
		/// <summary>
		/// A bare file name, so reading it resolves against the current working directory; it is
		/// the second place the ini file is looked for.
		/// </summary>
		public static readonly string exepath = "Zydesk.ini";

		/// <summary>
		/// First place the ini file is looked for, and where a file the user picks by hand is
		/// copied so later starts find it.
		/// </summary>
		public static readonly string apppath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\" + exepath;

		private const string logId = "LoginData";

		private string logPath = string.Concat(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "\\Brivevan\\Zydesk\\Log");

		private MiscData miscData;

		private IniData iniData;

		private MsSqlHandler msSqlHandler;

		private LanguageProvider languageProvider;

		private UserItemsClass userItems = new UserItemsClass();

		/// <summary>
		/// Handed to the auto update step at the end of Init.
		/// </summary>
		private List<Process> processes;

		private bool hasTunnelServer;

		/// <summary>
		/// This run's tunnelling decision from UsingTunnelling; the UsingTunnel property holds the
		/// value stored in MiscData.
		/// </summary>
		private bool isLoggedIn = false;

		private bool ctrlPressed = false;
		private ConfReader confReader;
		private bool usingTunneling;

		/// <summary>
		/// Set only by a successful LoginUser; null before that.
		/// </summary>
		private ZydeskUser zydeskUser;

		private Profile profile;

		/// <summary>
		/// Null until GetAccessableProfiles runs; kept sorted so list positions match the strings
		/// that method returns.
		/// </summary>
		private List<Profile> profiles;

		public ZydeskUser UnifiedLoginZydeskUser => zydeskUser;

		public Profile UnifiedLoginProfile => profile;

		public bool AlwaysShowLogin => miscData.Startup_PromptLocationForm;

		public string LoginName
		{
			get
			{
				return miscData.Login_EmailAddress;
			}
			set
			{
				miscData.Login_EmailAddress = value;
			}
		}

		public string LoginPassword
		{
			get
			{
				return miscData.Login_Password;
			}
			set
			{
				miscData.Login_Password = value;
			}
		}

		public string LoginLastProfile
		{
			get
			{
				return miscData.Login_LastProfile;
			}
			set
			{
				miscData.Login_LastProfile = value;
			}
		}

		public bool LoginRemember
		{
			get
			{
				return miscData.Login_Remember;
			}
			set
			{
				miscData.Login_Remember = value;
			}
		}

		public AuthLevelConfig LoginAuthenticationLevelConfig
		{
			get
			{
				return miscData.Environment_AuthLevelConfig;
			}
			set
			{
				miscData.Environment_AuthLevelConfig = value;
			}
		}

		public string UnifiedLoginName
		{
			get
			{
				return miscData.Unified_Login_EmailAddress;
			}
			set
			{
				miscData.Unified_Login_EmailAddress = value;
			}
		}

		public string UnifiedLoginPassword
		{
			get
			{
				return miscData.Unified_Login_Password;
			}
			set
			{
				miscData.Unified_Login_Password = value;
			}
		}

		public void SetAuthLevel(bool isAdmin)
		{
			// Only a user whose stored level is SUPER_ADMINISTRATOR can be raised; every other
			// case, including isAdmin false, drops the active level to USER. Reads
			// UnifiedLoginZydeskUser, so a user must have logged in first.
			if (isAdmin && UnifiedLoginZydeskUser.AuthLevel == AuthLevel.SUPER_ADMINISTRATOR)
			{
				UnifiedLoginZydeskUser.ActiveAuthLevel = AuthLevel.SUPER_ADMINISTRATOR;
			}
			else
			{
				UnifiedLoginZydeskUser.ActiveAuthLevel = AuthLevel.USER;
			}
		}

		public bool LoginAsAdministrator
		{
			get
			{
				return miscData.Unified_Login_As_Admin;
			}
			set
			{
				miscData.Unified_Login_As_Admin = value;
				// Setting the flag also applies it to the logged in user at once, so this setter
				// needs a completed login too.
				SetAuthLevel(value);
			}
		}

		public int SelectedProfileId
		{
			get
			{
				return miscData.Unified_Login_Selected_Profile_Id;
			}
			set
			{
				miscData.Unified_Login_Selected_Profile_Id = value;
			}
		}

		public bool UsingTunnel
		{
			get
			{
				return miscData.UsingTunnel;
			}
			set
			{
				miscData.UsingTunnel = value;
			}
		}

		public string TunneledDBAdr
		{
			get
			{
				return miscData.Tunneled_DBAdr;
			}
			set
			{
				miscData.Tunneled_DBAdr = value;
			}
		}

		public string TunneledDBPort
		{
			get
			{
				return miscData.Tunneled_DBPort;
			}
			set
			{
				miscData.Tunneled_DBPort = value;
			}
		}

		public string TunneledStatDBAdr
		{
			get
			{
				return miscData.Tunneled_StatDBAdr;
			}
			set
			{
				miscData.Tunneled_StatDBAdr = value;
			}
		}

		public string TunneledStatDBPort
		{
			get
			{
				return miscData.Tunneled_StatDBPort;
			}
			set
			{
				miscData.Tunneled_StatDBPort = value;
			}
		}

		public int UsrId
		{
			get
			{
				return userItems.usr_id;
			}
			set
			{
				userItems.usr_id = value;
			}
		}

		public string UserDn
		{
			get
			{
				return userItems.user_dn;
			}
			set
			{
				userItems.user_dn = value;
			}
		}

		public string UserName
		{
			get
			{
				return userItems.userName;
			}
			set
			{
				userItems.userName = value;
			}
		}

		/// <summary>
		/// Reads columns by position, so it depends on the column order of the SELECT in
		/// InitUserItems: usr_id, usr_dn, display_name.
		/// </summary>
		private UserItemsClass ParseZydeskUserDn(DbDataReader reader)
		{
			UserItemsClass userItemsClass = new UserItemsClass();
			userItemsClass.usr_id = reader.GetInt32(0);
			userItemsClass.user_dn = reader.GetString(1);
			userItemsClass.userName = reader.GetString(2);
			return userItemsClass;
		}

		public void InitUserItems(string loginName)
		{
			// With a closed connection nothing happens and the user fields keep their earlier or
			// default values (id -1, empty strings).
			if (msSqlHandler.IsOpen)
			{
				// Single quotes are doubled and a null name becomes empty, so a name like o'neil
				// stays inside the N'...' Unicode literal.
				Statement statement = new Statement("SELECT u.usr_id, z.usr_dn, u.display_name FROM zydesk_user z INNER JOIN usr_workset u ON z.usr_dn = u.dn WHERE u.smtp_address = N'" + (loginName ?? "").Replace("'", "''") + "'");
				UserItemsClass[] array = msSqlHandler.Request(statement, ParseZydeskUserDn);
				// When several rows match, only the first is used.
				if (array.Any())
				{
					UsrId = array[0].usr_id;
					UserDn = array[0].user_dn;
					UserName = array[0].userName;
				}
				else
				{
					Log.LogWarningLowLevel(logId, $"InitUserItems, no user found with loginName = {loginName}");
				}
			}
		}

		public string[] GetAccessableProfiles(string loginName)
		{
			// Loads the user's dn first, because the profile query below is keyed on UserDn.
			InitUserItems(loginName);
			LicenseModuleMapProvider moduleMapProvider = new LicenseModuleMapProvider(msSqlHandler);
			ProfileProvider profileProvider = new ProfileProvider(msSqlHandler, moduleMapProvider);
			profiles = profileProvider.GetAccessableProfiles(UserDn);
			// Sorting happens before the strings are built, so index i here is the same profile
			// that SetSelectedProfileIndex(i) later picks.
			profiles.Sort();
			string[] array = new string[profiles.Count];
			for (int i = 0; i < profiles.Count; i++)
			{
				array[i] = profiles[i].ProfileDesc.Value;
			}
			Log.LogOkLowLevel(logId, $"GetAccessableProfiles. Number of profiles = {profiles.Count}");
			return array;
		}

		public bool SetSelectedProfile(int profileId)
		{
			// Picks the profile by id but, unlike SetSelectedProfileIndex, leaves the stored
			// SelectedProfileId unchanged.
			for (int i = 0; i < profiles.Count(); i++)
			{
				if (profiles[i].ProfileId.Value == profileId)
				{
					profile = profiles[i];
					Log.LogOkLowLevel(logId, $"SetSelectedProfile. Selected profile = {profiles[i].ProfileDesc}");
					return true;
				}
			}
			return false;
		}

		public bool SetSelectedProfileIndex(int index)
		{
			// -1 is how a list control reports no selection; it and any index past the end return
			// false and change nothing.
			if (index == -1)
			{
				return false;
			}
			if (profiles.Count > index)
			{
				// Stores the id in MiscData as well as the profile itself, so the choice can be
				// found again by GetSelectedProfileIndex.
				SelectedProfileId = profiles[index].ProfileId.Value;
				profile = profiles[index];
				Log.LogOkLowLevel(logId, $"SetSelectedProfileIndex. Selected profile = {profiles[index].ProfileDesc.Value}");
				return true;
			}
			return false;
		}

		public int GetSelectedProfileIndex()
		{
			for (int i = 0; i < profiles.Count; i++)
			{
				if (SelectedProfileId == profiles[i].ProfileId.Value)
				{
					return i;
				}
			}
			// Falls back to the first entry when the stored id is not in the list or the list is
			// empty, e.g. a stored id 7 with profiles 3 and 5 gives index 0.
			return 0;
		}

		/// <summary>
		/// Each text comes from the language provider when one exists and otherwise is the English
		/// fallback; the provider is created only at the end of a successful Init, so texts shown
		/// before that are English.
		/// </summary>
		public string GetLanguageSelectUser => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_select_user, "Login") : "Login";

		public string GetLanguageEmail => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_email, "Email") : "Email";

		public string GetLanguagePassword => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_password, "Password") : "Password";

		public string GetLanguageRememberCredentials => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_remember_credentials, "Remember") : "Remember";

		public string GetLanguageLoginWindows => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_login_windows, "Log in with Windows User") : "Log in with Windows User";

		public string GetLanguageLoginCustom => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_login_custom, "Log in with Custom User") : "Log in with Custom User";

		public string GetLanguageLogin => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_login, "Start Profile") : "Start Profile";

		public string GetLanguageLogginInAs => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_logging_in_as, "Logging in as") : "Logging in as";

		public string GetLanguageUserAdmMode => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_use_adm_mode, "Use Administrator Mode") : "Use Administrator Mode";

		public string GetLanguageSelectProfile => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_select_profile, "Select Profile") : "Select Profile";

		public string GetLanguageSelectFreeSeating => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_select_free_seating, "Select Free Seating Phone") : "Select Free Seating Phone";

		public string GetLanguageLogout => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_logout, "Log Out") : "Log Out";

		public string GetLanguageLogIn => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_log_in, "Log In") : "Log In";

		public string GetLanguageStart => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_start, "Start") : "Start";

		public string GetLanguageCouldNotIdentify => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_could_not_identify_user, "Could not identify credentials. Please try again.") : "Could not identify credentials. Please try again.";

		public string GetLanguageAccountDisabled => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_user_account_disabled, "Your account is disabled.") : "Your account is disabled.";

		public string GetLanguageLoginMessage => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_login_message, "Please enter your email and password") : "Please enter your email and password";

		public string GetLanguageLoginErrorMessage => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_login_error_message, "You could not be authorized. Please try again.") : "You could not be authorized. Please try again.";

		public string GetLanguageLoginErrorMessageTunnelConfig => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_login_error_message_tunnel_config, "Login error. Probably missing tunnelling configuration.") : "Login error. Probably missing tunnelling configuration";

		public string GetLanguageCouldNotIdentifyTunnelserverMissing => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_tunnel_server_not_running, "Could not identify credentials. Tunnel Server not running.") : "Could not identify credentials. Tunnel Server not running.";

		public string GetLanguageLoginErrorInvalidURI => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.unifiedlogin_error_invalid_uri, "Error accessing Authentication Server. Probably invalid URI.") : "Error accessing Authentication Server. Probably invalid URI.";

		public string GetLanguageTunnelConnectionDialogHeader => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.tunnel_connection_dialog_header, "Tunnel Server connection") : "Tunnel Server connection";

		public string GetLanguageTunnelDisconneced => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.tunnel_disconnected, "Tunnel Server disconnected or not running") : "Tunnel Server disconnected or not running";

		public string GetLanguageLoginTunnelRestartZydesk => (languageProvider != null) ? languageProvider.EntryString(LanguageIdentifiers.tunnel_restart_zydesk, "Please verify the network connection and restart ZyDesk") : "Please verify the network connection and restart ZyDesk";

		public bool IsLoggedIn
		{
			get
			{
				return isLoggedIn;
			}
			set
			{
				isLoggedIn = value;
			}
		}

		public LoginData(List<Process> processes)
		{
			this.processes = processes;
			// Order matters: the ini settings give the MiscData path, and the handler needs both
			// before UsingTunnelling tries its test connection.
			InitIniData();
			SQLiteConnectionStrings.Init();
			miscData = new MiscData(iniData.Misc_Path);
			msSqlHandler = new MsSqlHandler(this);
			usingTunneling = UsingTunnelling();
			hasTunnelServer = iniData.Has_Tunnel_Server;
			if (!usingTunneling)
			{
				// Without tunnelling the connection needs no user credentials, so setup runs now;
				// with tunnelling it is deferred to LoginUser.
				Init("", "");
			}
			// Written only after Init, so connections made earlier in the constructor see whatever
			// UsingTunnel MiscData already held.
			UsingTunnel = usingTunneling;
			// The Ctrl key state is read once, at construction, and later only reported through
			// CtrlPressed.
			ctrlPressed = (Control.ModifierKeys == Keys.Control);
		}

		private void InitIniData()
		{
			iniData = new IniData(apppath);
			string[] lines;
			// Registry settings win; after a registry read, a found ini file is still read so it
			// can add certain settings.
			if (iniData.ReadFromRegistry())
			{
				Log.LogOkLowLevel("LoginData", "InitIniData.Settings read from registry");
				if (iniData.ReadFromFile(apppath, out lines) || iniData.ReadFromFile(exepath, out lines))
				{
					Log.LogOkLowLevel("LoginData", "InitIniData. Certain settings read from ini file");
				}
			}
			else
			{
				Log.LogOkLowLevel("LoginData", "InitIniData. Reading settings from ini file");
				// The AppData copy is tried before the file in the working directory; when both
				// are missing the user is asked to pick one.
				if (iniData.ReadFromFile(apppath, out lines) || iniData.ReadFromFile(exepath, out lines))
				{
				}
				else if (iniData.ReadFromFile(SelectFile(), out lines))
				{
					// Copies the picked file's lines to the AppData path, the first place searched
					// on the next start.
					iniData.WriteToFile(apppath, lines);
				}
				else
				{
					Log.LogErrorLowLevel("LoginData", "InitIniData. Ini file could not be found!");
					MdiMessageBox.Show("Invalid .ini file");
				}
			}
		}

		private string SelectFile()
		{
			MdiMessageBox.Show("Please select the ZyDesk.ini file." + Environment.NewLine + "If you don't have one contact your administrator.");
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = "c:\\";
			openFileDialog.Filter = "ini files (*.ini)|*.ini|All files (*.*)|*.*";
			openFileDialog.FilterIndex = 0;
			openFileDialog.RestoreDirectory = true;
			// Stays empty when the dialog is cancelled.
			string result = "";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				result = openFileDialog.FileName;
				openFileDialog.Dispose();
			}
			return result;
		}

		/// <summary>
		/// True once a database server name has been read from the settings.
		/// </summary>
		public bool IniConfigured => !string.IsNullOrEmpty(iniData.DB_Server);

		private bool UsingTunnelling()
		{
			// A forced flag in the settings skips the connection test completely.
			if (iniData.ForceUsingTunnelServer)
			{
				Log.LogOkLowLevel("LoginData", $"UsingTunnelling. Forced using TunnelServer");
				return true;
			}
			string dbServer = iniData.DB_Server;
			string serverHostname = "";
			int serverPort;
			DataSource dataSource = new DataSource(dbServer);
			// When DB_Server cannot be split into host and port, the whole text is the host and
			// the port is left empty; these direct values are what the DataSource property builds
			// from if tunnelling is on.
			if (!dataSource.ConvertToHostAndPort(out serverHostname, out serverPort))
			{
				serverHostname = dbServer;
				serverPort = 0;
			}
			TunneledDBAdr = serverHostname;
			if (serverPort > 0)
			{
				TunneledDBPort = serverPort.ToString();
			}
			else
			{
				TunneledDBPort = "";
			}
			string errorMsg = "";
			MsSqlHandler.ErrorMessage errorMessage = msSqlHandler.Connect(out errorMsg);
			// Tunnelling is chosen exactly when a direct connection attempt leaves the handler
			// closed; the error text is not inspected.
			bool result = !msSqlHandler.IsOpen;
			Log.LogOkLowLevel("LoginData", $"UsingTunnelling. useTunneling = {result}");
			return result;
		}

		/// <summary>
		/// Sets up the production connection (tunneled if needed), the statistics connection,
		/// language texts, the conf reader and auto update. Returns false on the first failing
		/// step. A tunnel setup failure or a connect error returns false before languageProvider
		/// and confReader are created.
		/// </summary>
		private bool Init(string loginName, string loginPassword)
		{
			Log.LogOkLowLevel("LoginData", "Init. Initializing ProdDB connection settings");
			string dbServer = iniData.DB_Server;
			string serverHostname = "";
			int serverPort;
			DataSource dataSource = new DataSource(dbServer);
			if (!dataSource.ConvertToHostAndPort(out serverHostname, out serverPort))
			{
				serverHostname = dbServer;
				serverPort = 0;
			}
			// Resets the address to the direct server values so a tunneled address from an earlier
			// run is not reused when no tunnel is built.
			TunneledDBAdr = serverHostname;
			if (serverPort > 0)
			{
				TunneledDBPort = serverPort.ToString();
			}
			else
			{
				TunneledDBPort = "";
			}
			if (usingTunneling && hasTunnelServer)
			{
				TunnelItemConverter instance = TunnelItemConverter.Instance;
				// The tunnel is built with the login credentials and the auto configuration values
				// from the settings; a missing converter instance or a failed setup both end Init
				// with false.
				if (instance != null && instance.InitTunnel(iniData.Tunnel_server_adr, iniData.Tunnel_server_port, iniData.AutoConfHost, iniData.AutoConfPort, iniData.AutoConfExponent, iniData.AutoConfModulus, loginName, loginPassword))
				{
					System.Net.IPEndPoint sqlZyEndpoint = instance.GetSqlZyProdInstanceEndPoint();
					string tunneledAdr = "";
					string tunneledPort = "";
					// Maps the production database endpoint reported by the tunnel server to a
					// local address and port, stored so the DataSource property connects through
					// the tunnel.
					if (instance.Tunnel(sqlZyEndpoint.Address.ToString(), sqlZyEndpoint.Port.ToString(), out tunneledAdr, out tunneledPort))
					{
						TunneledDBAdr = tunneledAdr;
						TunneledDBPort = tunneledPort;
						Log.LogOkLowLevel("LoginData", $"Init. Connection ProdDB tunneled: msSqlAdr = {sqlZyEndpoint.Address.ToString()}, msSqlPort = {sqlZyEndpoint.Port.ToString()}, tunneledAdr = {tunneledAdr}, tunneledPort = {tunneledPort}");
					}
					else
					{
						Log.LogWarningLowLevel("LoginData", $"Init. Tunneling ProdDB failed, host = {sqlZyEndpoint.Address}, port = {sqlZyEndpoint.Port}");
						return false;
					}
				}
				else
				{
					Log.LogWarningLowLevel("LoginData", "Init. Tunnel server not running!");
					return false;
				}
			}
			string errorMsg = "";
			MsSqlHandler.ErrorMessage errorMessage = msSqlHandler.Connect(out errorMsg);
			// Failure is detected from a non blank error text, not from the returned code.
			if (!string.IsNullOrWhiteSpace(errorMsg))
			{
				Log.LogErrorTopLevel("LoginData", $"Init. Database connection Error = {errorMsg}");
				return false;
			}
			Log.LogOkLowLevel("LoginData", "Init. Initializing StatDB connection settings");
			// The statistics database location is read from the production database, so this must
			// follow a good connect.
			msSqlHandler.ReadStatDBSettingsFromProdDB();
			if (usingTunneling && hasTunnelServer)
			{
				TunnelItemConverter instance = TunnelItemConverter.Instance;
				System.Net.IPEndPoint sqlZyStatEndpoint = instance.GetSqlZyStatInstanceEndPoint();
				string tunneledStatAdr = "";
				string tunneledStatPort = "";
				// A failed statistics tunnel only logs a warning; Init still goes on and can
				// return true.
				if (instance.Tunnel(sqlZyStatEndpoint.Address.ToString(), sqlZyStatEndpoint.Port.ToString(), out tunneledStatAdr, out tunneledStatPort))
				{
					Log.LogOkLowLevel("LoginData", $"Init. Connection StatDB tunneled: msSqlAdr = {sqlZyStatEndpoint.Address.ToString()}, msSqlPort = {sqlZyStatEndpoint.Port.ToString()}, tunneledAdr = {tunneledStatAdr}, tunneledPort = {tunneledStatPort}");
					TunneledStatDBAdr = tunneledStatAdr;
					TunneledStatDBPort = tunneledStatPort;
					msSqlHandler.UpdateStatDataSource(tunneledStatAdr, tunneledStatPort);
				}
				else
				{
					Log.LogWarningLowLevel("LoginData", $"Init. Tunneling StatDB failed, host = {sqlZyStatEndpoint.Address}, port = {sqlZyStatEndpoint.Port}");
				}
			}
			else
			{
				// Cleared so no stale tunneled statistics address stays in MiscData when no tunnel
				// is used.
				TunneledStatDBAdr = "";
				TunneledStatDBPort = "";
			}
			msSqlHandler.InitDBVersions();
			msSqlHandler.LogDBVersions();
			// Both depend on an open connection, which is why LoginUser treats a null confReader
			// as a failed Init.
			languageProvider = new LanguageProvider(msSqlHandler, miscData);
			confReader = new ConfReader(msSqlHandler);
			Log.LogOkLowLevel("LoginData", "Init. Auto Update of ZyDesk");
			AutoupdatePrepare autoupdatePrepare = new AutoupdatePrepare();
			autoupdatePrepare.PrepareAutoUpdate(msSqlHandler, confReader, miscData);
			AutoupdateRun autoupdateRun = new AutoupdateRun(miscData);
			autoupdateRun.Autoupdate(processes);
			return true;
		}

		private class UserItemsClass
		{
			/// <summary>
			/// -1 and empty strings mean no user was found; GetUserPicture checks the id for this.
			/// </summary>
			public int usr_id = -1;

			public string user_dn = "";

			public string userName = "";
		}

		/// <summary>
		/// Returns true only for a known user with an enabled account; msg gets the localized
		/// reason on failure and smtpAdr the normalized address. On failure the stored login values
		/// stay unchanged.
		/// </summary>
		public bool LoginUser(string loginName, string loginPassword, bool saveLogin, out string msg, out string smtpAdr)
		{
			msg = "";
			smtpAdr = "";
			Log.LogOkLowLevel("LoginData", $"LoginUser, begin. loginName = {loginName}");
			bool tunnelConnected = false;
			if (usingTunneling && hasTunnelServer)
			{
				// In tunnel mode this is the first time the database is reached, and the
				// credentials are passed to the tunnel setup; any Init failure is reported as a
				// missing tunnel server.
				if (!Init(loginName, loginPassword))
				{
					msg = GetLanguageCouldNotIdentifyTunnelserverMissing;
					IsLoggedIn = false;
					return false;
				}
				TunnelItemConverter instance = TunnelItemConverter.Instance;
				instance.InitTunnelConnectedDialog(GetLanguageTunnelConnectionDialogHeader, GetLanguageTunnelDisconneced, GetLanguageLoginTunnelRestartZydesk);
				tunnelConnected = true;
			}
			Log.LogOkLowLevel("LoginData", $"LoginUser, Verify login credentials. loginName = {loginName}");
			// A null conf reader means Init never completed, which the message attributes to
			// tunnel configuration.
			if (confReader == null)
			{
				msg = GetLanguageLoginErrorMessageTunnelConfig;
				Log.LogWarningLowLevel("LoginData", string.Format("LoginUser. Login error. Probably missing tunnelling configuration"));
				return false;
			}
			// The security setting decides whether users may be created automatically; it defaults
			// to true when unset.
			ZydeskUserIdentifier zydeskUserIdentifier = new ZydeskUserIdentifier(msSqlHandler, confReader.GetSecurityConfig().AsBool.Read(ConfSecurity.autogenerateZydeskUsers, defaultValue: true));
			SmtpAddress smtpAddress = new SmtpAddress(loginName);
			Brivevan.Cs.Mod.ZydeskUser.InnerTypes.Password password = new Brivevan.Cs.Mod.ZydeskUser.InnerTypes.Password(loginPassword);
			smtpAdr = smtpAddress.ToString();
			bool userUnknown = false;
			bool accountEnabled = false;
			try
			{
				if (tunnelConnected)
				{
					Log.LogOkLowLevel("LoginData", $"LoginUser, CreateZydeskUser. smtpAddress = {smtpAddress}");
					// Through the tunnel the credentials already went to tunnel setup in Init, so
					// the user is only looked up or created here, with no password check.
					zydeskUserIdentifier.CreateZydeskUser(smtpAddress);
				}
				else
				{
					string identityServerUrl = confReader.GetInterfacesConfig()[ConfInterfaces.identityServerAddress];
					// The identity server is used only when authProvider equals identity, ignoring
					// case, and an address is set; a missing setting counts as false.
					bool useIdentityServer = (confReader.GetInterfacesConfig()[ConfInterfaces.authProvider]?.Equals("identity", StringComparison.InvariantCultureIgnoreCase)).GetValueOrDefault();
					if (useIdentityServer && !string.IsNullOrEmpty(identityServerUrl))
					{
						zydeskUserIdentifier.AuthenticateLogin(smtpAddress, password, identityServerUrl, true);
						Log.LogOkLowLevel("LoginData", "LoginUser, AuthenticateLogin begin. loginName = " + loginName + " at Url = " + identityServerUrl);
					}
					// When the identity server gave no user, or was not used, the authentication
					// server is tried as a fallback, but only if its address is set.
					if (zydeskUserIdentifier.ZydeskUser == null)
					{
						if (useIdentityServer)
						{
							Log.LogOkLowLevel("LoginData", "LoginUser, AuthenticateLogin configured to use Identity server but login failed at Url = " + identityServerUrl + " attempting fallback to Authserver.");
						}
						string authServerUrl = confReader.GetInterfacesConfig()[ConfInterfaces.AuthenticationServerAddress];
						if (!string.IsNullOrEmpty(authServerUrl))
						{
							zydeskUserIdentifier.AuthenticateLogin(smtpAddress, password, authServerUrl, false);
						}
						Log.LogOkLowLevel("LoginData", "LoginUser, AuthenticateLogin begin. loginName = " + loginName + " at Url = " + authServerUrl);
					}
				}
				userUnknown = (zydeskUserIdentifier.ZydeskUser == null);
				if (!userUnknown)
				{
					accountEnabled = zydeskUserIdentifier.ZydeskUser.Enabled.Value;
				}
				Log.LogOkLowLevel("LoginData", $"LoginUser, AuthenticateLogin done. loginName = {loginName}");
			}
			catch (Exception ex)
			{
				Log.LogExceptionLowLevel("LoginData", string.Format("LoginUser. AuthenticateLogin failed."), ex);
				msg = GetLanguageLoginErrorInvalidURI;
				return false;
			}
			if (userUnknown)
			{
				msg = GetLanguageLoginErrorMessage;
				Log.LogWarningLowLevel("LoginData", $"LoginUser. Could not identify user: {loginName}");
			}
			else if (!accountEnabled)
			{
				msg = GetLanguageAccountDisabled;
				Log.LogWarningLowLevel("LoginData", $"LoginUser. The account is disabled for user: {loginName}");
			}
			// A known but disabled user gets the disabled message and is not logged in.
			bool loggedIn = !userUnknown && accountEnabled;
			if (loggedIn)
			{
				zydeskUser = zydeskUserIdentifier.ZydeskUser;
				Log.LogOkLowLevel("LoginData", $"LoginUser. loginName = {loginName}, User Name = {zydeskUser.Username}");
				// Every login starts at normal user level; administrator mode is applied later
				// through LoginAsAdministrator.
				zydeskUser.ActiveAuthLevel = AuthLevel.USER;
				// Remember decides only the stored Login fields; the Unified fields always get the
				// credentials of the current login.
				if (saveLogin)
				{
					LoginName = loginName;
					LoginPassword = loginPassword;
				}
				else
				{
					LoginName = "";
					LoginPassword = "";
				}
				UnifiedLoginName = loginName;
				UnifiedLoginPassword = loginPassword;
				LoginRemember = saveLogin;
			}
			IsLoggedIn = loggedIn;
			return loggedIn;
		}

		public bool CtrlPressed => ctrlPressed;

		public string ZyDeskVersion => "v" + Assembly.GetExecutingAssembly().GetName().Version;

		private BitmapImage ParseImageFromDB(DbDataReader reader)
		{
			// The blob is copied in 2048 byte chunks; each GetBytes call starts at the running
			// offset and the loop ends when a call returns 0.
			byte[] buffer = new byte[2048];
			long bytesRead;
			long offset = 0L;
			using (MemoryStream memoryStream = new MemoryStream())
			{
				// A NULL photo column yields null rather than an empty image.
				if (reader.IsDBNull(reader.GetOrdinal("thumbnailPhoto")))
				{
					return null;
				}
				while ((bytesRead = reader.GetBytes(reader.GetOrdinal("thumbnailPhoto"), offset, buffer, 0, buffer.Length)) > 0)
				{
					memoryStream.Write(buffer, 0, (int)bytesRead);
					offset += bytesRead;
				}
				BitmapImage bitmapImage = new BitmapImage();
				memoryStream.Position = 0L;
				bitmapImage.BeginInit();
				// OnLoad decodes the image at EndInit, so it stays usable after the using block
				// disposes the stream.
				bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
				bitmapImage.StreamSource = memoryStream;
				bitmapImage.EndInit();
				return bitmapImage;
			}
		}

		public BitmapImage GetUserPicture()
		{
			// Needs an open connection and a user id found by InitUserItems; otherwise, or when no
			// row matches, the result is null.
			if (msSqlHandler.IsOpen && UsrId >= 0)
			{
				Statement statement = new Statement("SELECT ux.thumbnailPhoto FROM usr_extended ux INNER JOIN usr_workset uw on uw.usrExtendedID = ux.usr_id WHERE uw.usr_id = " + UsrId);
				BitmapImage[] pictures = msSqlHandler.Request(statement, ParseImageFromDB);
				if (pictures.Length != 0)
				{
					return pictures[0];
				}
				return null;
			}
			return null;
		}

		public DataSource DataSource
		{
			get
			{
				if (miscData.UsingTunnel)
				{
					string dataSourceText = miscData.Tunneled_DBAdr;
					if (!string.IsNullOrEmpty(miscData.Tunneled_DBPort))
					{
						dataSourceText = dataSourceText + "," + miscData.Tunneled_DBPort;
					}
					return new DataSource(dataSourceText);
				}
				return new DataSource(iniData.DB_Server);
			}
		}

		/// <summary>
		/// Account, password and catalog always come from the settings, whether or not a tunnel is
		/// used.
		/// </summary>
		public UserID UserId => new UserID(iniData.DB_UserID);

		public Brivevan.Cs.Lib.Data.Sql.Password Password => new Brivevan.Cs.Lib.Data.Sql.Password(iniData.DB_Password);

		public InitialCatalog InitialCatalog => new InitialCatalog(iniData.DB_Catalog);

		public void Close()
		{
			// Releases the database handler; the instance cannot query afterwards.
			msSqlHandler.Dispose();
		}
	}
}
