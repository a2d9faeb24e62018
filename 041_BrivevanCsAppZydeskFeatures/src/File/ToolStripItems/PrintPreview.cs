/*
 * Defines a Print Preview menu item, the preview counterpart of Print. It builds a Printer in
 * preview mode; when activated, it starts that Printer on a separate thread and then unchecks
 * itself. Its caption is localized in the constructor, and the language configuration is handed to
 * the Printer for the preview dialog texts.
 */
using System.Drawing.Printing;
using System;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;


namespace Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    using Replicator = Brivevan.Cs.App.Zydesk.Features.Time.Replicator;
    using User = Brivevan.Cs.Mod.User.User;
    class PrintPreview : ToolStripItemProvider
    {
        Printer printer;
        public PrintPreview(String itemid, String logicalGroup, IGant<User> gant, 
            LanguageConfig langconfig, Replicator replicator, CalendarItemColumn calendarColumn, 
            ZydeskForm mainForm) : base(itemid, logicalGroup)
        {
            Text = langconfig.EntryString(LanguageIdentifiers.print_preview);
            // The true argument selects the preview path, which opens the print settings and
            // preview dialogs owned by mainForm.
            printer = new Printer(gant, replicator, calendarColumn, true, langconfig, mainForm);
            CheckedChanged += new EventHandler(Print_CheckedChanged);
        }

        public override ExtendedToolStripButton ToToolStripButton()
        {
            ExtendedToolStripButton ret = base.ToToolStripButton();
            ret.Text = Text;
            return ret;
        }

        void Print_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                try
                {
                    Log.LogOkLowLevel("PrintPreviewButton", "Print_CheckedChanged");
                    System.Threading.Thread printThread = new System.Threading.Thread(() =>
                    {
                        printer.doPrint();
                    });
                    printThread.Name = "doPrint";
                    printThread.Start();
                }
                catch (Exception ex)
                {
                    // As in Print, only failures to create or start the thread reach this handler,
                    // and the message uses fixed English text rather than langconfig.
                    Log.LogExceptionLowLevel("PrintPreviewButton", "Print_CheckedChanged failed: ", ex);
                    Brivevan.Cs.Mod.Form.MdiMessageBox.Show("Print Preview failed!\nCheck printer configuration.");
                }
                Checked = false;
            }
        }
    }
}
