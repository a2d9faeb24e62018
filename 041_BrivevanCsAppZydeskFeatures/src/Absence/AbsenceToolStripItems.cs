using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.Absence
{
    /// <summary>
    /// A momentary button: a press raises Pressed and the button springs back.
    /// </summary>
    public class AbsenceAction : ToolStripItemProvider
    {
        public event EventHandler Pressed;

        public AbsenceAction(string itemid, string logicalGroup, string text)
            : base(itemid, logicalGroup, text)
        {
            CheckedChanged += delegate
            {
                if (!Checked)
                    return;
                Pressed?.Invoke(this, EventArgs.Empty);
                Checked = false;
            };
        }
    }
}
