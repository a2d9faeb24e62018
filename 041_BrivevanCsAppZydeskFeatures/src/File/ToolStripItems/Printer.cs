/*
 * Prints the grid of the gant after first asking the replicator to refresh the data of every user
 * shown. doPrint queues a replication request for the users' ids over the calendar column's
 * periods. When that task has run, printing continues on the grid's thread, either through a print
 * dialog or through a print settings window tied to a preview dialog. Pages are produced by the
 * grid's PaintPage, whose returned progress id is kept on a MyDocument between PrintPage events.
 * The showPreview flag lets a callback reopen the preview window.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace  Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    using Replicator = Brivevan.Cs.App.Zydesk.Features.Time.Replicator;
    using User = Brivevan.Cs.Mod.User.User;
    class Printer
    {
        /// <summary>
        /// Loop flag for showPrintDialog. It is set before the first pass and set again by
        /// refreshPrintDialog to request another pass.
        /// </summary>
        bool showPreview = false;
        private const string logId = "Printer";
        private LanguageConfig langconfig;
        private IGant<User> gant;
        private Replicator replicator;
        private CalendarItemColumn calendarColumn;
        private ZydeskForm mainForm;
        /// <summary>
        /// Chooses between the preview path and the plain print dialog; it is fixed at
        /// construction.
        /// </summary>
        bool usePreview;
        
        public Printer(IGant<User> gant, Replicator replicator, CalendarItemColumn calendarColumn, bool usePreview, LanguageConfig langconfig, ZydeskForm mainForm)
        {
            this.langconfig = langconfig;
            this.gant = gant;
            this.replicator = replicator;
            this.calendarColumn = calendarColumn;
            this.usePreview = usePreview;
            this.mainForm = mainForm;
        }

        /// <summary>
        /// Called on a worker thread by Print and PrintPreview. Example: with users 4 and 9 in the
        /// gant source, the request covers ids [4, 9] for the column's current periods.
        /// </summary>
        public void doPrint()
        {
            Log.LogOkLowLevel(logId, "doPrint.");
            List<int> ids = new List<int>();
            foreach (User u in gant.Source.Collection)
            {
                ids.Add(u.Id);
            }
            ReplicatorTask task = replicator.InsertRequest(ids, calendarColumn.Periods);
            // When InsertRequest returns null, no handler is attached, so nothing is printed for
            // this activation.
            if (task != null)
                task.TaskRan += new EventHandler(task_TaskRan);
        }

        /// <summary>
        /// TaskRan may arrive on a thread other than the grid's, so the work is posted to the
        /// grid's thread, where the dialogs and the control painting have to run.
        /// </summary>
        void task_TaskRan(object sender, EventArgs e)
        {
            if (gant.Grid.InvokeRequired)
            {
                gant.Grid.BeginInvoke((MethodInvoker)doPrintAfterReplication);
            }
            else
                doPrintAfterReplication();  
        }

        private void doPrintAfterReplication()
        {
            try
            {
                Log.LogOkLowLevel(logId, "doPrintAfterReplication.");
                // A new document is used for each print, so its page counters start at zero.
                PrintDocument doc = new MyDocument();
                doc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(doc_PrintPage);
                if (usePreview)
                {
                    showPreview = true;
                    showPrintDialog(doc);
                }
                else
                {
                    PrintDialog dialog1 = new PrintDialog();
                    dialog1.Document = doc;
                    DialogResult result = dialog1.ShowDialog();
                    // Only an OK from the dialog prints; cancelling ends the job without a
                    // message.
                    if (result == DialogResult.OK)
                    {
                        doc.Print();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures here are only logged; the user sees no message on this path.
                Log.LogExceptionLowLevel(logId, "Print failed. error: ", ex);
            }
        }

        /// <summary>
        /// Passed to the preview dialog as a callback. Setting the flag makes showPrintDialog open
        /// a fresh settings and preview pair once the current one closes.
        /// </summary>
        private void refreshPrintDialog()
        {
            showPreview = true;
        }

        private void showPrintDialog(PrintDocument doc)
        {
            Log.LogOkLowLevel(logId, "showPrintDialog.");
            try
            {
                // With no installed printer, the loop is skipped and the user gets the localized
                // no-printer message.
                if (PrinterSettings.InstalledPrinters.Count > 0)
                {
                    // The flag is cleared before each pass, so the loop ends unless the callback
                    // sets it again while the dialog is open.
                    while (showPreview)
                    {
                        showPreview = false;
                        using (PrintPreviewDialogWithPrintDialog preview = new PrintPreviewDialogWithPrintDialog(refreshPrintDialog, langconfig))
                        {
                            preview.Owner = mainForm;
                            preview.Document = doc;
                            // The preview dialog is configured but not shown here. It is handed to
                            // PrintCalendar, whose modal ShowDialog call holds this loop until
                            // that window closes.
                            preview.Width = 700;
                            preview.Height = 1024;
                            PrintCalendar printSettings = new PrintCalendar(preview, langconfig);
                            printSettings.Owner = mainForm;
                            try
                            {
                                Log.LogOkLowLevel(logId, "showPrintDialog. ShowDialog");
                                printSettings.ShowDialog();
                            }
                            catch (Exception ex)
                            {
                                Log.LogExceptionLowLevel(logId, "showPrintDialog. Failed. No Printer installed", ex);
                                MdiMessageBox.Show(langconfig.EntryString(LanguageIdentifiers.print_error_print_preview_cannot_be_performed_with_no_printer_installed) + ": " + ex.Message,
                                                    langconfig.EntryString(LanguageIdentifiers.print_error_no_printer_installed));
                                // A failure ends the loop even if a refresh was requested.
                                break;
                            }
                        }
                    }
                }
                else
                    MdiMessageBox.Show(langconfig.EntryString(LanguageIdentifiers.print_error_print_preview_cannot_be_performed_with_no_printer_installed),
                                langconfig.EntryString(LanguageIdentifiers.print_error_no_printer_installed));
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                // A Win32Exception from any part of the dialog setup gets the same no-printer
                // message as the missing-printer case.
                Log.LogExceptionMiddleLevel(logId, "Exception caught opening print dialogue. User notified graciously.", ex);
                MdiMessageBox.Show(langconfig.EntryString(LanguageIdentifiers.print_error_print_preview_cannot_be_performed_with_no_printer_installed),
                                    langconfig.EntryString(LanguageIdentifiers.print_error_no_printer_installed));
            }
        }

        /// <summary>
        /// PrintDocument raises this once per page. Example: starting from progressID 0, PaintPage
        /// returns 120, so HasMorePages is set and PageNumber becomes 1. The next call resumes from
        /// 120, and a return of 0 ends the job and resets PageNumber.
        /// </summary>
        private void doc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            MyDocument document = (MyDocument)sender;
            Log.LogOkLowLevel(logId, string.Format("doc_PrintPage. progressID = {0}, PageNumber = {1}", document.progressID, document.PageNumber));
            int last = document.progressID;
            try
            {
                document.progressID = gant.Grid.PaintPage(e, document.progressID);
                if (document.progressID != 0)
                {
                    e.HasMorePages = true;
                    document.PageNumber++;
                }
                else
                {
                    // progressID is already 0 here, so the same document can print again from the
                    // beginning, for example after a preview.
                    document.PageNumber = 0;
                }
            }
            catch (Exception ex)
            {
                // On error the job stops and both counters reset, so a later print starts from the
                // first page; last keeps the starting id for the log.
                e.HasMorePages = false;
                document.PageNumber = 0;
                document.progressID = 0;
                Log.LogExceptionLowLevel(logId, string.Format("doc_PrintPage error: {0}", last), ex);
            }
        }
    }

    /// <summary>
    /// A PrintDocument that carries the page counter and the grid's resume position across
    /// PrintPage events; both start at 0.
    /// </summary>
    class MyDocument : PrintDocument
    {
        public int PageNumber = 0;
        public int progressID = 0;
    }
}
