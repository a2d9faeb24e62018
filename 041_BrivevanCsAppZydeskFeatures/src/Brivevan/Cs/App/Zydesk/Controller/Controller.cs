/*
 * Drives the application's lifetime around one main form. OnApplicationRun installs the form,
 * raises the run events, starts a UI-thread watchdog and enters the message loop. The close paths
 * send a shutdown through the form's Closing and Closed handlers or, when no form remains, abort
 * initialization or raise ApplicationClose. The current form lives in a static field shared by all
 * instances, and CloseApplication clears it before closing so a repeated call takes another
 * branch. An optional state machine can veto a close, and Restart closes the app and relaunches
 * the process with the active profile and user as arguments.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;
using System.Threading;

using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;

using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.App.StartProcess;

using StateMachine;

namespace Brivevan.Cs.App.Zydesk.Controller
{
    public class Controller :  Brivevan.Cs.Lib.Controller.Controller
    {        
        private static string logId = "Controller";

        /// <summary>
        /// Set only by Restart, after the close has been requested.
        /// </summary>
        private bool restarting = false;

        /// <summary>
        /// When true, appform_FormClosing neither raises BeforeApplicationClose nor restores a
        /// cancelled form.
        /// </summary>
        private bool requiresRestart = false;
        public String RestartRequiredString = "ZyDesk needs to restart to update configuration and application data - please do so manually.\r\nPress OK to close ZyDesk";
        /// <summary>
        /// Set only in CloseApplication and never cleared here, so ApplicationClose is raised at
        /// most once; it also ends the watchdog loop.
        /// </summary>
        private bool appclosed = false;
        private Brivevan.Cs.Mod.ZydeskUser.InnerTypes.Profile activeprofile = Brivevan.Cs.Mod.ZydeskUser.InnerTypes.Profile.Empty;
        private Brivevan.Cs.Mod.ZydeskUser.ZydeskUser activeuser = null;
        /// <summary>
        /// Static, so every Controller instance reads and replaces the same current form.
        /// </summary>
        private static System.Windows.Forms.Form appform;

        private System.Windows.Forms.Form runForm;
        public System.Windows.Forms.Form RunForm
        {
            set { runForm = value; }
            get { return runForm; }
        }
        public Boolean HasRunForm
        {
            get { return runForm != null; }
        }

        public event System.EventHandler BeforeApplicationRun;
        public event System.EventHandler ApplicationRun;
        public event System.EventHandler ApplicationClose;
        public event System.EventHandler ApplicationFormClosed;

        public event System.Windows.Forms.FormClosingEventHandler BeforeApplicationClose;
        
        public Boolean Restarting
        {
            get { return restarting;}
        }

        public Boolean RestartRequired
        {
            get { return requiresRestart; }
            set { requiresRestart = value; }
        }
        public Boolean Closing
        {
            get
            {
                return appclosed;
            }
        }

        /// <summary>
        /// MinValue makes the first close always consult the state machine, because the gap from it
        /// far exceeds ten seconds.
        /// </summary>
        DateTime lastCloseFromStatemachine = DateTime.MinValue;

        public Brivevan.Cs.Mod.ZydeskUser.InnerTypes.Profile ActiveProfile
        {
            set { activeprofile = value; }
        }

        public Brivevan.Cs.Mod.ZydeskUser.ZydeskUser ActiveUser
        {
            set { activeuser = value; }
        }
#region statemachine
        /// <summary>
        /// When null, every close is treated as safe.
        /// </summary>
        public StateMachine.StateMachine newStatemachine { get; set; }
#endregion
        /// <summary>
        /// Static view of the same current form that ApplicationForm returns.
        /// </summary>
        public static Form MainForm
        {
            get => appform;
        }

        public System.Windows.Forms.Form ApplicationForm
        {
            get 
            {
                return appform;
            }
            set
            {
                // Detaches FormClosed from the outgoing form so its later closing cannot clear the
                // new one.
                if (appform != null)
                {
                    appform.FormClosed -= appform_FormClosed;
                }

                appform = value;
                if (appform != null)
                {
                    // Records only the first form ever assigned; later assignments leave
                    // LastApplicationForm unchanged.
                    if (lastappform == null)
                    {
                        lastappform = appform;
                    }
                    appform.FormClosed += new FormClosedEventHandler(appform_FormClosed);
                    appform.FormClosing += new FormClosingEventHandler(appform_FormClosing);
                }
            }
        }

        private Form lastappform = null;

        public Form LastApplicationForm
        {
            get
            {
                return lastappform;
            }
        }

        private void appform_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Invasive hotfix to attend undesired behavior when forcing statemachine to close the app
            if (DateTime.Now - lastCloseFromStatemachine > TimeSpan.FromMilliseconds(10000))
            {
                if(!SafeCloseApplication())
                {
                    Log.LogOkLowLevel(logId, "appform_FormClosing. Not Safe to Close. Showing Shutdown dialog");
                    e.Cancel = true;
                }
            }

            if (!requiresRestart)
            {
                // A cancelled close puts the form back into appform, which CloseApplication
                // cleared before calling Close; an uncancelled one is passed on to
                // BeforeApplicationClose subscribers, who may still cancel it.
                if (e.Cancel)
                {
                    Log.LogOkTopLevel(logId, string.Format("appform_FormClosing OnBeforeApplicationClose cancelled"));
                    appform = sender as System.Windows.Forms.Form;//return appForm to the Form object which Closing was cancelled
                }
                else
                {
                    Log.LogOkTopLevel(logId, string.Format("appform_FormClosing calling OnBeforeApplicationClose"));
                    OnBeforeApplicationClose(e);
                }
            }


        }
        

        /// <summary>
        /// Asks the state machine whether the app may close; with no state machine attached the
        /// answer is true.
        /// </summary>
        public bool SafeCloseApplication()
        {
            bool safeClose = true;
            if (newStatemachine != null)
            {
                safeClose = newStatemachine.CloseApplication();
            }
            Log.LogOkLowLevel(logId, $"SafeCloseApplication. {nameof(safeClose)} = {safeClose}");
            return safeClose;
        }
        public void CloseApplicationFromStatemachine()
        {
            // Stamp read by appform_FormClosing to skip its state-machine check for the next ten
            // seconds.
            lastCloseFromStatemachine = DateTime.Now;
            CloseApplication(false);

        }

        //lastly triggered when form is closed
        private void appform_FormClosed(object sender, FormClosedEventArgs e)
        {
            Log.LogOkTopLevel(logId, string.Format("appform_FormClosed from: {0}", sender.ToString()));

            // Clearing appform here makes a later CloseApplication fall through to the abort or
            // ApplicationClose branches.
            appform = null;

            OnApplicationFormClosed();
        }

        public void CloseApplication()
        {
            CloseApplication(false);
        }

        // Invasive any case when the statemachine fails to close, force the closing
        public void CloseApplication(bool force)
        {
            Log.LogStackTrace(logId, $"{nameof(CloseApplication)}. {nameof(force)} = {force}", 8);
            // First branch: detach the form and close it through Invoke.Close, leaving the rest of
            // shutdown to the FormClosing and FormClosed handlers; ApplicationClose is not raised
            // on this path unless force is set.
            if (appform != null)
            {
                System.Windows.Forms.Form f = appform;
                appform = null;//invasive: prevent if (appform != null) if Close fails to succeed
                Invoke.Close(f);
            }
            else if (Initializing && !InitAborted) // no form to close, abort initialization
            {
                // With no form yet and initialization in progress, the close becomes an abort of
                // the inherited initialization.
                Abort();
            }
            else if (!appclosed)
            {
                // Third branch runs once: mark closed, interrupt the monitor thread (if one was
                // started) out of its sleep so its loop sees Closing and ends, then raise
                // ApplicationClose.
                appclosed = true;
                try
                {
                    mainThreadMonitorThread?.Interrupt();
                }
                catch (System.Security.SecurityException ex)
                {
                    Log.LogExceptionLowLevel(logId, "Could not stop main monitor thread", ex);
                }

                OnApplicationClose(EventArgs.Empty);
            }

            // force only adds work after the first two branches, since the third has already set
            // appclosed; it then raises ApplicationClose directly.
            if (force && !appclosed)
            {
                // force app close. mainly if appform closing event is 'cancelled'
                appclosed = true;

                OnApplicationClose(EventArgs.Empty);
            }

        }

        public void Restart()
        {
            try
            {
                // The close is requested before the new process is launched, and restarting is set
                // only after it returns.
                CloseApplication();

                restarting = true;

                List<String> startargs = new List<string>();
                // Example: profile 7 and user u1 with session s1 give -profileid 7 -username u1
                // -usersession s1 -authlevel followed by the auth level's text; an empty session
                // drops the -usersession pair.
                if (!activeprofile.IsEmpty)
                {
                    startargs.Add("-profileid");
                    startargs.Add(activeprofile.ProfileId.Value.ToString());
                }
                if (activeuser != null)
                {
                    startargs.Add("-username");
                    startargs.Add(activeuser.Username.Value);
                    if (!String.IsNullOrEmpty(activeuser.Usersession.Value))
                    {
                        startargs.Add("-usersession");
                        startargs.Add(activeuser.Usersession.Value);
                    }
                    startargs.Add("-authlevel");
                    startargs.Add(activeuser.ActiveAuthLevel.ToString());
                }
                Build.RestartCurrentProcess(startargs.ToArray());
            }
            catch (Exception ex)
            {
                // Any failure, including one from CloseApplication, is logged and shown to the
                // user instead of propagating.
                Log.LogExceptionTopLevel(logId, "Application Restart error", ex);
                MdiMessageBox.Show("Could not restart ZyDesk automatically. Please restart manually (" + ex.Message + ")");
            }
        }

        public void OnApplicationRun(System.Windows.Forms.Form form)
        {
            // Installs the form as the current window and, through the ApplicationForm setter,
            // hooks its Closing and Closed handlers before any run event fires.
            Win32Window.CurrentForm = form;
            ApplicationForm = form;

            // Client form is now  mainform. Enable keyhandling
            KeyActionProvider.Enabled = true;

            // A throwing BeforeApplicationRun handler requests a close but does not stop the
            // sequence: ApplicationRun is still raised and InitDone still called.
            if (BeforeApplicationRun != null)
            {
                try
                {
                    Log.LogOkLowLevel(logId, "Before Application Run");
                    BeforeApplicationRun(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionTopLevel(logId, "OnBeforeApplicationRun", ex);
                    CloseApplication();
                }
            }

            if (ApplicationRun != null)
            {
                try
                {
                    Log.LogOkLowLevel(logId, "Application Run");
                    ApplicationRun(this, EventArgs.Empty);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionTopLevel(logId, $"{nameof(OnApplicationRun)}", ex);
                    CloseApplication();
                }
            }

            InitDone();

            // A form disposed by then is not run; otherwise the watchdog starts before
            // Application.Run, which blocks this call until the form's message loop ends.
            if (!form.IsDisposed)
            {
                Log.LogOkTopLevel(logId, "Controller.OnApplicationRun");
                ApplicationForm.Activate();

                CreateMainThreadMonitor();
                Application.Run(form);
            }
        }

        /// <summary>
        /// Watchdog state shared between threads: the monitor thread reads the heartbeat and main
        /// thread that the UI thread writes through BeginInvoke.
        /// </summary>
        private Thread mainThreadMonitorThread;
        private DateTime? mainThreadHeartBeat;
        private Thread mainThread;
        private PerformanceCounter cpuCounter;
        private PerformanceCounter cpuProcessCounter;

        private void CreateMainThreadMonitor()
        {
            mainThreadMonitorThread = new Thread(MainThreadMonitor);
            mainThreadMonitorThread.Name = nameof(mainThreadMonitorThread);
            mainThreadMonitorThread.Start();
        }
        /// <summary>
        /// Every five seconds, posts a delegate to the UI thread that stamps the heartbeat, then on
        /// the next pass measures how long ago that stamp was set. A responsive UI stamps soon
        /// after the post, so the gap is normally about the 5 s sleep; over 15 s logs an error with
        /// the UI thread's stack trace, more than 200 ms over 5 s logs a delay warning, and
        /// otherwise total CPU is logged, as a warning above 90 %.
        /// </summary>
        private void MainThreadMonitor(object state)
        {
            var thisProcName = Process.GetCurrentProcess().ProcessName;
            Log.LogOkLowLevel(logId, $"{nameof(MainThreadMonitor)}. thisProcName = {thisProcName}");
            try
            {
                // If either counter cannot be created, the monitor logs the error and returns
                // without running.
                cpuCounter = new PerformanceCounter("Processor", "% Processor Time", "_Total");
                cpuProcessCounter = new PerformanceCounter("Process", "% Processor Time", thisProcName);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "MainThreadMonitor NOT started. Error: ", ex);
                Log.LogOkLowLevel(logId, "if 'invalid index '' was read from the registry': Click\u00A0Start, type\u00A0cmd\u00A0right click\u00A0cmd.exe, and select\u00A0Run as administrator. At the prompt, type\u00A0lodctr /r\u00A0and press ENTER. This will repair the pointers (those are stored in the registry).");
                return;
            }
            while (!Closing)
            {
                try
                {
                    Thread.Sleep(5_000);
                }
                catch (Exception ex)
                {
                    // An interrupt from CloseApplication lands here; once Closing is set it is not
                    // logged, and the loop condition ends the monitor.
                    if (!Closing)
                    {
                        Log.LogExceptionLowLevel(logId, "Exception monitoring main thread (sleep exception)", ex);
                    }
                    continue;
                }

                Log.LogOkLowLevel(logId, $"--{nameof(MainThreadMonitor)}, number of running threads in {Process.GetCurrentProcess().ProcessName} = {Process.GetCurrentProcess().Threads.Count}");

                if (Closing)
                    return;

                try
                {
                    // No heartbeat exists on the first pass, so that pass only posts the first
                    // stamp.
                    if (mainThreadHeartBeat.HasValue)
                    {
                        var waited = DateTime.UtcNow - mainThreadHeartBeat.Value;
                        // For example, waited 5.35 s is 350 ms over the sleep and gives the delay
                        // warning, while waited 16 s gives the frozen error.
                        if (waited.TotalSeconds > 15)
                        {
                            // The stack trace needs a captured main thread and a main window with
                            // a created handle; without them only a warning is logged.
                            if (mainThread == null || MainForm?.IsHandleCreated != true)
                            {
                                Log.LogWarningLowLevel(logId, "Main thread or main window handle not created or terminated");
                            }
                            else
                            {
                                string st;
                                var stacktrace = ZyLock.GetStackTrace(mainThread, logId);
                                if (stacktrace == null)
                                {
                                    st = "stacktrace could not be acquired.";
                                }
                                else
                                {
                                    st = "\n" + stacktrace.ToString();
                                }

                                Log.LogWarningLowLevel(logId, $"UI thread heart beat (CPU usage = {cpuCounter.NextValue()} %, {thisProcName} = {cpuProcessCounter.NextValue()}%)");
                                Log.LogErrorTopLevel(logId, $"UI thread appears to be frozen or PC wake up from sleeping mode (waited {waited.TotalSeconds} sec) " + st);
                            }
                        }
                        else if (waited.TotalMilliseconds - 5000 > 200)
                        {
                            Log.LogWarningLowLevel(logId, $"UI thread heart beat delayed {waited.TotalMilliseconds - 5000} ms) (CPU usage = {cpuCounter.NextValue()} %, {thisProcName} = {cpuProcessCounter.NextValue()}%)");
                        }
                        else
                        {
                            var AvgCpu = cpuCounter.NextValue();
                            if (AvgCpu > 90)
                            {
                                Log.LogWarningLowLevel(logId, $"UI thread heart beat (CPU usage = {AvgCpu} %, {thisProcName} = {cpuProcessCounter.NextValue()}%)");
                            }
                            else
                            {
                                Log.LogOkLowLevel(logId, $"UI thread heart beat (CPU usage = {AvgCpu} %, {thisProcName} = {cpuProcessCounter.NextValue()}%)");
                            }
                        }
                    }

                    // A missing or not yet created form ends the monitor, since nothing can be
                    // posted to it.
                    var f = ApplicationForm;
                    if (f == null)
                    {
                        Log.LogErrorTopLevel(logId, "UI thread: applicationForm is null !!");
                        break;
                    }
                    if (!f.Created)
                    {
                        Log.LogErrorTopLevel(logId, "UI thread: applicationForm is not created !!");
                        break;
                    }
                    // BeginInvoke returns at once; the stamp is set only when the UI thread
                    // reaches the delegate, which is what makes a blocked UI thread show up as a
                    // long wait.
                    f.BeginInvoke(new Action(() =>
                    {
                        mainThreadHeartBeat = DateTime.UtcNow;
                        mainThread = Thread.CurrentThread;
                    }));
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "Exception monitoring main thread", ex);
                }
            }
            Log.LogOkLowLevel(logId, "Stopping main thread monitor");
        }

        /// <summary>
        /// Handler exceptions are logged and swallowed; a handler can still cancel the close
        /// through e.Cancel, which the closing form then sees.
        /// </summary>
        private void OnBeforeApplicationClose(FormClosingEventArgs e)
        {
            if (BeforeApplicationClose != null)
            {
                try
                {
                    BeforeApplicationClose(this, e);
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "", ex);
                }
            }
        }

        /// <summary>
        /// Handler exceptions are logged and swallowed so a failing subscriber does not stop the
        /// close.
        /// </summary>
        private void OnApplicationClose(EventArgs e)
        {
            if (ApplicationClose != null)
            {
                try
                {
                    Log.LogOkTopLevel(logId, string.Format("OnApplicationClose firing event ApplicationClose"));
                    ApplicationClose(this, e);
                }
                catch(Exception ex)
                {
                    Log.LogExceptionLowLevel(logId, "", ex);
                }
            }
        }

        /// <summary>
        /// Unlike the other raisers, this one does not catch handler exceptions, so they reach
        /// whatever raised FormClosed.
        /// </summary>
        private void OnApplicationFormClosed()
        {
            if (ApplicationFormClosed != null)
            {
                ApplicationFormClosed(this, EventArgs.Empty);
            }
        }
    }
}
