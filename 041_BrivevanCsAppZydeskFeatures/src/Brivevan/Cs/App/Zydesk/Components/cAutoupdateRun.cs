/*
 * Offers and starts an application update once the pre-run step has found one. Init first
 * registers the two language strings the prompt needs, then reads the version strings and update
 * path that earlier components placed in MiscData. If an update is available and AutoUpdate.exe
 * exists in the working directory, it copies the pre-run's file list into the temporary folder and
 * asks the user unless the update is forced. It then starts the updater from the temporary copy
 * with version and process details as arguments and asks the controller to close the application.
 * Any exception in that sequence is logged and the application keeps running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.Mod.Form;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Controller.Components;

namespace Brivevan.Cs.App.Zydesk.Components
{
    public class cAutoupdateRun : PreComponent<cAutoupdateRun>
    {

        public cAutoupdateRun()
        {
            RequirePreComponent<Controller.Controller, cController>();
            RequirePreComponent<MiscData, cMiscData>();
            RequirePreComponent<cAutoupdatePreRun, cAutoupdatePreRun>();
            RequirePreComponent<cFormsLanguage, cFormsLanguage>();
        }

        protected override void Init(out cAutoupdateRun data)
        {
            data = this;
            
            MiscData miscdata = GetArgument<MiscData>();

            // Registered with default texts so the later EntryString lookups have a fallback when
            // no translation exists.
            miscdata.LangProxy.Register(LanguageIdentifiers.autoupdate_new_update_available_for_zydesk_do_you_wish_to_install, "New update available for ZyDesk.\nDo you wish to install it?");
			miscdata.LangProxy.Register(LanguageIdentifiers.autoupdate_zydesk_update, "ZyDesk update");

            cAutoupdatePreRun preRun = GetArgument<cAutoupdatePreRun>();

            if (preRun.UpdateAvailable)
            {
                string newDbVersion = miscdata.AutoUpdate_Version_DB;
                string newZyDeskVersion = miscdata.Autoupdate_Version_VTM;

                string zideskPath = "";
                bool verbose = false;
                string[] split = miscdata.AutoUpdate_Path.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                if(split.Length >= 1)
                {
                    zideskPath = split[0].Trim();
                }
                if (split.Length > 1 && split[1].ToLower().Trim().Equals("verbose"))
                {
                    verbose = true;
                }
                

                // Relative name, so it is resolved against the current working directory.
                if (File.Exists("AutoUpdate.exe"))
                {
                    try
                    {
                        string tmpPath = preRun.AutoUpdateTmpPath;
                        // Paths are built by plain concatenation, so AutoUpdateTmpPath must
                        // already end with a directory separator.
                        string autoUpdateFilePath = tmpPath + "AutoUpdate.exe";

                        //Temporary files
                        foreach (string file in preRun.AutoupdateCopyFiles)
                        {
                            // Overwrite is enabled, so files left from an earlier run are
                            // replaced.
                            File.Copy(file, tmpPath + file, true);
                        }

                        
						if (!preRun.ForceUpdate) //use this to avoid an unnecessary msgbox
						{
							string message = miscdata.LangProxy.EntryString(LanguageIdentifiers.autoupdate_new_update_available_for_zydesk_do_you_wish_to_install, "New update available for ZyDesk.\nDo you wish to install it?");
							string header = miscdata.LangProxy.EntryString(LanguageIdentifiers.autoupdate_zydesk_update, "ZyDesk update");
							// The translated text stores line breaks as "\n"; they are widened to
							// the platform newline for the message box.
							message = message.Replace("\n", Environment.NewLine);
							if (MdiMessageBox.Show(message, header, MessageBoxButtons.YesNo, "") != DialogResult.Yes)
							{
                                // If we did not want to do an update, we nead to delete the temp files.
                                preRun.DeleteTmpFiles();
								// Returning here leaves the application running without starting
								// the updater.
								return;
							}
						}

                        Process currentProcess = Process.GetCurrentProcess();
                        Process startProcess = new Process();

                        string currentVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();

                        string args = 1 + " " + zideskPath + " " + currentVersion + " " + newDbVersion + " " + newZyDeskVersion + " " + currentProcess.Id + " " + currentProcess.ProcessName;
                        if (verbose)
                        {
                            args += "verbose";
                        }

                        Log.LogOkTopLevel("autoupdate", "Performing update as per request", null);

                        startProcess.StartInfo.Arguments = args;
                        startProcess.StartInfo.FileName = autoUpdateFilePath;

                        startProcess.Start();

                        // Let the process kill us
                        GetArgument<Controller.Controller>().CloseApplication();
                    }
                    catch (Exception e)
                    {
                        // Failures while copying, prompting or starting the updater are logged at
                        // middle level and the application keeps running.
                        Log.LogExceptionMiddleLevel("autoupdate", "Autoupdate Error", e, null);
                    }
                }
            }
        }
    }
}
