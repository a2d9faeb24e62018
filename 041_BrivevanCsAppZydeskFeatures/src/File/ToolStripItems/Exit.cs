/*
 * Defines an Exit menu item that closes the main form when activated. cToolStripItems builds it
 * and registers it in the File menu unless the license includes Contact Center or Softphone.
 */
using System;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    class Exit : ToolStripItemProvider
    {
        IZydeskForm form;
        public Exit(String itemid, String logicalGroup, IZydeskForm form) : base(itemid, logicalGroup)
        {
            this.form = form;
            Text = "Exit";
            CheckedChanged += new System.EventHandler(Exit_CheckedChanged);
        }

        public override ExtendedToolStripButton ToToolStripButton()
        {
            ExtendedToolStripButton ret = base.ToToolStripButton();
            ret.Text = Text;
            return ret;
        }

        /// <summary>
        /// The form is closed before Checked is reset. If the reset raises this event again, the
        /// check ignores it.
        /// </summary>
        void Exit_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked == true)
            {
                form.Close();
                Checked = false;
            }
        }
    }
}
