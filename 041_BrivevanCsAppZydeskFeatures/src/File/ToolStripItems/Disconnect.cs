/*
 * Defines a Disconnect button that, like Connect, notifies CheckedChanged subscribers when checked
 * and then resets to unchecked. Unlike Connect, its Checked property is not restricted.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    public class Disconnect : ToolStripItemProvider
    {
        public Disconnect(String itemid, String logicalGroup) : base(itemid, logicalGroup)
        {
            Text = "Disconnect";
        }

        public override ExtendedToolStripButton ToToolStripButton()
        {
            ExtendedToolStripButton ret = base.ToToolStripButton();
            ret.Text = Text;
            return ret;
        }

        /// <summary>
        /// Resetting Checked here means each click produces one checked notification followed by a
        /// return to the unchecked state.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (Checked == true)
            {
                base.OnCheckedChanged(e);
                Checked = false;
            }
        }
    }
}
