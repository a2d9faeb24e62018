/*
 * Starts the desktop client and later shuts it down. Main hooks exception and system-event
 * logging, then uses a WMI scan for the same user's running instances to decide whether to hand
 * over to one, close the others or go on. Login either reuses restart arguments or runs the WPF
 * login and profile windows. Main then checks vendor DLL versions, registers a fixed list of
 * components plus plug-ins with the controller, and runs the splash screen and main form. Startup
 * and crash text files under logPath are written by helpers that trim them by line count. Shutdown
 * launches a separate window process, closes the controller and kills the own process.
 */
namespace Brivevan.Cs.App.Zydesk
{
    using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.App.Zydesk.Controller.Components;
    using Brivevan.Cs.App.Zydesk.Features.CallAction.Components;
    using Brivevan.Cs.App.Zydesk.Features.Calendar.Components;
    using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
    using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
    using Brivevan.Cs.App.Zydesk.Features.ID.Components;
    using Brivevan.Cs.App.Zydesk.Features.Language.Components;
    using Brivevan.Cs.App.Zydesk.Features.License.Components;
    using Brivevan.Cs.App.Zydesk.Features.LinkCollection.Components;
    using Brivevan.Cs.App.Zydesk.Features.Location.Components;
    using Brivevan.Cs.App.Zydesk.Features.LoginForm;
    using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
    using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
    using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
    using Brivevan.Cs.App.Zydesk.Features.Plugins.Components;
    using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
    using Brivevan.Cs.App.Zydesk.Features.Replicator.Components;
    using Brivevan.Cs.App.Zydesk.Features.Search.Components;
    using Brivevan.Cs.App.Zydesk.Features.TouchToDial.Components;
    using Brivevan.Cs.App.Zydesk.Features.User.Components;
    using Brivevan.Cs.Mod.Form;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Management;
    using System.Net;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using Brivevan.Cs.App.Zydesk.Components;
    using Brivevan.Cs.App.Zydesk.Features.Absence.Components;
    using Brivevan.Cs.App.Zydesk.Features.EventIntent.Components;
    using Brivevan.Cs.App.Zydesk.Features.File.Components;
    using Brivevan.Cs.App.Zydesk.Features.Gant;
    using Brivevan.Cs.App.Zydesk.Features.Language;
    using Brivevan.Cs.App.Zydesk.Features.Logging.Components;
    using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
    using Brivevan.Cs.App.Zydesk.Features.License;
    using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
    using Brivevan.Cs.App.Zydesk.Features.Operator;
    using Brivevan.Cs.App.Zydesk.Features.CallAction;
    using Brivevan.Cs.App.Zydesk.Features.Presence;
    using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
    using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
    using Brivevan.Cs.App.Zydesk.Features.TouchToDial;
    using Brivevan.Cs.App.Zydesk.Features.User;
    using Brivevan.Cs.Lib.Configuration;
    using Brivevan.Cs.Lib.Controller;
    using Brivevan.Cs.Lib.Data;
    using Brivevan.Cs.Lib.Net.GateKeeper;
    using static Brivevan.Cs.Lib.Net.GateKeeper.services.Report;
    using static Brivevan.Cs.Lib.Net.GateKeeper.services.Service;
    using Brivevan.Cs.Lib.Windows.Forms;
    using Brivevan.Cs.Lib.WpfControls;
    using Brivevan.Cs.Mod.Form;
    using Brivevan.Cs.Mod.ZydeskUser;
    using Microsoft.Win32;
    using Brivevan.Cs.App.Zydesk.Features.Search;
    using Brivevan.Cs.App.Zydesk.Features.Search.Components;
    using Brivevan.Cs.App.Zydesk.Features.Time.Components;
    using Brivevan.Cs.App.Zydesk.Ini.Components;
    using Brivevan.Cs.App.Zydesk.Features.MainForm;
    using Brivevan.Cs.Mod.CallAction;

    public class Program
    {
        /// <summary>
        /// Source id passed to every Log call in this class.
        /// </summary>
        private const string logId = "Main";
        /// <summary>
        /// Login state shared by Main and ShowLoginWindows. Main creates it after the instance
        /// check and calls Close on it once login is settled, before any component is created.
        /// </summary>
        public static Features.LoginForm.LoginData unifiedLoginData = null;
        /// <summary>
        /// Null until Main has finished login and the installation check, then it holds every
        /// registered component for the rest of the run.
        /// </summary>
        private static Controller.Controller controller = null;
        /// <summary>
        /// Filled by the name/value argument loop in Main. It stays 0 when -profileid is absent or
        /// not a number, because int.TryParse writes 0 on failure.
        /// </summary>
        public static int ArgProfileID = 0;
        /// <summary>
        /// The next three values only take effect together: the restart login path in Main runs
        /// when all three are non-empty.
        /// </summary>
        public static string ArgUserName = string.Empty;
        public static string ArgUserSession = string.Empty;
        public static string ArgUserAuthLevel = string.Empty;
        /// <summary>
        /// Folder of main_startup.txt and main_crashlog.txt, with no trailing separator. It is
        /// empty until Main assigns it, which happens before the first startup-log write.
        /// </summary>
        private static string logPath = string.Empty;
        /// <summary>
        /// Read only in Main's final block, where Log.Stop is called a second time while this is
        /// false.
        /// </summary>
        private static bool shutdownProcessStarted = false;

        /// <summary>
        /// Win32 GetGuiResources returns the number of GDI objects (flag 0) or USER objects (flag
        /// 1) held by the process whose handle is passed. These flag values match the ResourceType
        /// members.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = false, SetLastError = false)]
        static extern uint GetGuiResources(IntPtr hProcess, uint uiFlags);

        private enum ResourceType
        {
            Gdi = 0,
            User = 1
        }

        /// <summary>
        /// Logs GDI, USER and kernel handle counts of this process as a warning in the main log.
        /// Any failure is logged as an exception instead of being thrown.
        /// </summary>
        private static void LogWindowHandlesForCurrentProcess()
        {
            try
            {
                IntPtr handle = Process.GetCurrentProcess().Handle;

                uint gdiHandles = GetGuiResources(handle, 0);
                uint userHandles = GetGuiResources(handle, 1);

                Log.LogWarningLowLevel (logId, string.Format("Current Process Handle Info: GDI = {0}, USER = {1}, HANDLES = {2}", gdiHandles, userHandles, Process.GetCurrentProcess().HandleCount));
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel (logId, "LogWindowHandlesForCurrentProcess", e);
            }
        }

        /// <summary>
        /// Lists other running copies of this executable, of the fixed alternative executable name
        /// and of the updater that belong to the same Windows user name. A first WMI query finds
        /// this process's owner, and a second finds the candidates, excluding this process's own
        /// Id. Each match with the same owner is reopened as a Process. On any exception it returns
        /// whatever was collected up to that point.
        /// </summary>
        private static List<Process> GetOtherOwnProcesses()
        {
            List<Process> ret = new List<Process>();

            try
            {
                string currentUser = string.Empty;
                Process currentProc = Process.GetCurrentProcess();

                // get current user session
                ObjectQuery sq = new ObjectQuery(string.Format("Select * from Win32_Process WHERE ProcessID = {0}", currentProc.Id));
                ManagementObjectSearcher searcherp = new ManagementObjectSearcher (sq);
                foreach (ManagementObject proc in searcherp.Get())
                {
                    // GetOwner fills the array with the user name and then the domain name. Only
                    // the user name is used, so the domain is never compared.
                    string[] argList = new string[2];
                    proc.InvokeMethod("GetOwner", argList);

                    string processInfo = proc.ToString();

                    currentUser = argList [0];

                    // This is the first startup-log write of a run. With newStartup true, it opens
                    // a new block with a separator line and a timestamp.
                    WriteToStartupLog ("Current ZyDesk Process: " + processInfo + ",  Process Name = " + currentProc.ProcessName + ", user = " + currentUser, true);
                }

                // get own processes
                string executableName = currentProc.ProcessName + ".exe";

                // When the process name contains vshost, the own name is blanked, so the query
                // below matches only the two fixed names.
                if (executableName.Contains ("vshost"))
                    executableName = "";

                string executableAlternative = "ZyDesk.exe";
                string updater = "AutoUpdate.exe";
                // Names are matched exactly as image names, and the ProcessID condition keeps this
                // process out of the result. Instances running in other Windows sessions are
                // included when their owner name matches.
                ObjectQuery processQuery = new ObjectQuery(string.Format("Select * from Win32_Process WHERE (Name = \"{0}\" OR Name = \"{1}\" OR Name = \"{2}\") AND ProcessID != {3}", executableAlternative, updater, executableName, currentProc.Id));
                ManagementObjectSearcher searcher = new ManagementObjectSearcher (processQuery);
                foreach (ManagementObject proc in searcher.Get())
                {
                    string[] argList = new string[2];
                    proc.InvokeMethod("GetOwner", argList);
                    string username = argList [0];
                    string procInfo = proc.ToString();

                    // Owner names are compared case-sensitively with ==. A process whose owner
                    // cannot be read gets a null name and is skipped unless the current user was
                    // also unreadable.
                    if (username == currentUser)
                    {
                        Process p = Process.GetProcessById (Convert.ToInt32 (proc ["ProcessId"]));
                        ret.Add (p);

                        WriteToStartupLog ("Other ZyDesk Proccess: " + procInfo + ", Process Name = " + p.ProcessName + ", user = " + username, false);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel (logId, "GetOtherOwnProcesses error: ", ex);
            }

            // The list is empty when nothing matched or when the first query already failed.
            return ret;
        }

        /// <summary>
        /// Description text of the executing assembly, shown in the startup banner. It returns an
        /// empty string when no AssemblyDescriptionAttribute is present.
        /// </summary>
        private static string AssemblyDescription
        {
            get
            {
                object[] attributes = Assembly.GetExecutingAssembly().GetCustomAttributes (typeof(AssemblyDescriptionAttribute), false);
                if (attributes.Length == 0)
                {
                    return "";
                }

                return ((AssemblyDescriptionAttribute) attributes [0]).Description;
            }
        }

        /// <summary>
        /// Entry point for other classes. It indents by three spaces and prefixes the caller's id,
        /// so ("Ini", "done") is written as "   Ini: done". It never opens a new block, so trimming
        /// is never triggered from here.
        /// </summary>
        public static void AddToStartupLog(string logId, string str)
        {
            WriteToStartupLog ("   " + logId + ": " + str);
        }

        /// <summary>
        /// Probes the file by opening it read-write with FileShare.None. Every IOException counts
        /// as locked, whether it is a sharing violation or a missing file. Callers check
        /// File.Exists first, so a true result here usually means another handle holds the file.
        /// Exceptions that are not IOException, such as UnauthorizedAccessException, reach the
        /// caller.
        /// </summary>
        private static bool IsFileLocked (string path)
        {
            FileStream stream = null;

            try
            {
                FileInfo file = new FileInfo (path);
                stream = file.Open (FileMode.Open, FileAccess.ReadWrite, FileShare.None);
            }
            catch (IOException)
            {
                //the file is unavailable because it is:
                //still being written to
                //or being processed by another thread
                //or does not exist (has already been processed)
                return true;
            }
            finally
            {
                if (stream != null)
                    stream.Close();
            }

            //file is not locked

            return false;
        }

        /// <summary>
        /// Serializes WriteToStartupLog across threads, so the line-count check, the delete and the
        /// append of one entry never interleave with another entry.
        /// </summary>
        private static readonly object lockWrite = new object ();

        /// <summary>
        /// Appends one entry to main_startup.txt. With newStartup set, the entry begins with a
        /// separator and the local time. An empty str adds no line of its own, so an empty call
        /// without newStartup appends nothing but still creates the file if it is missing.
        /// </summary>
        private static void WriteToStartupLog(string str, bool newStartup = false)
        {
            lock (lockWrite)
            {
                string entry = "";

                if (newStartup)
                {
                    entry += "\r\n============================================================================================================";
                    entry += "\r\n" + DateTime.Now.ToString();
                }

                if (!string.IsNullOrEmpty (str))
                {
                    entry += "\r\n" + str;
                }

                // The backslash is added here because logPath is stored without a trailing
                // separator.
                string f = logPath + "\\main_startup.txt";

                try
                {
                    // clear file if it exceeds approx. 1000 lines per app startup
                    if (File.Exists (f) && !IsFileLocked (f))
                    {
                        // The whole file is read only to count its lines. The count matters only
                        // for a newStartup entry: above 1000 lines, the file is deleted, so the
                        // new block starts a fresh file. A locked file is neither counted nor
                        // deleted.
                        string[] lines = File.ReadAllLines (f);

                        if (newStartup)
                        {
                            if (lines.Length > 1000)
                            {
                                File.Delete (f);
                            }
                        }
                    }

                    // AppendAllText creates the file if it is absent, including right after the
                    // delete above.
                    File.AppendAllText (f, entry);
                }
                catch (IOException ex)
                {
                    // An IOException, for example another process holding the file between the
                    // lock probe and the append, is logged as a warning that includes the lost
                    // entry text. The exception is not rethrown.
                    Log.LogWarningLowLevel (logId, "WriteToStartupLog. " + ex.GetType().Name + " error accessing main_startup.txt, logstr = " + entry + ".");
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel (logId, "WriteToStartupLog. path = " + f + ", error: ", ex);
                }
            }
        }

        /// <summary>
        /// Registers a component whose class holds WPF types (windows, views, controls). Mono has
        /// no WPF: there the class cannot be loaded, so the component is left out with a log entry
        /// and the controller cancels the components that require its data (and what requires
        /// those). The factory is a separate method, so Main itself is compiled without these
        /// classes; the data type is named by its full name, as a WPF type cannot even be named
        /// there.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AddWpfComponent (Controller.Controller controller, string data, Func<RootComponent> create)
        {
            // Only type-loading exceptions are caught by the filter below. Any other exception
            // from create or from AddComponent propagates out of Main's component setup.
            try
            {
                controller.AddComponent (create());
            }
            catch (Exception ex) when (ex is TypeLoadException || ex is FileNotFoundException || ex is FileLoadException)
            {
                Log.LogWarningTopLevel (logId, "Component left out, its WPF types cannot be loaded: " + ex.Message);
                controller.AddComponent (new Brivevan.Cs.Lib.Controller.LeftOutComponent (data));
            }
        }

        /// <summary>
        /// The login window and profile selector (WPF), shown until a login succeeds and a profile
        /// is selected; closing them ends the application. Kept out of Main and never inlined, so
        /// Main is compiled without the WPF types.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ShowLoginWindows (Features.LoginForm.ApplicationUtil loginUtil, List<Process> otherProcesses)
        {
                // loginOK can only become true once both loginSuccessful and a profile selection
                // hold on the same pass. doGoBack disables the silent path, so the next pass shows
                // the login window.
                bool loginOK = false;

                // login did not succeed bor we restart or we set another profile directly
                bool doGoBack = false;
                bool profileSelected = false;

                UnifiedLoginWindow loginForm;

                // Each pass first logs in, silently or with the window shown, and then chooses a
                // profile. Example: remembered credentials and three profiles; the user presses
                // back in the selector. doGoBack becomes true and profileSelected false, so the
                // next pass shows the login window even though the credentials are still
                // remembered.
                while (!loginOK)
                {
                    // to bypass login the profileId needs to be in the startup config
                    // or also via command line -ProfileId nnn
                    // or via agent env -ProfileId
                    // remark: the profile needs to be accessable (by the loginname).
                    // otherwise login is not bypassed
                    if (!doGoBack && !unifiedLoginData.CtrlPressed && !unifiedLoginData.AlwaysShowLogin
                        && unifiedLoginData.LoginRemember && !String.IsNullOrEmpty (unifiedLoginData.LoginName)
                        && !String.IsNullOrEmpty (unifiedLoginData.LoginPassword))
                    {
                        // SSO-Login (auto check on login window) - no need to show login dialog
                        loginForm = new Features.LoginForm.UnifiedLoginWindow (unifiedLoginData, false);
                        ElementHost.EnableModelessKeyboardInterop (loginForm);

                        // The window built with false is not shown at first. Its loginSuccessful
                        // flag is read right after construction, and the dialog is shown only when
                        // that first attempt did not succeed.
                        if (!loginForm.loginSuccessful)
                        {
                            loginForm.ShowDialog();
                        }

                        if (!loginForm.loginSuccessful)
                        {
                            loginUtil.CloseApplication (otherProcesses);
                        }
                    }
                    else
                    {
                        // auto SSO login not possible - show login window
                        loginForm = new Features.LoginForm.UnifiedLoginWindow (unifiedLoginData, true);
                        ElementHost.EnableModelessKeyboardInterop (loginForm);

                        loginForm.ShowDialog();

                        if (!loginForm.loginSuccessful)
                        {
                            loginUtil.CloseApplication (otherProcesses);
                        }
                    }

                    // Profiles that the logged-in name may open. Their count decides below whether
                    // the selector window is needed.
                    string[] ___accessableProfiles = unifiedLoginData.GetAccessableProfiles (unifiedLoginData.UnifiedLoginName);

                    // The selector is shown when more than one profile is accessible, when
                    // LoginAuthenticationLevelConfig is 0 (whatever the count), or when Ctrl was
                    // held by an administrator. Example: one profile, config 2 and no Ctrl skip
                    // it; the same case with config 0 shows it.
                    if (!(___accessableProfiles.Length <= 1 && unifiedLoginData.LoginAuthenticationLevelConfig != 0) ||
                        (unifiedLoginData.CtrlPressed && unifiedLoginData.UnifiedLoginZydeskUser.AuthLevel == AuthLevel.Administrator))
                    {
                        // select profile if num accessable profile greater than 1
                        Features.LoginForm.ProfileSelectorWindow pr = new Features.LoginForm.ProfileSelectorWindow (unifiedLoginData);
                        ElementHost.EnableModelessKeyboardInterop(pr);

                        // profile selection dialog
                        pr.ShowDialog();

                        // GoBack sends the loop back to the login window. If the selector closes
                        // with neither GoBack nor a selection, CloseApplication is called.
                        doGoBack = pr.GoBack;
                        profileSelected = pr.ProfileSelected;

                        if (!doGoBack && !profileSelected)
                        {
                            loginUtil.CloseApplication (otherProcesses);
                        }
                    }
                    else
                    {
                        if (___accessableProfiles.Length == 1)
                        {
                            // select the only option
                            unifiedLoginData.SetSelectedProfileIndex (0);
                            // With exactly one profile, index 0 is selected without showing a
                            // window.
                            profileSelected = true;
                        }
                        else
                        {
                            // no profile - show the login window on the next pass
                            doGoBack = true;
                        }
                    }

                    // login real ok if unified login window OK and profile selected
                    string loginName = loginForm.loginData.LoginName;
                    // This runs on every pass, failed ones included, so the startup file can hold
                    // several login names for one start.
                    Log.LogOkLowLevel (logId, "ZyDesk Login Name = " + loginName);
                    WriteToStartupLog ("ZyDesk Login Name = " + loginName);

                    loginOK = loginForm.loginSuccessful && profileSelected;
                }

                if (!loginOK)
                {
                    loginUtil.CloseApplication (otherProcesses);
                }
                else
                    WriteToStartupLog (string.Format ("ZyDesk Profile = {0}", unifiedLoginData.UnifiedLoginProfile));

        }

        /// <summary>
        /// Main must run on a single-threaded apartment thread, which Windows Forms and the WPF
        /// login windows require for their COM-based features.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            // try to set thread name
            try
            {
                // Thread.Name can be set only once, and a second set throws
                // InvalidOperationException. The catch lets startup continue in that case.
                Thread.CurrentThread.Name = "MainThread";
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel (logId, "Main, get Main Thread error: ", ex);
            }

            ThreadInfo.Register ("MainThread");

            // CatchException routes exceptions raised on Windows Forms UI threads to
            // Application.ThreadException instead of the domain handler. The domain handler
            // registered next sees exceptions from other threads.
            Application.SetUnhandledExceptionMode (UnhandledExceptionMode.CatchException);
            AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler (CurrentDomain_UnhandledException);

            // Raises the per-host limit on concurrent connections for HTTP clients built on
            // ServicePointManager. This process-wide setting is made before any component opens a
            // connection.
            System.Net.ServicePointManager.DefaultConnectionLimit = 10;

            // prepare form
            Application.EnableVisualStyles();

            // These four handlers only write log entries. controller_ApplicationFormClosed removes
            // them again, because the static SystemEvents class keeps its subscribers referenced
            // for the whole process.
            SystemEvents.UserPreferenceChanged += new UserPreferenceChangedEventHandler (SystemEvents_UserPreferenceChanged);
            SystemEvents.UserPreferenceChanging += new UserPreferenceChangingEventHandler (SystemEvents_UserPreferenceChanging);
            SystemEvents.PowerModeChanged += new PowerModeChangedEventHandler (SystemEvents_PowerModeChanged);
            SystemEvents.SessionSwitch += new SessionSwitchEventHandler (SystemEvents_SessionSwitch);

            // This must run before the first window of the process is created; called later, it
            // throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault (false);

            // Logs each entry into and exit from a modal loop on this thread, such as a dialog
            // shown with ShowDialog.
            Application.EnterThreadModal += Application_EnterThreadModal;
            Application.LeaveThreadModal += Application_LeaveThreadModal;

            // Four-part version string such as 1.2.3.4. The installation check compares it
            // verbatim with the file version of each vendor DLL.
            string thisVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

            string appDataDir = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Comm\";
            string appMsgFile = "dat.txt";

            // The conversation object works on a file in the roaming application-data folder. It
            // is used right below to send the bring-to-front message to an instance that is
            // already running, and later it is registered as the cAppConversation component.
            AppConversation appConversation = new AppConversation (appDataDir, appMsgFile);

            // logPath must be set here because GetOtherOwnProcesses, called next, builds the
            // startup file path from it.
            logPath = Environment.GetFolderPath (Environment.SpecialFolder.ApplicationData) + @"\Brivevan\Zydesk\Log";

            bool unifiedPBX = false;
            List<Process> otherProcesses = GetOtherOwnProcesses();
            // unifiedPBX is false, so this branch runs whenever at least one other own instance
            // was found.
            if (otherProcesses.Count > 0 && !unifiedPBX)
            {
                Process thisProcess = Process.GetCurrentProcess();

                StringBuilder sbStartLog = new StringBuilder();

                bool autoUpdateProcessFound = false;

                // pcount starts at the number of instances found and drops by one for each
                // instance in another session. It therefore ends as the count of same-session
                // instances.
                int pcount = otherProcesses.Count;
                foreach (Process p in otherProcesses)
                {
                    PerformanceCounter pc = new PerformanceCounter ("Process", "% Processor Time", p.ProcessName);
                    sbStartLog.AppendLine (string.Format ("{0} Other Process found: ProcessName={1}, Id={2}, SessionId={3}", DateTime.Now, p.ProcessName, p.Id, p.SessionId));

                    // An instance in another Windows session is asked to close its main window and
                    // given three seconds to exit before it is killed. Errors are recorded in the
                    // collected startup text.
                    if (p.SessionId != thisProcess.SessionId)
                    {
                        sbStartLog.AppendLine (string.Format ("{0} Closing down other process (different session): Id={1}", DateTime.Now, p.Id));

                        try
                        {
                            p.CloseMainWindow();

                            if (!p.WaitForExit (3000))
                            {
                                p.Kill();
                            }
                        }
                        catch (Exception ex)
                        {
                            sbStartLog.AppendLine (DateTime.Now.ToString() + " Exception: " + ex.Message);
                        }
                        pcount--;
                    }
                    else
                    {
                        // The name prefix is compared in lower case, so the updater executable
                        // found by the WMI query sets the flag.
                        if (p.ProcessName.ToLower().StartsWith ("autoupdate"))
                            autoUpdateProcessFound = true;
                    }
                }

                // if 1 process or autoupdater exists then continue app startup (close down current process)
                if ((pcount == 1) | autoUpdateProcessFound)
                {
                    sbStartLog.AppendLine (string.Format ("{0} Bringing other process to front", DateTime.Now));

                    // send other process to front
                    appConversation.SendMessage (appConversation.APP_BRING_TO_FRONT);

                    sbStartLog.AppendLine (string.Format ("{0} Closing down current session. Id = {1}", DateTime.Now, thisProcess.Id));

                    sbStartLog.AppendLine();
                    // Setting the flag here makes the return below also apply to the pcount == 1
                    // case, so this instance ends in every hand-over.
                    autoUpdateProcessFound = true;

                    // now kill off this process
                }
                else
                {
                    sbStartLog.AppendLine (string.Format("{0} Closing down other process (pcount = {1})", DateTime.Now, pcount));

                    // process still running - close it down
                    foreach (Process p in otherProcesses)
                    {
                        try
                        {
                            p.Kill();
                        }
                        catch (Exception ex)
                        {
                            Log.LogExceptionLowLevel (logId, "Main, kill process error: ", ex);
                        }
                    }
                }

                // All collected lines go to the startup file in a single call, without opening a
                // new block.
                WriteToStartupLog (sbStartLog.ToString());

                // kill this process
                if (autoUpdateProcessFound)
                    return;
            }
            else
            {
                // With no other instance found, this empty entry only creates the startup file if
                // it is missing.
                WriteToStartupLog ("");
            }

            // command line: -ProfileID nnn
            for (int i = 1; i < args.Length; i += 2)
            {
                switch (args[i - 1].ToLower())
                {
                    case "-profileid":
                        int.TryParse (args [i], out ArgProfileID);
                        break;
                    case "-username":
                        ArgUserName = args [i];
                        break;
                    case "-usersession":
                        ArgUserSession = args [i];
                        break;
                    case "-authlevel":
                        ArgUserAuthLevel = args [i];
                        break;
                }
            }

            Log.Init (logPath, "main", true, false, true, true);

            // Log to log window
            SystemUtil sysutil = new SystemUtil();

            // Major and minor version of the running CLR, for example 4.0. It is logged next to
            // the installed frameworks reported by SystemUtil.
            string net = System.Environment.Version.Major.ToString() + "." + System.Environment.Version.Minor.ToString();
            // The beta marker depends only on whether Data\Skins\Beta.dat exists under the startup
            // folder.
            string beta = System.IO.File.Exists (System.Windows.Forms.Application.StartupPath + @"\Data\Skins\Beta.dat") ? " Beta Build" : "";

            string logStr = "-----------------------------------------------\r\n";
            logStr += "          Starting ZyDesk  " + thisVersion + beta + ". " + AssemblyDescription + "\r\n";
            logStr += "          Operating System:  " + sysutil.getOSInfo() + "\r\n";
            logStr += "          MS dotNET Framework installed:  " + sysutil.DotNetFrameworkInstalled() + "\r\n";
            logStr += "          Application dotNET Framework version:  " + net + "\r\n";
            logStr += "          " + sysutil.GetProcessorInfo() + "\r\n";
            logStr += "          Physical memory: " + sysutil.GetTotalRam() + "\r\n";
            logStr += "          Windows Login Name: " + sysutil.GetCurrentWindowsLoginName() + "\r\n";
            logStr += "-----------------------------------------------";

            Log.LogOkTopLevel (logId, logStr);
            WriteToStartupLog (logStr);

            Log.LogOkTopLevel (logId, "----------------------------Login start -----------------------------");

            // login
            Features.LoginForm.ApplicationUtil loginUtil = new Features.LoginForm.ApplicationUtil();

            // LoginData receives the other instances found above, and the same list is passed to
            // every CloseApplication call during login.
            unifiedLoginData = new Features.LoginForm.LoginData (otherProcesses);

            bool showLogin = true;

            // -UserName
            if (!String.IsNullOrEmpty (ArgUserName) && !String.IsNullOrEmpty (ArgUserSession) && !String.IsNullOrEmpty (ArgUserAuthLevel))
            {
                Log.LogOkTopLevel (logId, "Restarting. Using previous login credentials");

                // we restarted so we use data of previous login session
                string error;
                string loginName;
                bool result = unifiedLoginData.LoginUser (unifiedLoginData.UnifiedLoginName, unifiedLoginData.UnifiedLoginPassword, unifiedLoginData.LoginRemember, out error, out loginName);
                if (result)
                {
                    Log.LogOkLowLevel (logId, "ZyDesk Login Name = " + loginName);
                    WriteToStartupLog ("ZyDesk Login Name (Restart) = " + loginName);

                    unifiedLoginData.SetAuthLevel (unifiedLoginData.LoginAsAdministrator);
                    unifiedLoginData.IsLoggedIn = true;

                    string[] profiles = unifiedLoginData.GetAccessableProfiles (unifiedLoginData.UnifiedLoginName);

                    result = unifiedLoginData.SetSelectedProfile (unifiedLoginData.SelectedProfileId);
                    if (!result)
                    {
                        Log.LogWarningLowLevel (logId, string.Format ("Restarting failed.Could not select profile = {0}", unifiedLoginData.SelectedProfileId));
                    }
                }
                else
                {
                    Log.LogWarningLowLevel (logId, string.Format ("Restarting failed. Error = {0}", error));
                }

                // result is reassigned by SetSelectedProfile. So showLogin stays true both when
                // login is rejected and when login succeeds but the profile cannot be selected,
                // and both cases fall back to the login windows.
                showLogin = !result;
            }

            if (showLogin)
            {
                // The login windows are WPF, which Mono does not have: they live in a method of
                // their own, so Main itself runs under Mono when the start passes the login.
                ShowLoginWindows (loginUtil, otherProcesses);
            }
            
            // Runs on both the restart path and the window path, before Prompt, the connection
            // strings and any component are set up.
            unifiedLoginData.Close();

            Log.LogOkTopLevel (logId, "----------------------------Login end -----------------------------");

            // standard dialogs
            Prompt.Init();
            SQLiteConnectionStrings.Init();

            // check installation
            bool successAll = true;
            // The result of the installation check only decides whether the success line is
            // logged. Neither a failed DLL nor an exception here stops startup.
            try
            {
                string lyncInstalledInfo = "Lync installed: \r\n" + sysutil.LyncInstalled();
                Log.LogOkLowLevel (logId, lyncInstalledInfo);
                WriteToStartupLog (lyncInstalledInfo);

                string lyncRunningInfo = "Lync running: \r\n" + sysutil.LyncRunning();
                Log.LogOkLowLevel (logId, lyncRunningInfo);
                WriteToStartupLog (lyncRunningInfo);

                // The executable is looked up by process name relative to the current directory,
                // so its timestamps come from the working folder.
                string exeName = Process.GetCurrentProcess().ProcessName;

                if (!exeName.EndsWith (".exe"))
                    exeName += ".exe";

                FileInfo exeInfo = new FileInfo (exeName);

                string logExe = string.Format ("Checking installation ({0}: {1})", exeInfo.Name, exeInfo.LastWriteTime);
                Log.LogOkMiddleLevel (logId, logExe);
                WriteToStartupLog (logExe);

                // The exclusion list is lower-cased once, so it can be compared with lower-cased
                // file names in the loop.
                nocheckdlls = nocheckdlls.ConvertAll<string> (d => d.ToLower());

                // Only the top level of the current directory is scanned. Any file whose name ends
                // in .dll, in any letter case, is examined.
                string[] dlls = Directory.GetFiles (Environment.CurrentDirectory);
                foreach (string f in dlls)
                {
                    if (!f.ToLower().EndsWith (".dll"))
                        continue;

                    FileInfo fi = new FileInfo (f);

                    // check version
                    string fileVersion = FileVersionInfo.GetVersionInfo (f).FileVersion;
                    // Falls back from the file version to the product version and then to "N.A." A
                    // DLL without version resources therefore ends up with "N.A.", which can never
                    // equal thisVersion.
                    if (fileVersion == null || fileVersion.Trim() == "")
                    {
                        fileVersion = FileVersionInfo.GetVersionInfo (f).ProductVersion;

                        if (fileVersion == null || fileVersion.Trim() == "")
                        {
                            fileVersion = "N.A.";
                        }
                    }

                    // company is made non-null here, so the ToLower call below cannot fail on a
                    // DLL that lacks a company entry.
                    string company = FileVersionInfo.GetVersionInfo (f).CompanyName;
                    if (string.IsNullOrEmpty (company?.Trim()))
                    {
                        company = "N.A.";
                    }

                    // Only DLLs whose company contains "brivevan" and are not on the exclusion list
                    // are version-checked. All others are logged with their version and skipped.
                    if (!company.ToLower().Contains ("brivevan") || nocheckdlls.Contains (fi.Name.ToLower()))
                    {
                        string logVersion = "   Using " + fi.Name + ", version " + fileVersion + ", from " + company;
                        Log.LogOkLowLevel (logId, logVersion);
                        WriteToStartupLog (logVersion);

                        continue;
                    }

                    if (fileVersion != thisVersion)
                    {
                        string versionMessage = "   File Version not valid: " + fi.Name + ", version = " + fileVersion + ", expected version = " + thisVersion;

                        Log.LogErrorMiddleLevel (logId, versionMessage);
                        WriteToStartupLog (versionMessage);

                        // check date
                        TimeSpan diff = exeInfo.CreationTime - fi.CreationTime;

                        // A version mismatch on its own only logs an error. The DLL fails the
                        // check only when its creation time is also more than 10 minutes from the
                        // executable's, in either direction. Example: exe created at 10:00 and DLL
                        // at 10:07 gives 7 minutes, which passes; a DLL at 09:40 gives |−20| > 10,
                        // which sets successAll to false.
                        if (Math.Abs (diff.TotalMinutes) > 10)
                        {
                            string creationTimeMessage = string.Format ("   File creation Time not valid: {0} ({1})", fi.Name, fi.CreationTime);

                            Log.LogErrorMiddleLevel (logId, creationTimeMessage);
                            WriteToStartupLog (creationTimeMessage);

                            successAll = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionMiddleLevel (logId, "   Checking installation failed", ex);
                successAll = false;
            }

            if (successAll)
                Log.LogOkMiddleLevel (logId, "   Check completed successfully");

            Log.LogOkTopLevel (logId, "Environment: username       = " + Environment.UserName);
            Log.LogOkTopLevel (logId, "Environment: userdomainname = " + Environment.UserDomainName);

            controller = new Controller.Controller();
            // The handler for ApplicationFormClosed only unhooks the SystemEvents handlers and
            // logs who closed the application.
            controller.ApplicationFormClosed += new EventHandler (controller_ApplicationFormClosed);

            // components
            controller.AddComponent (new cController (controller));
            controller.AddComponent (new cAppConversation (appConversation));

            cIniData ___iniData = new cIniData();
            controller.AddComponent (___iniData);
            controller.AddComponent (new cIniRemover());
            controller.AddComponent (new cIniConfigEntryHandler());

            Misc.Component.cMiscData ___miscData = new Misc.Component.cMiscData();
            controller.AddComponent (___miscData);
            controller.AddComponent (new cMsSqlHandler());
            controller.AddComponent (new cLocationConfig());
            controller.AddComponent (new cLocationStatus());

            cZydeskUserIdentifier ___userIdentifier = new cZydeskUserIdentifier();
            controller.AddComponent (___userIdentifier);
            controller.AddComponent (new cZydeskUserConfig());
            controller.AddComponent (new cZydeskUserConfigLang());
            controller.AddComponent (new cMsSqlHandlerStateDisplay());
            controller.AddComponent (new cZydeskUserHandler());

            cGateKeeperPersistent __gatekeeper = new cGateKeeperPersistent();
            controller.AddComponent (new cGateKeeper());
            controller.AddComponent (__gatekeeper);
            controller.AddComponent (new cGateKeeperPersistentState());

            controller.AddComponent (new cSkinProvider());
            controller.AddComponent (new cSkinConfig());

            cConfiguratorForm __configuratorForm = new cConfiguratorForm();
            controller.AddComponent (__configuratorForm);
            controller.AddComponent (new cConfReader());
            controller.AddComponent (new cConfigurationStructure());
            controller.AddComponent (new cConfigurationStructureRemove());
            controller.AddComponent (new cConfiguration());
            controller.AddComponent (new cConfigEndpointHandler());
            controller.AddComponent (new cConfigEndpointParser());
            controller.AddComponent (new cGantColumnConfig());

            controller.AddComponent (new cLanguageHandler());
            cLanguageProvider language = new cLanguageProvider();
            controller.AddComponent (language);
            controller.AddComponent (new cLanguageConfig());
            controller.AddComponent (new cLanguageConfigTerminal());
            controller.AddComponent (new cFormsLanguage());

            controller.AddComponent (new cLogConfig());

            controller.AddComponent (new cLicenseVerificationViaGateKeeper());
            controller.AddComponent (new cLicenseManager());
            controller.AddComponent (new cTargetModuleRestrictions());
            cLicenseModuleMapProvider licenseModuleMapProvider = new cLicenseModuleMapProvider();
            cProfileProvider profileProvider = new cProfileProvider();
            controller.AddComponent (licenseModuleMapProvider);
            controller.AddComponent (new cLicenseConfig());
            controller.AddComponent (profileProvider);

            controller.AddComponent (new cDatePickerConfig());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.EventIntent.Components.cIntentManager());
            controller.AddComponent (new cEventIntentConfig());

            controller.AddComponent (new cSearchAliasManager());
            controller.AddComponent (new cSearchAliasConfig());

            controller.AddComponent (new cLayoutHandler());
            controller.AddComponent (new cStartupExit());
            controller.AddComponent (new cStartupExitControl());

            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.File.Components.cToolStripItems());
            controller.AddComponent (new cTrayItems());
            controller.AddComponent (new cConnections());
            controller.AddComponent (new cPrint());
            controller.AddComponent (new cPrintPreview());

            cIZydeskForm __zydeskForm = new cIZydeskForm();
            cTrayIcon __trayIcon = new cTrayIcon();
            controller.AddComponent (__zydeskForm);
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIZydeskFormLoad());
            controller.AddComponent (new cWindowsToolStrip());
            controller.AddComponent (new cMainFormLayout());
            controller.AddComponent (new cMdiViews());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cHelpMenuStrip", () => new cHelpMenuStrip());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cConfig());
            controller.AddComponent (__trayIcon);
            controller.AddComponent (new cBackgroundScheduler());
            controller.AddComponent (new cConnectionStatus());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.MainForm.Components.cIntentTriggers());
            controller.AddComponent (new cFilterNotifier());
            controller.AddComponent (new cFilterNotifierControl());
            controller.AddComponent (new cComponentShortcuts());
            controller.AddComponent (new cSystemInfo());
            controller.AddComponent (new cClock());

            controller.AddComponent (new cTaskManager());
            controller.AddComponent (new cTaskManagerStart());
            controller.AddComponent (new cReplicatorForm());

            controller.AddComponent (new cIDConfig());
            controller.AddComponent (new cIDProvider());

            controller.AddComponent (new cUserPbxProvider());
            controller.AddComponent (new cUserConfigcs());
            controller.AddComponent (new cZUserProvider());
            controller.AddComponent (new cZUserColumn());
            controller.AddComponent (new cDetailsTransformer());
            controller.AddComponent (new cUserDetails());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.User.Components.cUserDetailsDisplay());
            controller.AddComponent (new cUserDetailsDialNumber());
            controller.AddComponent (new cUserDetailsItemProvider());
            controller.AddComponent (new cUserDetailsClick());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.User.Components.cDetailsDialNumber());
            controller.AddComponent (new cUserConfigcsLang());

            controller.AddComponent (new cZGroupProvider());
            controller.AddComponent (new cZGroupDisplay());
            controller.AddComponent (new cGroupTreeAllSectionProvider());
            controller.AddComponent (new cEditorInitializer());
            controller.AddComponent (new cGroupTreeUserMenuItem());
            controller.AddComponent (new cZGroupHandler());
            controller.AddComponent (new cPhoneNumberReplicationStripper());
            controller.AddComponent (new cUserNumberProvider());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.User.Components.cZydeskUsrImporter());

            controller.AddComponent (new cUserAlternativeHandler());
            controller.AddComponent (new cUserAlternativeRights());
            controller.AddComponent (new cUserAlternativeRightsSwitch());
            controller.AddComponent (new cUserGroupSelector());
            controller.AddComponent (new cUserBaseProvider());
            controller.AddComponent (new cAltUserEdit());
            controller.AddComponent (new cGroupShortcuts());
            controller.AddComponent (new cUserManagedByProvider());
            controller.AddComponent (new cUserManagedByProviderRefreshLink());
            controller.AddComponent (new cUserPictureProvider());

            controller.AddComponent (new cZOrganizationGroupProvider());
            controller.AddComponent (new cUserOrganizationProvider());

            controller.AddComponent (new cGant());
            controller.AddComponent (new cSelect());
            controller.AddComponent (new cRefresh());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Gant.Components.cIntents());
            controller.AddComponent (new cFavorites());
            controller.AddComponent (new cGanttGroupBinder());
            controller.AddComponent (new cEmptyGanttSetter());
            controller.AddComponent (new cShortcuts());

            controller.AddComponent (new cIOperatorConfig());
            controller.AddComponent (new cOperatorConfig());
            controller.AddComponent (new cOperatorConfigDefaultAddOn());
            controller.AddComponent (new cOperatorConfigLang());
            controller.AddComponent (new cOperatorGenerator());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Operator.Components.cOperatorLineStatePainter());
            controller.AddComponent (new cOperatorPhoneNumberPainter());
            controller.AddComponent (new cOperatorLineStateColumn());
            controller.AddComponent (new cCallCenter());
            controller.AddComponent (new cCallCenterUserProvider());
            controller.AddComponent (new cGantContextMenuStrip());
            controller.AddComponent (new cSecurityProvider());
            controller.AddComponent (new cRemotePhoneActions());
            controller.AddComponent (new cLyncForwarding());
            controller.AddComponent (new cIncommingCallsWindow());
            controller.AddComponent (new cOperatorBehaviour());
            controller.AddComponent (new cPhoneActionTargetHandler());
            controller.AddComponent (new cMessageTemplateAutoFill());
            controller.AddComponent (new cCallCenterConfig());
            cBroadWorksFreeSeating __freeSeating = new cBroadWorksFreeSeating();
            controller.AddComponent (__freeSeating);
            controller.AddComponent (new cBroadWorksServiceProvider());
            controller.AddComponent (new cBroadWorksServiceProviderGanttLink());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.Operator.Components.CHuntGroupDisplay", () => new CHuntGroupDisplay());


            controller.AddComponent (new cCalendar());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Calendar.Components.cToolStripItems());

            controller.AddComponent (new cIniSettingsSoftPhone());
            controller.AddComponent (new cSQLGlobalSettings());
            controller.AddComponent (new cSQLPhoneSettings());
            controller.AddComponent (new cSwitch());
            controller.AddComponent (new cSwitchOcsIntegration());
            controller.AddComponent (new cAudioConfig());
            controller.AddComponent (new cServerTime());
            controller.AddComponent (new cSQLClientTimerSettings());
            controller.AddComponent (new cMainBehaviour());

            controller.AddComponent (new cZUserSource());

            controller.AddComponent (new cUserSearch());

            controller.AddComponent (new cTimeConfig());
            controller.AddComponent (new cTimeConfigLang());
            controller.AddComponent (new cCalendarItemParser());
            controller.AddComponent (new cCalendarItemProvider());
            controller.AddComponent (new cCalendarItemDataProvider());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.Time.CalendarItemColumn", () => new cCalendarItemColumn());
            controller.AddComponent (new cCalendarItemPainter());
            controller.AddComponent (new cCalendarDetailsSecond());
            controller.AddComponent (new cCalendarEntryParticipantsProvider());
            controller.AddComponent (new cCalendarEntryParticipantsParser());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.Time.Components.cCalendarEntryParticipantsDisplay", () => new cCalendarEntryParticipantsDisplay());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Time.Components.cToolStripItems());
            controller.AddComponent (new cCalendarItemColorProvider());
            controller.AddComponent (new cReplicator());
            controller.AddComponent (new cTimeBusyLinePainter());
            controller.AddComponent (new cCalendarItemSubjectColumn());
            controller.AddComponent (new cCalendarItemSubjectPainter());
            controller.AddComponent (new cLocateAvailableTimeForm());
            controller.AddComponent (new cCalendarAvailbleItemColumn());
            controller.AddComponent (new cCalendarAvailableDataProvider());
            controller.AddComponent (new cTimeCustomization());
            controller.AddComponent (new cDirectCalendarItemProvider());

            controller.AddComponent (new cSametime());
            controller.AddComponent (new cOperatorSoftphoneIntegration());

            controller.AddComponent (new cMobilePresenceColumn());
            controller.AddComponent (new cMobilePresenceProvider());
            controller.AddComponent (new cSametimePresenceColumn());
            controller.AddComponent (new cPresenceAggregator());
            controller.AddComponent (new cPresenceAggregatorColumn());
            controller.AddComponent (new cPresenceAggregatorConfig());
            controller.AddComponent (new cPresenceConfig());
            controller.AddComponent (new cContactCenterStatusColumn());
            controller.AddComponent (new cJabberPresenceColumn());
            controller.AddComponent (new cLyncPresenceColumn());
            controller.AddComponent (new cLyncColumn());
            controller.AddComponent (new cJabberColumn());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Presence.Components.cBroadTouch());
            controller.AddComponent (new cBroadTouchChat());
            controller.AddComponent (new cCustomPresenceColumn());
            controller.AddComponent (new cActivityPresenceColumn());
            controller.AddComponent (new cActivityDescriptionColumn());
            controller.AddComponent (new cVoicemailPresenceColumn());
            controller.AddComponent (new cGateKeeperPresenceManager());

            cMailClient __mailClient = new cMailClient();
            controller.AddComponent (__mailClient);
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Mail.Components.cToolStripItems());
            controller.AddComponent (new cFunctions());
            controller.AddComponent (new cMailClientConfig());
            controller.AddComponent (new cInternalMailClient());

            controller.AddComponent (new cPhoneMessageForm());
            controller.AddComponent (new cPhoneMessageConfig());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.MailSend.SendMail", () => new cSendMail());
            controller.AddComponent (new cMessageForm());
            controller.AddComponent (new cSendPhoneMessage());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.MailSend.SendSms", () => new cSendSms());
            controller.AddComponent (new cErrorReporting());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard.ContactCardControl", () => new cContactCardWindow());

            controller.AddComponent (new cLinkCollectionConfig());
            controller.AddComponent (new cSearchHandler());
            controller.AddComponent (new cSearchForm());
            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Search.Components.cIntents());
            controller.AddComponent (new cSearchConfig());
            controller.AddComponent (new cSearchAccessor());
            controller.AddComponent (new cSearchFieldState());

            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Absence.Components.cToolStripItems());
            controller.AddComponent (new cAbsenceConfig());
            controller.AddComponent (new cAbsence());

            controller.AddComponent (new cGroupParser());
            controller.AddComponent (new cOrganizationGroupParser());

            controller.AddComponent (new cCallAction());
            controller.AddComponent (new cCallActionConfig());

            controller.AddComponent (new cTouch());
            controller.AddComponent (new cDedicatedTouch());
            controller.AddComponent (new cLogForm());

            controller.AddComponent (new Brivevan.Cs.App.Zydesk.Features.Operator.Components.cNumberColumnClicks());
            AddWpfComponent (controller, "Brivevan.Cs.App.Zydesk.Features.LinkCollection.Views.LinkCollectionHost", () => new Brivevan.Cs.App.Zydesk.Features.LinkCollection.Components.cLinkCollection());

            Log.LogOkTopLevel (logId, "Components added");

            // add all in PlugIn folder
            controller.AddFromDirectory ("PlugIns");

            Log.LogOkTopLevel (logId, "PlugIns added");

            // start application
            try
            {
                // Application.Run blocks while the splash screen's message loop runs. The splash
                // screen gets the controller and the profile, license-module and language
                // providers. RestartRequired, InitAborted, Closing and AllInitialized are read
                // only after it returns.
                Application.Run(new SplashScreen (controller, profileProvider, licenseModuleMapProvider, language));

                // do restart if requested
                if (controller.RestartRequired)
                {
                    controller.Restart();
                }

                // we are running if the application is auto restated or we are shutting down
                bool running = !controller.InitAborted && !controller.Closing;
                Log.LogOkTopLevel (logId, string.Format ("Application running = {0}", running));

                // show error message if error
                if (running && !controller.AllInitialized)
                {
                    LanguageProvider __languageProvider = language.TData;
                    string title = "ZyDesk startup failed";
                    string message = "We apologize, that ZyDesk startup failed.\nAs parts of ZyDesk failed to start, we urge you to contact support.";

                    string translatedTitle = "";
                    string translatedMessage = "";
                    // The texts come from the language provider, with the English strings passed
                    // as entry defaults. Without a provider, both translated strings stay empty.
                    if (__languageProvider != null)
                    {
                        translatedTitle = __languageProvider.EntryString (LanguageIdentifiers.error_startup_failed, title);
                        translatedMessage = __languageProvider.EntryString (LanguageIdentifiers.error_startup_failed_contact_support, message);
                    }

                    // Translated texts may contain the two characters backslash and n, and these
                    // are turned into real line breaks here.
                    translatedMessage = translatedMessage.Replace ("\\n", Environment.NewLine);

                    MdiMessageBox.Show (translatedMessage, translatedTitle);

                    running = false;
                    string ___errorMsg = controller.ErrorMsg;
                    Log.LogErrorTopLevel (logId, ___errorMsg);

                    Console.WriteLine (___errorMsg);
                }

                // Run application

                // prepare form (listen to load event to support BW locked phones)
                Form runForm = null;
                if (running)
                {
                    // If no component chose a run form, the main form component's data is used.
                    // The as cast yields null when that data is not a Form, and the form step
                    // below is then skipped.
                    if (controller.HasRunForm == false)
                    {
                        controller.RunForm = __zydeskForm.TData as Form;
                    }

                    runForm = controller.RunForm;

                    Log.LogOkTopLevel (logId, "Form initialized");

                    // The ?. operator logs an empty version when the gatekeeper component has no
                    // data.
                    WriteToStartupLog ("ClientManager version: " + __gatekeeper.TData?.ClientManagerVersion);
                    Log.LogOkTopLevel (logId, "ClientManager version: " + __gatekeeper.TData?.ClientManagerVersion);

                    WriteToStartupLog (string.Format ("Extended log enabled: {0}", Log.EnableExtendedLog));
                }

                if (runForm != null)
                {
                    // The Load handler is attached before OnApplicationRun is given the form.
                    // form_Load itself is empty.
                    runForm.Load += new EventHandler (form_Load);
                    controller.OnApplicationRun (runForm);

                    Log.LogOkTopLevel (logId, "Form running");
                }
            }
            catch (Exception expt)
            {
                // Any exception from the run phase is written to the crash file and shown in a
                // message box. When the gatekeeper is connected, it is also reported as a critical
                // event, and the report result arrives in the callback, which only logs it.
                LogUnhandledException (expt);

                // report exception (and call stack)
                try
                {
                    GateKeeper gk = __gatekeeper.TData;
                    if (gk != null && gk.Connected)
                    {
                        gk.Report.ReportEvent (Severity.Critical, "Crash", expt.ToString(), delegate(GateKeeperResult result)
                        {
                            Log.LogOkLowLevel (logId, "Event reported: " + result.ToString());
                        });
                    }
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel (logId, "Exception trying to send exception details.", ex);
                }
            }

            // ready to shutdown!
            try
            {
                // Shutdown runs both after a normal end and after a crash caught above.
                Log.LogOkTopLevel (logId, "Closing ZyDesk");

                Log.LogOkTopLevel (logId, "-- Bye, bye --\r\n \r\n");
                Log.Stop();

                // start shutdown
                ShowShutdownWindow (controller, language.TData, licenseModuleMapProvider.TData, __freeSeating.SelectedHostName);

                // and now do shutdown
                controller.CloseApplication(true);

                __trayIcon.RemoveIcon();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel (logId, "Main, close application error: ", ex);
            }
            finally
            {
                // The final step kills the own process, which ends it even when other threads or
                // windows are still alive. Log.Stop runs here as well while shutdownProcessStarted
                // is false.
                if (!shutdownProcessStarted)
                    Log.Stop();

                Process.GetCurrentProcess().Kill();
            }
        }

        /// <summary>
        /// The preference handlers log at warning level; the power and session handlers below log
        /// at error level. None of them changes any state.
        /// </summary>
        private static void SystemEvents_UserPreferenceChanging(object sender, UserPreferenceChangingEventArgs e)
        {
            Log.LogWarningLowLevel (logId, string.Format ("System user preference changing: Category = {0}", e.Category));
        }

        private static void SystemEvents_UserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            Log.LogWarningLowLevel (logId, string.Format ("System user preference changed: Category = {0}", e.Category));
        }

        /// <summary>
        /// Logs power mode changes such as suspend and resume.
        /// </summary>
        private static void SystemEvents_PowerModeChanged(object sender, PowerModeChangedEventArgs e)
        {
            Log.LogErrorLowLevel (logId, string.Format ("SystemEvents_PowerModeChanged: Mode = {0}", e.Mode));
        }

        /// <summary>
        /// Logs session switches such as lock, unlock and remote connect or disconnect.
        /// </summary>
        private static void SystemEvents_SessionSwitch(object sender, SessionSwitchEventArgs e)
        {
            Log.LogErrorLowLevel (logId, string.Format ("SystemEvents_SessionSwitch: Reason = {0}", e.Reason));
        }

        private static void Application_LeaveThreadModal(object sender, EventArgs e)
        {
            Log.LogOkTopLevel (logId, "LeaveThreadModal");
        }

        private static void Application_EnterThreadModal(object sender, EventArgs e)
        {
            Log.LogOkTopLevel (logId, "EnterThreadModal");
        }

        private static void form_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handler for exceptions that reach the application domain, which in CatchException mode
        /// means exceptions on non-UI threads. It writes the crash file, waits for the message box
        /// to be closed, and then ends the process with exit code 0.
        /// </summary>
        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            LogUnhandledException ((Exception) e.ExceptionObject);
            Environment.Exit (0);
        }

        /// <summary>
        /// Returns the same counts that LogWindowHandlesForCurrentProcess logs, as text. Any
        /// failure becomes an error string instead of an exception, so the crash path cannot throw
        /// here.
        /// </summary>
        private static string GetWindowHandlesForCurrentProcess()
        {
            try
            {
                IntPtr handle = Process.GetCurrentProcess().Handle;

                uint gdiHandles = GetGuiResources(handle, 0);
                uint userHandles = GetGuiResources(handle, 1);

                return string.Format("Current Process Handle Info: GDI = {0}, USER = {1}, HANDLES = {2}", gdiHandles, userHandles, Process.GetCurrentProcess().HandleCount);
            }
            catch (Exception e)
            {
                return string.Format("GetWindowHandlesForCurrentProcess error: {0}", e);
            }
        }

        /// <summary>
        /// Writes in a fixed order: the handle counts open a new dated block, then come the
        /// message, the inner exception and the stack trace. string.Format turns a null inner
        /// exception into an empty string after its label. A blocking message box with message and
        /// stack trace comes last.
        /// </summary>
        private static void LogUnhandledException(Exception e)
        {
            // log also windows handles
            WriteToCrashLog (GetWindowHandlesForCurrentProcess(), true);

            WriteToCrashLog ("Unhandled exception: \n" + e.Message);
            WriteToCrashLog (string.Format ("Inner exception: \n{0}", e.InnerException));
            WriteToCrashLog ("StackTRrace: \n" + e.StackTrace);

            MessageBox.Show ("Sorry, error captured - closing down. Please report" + Environment.NewLine + "(Press Ctrl + C to copy)" + Environment.NewLine + e.Message + Environment.NewLine + e.StackTrace);
        }

        /// <summary>
        /// Unlike WriteToStartupLog, this takes no lock and checks the size on every write: above
        /// 2000 lines, the file is deleted before the append. The block timestamp includes
        /// milliseconds. Any failure shows the entry in a message box instead of throwing.
        /// </summary>
        private static void WriteToCrashLog(string str, bool newStartup = false)
        {
            string entry = "";

            if (newStartup)
            {
                entry += "\r\n============================================================================================================";
                entry += "\r\n" + DateTime.Now.ToString ("yyyy-MM-dd HH:mm:ss.fff");
            }

            if (!string.IsNullOrEmpty (str))
            {
                entry += "\r\n" + str;
            }

            string f = logPath + "\\main_crashlog.txt";

            try
            {
                // clear file if it exceeds approx. 2000 lines
                if (File.Exists (f) && !IsFileLocked (f))
                {
                    string[] lines = File.ReadAllLines (f);

                    if (lines.Length > 2000)
                    {
                        File.Delete (f);
                    }
                }

                File.AppendAllText (f, entry);
            }
            catch
            {
                MessageBox.Show ("Sorry, could not write log to " + f + ". \nPlease copy following error message and report\n" + entry);
            }
        }

        /// <summary>
        /// Removing works with freshly created delegates because delegates to the same static
        /// method compare equal. The sender is logged through ToString, so it must not be null.
        /// </summary>
        private static void controller_ApplicationFormClosed(object sender, EventArgs e)
        {
            SystemEvents.UserPreferenceChanged -= new UserPreferenceChangedEventHandler (SystemEvents_UserPreferenceChanged);
            SystemEvents.UserPreferenceChanging -= new UserPreferenceChangingEventHandler (SystemEvents_UserPreferenceChanging);
            SystemEvents.PowerModeChanged -= new PowerModeChangedEventHandler (SystemEvents_PowerModeChanged);
            SystemEvents.SessionSwitch -= new SessionSwitchEventHandler (SystemEvents_SessionSwitch);

            Log.LogOkTopLevel (logId, "Closing ZyDesk from: " + sender.ToString());
        }

        /// <summary>
        /// Closes a form once it becomes hidden; senders that are not forms are ignored.
        /// </summary>
        private static void confform_VisibleChanged(object sender, EventArgs e)
        {
            if (sender is Form)
            {
                Form frm = sender as Form;

                if (!frm.Visible)
                {
                    frm.Close();
                }
            }
        }

        /// <summary>
        /// Starts ShutdownWindow.exe with this process's id, a target name, a heading and a text.
        /// The target is the first module found in the order Time, Operator, ContactCenter,
        /// ServiceCenter, CallAction_All; without a module map or a matching module, the default
        /// target stays.
        /// </summary>
        private static void ShowShutdownWindow(Controller.Controller controller, LanguageProvider lang, LicenseModuleMapProvider modulemap, string freeSeatingPhone)
        {
            string heading = "";
            string target = ShutdownWindow.Targets.ZyDesk.ToString();
            if (modulemap != null)
            {
                if (modulemap.HasModule (FeatureModule.Time_Target))
                {
                    target = ShutdownWindow.Targets.ZyTime.ToString();
                }
                else
                {
                    if (modulemap.HasModule (FeatureModule.Operator_Target))
                    {
                        target = ShutdownWindow.Targets.ZyOperator.ToString();
                    }
                    else
                    {
                        if (modulemap.HasModule (FeatureModule.ContactCenter_Target))
                        {
                            target = ShutdownWindow.Targets.ContactCenter.ToString();
                        }
                        else
                        {
                            if (modulemap.HasModule (FeatureModule.ServiceCenter_Target))
                            {
                                target = ShutdownWindow.Targets.ServiceCenter.ToString();
                            }
                            else
                            {
                                if (modulemap.HasModule (FeatureModule.CallAction_All))
                                {
                                    target = ShutdownWindow.Targets.ZyCallAction.ToString();
                                }
                            }
                        }
                    }
                }
            }

            // The heading shows restarting or shutting down according to controller.Restarting.
            // Each text is translated when a language provider exists, otherwise the English text
            // is used.
            if (controller.Restarting)
            {
                if (lang != null)
                {
                    heading = lang.EntryString (LanguageIdentifiers.shutdownwindow_restarting, "Restarting");
                }
                else
                {
                    heading = "Restarting";
                }
            }
            else
            {
                if (lang != null)
                {
                    heading = lang.EntryString (LanguageIdentifiers.shutdownwindow_shutting_down, "Shutting down");
                }
                else
                {
                    heading = "Shutting down";
                }
            }

            // Only a non-empty free-seating host adds a second heading line that names the host.
            if (!string.IsNullOrEmpty (freeSeatingPhone))
            {
                string deregistering = lang != null ? lang.EntryString (LanguageIdentifiers.shutdownwindow_deregistering_free_seating_from, "Deregistering free seating from") : "Deregistering free seating from";
                heading += Environment.NewLine + deregistering + " " + freeSeatingPhone;
            }

            string text = " ";

            int processId = Process.GetCurrentProcess().Id;

            // Spaces become underscores so that the heading and the text each stay one
            // command-line argument. Example: process 4120, not restarting, no language and no
            // free seating give "4120", the target, "Shutting_down" and "_". A free-seating
            // heading also keeps its line-break characters.
            string args = processId.ToString() + " " + target + " " + heading.Replace (' ', '_') + " " + text.Replace (' ', '_');
            Log.LogOkLowLevel (logId, "ShowShutdownWindow, args = " + args);

            Process __shutdownWindow = new Process();
            // The executable is given as a bare file name. A start failure is only logged, and
            // shutdown carries on without the window.
            ProcessStartInfo info = new ProcessStartInfo ("ShutdownWindow.exe", args);

            __shutdownWindow.StartInfo = info;
            try
            {
                __shutdownWindow.Start();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel (logId, "ShowShutdownWindow error: ", ex);
            }
        }

        private static void Foo()
        {
        }

        /// <summary>
        /// DLL names that are never version-checked even when their company contains "brivevan".
        /// They are compared in lower case.
        /// </summary>
        private static List<string> nocheckdlls = new List<string> (
            new string[] { 
                "pjsipDll.dll", 
                "TunnelLib.dll",
                "SocialMediaInterface.dll", 
                "Brivevan.Common.Chat.Interface.dll", 
                "Brivevan.Common.Domain.Model.Business.dll", 
                "Brivevan.Common.Domain.Model.Infrastructure.dll", 
                "Brivevan.Common.Legacy.Logging.dll", 
                "Brivevan.Common.Utilities.dll", 
                "Sydelio.dll",
                "NLog.Configuration.dll",
                "Brivevan.Common.Base.Sockets.dll",
                "Brivevan.Common.MessageBus.Interface.dll",
                "Brivevan.Common.Multitenancy.dll",
                "Chat.Interface.dll",
                "Domain.Model.Infrastructure.dll",
                "Logging.dll",
                "Utilities.dll" });
    }
}
