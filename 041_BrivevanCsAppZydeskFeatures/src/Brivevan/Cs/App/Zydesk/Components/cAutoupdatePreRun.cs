/*
 * Asks an external AutoUpdate.exe, before the main application runs, whether an update is pending,
 * and exposes the answer through UpdateAvailable and ForceUpdate. The constructor declares the
 * misc-data pre-component. Init returns this instance as the component data and starts Task
 * through ExecuteAsync. Task reads path and version settings from the misc data, runs the updater
 * with them as arguments and parses its standard output. When the updater reports no update,
 * DeleteTmpFiles removes updater copies from the temporary folder.
 */
namespace Brivevan.Cs.App.Zydesk.Components
{
    using Brivevan.Cs.App.Zydesk;
    using Brivevan.Cs.App.Zydesk.Controller;
    using Brivevan.Cs.Lib.Controller;
    using Brivevan.Cs.Lib.Data;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Reflection;
    using System.Windows;

    public class cAutoupdatePreRun : PreComponent<cAutoupdatePreRun>
    {
        public bool UpdateAvailable
        {
            get
            {
                return this.runupdate;
            }
        }

        public bool ForceUpdate
        {
            get
            {
                return this.forceUpdate;
            }
        }
        /// <summary>
        /// Both flags stay false until Task sees a non-zero last output line, so a missing
        /// AutoUpdate.exe or an exception in Task leaves them false.
        /// </summary>
        private bool runupdate = false;
        private bool forceUpdate = false;

        public cAutoupdatePreRun()
        {
            // Needed so that GetArgument<Misc.MiscData>() in Task can return the loaded misc data.
            RequirePreComponent<Misc.MiscData, Misc.Component.cMiscData>();
        }

        protected override void Init(out cAutoupdatePreRun data)
        {
            // Callers read the flags from this same instance, which is filled in by the task
            // handed to ExecuteAsync.
            data = this;
            ExecuteAsync(new RootComponent.AsynHandler(Task));
        }

        private void Task()
        {
            var misc = GetArgument<Misc.MiscData>();

            var db_version = misc.AutoUpdate_Version_DB;
            var client_version = misc.Autoupdate_Version_VTM;
            var path = "";
            var verbose = false;

            // AutoUpdate_Path holds a path and an optional second word, e.g. "C:\Upd verbose"
            // gives path C:\Upd and verbose true; further words are ignored, and an empty setting
            // leaves path empty, which QuoteArgument turns into "".
            var arguments = misc.AutoUpdate_Path.Split(" ".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
            if (arguments.Length > 0)
            {
                path = arguments[0].Trim();
            }

            if (arguments.Length > 1 && arguments[1].ToLower().Trim().Equals("verbose"))
            {
                verbose = true;
            }

            // Without this file nothing is started and both flags stay false.
            if (File.Exists("AutoUpdate.exe"))
            {
                try
                {
                    var client_version_exe = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                    var process = new Process();
                    var info = new ProcessStartInfo();
                    info.FileName = "AutoUpdate.exe";
                    // Argument order is fixed: a literal 0, the path, this assembly's version, the
                    // DB and client versions from misc data, then 0 and UNKNOWN; the three values
                    // that may be empty or contain spaces go through QuoteArgument.
                    string arg = "0 " + QuoteArgument(path) + " " + client_version_exe + " " + QuoteArgument(db_version) + " " + QuoteArgument(client_version) + " 0 UNKNOWN";

                    if (verbose)
                    {
                        arg += " verbose";
                    }

                    info.Arguments = arg;
                    info.UseShellExecute = false;
                    // Output is redirected so it can be read below; ReadToEnd blocks until the
                    // updater closes its output.
                    info.RedirectStandardOutput = true;

                    process.StartInfo = info;
                    process.Start();
                    // Split only on CRLF with empty entries dropped, so output "checking\r\n2\r\n"
                    // yields ["checking", "2"].
                    string[] result = process.StandardOutput.ReadToEnd().Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                    int r = 0;
                    var sb = new System.Text.StringBuilder();
                    sb.AppendFormat("cAutoupdatePreRun: ({0}) returned: ", arg);
                    for (int i = 0; i < result.Length; i++)
                    {
                        if (i > 0)
                        {
                            sb.Append(", ");
                        }
                        sb.Append(result[i]);
                    }
                    Log.LogOkTopLevel("autoupdate", sb.ToString(), null);

                    // Only the last line counts: a non-integer or 0 means no update, any other
                    // number sets UpdateAvailable, and 2 also sets ForceUpdate; returning here
                    // skips DeleteTmpFiles and leaves the temporary files in place.
                    if (result != null && result.Length > 0 && Int32.TryParse(result[result.Length - 1], out r) && r != 0)
                    {
                        if (r == 2)
                        {
                            forceUpdate = true;
                        }
                        runupdate = true;
                        return;
                    }

                    //No update or update error => delete any files copied to temporary path
                    DeleteTmpFiles();

                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, leaving both flags false and temporary
                    // files untouched.
                    Log.LogExceptionMiddleLevel("autoupdate", "Autoupdate (Pre) Error", ex, null);
                }
            }
        }

        /// <summary>
        /// Quotes one argument per Windows command-line parsing rules: backslashes are literal
        /// except before a quote, where they are doubled and the quote is escaped. Example: x"y
        /// becomes "x\"y", and a b\ becomes "a b\\", so the trailing backslash can't escape the
        /// closing quote.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return "\"\"";
            }

            if (value.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0)
            {
                return value;
            }

            var sb = new System.Text.StringBuilder("\"");
            // Holds a pending run of backslashes, since how they are written depends on the
            // character that follows them.
            int backslashes = 0;
            foreach (char ch in value)
            {
                if (ch == '\\')
                {
                    backslashes++;
                }
                else if (ch == '"')
                {
                    sb.Append('\\', backslashes * 2 + 1);
                    sb.Append('"');
                    backslashes = 0;
                }
                else
                {
                    sb.Append('\\', backslashes);
                    sb.Append(ch);
                    backslashes = 0;
                }
            }
            // A trailing run is doubled because the closing quote comes right after it.
            sb.Append('\\', backslashes * 2);
            sb.Append('"');
            return sb.ToString();
        }

        /// <summary>
        /// Deletes each updater copy and update.msi from AutoUpdateTmpPath if present; absent files
        /// are skipped, while other delete errors reach the caller.
        /// </summary>
        public void DeleteTmpFiles()
        {
            foreach (var f in AutoupdateCopyFiles)
            {
                if (File.Exists(AutoUpdateTmpPath + f))
                {
                    File.Delete(AutoUpdateTmpPath + f);
                }
            }

            if (File.Exists(AutoUpdateTmpPath + "update.msi"))
            {
                File.Delete(AutoUpdateTmpPath + "update.msi");
            }
        }

        public string[] AutoupdateCopyFiles
        {
            get
            {
                // A new array is built on each read, so a caller changing it doesn't affect later
                // reads.
                return new string[] { "AutoUpdate.exe", "Brivevan.Cs.Lib.Data.dll", "StartProcess.exe" };
            }
        }

        public string AutoUpdateTmpPath
        {
            get
            {
                // The trailing backslash lets file names be appended by plain concatenation.
                return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\Brivevan\\";
            }
        }
    }
}
