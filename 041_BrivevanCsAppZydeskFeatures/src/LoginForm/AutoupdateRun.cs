/*
 * Carries out an update once AutoupdatePreRun has found one. Autoupdate stores the processes to
 * close, starts the pre-run and continues in ContinueAutoupdate when its finished event fires,
 * which happens on the pre-run's worker thread. There the updater files are copied to the
 * temporary folder and the user is asked unless the update is forced. The copied AutoUpdate.exe is
 * then started in mode 1 with this process's ID and name, and finally the given processes and the
 * current one are killed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;
using System.IO;
using System.Diagnostics;
using System.Data.Common;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.Mod.Form;
using System.Windows.Forms;
using System.Reflection;


namespace Brivevan.Cs.App.Zydesk.Features.LoginForm
{
    using File = System.IO.File;
    public class AutoupdateRun
    {
        private AutoupdatePreRun preRun;
        private MiscData mdata;
        /// <summary>
        /// Extra processes to kill before this one exits; passed on to
        /// ApplicationUtil.CloseApplication.
        /// </summary>
        private List<Process> processes;
        /// <summary>
        /// AutoupdateRun constructor.
        /// </summary>
        /// <param name="miscData">mdata should have AutoUpdate_Version_DB and AutoUpdate_Path set before parsing.</param>
        public AutoupdateRun(MiscData miscData)
        {
            mdata = miscData;
        }

        public void Autoupdate(List<Process> processes)
        {
            this.processes = processes;
            preRun = new AutoupdatePreRun(mdata);
            preRun.AutoupdatePreRunFinished +=new EventHandler(preRun_AutoupdatePreRunFinished);
            preRun.StartAutoupdate();
        }
        private void ContinueAutoupdate() {
            // Both language strings are registered with their default text first, even when no
            // update follows.
            mdata.LangProxy.Register
                        (LanguageIdentifiers.autoupdate_new_update_available_for_zydesk_do_you_wish_to_install,
                        "New update available for ZyDesk.\nDo you wish to install it?");
            mdata.LangProxy.Register
                (LanguageIdentifiers.autoupdate_zydesk_update,
                "ZyDesk update");
            //If not update available from prerun- return;
            if (!preRun.UpdateAvailable)
            {
                return;
            }
            string dbversion = mdata.AutoUpdate_Version_DB;
            string appmodule = "NU";
            string autoupdate_Path_ZYSQ02;
            bool verbose = false;
            // Same parsing as in AutoupdatePreRun: the first token is the server, and a second
            // token "verbose" turns on verbose output.
            string[] paths = mdata.AutoUpdate_Path.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (paths.Length >= 1)
            {
                autoupdate_Path_ZYSQ02 = paths[0].Trim();
            }
            else
            {
                autoupdate_Path_ZYSQ02 = "";
            }
            if (paths.Length > 1 && paths[1].ToLower().Trim().Equals("verbose")) { verbose = true; }

            if (File.Exists("AutoUpdate.exe"))
            {
                try
                {
                    String tempPath = preRun.AutoUpdateTmpPath;
                    String autoupdatePath = tempPath + "AutoUpdate.exe";

                    // Copies overwrite existing files; a missing source file throws, the catch
                    // below logs it, and nothing is launched.
                    foreach (string fileName in preRun.AutoupdateCopyFiles)
                    {
                        File.Copy(fileName, tempPath + fileName, true);
                    }
                    //Just ask if we have the possibility to not force
                    if (!preRun.ForceUpdate)
                    {
                        string text = mdata.LangProxy.EntryString
                            (LanguageIdentifiers.autoupdate_new_update_available_for_zydesk_do_you_wish_to_install,
                            "New update available for ZyDesk.\nDo you wish to install it?");
                        string caption = mdata.LangProxy.EntryString
                            (LanguageIdentifiers.autoupdate_zydesk_update,
                            "ZyDesk update");
                        // The text carries bare line feeds; they are widened to
                        // Environment.NewLine for display.
                        text = text.Replace("\n", Environment.NewLine);
                        if (MdiMessageBox.Show
                            (text, caption,
                            MessageBoxButtons.YesNo, "", 0, 0) != DialogResult.Yes)
                        {
                            // Declining removes the copied files again and leaves the application
                            // running.
                            preRun.DeleteTmpFiles();
                            return;
                        }
                    }
                    Process thisProcess = Process.GetCurrentProcess();
                    Process autoupdate = new Process();
                    string appVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    String args =
                        "1 " +
                        autoupdate_Path_ZYSQ02 + " " + //Server
                        appVersion + " " + //Zydesk Vers
                        dbversion + " " + //DBVers
                        appmodule + " " + //Module
                        //is equal to "NU" in normal autoupdate
                        thisProcess.Id.ToString() + " " +//Process ID
                        thisProcess.ProcessName; //Process to restart
                    if (verbose)
                    {
                        args = args + " verbose";
                    }
                    Log.LogOkTopLevel("autoupdate", "Performing update as per request. autoupdatePath = " + autoupdatePath + ", args = " + args);
                    autoupdate.StartInfo.Arguments = args;
                    // The launched updater is the copy in the temporary folder, not the one in the
                    // working directory.
                    autoupdate.StartInfo.FileName = autoupdatePath;
                    autoupdate.Start();
                    // CloseApplication kills the current process, so nothing after this line runs.
                    ApplicationUtil closeApplication = new ApplicationUtil();
                    closeApplication.CloseApplication(processes);
                }
                catch (Exception e)
                {
                    Log.LogExceptionMiddleLevel("autoupdate", "Autoupdate Error", e);
                }

            }
        }

        /// <summary>
        /// Raised from the pre-run's worker thread, so ContinueAutoupdate and its message box run
        /// there too.
        /// </summary>
        private void preRun_AutoupdatePreRunFinished(object sender, EventArgs e)
        {
            ContinueAutoupdate();
        }
    }
}
