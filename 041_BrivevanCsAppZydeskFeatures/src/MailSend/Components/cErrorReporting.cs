/*
 * Builds the ErrorReporting feature from the language config, mail client, main form, system info
 * and background scheduler it requires. Before constructing it, Init deletes any leftover
 * temporary error file that exists and is not read-only. A failure during that cleanup is logged
 * and ignored, so construction still goes ahead. The main form's title text is passed on as the
 * caption.
 */
using System;
using System.IO;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Mail.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features;
using System.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components
{
    using File = System.IO.File;
    public class cErrorReporting : FeatureComponent<ErrorReporting>
    {
        private const string logId = "ErrorReporting";
        public cErrorReporting() : base()
        {
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();  
            RequireFeatureComponent<MailClient, cMailClient>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<SystemInfo, cSystemInfo>();
            RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
        }

        /// <summary>
        /// Loads neccessary data to the ErrorReporting object
        /// </summary>
        /// <param name="data">Future ErrorReporting object</param>
        protected override void Init(out ErrorReporting data)
        {
            // The cast assumes the registered IZydeskForm is a ZydeskForm; any other
            // implementation throws InvalidCastException here.
            ZydeskForm form = (ZydeskForm)GetArgument<IZydeskForm>();
            LanguageConfig lang = GetArgument<LanguageConfig>();
            MailClient client = GetArgument<MailClient>();
            var systemInfo = GetArgument<SystemInfo>();
            var backgroundScheduler = GetArgument<BackgroundScheduler>();

            String caption = form.Text;

            try
            {
                String address = ErrorReporting.GetTempErrorFile();
                if (File.Exists(address))
                {
                    FileInfo fi = new FileInfo(address);
                    // A read-only file is left in place, since File.Delete would fail on it.
                    if (!fi.IsReadOnly)
                    {
                        File.Delete(address);
                    }
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, "Init error: ", e);
            }

            // The caption string is the form title as it stood during Init.
            data = new ErrorReporting(lang, client, systemInfo, caption, backgroundScheduler);

        }

    }

}
