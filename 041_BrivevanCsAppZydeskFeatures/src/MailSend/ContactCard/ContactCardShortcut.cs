/*
 * Turns a checkable tool-strip item into a one-shot trigger. When Checked becomes true, it raises
 * ContactCardShortcutActivated and resets Checked to false, so the next activation can fire again.
 */
using System;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.ContactCard
{
    public class ContactCardShortcut : ToolStripItemProvider
    {
        public event EventHandler ContactCardShortcutActivated;
        public ContactCardShortcut(string itemid, string logicalGroup, string text) : base(itemid, logicalGroup, text)
        {
            CheckedChanged += OnCheckedChanged;
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
            {
                ContactCardShortcutActivated?.Invoke(this, EventArgs.Empty);
                Checked = false;
            }
        }
    }
}
