/*
 * Turns key presses in a text box into a shortcut value. KeyDown adds each newly pressed key to
 * the recording and shows it, KeyUp commits the recording through SetByUser once no key is held,
 * and the clear button commits an empty one; both commits raise ValueChanged. Leaving the box
 * raises BeforeValidationRequired, then ValidationRequired unless a handler set Abort.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// Records a shortcut: the keys held down together in the text box make the new value once
    /// all are released. Leaving the box asks for validation unless a handler aborts it.
    /// </summary>
    public class ShortcutControl : UserControl
    {
        /// <summary>
        /// A reference object so that every BeforeValidationRequired handler sees and may set the
        /// same Abort flag.
        /// </summary>
        public class AbortValidation
        {
            public bool Abort;
        }

        public delegate void BeforeValidationHandler(AbortValidation abortValidation);

        /// <summary>
        /// Read when a control is built, so a new caption must be set before controls are created.
        /// </summary>
        public static string ClearText = "Clear";

        private readonly System.Windows.Forms.TextBox textBox = new System.Windows.Forms.TextBox();
        private readonly Button clearButton = new Button();
        private readonly List<KeyAction> recorded = new List<KeyAction>();
        private readonly HashSet<Keys> held = new HashSet<Keys>();
        private readonly string id;
        private readonly string desc;
        private readonly bool isGlobalShortcut;
        private KeyActionCollection value;

        public event System.EventHandler ValueChanged;
        public event System.EventHandler ValidationRequired;
        public event BeforeValidationHandler BeforeValidationRequired;

        public ShortcutControl()
            : this("", "", false)
        {
        }

        public ShortcutControl(string id, string desc, bool isGlobalShortcut)
        {
            this.id = id;
            this.desc = desc;
            this.isGlobalShortcut = isGlobalShortcut;

            textBox.Location = new Point(0, 0);
            textBox.Width = 200;
            // With these shortcuts off and KeyPress handled, typed characters and the box's own
            // edit keys stay out of the text, which shows only the recorded keys.
            textBox.ShortcutsEnabled = false;
            textBox.KeyDown += textBox_KeyDown;
            textBox.KeyUp += textBox_KeyUp;
            textBox.KeyPress += (s, e) => e.Handled = true;
            textBox.Leave += textBox_Leave;
            clearButton.Text = ClearText;
            clearButton.Location = new Point(textBox.Right + 5, 0);
            clearButton.Click += clearButton_Click;
            Controls.Add(textBox);
            Controls.Add(clearButton);
            Size = new Size(clearButton.Right, Math.Max(textBox.Height, clearButton.Height));
        }

        public System.Windows.Forms.TextBox TextBox
        {
            get { return textBox; }
        }

        public KeyActionCollection Value
        {
            get { return value; }
            // Only shows the value; ValueChanged comes from SetByUser, so a value set in code does
            // not raise it.
            set
            {
                this.value = value;
                textBox.Text = value == null ? "" : value.ToString();
            }
        }

        private void SetByUser(IEnumerable<KeyAction> actions)
        {
            Value = new KeyActionCollection(id, desc, isGlobalShortcut, actions);
            if (ValueChanged != null) ValueChanged(this, EventArgs.Empty);
        }

        private void textBox_KeyDown(object sender, KeyEventArgs e)
        {
            // The first key down after all keys were released starts a new combination.
            if (held.Count == 0)
                recorded.Clear();
            // A key already held is not added again, so key repeat adds nothing; Ctrl, Shift and S
            // pressed in turn give three Down actions.
            if (held.Add(e.KeyCode))
            {
                recorded.Add(new KeyAction(e, KeyActionType.Down, 0));
                textBox.Text = new KeyActionCollection(id, desc, isGlobalShortcut, recorded).ToString();
            }
            e.Handled = true;
            e.SuppressKeyPress = true;
        }

        private void textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Commits only when the last held key comes up; a key-up for a key pressed before the
            // box had focus is ignored.
            if (held.Remove(e.KeyCode) && held.Count == 0)
                SetByUser(recorded.ToArray());
            e.Handled = true;
        }

        private void clearButton_Click(object sender, EventArgs e)
        {
            SetByUser(new KeyAction[0]);
        }

        private void textBox_Leave(object sender, EventArgs e)
        {
            // Focus loss forgets held keys so the next key down starts a fresh recording.
            held.Clear();
            AbortValidation abort = new AbortValidation();
            if (BeforeValidationRequired != null) BeforeValidationRequired(abort);
            if (!abort.Abort && ValidationRequired != null)
                ValidationRequired(this, EventArgs.Empty);
        }
    }
}
