/*
 * Tool strip text box that pulls numeric keypad digits into itself. When redirect is enabled it
 * listens to the global Keyboard.KeyDown event. A keypad digit pressed while another control has
 * focus clears the box, focuses it and appends the digit, provided the active MdiForm allows
 * keyboard redirect. A digit pressed while the box is focused is inserted at the caret by the same
 * handler, so its own KeyDown suppresses the native key press to avoid a second digit. While
 * focused it also handles KeyActionProvider.CancelKeyEvent, which cancels letters, digits and
 * editing keys and arms processkey so ProcessCmdKey swallows the next command key. Clearing and
 * resetting run on the parent's thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class NumPadFocusToolStripTextBox : ToolStripTextBox
    {
        private const string logId = "NumPadFocusToolStripTextBox";
        /// <summary>
        /// Placeholder shown by SafeResetTextBox and exposed as DialTypeNumber; empty by default.
        /// </summary>
        private string typeNumber = "";
        /// <summary>
        /// One-shot flag: once it is false, the next ProcessCmdKey call consumes the key and sets
        /// it back to true.
        /// </summary>
        private bool processkey = true;
        /// <summary>
        /// Set at construction and after each clear; SafeClearTextBox skips clears within 100 ms of
        /// it unless forced.
        /// </summary>
        private DateTime LastClear = DateTime.Now;
        private bool redirectenabled = false;

        public bool NumpadRedirectEnabled
        {
            // Detaches first on every assignment, so assigning true twice leaves one subscription
            // and assigning false leaves none.
            set
            {
                Keyboard.KeyDown -= new KeyEventHandler(Keyboard_KeyDown);
                this.redirectenabled = value;
                if (value)
                {
                    Keyboard.KeyDown += new KeyEventHandler(Keyboard_KeyDown);
                }
            }
        }

        public bool ProcessKey
        {
            set
            {
                processkey = value;
            }
        }

        public NumPadFocusToolStripTextBox(string typeNumber = "") : base()
        {
            this.GotFocus += new EventHandler(NumPadFocusToolStripTextBox_GotFocus);
            this.LostFocus += new EventHandler(NumPadFocusToolStripTextBox_LostFocus);
            this.KeyDown += new KeyEventHandler(NumPadFocusToolStripTextBox_KeyDown);

            this.typeNumber = typeNumber;
        }

        /// <summary>
        /// The suppression applies only while redirectenabled is set, which is exactly when
        /// Keyboard_KeyDown is subscribed and inserts the digit itself.
        /// </summary>
        private void NumPadFocusToolStripTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Remove all NumPad buttons except for numlock and decimal-point
            if (this.redirectenabled)
            {
                Keys key = e.KeyCode;
                switch (key)
                {
                    case Keys.NumPad0:
                    case Keys.NumPad1:
                    case Keys.NumPad2:
                    case Keys.NumPad3:
                    case Keys.NumPad4:
                    case Keys.NumPad5:
                    case Keys.NumPad6:
                    case Keys.NumPad7:
                    case Keys.NumPad8:
                    case Keys.NumPad9:
                        e.SuppressKeyPress = true;
                        break;
                }
            }
        }

        /// <summary>
        /// Removing before adding keeps a single subscription when focus arrives repeatedly without
        /// a LostFocus in between.
        /// </summary>
        private void NumPadFocusToolStripTextBox_GotFocus(object sender, EventArgs e)
        {
            // Start catching events
            KeyActionProvider.CancelKeyEvent -= KeyActionProvider_CancelKeyEvent;
            KeyActionProvider.CancelKeyEvent += KeyActionProvider_CancelKeyEvent;
        }

        private void NumPadFocusToolStripTextBox_LostFocus(object sender, EventArgs e)
        {
            KeyActionProvider.CancelKeyEvent -= KeyActionProvider_CancelKeyEvent;
        }

        /// <summary>
        /// While processkey is false the key is reported as handled without base processing, so the
        /// command key goes no further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, System.Windows.Forms.Keys keyData)
        {
            // Disables the action procesing for this control
            if (Log.EnableExtendedLog)
            {
                Log.LogOkLowLevel(logId, String.Format("ProcessCmdKey, keyData = {0}", keyData.ToString()));
            }
            if (!processkey)
            {
                processkey = true;
                return true;
            }
            return base.ProcessCmdKey(ref m, keyData);
        }

        /// <summary>
        /// Looks only at collections holding exactly one key-down action; longer sequences and
        /// key-up actions pass untouched.
        /// </summary>
        private void KeyActionProvider_CancelKeyEvent(object sender, KeyActionProvider.CancelKeyActionEventArgs e)
        {
            KeyAction[] array = e.KeyCollection.TrimmedArray;
            if (array.Length == 1)
            {
                if (array[0].Action == KeyActionType.Down)
                {
                    switch (array[0].Args.KeyCode)
                    {
                        // Allow Enter to return, multiplication keys to direct to the mdiform screen
                        case Keys.Return:
                        case Keys.Multiply:
                        case Keys.Add:
                        case Keys.Subtract:
                        case Keys.Divide:
                            processkey = false; // Allow action
                            break;
                        // Don't allow backspace, space, end, home and delete to direct to the mdiform screen
                        case Keys.Back:
                        case Keys.Space:
                        case Keys.End:
                        case Keys.Home:
                        case Keys.Delete:
                            e.Cancel = true;
                            break;
                        default:
                            // The ranges use the Keys values of A–Z and of the top-row D0–D9;
                            // keypad digits lie outside both ranges, so they are not cancelled
                            // here.
                            int charint = array[0].Args.KeyValue;
                            int ka = (int)Keys.A, kz = (int)Keys.Z, k0 = (int)Keys.D0, k9 = (int)Keys.D9;
                            // Prevent numbers and letter input
                            if (charint >= k0 && charint <= k9)
                            {
                                e.Cancel = true;
                            }
                            else
                            {
                                if (charint >= ka && charint <= kz)
                                {
                                    e.Cancel = true;
                                }
                            }
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Errors are logged and not rethrown to whatever raises Keyboard.KeyDown.
        /// </summary>
        private void Keyboard_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                MdiForm mdiForm;
                if (!Focused)
                {
                    switch (e.KeyCode)
                    {
                        case Keys.NumPad0:
                        case Keys.NumPad1:
                        case Keys.NumPad2:
                        case Keys.NumPad3:
                        case Keys.NumPad4:
                        case Keys.NumPad5:
                        case Keys.NumPad6:
                        case Keys.NumPad7:
                        case Keys.NumPad8:
                        case Keys.NumPad9:
                            mdiForm = MdiForm.ActiveMdiForm;
                            if (mdiForm != null && mdiForm.AllowKeyboardRedirect)
                            {
                                // Because the clear is throttled, a second digit arriving within
                                // 100 ms of the first, before focus has moved, is appended instead
                                // of wiping the first.
                                SafeClearTextBox();
                                BeginFocus();
                                // The digit is KeyValue minus NumPad0, so NumPad7 gives "7";
                                // SelectionStart 1 then puts the caret after that single digit in
                                // the freshly cleared box.
                                this.Text += (e.KeyValue - (int)Keys.NumPad0).ToString();
                                this.SelectionStart = 1;
                            }
                            break;
                    }
                }
                else
                {
                    if (Focused)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.NumPad0:
                            case Keys.NumPad1:
                            case Keys.NumPad2:
                            case Keys.NumPad3:
                            case Keys.NumPad4:
                            case Keys.NumPad5:
                            case Keys.NumPad6:
                            case Keys.NumPad7:
                            case Keys.NumPad8:
                            case Keys.NumPad9:
                                // Replaces any selection, clamps the caret to 0..Text.Length and
                                // splices the digit in. For example, "12" with the caret at 1 and
                                // NumPad5 becomes "152" with the caret at 2.
                                if (this.SelectedText.Length > 0)
                                {
                                    this.SelectedText = "";
                                }
                                int index = this.SelectionStart;
                                if (index < 0)
                                {
                                    index = 0;
                                }
                                if (index > this.Text.Length)
                                {
                                    index = this.Text.Length;
                                }
                                string prepend = this.Text.Substring(0, index);
                                string append = this.Text.Substring(index, this.Text.Length - index);
                                this.Text = prepend + (e.KeyValue - (int)Keys.NumPad0).ToString() + append;
                                if (index < this.Text.Length)
                                {
                                    this.SelectionStart = index + 1;
                                }
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Keyboard_KeyDown error: ", ex);
            }
        }

        /// <summary>
        /// When called off the parent's thread, re-enters itself there through a blocking Invoke
        /// and then focuses.
        /// </summary>
        private void BeginFocus()
        {
            if (Parent != null && Parent.InvokeRequired)
            {
                Parent.Invoke(new MethodInvoker(BeginFocus));
            }
            else
            {
                Focus();
            }
        }

        /// <summary>
        /// force bypasses the 100 ms throttle; the clear itself always runs on the parent's thread.
        /// </summary>
        public void SafeClearTextBox(bool force = false)
        {
            if (this.Parent != null && this.Parent.InvokeRequired)
            {
                this.Parent.Invoke(new MethodInvoker(() => { this.SafeClearTextBox(force); }));
            }
            else
            {
                TimeSpan change = DateTime.Now - LastClear;
                if (force || change.TotalMilliseconds > 100.0)
                {
                    Log.LogOkLowLevel(logId, "SafeClearTextBox");
                    this.Clear();
                    LastClear = DateTime.Now;
                }
            }
        }

        /// <summary>
        /// Shows the placeholder in light gray only while the box is unfocused, so text being typed
        /// is not overwritten.
        /// </summary>
        public void SafeResetTextBox()
        {
            if (this.Parent != null && this.Parent.InvokeRequired)
            {
                this.Parent.Invoke(new MethodInvoker(this.SafeResetTextBox));
            }
            else
            {
                if (!this.Focused)
                {
                    ForeColor = Color.LightGray;
                    Text = typeNumber;
                    Log.LogOkLowLevel(logId, String.Format("SafeResetTextBox, text = {0}", Text));
                }
            }
        }

        public string DialTypeNumber
        {
            get
            {
                return typeNumber;
            }
        }

        /// <summary>
        /// If the inner TextBox's top is not at Margin.Top + Padding.Top (for example 1 + 2 = 3),
        /// it is moved there and this pass skips base painting. The next paint, with the position
        /// already correct, paints normally.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            int top = Margin.Top + Padding.Top;
            if (this.TextBox.Location.Y != top)
            {
                this.TextBox.Location = new Point(this.TextBox.Location.X, top);
            }
            else
            {
                base.OnPaint(e);
            }
        }
    }
}
