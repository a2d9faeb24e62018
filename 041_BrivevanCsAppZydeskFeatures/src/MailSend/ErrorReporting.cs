/*
 * Builds a localized bug-report memo from fresh system information and hands it, with the
 * localized strings for the address prompt, to the background scheduler as an ErrorReportingTask.
 * GetTempErrorFile is static and shared with ErrorReportingTask, so the path the zip is written to
 * is the same one shown in failure messages.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend
{
    public class ErrorReporting
    {
        private LanguageConfig langconf;
        private MailClient mailClient;
        private BackgroundScheduler backgroundSheduler;
        private SystemInfo sysInfo;

        private string appName;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="langconf">Config hosting language strings</param>
        /// <param name="mailClient">The mailclient to be used for reporting</param>
        /// <param name="appName">Name of the application for identification and locallization</param>
        public ErrorReporting(LanguageConfig langconf, MailClient mailClient, SystemInfo sysInfo, string appName, BackgroundScheduler backgroundSheduler)
        {
            this.langconf = langconf;
            this.mailClient = mailClient;
            this.appName = appName;
            this.sysInfo = sysInfo;
            this.backgroundSheduler = backgroundSheduler;
        }

        /// <summary>
        /// Create a new memo to be sendt to developement for bug reporting.
        /// </summary>
        public void ReportError()
        {
            // Refresh first so the profile, user, framework, interface and module data describe
            // the moment of the report.
            sysInfo.UpdateInfo();

            string subject = langconf.EntryString(LanguageIdentifiers.menu_help_error_report_bug_in) + " " + appName;

            // The bracketed localized placeholder heads the body, followed by a blank line,
            // marking where the reporter types their own description above the generated sections.
            string message = "[" + langconf.EntryString(LanguageIdentifiers.menu_help_error_report_write_message_here) + "]" + Environment.NewLine + Environment.NewLine;
            message += "*** System info ***" + Environment.NewLine;
            message += "Profile: " + sysInfo.Profile + " (" + sysInfo.ProfileID.ToString() + ")" + Environment.NewLine;
            message += "User: " + sysInfo.User.Name + " " + sysInfo.User.Surname + " (" + sysInfo.User.Id.ToString() + ")" + Environment.NewLine;
            message += "Email: " + sysInfo.User.SmtpAddress + Environment.NewLine;
            message += "PBX ID: " + sysInfo.User.PBXId + Environment.NewLine;

            message += "* System" + Environment.NewLine;
            message += sysInfo.SystemData;

            message += Environment.NewLine + "* Frameworks" + Environment.NewLine;
            message += sysInfo.Frameworks;

            message += Environment.NewLine + "* Interfaces" + Environment.NewLine;
            message += sysInfo.Interfaces;

            message += Environment.NewLine;

            message += "* Modules" + Environment.NewLine;
            // Each module gets its own dash-prefixed line; an empty Modules collection leaves just
            // the heading.
            foreach (string module in sysInfo.Modules)
            {
                message += "- " + module + Environment.NewLine;
            }

            // Send the report data
            string dialogMailAdrTitle = langconf.EntryString(LanguageIdentifiers.menu_help_email_dialog_title, "E-mail");
            // These entries, like the title above, pass an English text as second argument to
            // EntryString alongside the language key.
            string dialogMailAdrLabel = langconf.EntryString(LanguageIdentifiers.menu_help_email_dialog_label, "Type e-mail address");
            string dialogMailAdrOk = langconf.EntryString(LanguageIdentifiers.menu_help_email_dialog_ok, "Ok");
            string dialogMailAdrCancel = langconf.EntryString(LanguageIdentifiers.menu_help_email_dialog_cancel, "Cancel");
            // The task receives the client, subject, body, task id "ErrorReport", a localized
            // description and the four dialog strings; zipping and sending happen in
            // ErrorReportingTask.RunTask when the scheduler runs it.
            backgroundSheduler.RunTask(new ErrorReportingTask(mailClient, subject, message, "ErrorReport", langconf.EntryString(LanguageIdentifiers.menu_help_error_report), dialogMailAdrTitle, dialogMailAdrLabel, dialogMailAdrOk, dialogMailAdrCancel));
        }

        public static string GetTempErrorFile()
        {
            // Lookup order is TMP, then TEMP, then the roaming application data folder, each used
            // only when the previous one is null or empty.
            string tempLocation = Environment.GetEnvironmentVariable("TMP");
            if (string.IsNullOrEmpty(tempLocation))
            {
                tempLocation = Environment.GetEnvironmentVariable("TEMP");

                if (string.IsNullOrEmpty(tempLocation))
                    tempLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            }

            // For example TMP set to C:\Temp gives C:\Temp\zydeskDebug.zip; every report reuses
            // this same fixed file name.
            return tempLocation + "\\zydeskDebug.zip";
        }
    }
}
