/*
 * Defines a Print menu item that starts printing of the grid on a separate thread when activated.
 * It owns a Printer in non-preview mode, built without a language configuration because the direct
 * print path never reads one. Each activation unchecks the item afterwards so that it behaves like
 * a button.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.User;

namespace  Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    using Replicator = Brivevan.Cs.App.Zydesk.Features.Time.Replicator;
    using User = Brivevan.Cs.Mod.User.User;
    class Print : ToolStripItemProvider
    {
        /// <summary>
        /// Created once per item, so every activation reuses the same Printer.
        /// </summary>
        Printer printer;
        public Print(String itemid, String logicalGroup, IGant<User> gant, Replicator replicator, CalendarItemColumn calendarColumn, MainForm.ZydeskForm mainForm) : base(itemid, logicalGroup)
        {
            Text = "Print";
            printer = new Printer(gant, replicator, calendarColumn, false, null, mainForm);
            CheckedChanged += new System.EventHandler(Print_CheckedChanged);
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
                    Log.LogOkLowLevel("PrintButton", "Print_CheckedChanged");
                    // doPrint runs on its own thread. The printing itself happens later, once the
                    // replication task it queues has run.
                    Thread printThread = new Thread(() =>
                    {
                        printer.doPrint();
                    });
                    
                    printThread.Name = "doPrint";
                    printThread.Start();
                }
                catch (Exception ex)
                {
                    // This catch only sees failures while creating or starting the thread;
                    // exceptions thrown inside doPrint occur on the new thread.
                    Log.LogExceptionLowLevel("PrintButton", "Print_CheckedChanged failed: ", ex);
                    MdiMessageBox.Show("Print failed!\nCheck printer configuration.");
                }
                Checked = false;
            }
        }
    }
}
