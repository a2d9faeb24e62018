/*
 * Defines a Connect button that acts as a momentary push. Checking it raises the CheckedChanged
 * notification once and then clears itself.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.File.ToolStripItems
{
    public class Connect : ToolStripItemProvider
    {
        /// <summary>
        /// The setter passes only false on to the base, so assigning true through this property has
        /// no effect.
        /// </summary>
        public override bool Checked
        {
            get
            {
                return base.Checked;
            }
            set
            {
                if (value == false)
                    base.Checked = value;
            }
        }

        public Connect(String itemid, String logicalGroup) : base(itemid, logicalGroup)
        {
            Text = "Connect";
            SetEnabled();
        }

        private void SetEnabled()
        {
            Enabled = true;
        }

        public override ExtendedToolStripButton ToToolStripButton()
        {
            ExtendedToolStripButton ret = base.ToToolStripButton();
            ret.Text = Text;
            return ret;
        }

        /// <summary>
        /// Runs the base notification only for the checked transition. If the reset to false
        /// re-enters this method, the check keeps it from notifying again.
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
