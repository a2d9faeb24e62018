/*
 * Hosts a DirUserEditor in a modal dialog and settles the edit once, when the dialog closes. The
 * OK and Cancel buttons only set DialogResult. OnFormClosed reads it: OK saves through the editor,
 * and any other result, such as Escape or closing the window, cancels.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Mod.User.ExtendedDirectory;

namespace Brivevan.Cs.App.Zydesk.Features.User
{
    /// <summary>
    /// The dialog around the directory user editor: OK saves the user, Cancel (or closing) drops
    /// the changes. Disposing the dialog disposes the editor.
    /// </summary>
    public class UserEditor : Form
    {
        private readonly DirUserEditor editor;
        /// <summary>
        /// Makes sure save or cancel runs once, even if OnFormClosed is reached again.
        /// </summary>
        private bool done;

        public UserEditor(DirUserEditor editor, string caption, LanguageConfig langconf)
        {
            this.editor = editor;
            Text = caption;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            Size = new System.Drawing.Size(520, 560);
            editor.Dock = DockStyle.Fill;
            Button ok = new Button { Text = langconf.EntryString(LanguageIdentifiers.ok), DialogResult = DialogResult.OK, AutoSize = true };
            Button cancel = new Button { Text = langconf.EntryString(LanguageIdentifiers.cancel), DialogResult = DialogResult.Cancel, AutoSize = true };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // The panel flows right to left, so Cancel, added first, sits at the right edge with
            // OK to its left.
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(editor);
            Controls.Add(buttons);
            // Enter presses OK and Escape presses Cancel.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            if (!done)
            {
                done = true;
                // Only DialogResult.OK saves; every other way of closing cancels the changes.
                if (DialogResult == DialogResult.OK)
                    editor.SaveUser();
                else
                    editor.CancelUser();
            }
            base.OnFormClosed(e);
        }
    }
}
