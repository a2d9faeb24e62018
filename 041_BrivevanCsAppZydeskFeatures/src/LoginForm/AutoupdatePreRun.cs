/*
 * Asks the external AutoUpdate.exe, on a background thread, whether an update exists, and exposes
 * the answer through UpdateAvailable and ForceUpdate. StartAutoupdate hands Task to ExecuteAsync,
 * which runs it on a BackgroundWorker; Task builds the argument line from the MiscData fields,
 * runs the updater with "0" as first argument and interprets the last line of its standard output
 * as an integer. Once that gives an answer, AutoupdatePreRunFinished is raised on the worker
 * thread; when AutoUpdate.exe is missing or an exception is caught, no event is raised.
 * AutoupdateRun reuses DeleteTmpFiles and the two path properties to stage and clean up the
 * updater's files.
 */
using System;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using System.Diagnostics;
using Brivevan.Cs.App.Zydesk.Misc;

namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    using File = System.IO.File;
    public class AutoupdatePreRun
    {
        private MiscData mdata;
        public event EventHandler AutoupdatePreRunFinished;
        public delegate void AsynHandler();
        /// <summary>
        /// Created with no free slot and a maximum of one; worker_DoWork releases it once after the
        /// task returns, and it is never cleared.
        /// </summary>
        private Semaphore semaphore = null; 

        public bool UpdateAvailable { get { return runupdate; } }
        private bool runupdate = false;
        public bool ForceUpdate { get { return forceUpdate; } }
        private bool forceUpdate = false;

        /// <summary>
        /// AutoupdatePreRun constructor.
        /// </summary>
        /// <param name="miscData">mdata should have AutoUpdate_Version_DB and AutoUpdate_Path set before parsing.</param>
        public AutoupdatePreRun(MiscData miscData)
        {
            mdata = miscData;
        }
        public void StartAutoupdate()
        {
            ExecuteAsync(new AsynHandler(Task));
        }
        private void Task()
        {
            Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("AutoupdatePreRun", "Start Autoupdate Task");

            //Some Vars
            string dbversion = mdata.AutoUpdate_Version_DB; //"2.1.107"
            string appmodule = "NU";
            string autoupdate_Path_ZYSQ02;
            bool verbose = false;
            // AutoUpdate_Path holds the server, optionally followed by the word verbose, separated
            // by spaces; "host verbose" splits into ["host","verbose"], giving server "host" and
            // verbose true, while an empty value leaves the server as an empty string.
            string[] paths = mdata.AutoUpdate_Path.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (paths.Length >= 1)
            {
                autoupdate_Path_ZYSQ02 = paths[0].Trim();
            }
            else {
                autoupdate_Path_ZYSQ02 = "";
            }
            if (paths.Length > 1 && paths[1].ToLower().Trim().Equals("verbose")) { verbose = true; }
            //End of vars

            if (System.IO.File.Exists("AutoUpdate.exe"))
            {
                try
                {
                    //Start autoupdate.
                    string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                    Process autoupdate = new Process();
                    ProcessStartInfo info = new ProcessStartInfo();
                    info.FileName = "AutoUpdate.exe";
                    //checking to see if this version is allowed
                    string args = "0 " + autoupdate_Path_ZYSQ02 + " " + appVersion + " " + dbversion + " " + appmodule + " 0 " + "UNKNOWN";
                    if (verbose)
                    {
                        args = args + " verbose";
                    }
                    info.Arguments = args;
                    info.UseShellExecute = false;
                    // Redirecting output, which requires UseShellExecute to be false, is what
                    // makes StandardOutput readable below.
                    info.RedirectStandardOutput = true;

                    autoupdate.StartInfo = info;

                    autoupdate.Start();
                    // ReadToEnd blocks until the updater closes its output, so the worker waits
                    // for the check to finish.
                    string[] allOutput = autoupdate.StandardOutput.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    int result = 0;
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("AutoupdatePreRun: ({0}) returned: ", args);
                    for (int i = 0; i < allOutput.Length; i++)
                    {
                        if (i > 0)
                        {
                            sb.Append(" ");
                        }
                        sb.Append(allOutput[i]);
                    }
                    Log.LogOkTopLevel("AutoupdatePreRun", sb.ToString());
                    // Only the last non-empty line is parsed; output "checking\r\n1" gives result
                    // 1, while output ending in text leaves result 0.
                    bool outputPassSucc = allOutput.Length > 0 && int.TryParse(allOutput[allOutput.Length - 1], out result);

                    Log.LogOkLowLevel("AutoupdatePreRun", string.Format("Returned from AutoupdatePreRum: outputPassSucc = {0}, result = {1}", outputPassSucc, result));

                    // No output, an unparsable last line or a result of 0 means no update:
                    // temporary files are removed and the event is still raised, with
                    // UpdateAvailable false.
                    if (!(allOutput != null && allOutput.Length > 0 && outputPassSucc != false) || result == 0)
                    {
                        Log.LogWarningLowLevel("AutoupdatePreRun", "Closing autoupdate, No update");
                        this.DeleteTmpFiles();
                        OnAutoupdatePreRunFinished();
                        return;
                    }
                    else if (result == 2)
                    {
                        //force the update
                        forceUpdate = true;
                    }

                    // Any other nonzero result, such as 1, is an update the user may decline; 2
                    // additionally sets ForceUpdate.
                    Log.LogOkLowLevel("AutoupdatePreRun", "AutoupdatePreRun finished. Run update");
                    runupdate = true;
                    OnAutoupdatePreRunFinished();
                }
                catch (Exception e)
                {
                    Log.LogExceptionMiddleLevel("AutoupdatePreRun", "Autoupdate (Pre) Error", e);
                }
            }
            else
            {
                Brivevan.Cs.Lib.Data.Log.LogOkTopLevel("AutoupdatePreRun", "AutoUpdate.exe does not exist. AutoUpdate Task terminated");
            }
        }

        private void OnAutoupdatePreRunFinished()
        {
            if (AutoupdatePreRunFinished != null)
            {
                AutoupdatePreRunFinished(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Removes the files AutoupdateRun copies plus an update.msi from AutoUpdateTmpPath,
        /// checking that each exists first so missing files are skipped.
        /// </summary>
        public void DeleteTmpFiles()
        {
            foreach (string fileName in this.AutoupdateCopyFiles)
            {
                //After problems wirh spred, better to use many ifs. 
                if (File.Exists(AutoUpdateTmpPath + fileName))
                {
                    File.Delete(AutoUpdateTmpPath + fileName);
                }
            }

            if (File.Exists(AutoUpdateTmpPath + "update.msi"))
            {
                File.Delete(AutoUpdateTmpPath + "update.msi");
            }
        }

        /// <summary>
        /// A new array on every read; these are the files AutoupdateRun copies from the working
        /// directory into AutoUpdateTmpPath.
        /// </summary>
        public string[] AutoupdateCopyFiles
        {
            get
            {
                return new string[] { "AutoUpdate.exe",
                "Brivevan.Cs.Lib.Data.dll", "StartProcess.exe"
            };
            }
        }

        public string AutoUpdateTmpPath
        {
            // Resolves to a subfolder of the roaming application-data folder, ending in a
            // backslash so file names can be appended directly.
            get
            {
                // changed this to .ApplicationData to work with Win 7
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Brivevan\\";
            }
        }

        /// <summary>
        /// Execute Task asyncronous
        /// </summary>
        /// <param name="func"></param>
        protected void ExecuteAsync(AsynHandler func)
        {
            // A second call on the same instance throws, because the semaphore from the first call
            // is still set.
            if (semaphore != null)
            {
                // Oops, more than one thread have executed async...
                throw new Exception("Cannot execute more than one delegate async.");
            }
            semaphore = new Semaphore(0, 1);

            BackgroundWorker bgWorker = new BackgroundWorker();
            bgWorker.DoWork += new DoWorkEventHandler(worker_DoWork);
            bgWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(worker_RunWorkerCompleted);
            bgWorker.RunWorkerAsync(func);
        }

        /// <summary>
        /// Runs on a thread-pool thread, so Task and the event it raises do not run on the UI
        /// thread.
        /// </summary>
        private void worker_DoWork(object sender, DoWorkEventArgs e)
        {
            AsynHandler func = e.Argument as AsynHandler;
            func.Invoke();

            semaphore.Release(1);
        }

        /// <summary>
        /// Runs after DoWork ends, including when it threw, and disposes the worker.
        /// </summary>
        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            BackgroundWorker w = sender as BackgroundWorker;
            w.Dispose();
        }


    }
}
