/*
 * A text box that drives an AutoCompleteResultList shown beneath it and can pull in letters and
 * digits typed while another control has focus. With keyboard redirect on, the global KeyDown
 * decides whether a key may be redirected. The global KeyPress then appends the character,
 * restarting the text if the last search is over 1.5 s old, and focuses the box. Results arrive
 * through SetAutocompletionResult, marshalled to MainForm's thread, and ProcessCmdKey maps the
 * arrow, page, Return, Right and Escape keys onto the list. Keys that KeyActionProvider reported
 * as handled within the last 500 ms are swallowed. MainForm has to be set before
 * SetAutocompletionResult is called, since it is used for the thread check.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class AutoCompleteTextBox : TextBox
    {
        private const string logId = "AutoCompleteTextBox";
        private bool redirectNumpad = true; 
        private AutoCompleteResultList autocompleteform;
        /// <summary>
        /// A redirected character that arrives more than this long after the last text change
        /// replaces the text instead of appending to it; GotFocus uses the same limit to decide
        /// whether to select all.
        /// </summary>
        private const int SEARCH_TIMEOUT = 1500; //ms
        /// <summary>
        /// Updated by user edits and redirected characters, but not by SetAutoSearchText or
        /// ClearSearchText, which detach the TextChanged handler.
        /// </summary>
        private DateTime lastSearch;
        private DateTime keyeventfireddatetime = DateTime.MinValue;
        /// <summary>
        /// Set by the global KeyDown and read by the following global KeyPress to decide whether
        /// that character is redirected.
        /// </summary>
        private bool docontinue = false;
        /// <summary>
        /// Set when a redirected character has been appended, so the next KeyPress the box itself
        /// receives is marked handled and the character is not entered twice.
        /// </summary>
        private bool keyhandled = false;
        /// <summary>
        /// Together with the time field above, this remembers the last key event reported by
        /// KeyActionProvider so ProcessCmdKey can skip a key already handled within 500 ms.
        /// </summary>
        private KeyActionProvider.KeyActionEventArgs keyeventfiredargs;

        /// <summary>
        /// Passed to BeforeRedirect subscribers; calling CancelRedirect on it stops that character
        /// from being redirected into the box.
        /// </summary>
        public class CancelArg
        {
            private bool cancel;
            private char character;

            public bool Cancel
            {
                get { return this.cancel; }
            }

            public void CancelRedirect()
            {
                this.cancel = true;
            }

            public char Char
            {
                get { return this.character; }
            }

            public CancelArg(char character)
            {
                this.character = character;
            }
        }

        public event CancelEventHandler BeforeRedirect;

        public delegate void CancelEventHandler(CancelArg e);

        public bool AutoCompleteOpen
        {
            get { return this.autocompleteform.Visible; }
        }

        public void AutoCompleteHide()
        {
            this.autocompleteform.Hide();
        }

        /// <summary>
        /// Always removes both global handlers first, so setting true repeatedly never subscribes
        /// twice, and setting false just leaves them removed.
        /// </summary>
        public bool KeyboardRedirectEnabled
        {
            set
            {
                Keyboard.KeyDown -= new System.Windows.Forms.KeyEventHandler(this.Keyboard_KeyDown);
                Keyboard.KeyPress -= new System.Windows.Forms.KeyPressEventHandler(this.Keyboard_KeyPress);
                if (value)
                {
                    Keyboard.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Keyboard_KeyDown);
                    Keyboard.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Keyboard_KeyPress);
                }
            }
        }

        public bool RedirectNumpad
        {
            get { return this.redirectNumpad; }
            set { this.redirectNumpad = value; }
        }

        public event System.Windows.Forms.KeyEventHandler AutoCompleteResultListKeyDown;
        public event EventHandler UpKeyPressed;
        public event EventHandler DownKeyPressed;

        public AutoCompleteTextBox()
        {
            // This is a subscription to a static event, so every instance receives every
            // KeyActionProvider event.
            KeyActionProvider.KeyEventFired += new EventHandler<KeyActionProvider.KeyActionEventArgs>(KeyActionProvider_KeyEventFired);
            this.GotFocus += new EventHandler(AutoCompleteTextBox_GotFocus);
            this.LostFocus += new EventHandler(AutoCompleteTextBox_LostFocus);
            this.LocationChanged += new EventHandler(AutoCompleteTextBox_LocationChanged);
            this.SizeChanged += new EventHandler(AutoCompleteTextBox_SizeChanged);

            this.autocompleteform = new AutoCompleteResultList();
            this.autocompleteform.MouseSelect += new System.Windows.Forms.MouseEventHandler(this.autocompleteform_MouseSelect);
            this.autocompleteform.KeyDown += new System.Windows.Forms.KeyEventHandler(this.autocompleteform_KeyDown);
            this.TextChanged += new EventHandler(AutoCompleteTextBox_TextChanged);
            this.KeyPress += new KeyPressEventHandler(AutoCompleteTextBox_KeyPress);
        }

        private void AutoCompleteTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.keyhandled)
            {
                e.Handled = true;
                this.keyhandled = false;
            }
        }

        private void autocompleteform_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.AutoCompleteResultListKeyDown != null)
                this.AutoCompleteResultListKeyDown(sender, e);
        }

        public Form MainForm { get; set; }

        /// <summary>
        /// Detaching TextChanged around the assignment keeps lastSearch unchanged, so programmatic
        /// text does not count as a recent search.
        /// </summary>
        public string SetAutoSearchText
        {
            set 
            {
                Log.LogOkLowLevel(AutoCompleteTextBox.logId, "SetAutoSearchText, value = " + value);
                this.TextChanged -= AutoCompleteTextBox_TextChanged;
                this.Text = value;
                this.TextChanged += AutoCompleteTextBox_TextChanged;
            }
        }

        public void ClearSearchText()
        {
            Log.LogOkLowLevel(AutoCompleteTextBox.logId, "ClearSearchText");
            this.TextChanged -= AutoCompleteTextBox_TextChanged;
            this.Text = "";
            this.TextChanged += AutoCompleteTextBox_TextChanged;
        }

        private void AutoCompleteTextBox_TextChanged(object sender, EventArgs e)
        {
            this.lastSearch = DateTime.Now;
        }

        /// <summary>
        /// Only keys pressed while the box is not focused may be redirected; NumPad0 through
        /// NumPad9 are redirected only when RedirectNumpad is true.
        /// </summary>
        private void Keyboard_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (!this.Focused)
            {
                if (e.KeyCode >= System.Windows.Forms.Keys.NumPad0 && e.KeyCode <= System.Windows.Forms.Keys.NumPad9)
                    this.docontinue = this.redirectNumpad;
                else
                    this.docontinue = true;
            }
            else
                this.docontinue = false;
        }

        /// <summary>
        /// Only letters and digits are taken, and only when an active MdiForm allows redirecting
        /// and no BeforeRedirect subscriber cancels. For example, typing 'k' two seconds after the
        /// last search replaces the text with "k", while typing it within 1.5 s appends it.
        /// </summary>
        private void Keyboard_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (this.docontinue && char.IsLetterOrDigit(e.KeyChar))
            {
                MdiForm form = MdiForm.ActiveMdiForm;
                if (form != null && form.AllowKeyboardRedirect && !this.OnBeforeRedirect(e.KeyChar))
                {
                    if ((DateTime.Now - this.lastSearch).TotalMilliseconds > SEARCH_TIMEOUT)
                        this.Text = "";
                    this.Text += e.KeyChar.ToString();
                    this.lastSearch = DateTime.Now;
                    this.Select(this.Text.Length, 0);
                    this.keyhandled = true;
                    this.InvokeFocus();
                }
            }
        }

        /// <summary>
        /// Returns true when any subscriber cancelled the redirect.
        /// </summary>
        private bool OnBeforeRedirect(char character)
        {
            CancelArg e = new CancelArg(character);
            if (this.BeforeRedirect != null)
                this.BeforeRedirect(e);
            return e.Cancel;
        }

        /// <summary>
        /// Re-runs itself on MainForm's thread when called from another one, then focuses the box
        /// if it is not already focused.
        /// </summary>
        private void InvokeFocus()
        {
            if (this.Parent != null && this.MainForm.InvokeRequired)
            {
                this.MainForm.Invoke(new System.Windows.Forms.MethodInvoker(this.InvokeFocus));
                return;
            }
            if (!this.Focused)
                this.Focus();
        }

        /// <summary>
        /// AutoComplete hides the list only when a result was selected; the Hide call here also
        /// closes it when nothing was selected.
        /// </summary>
        private void autocompleteform_MouseSelect(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            this.AutoComplete();
            this.autocompleteform.Hide();
        }

        private delegate void setAutoCompleteResultDelegate(IEnumerable<AutoCompleteResult> resultset);
        /// <summary>
        /// Uses BeginInvoke, so calls from other threads return at once and the work runs later on
        /// MainForm's thread. Results are ignored unless the box has focus. The sequence is copied
        /// once so its count can be read, and fewer than two results hide the list instead of
        /// showing it. The list is placed at the box's bottom-left corner in screen coordinates and
        /// given the box's width.
        /// </summary>
        public void SetAutocompletionResult(IEnumerable<AutoCompleteResult> resultset)
        {
            if (this.MainForm.InvokeRequired)
            {
                this.MainForm.BeginInvoke(new setAutoCompleteResultDelegate(this.SetAutocompletionResult), resultset);
                return;
            }
            if (this.Focused)
            {
                List<AutoCompleteResult> tmplist = new List<AutoCompleteResult>(resultset);
                Log.LogOkLowLevel(AutoCompleteTextBox.logId, string.Format("SetAutocompletionResult. count = {0}", tmplist.Count));
                if (tmplist.Count > 1)
                {
                    System.Drawing.Point aclocation = this.PointToScreen(new System.Drawing.Point(0, this.Height));
                    this.autocompleteform.Location = aclocation;
                    this.autocompleteform.Width = this.Width;
                    this.autocompleteform.Show(tmplist);
                }
                else
                    this.autocompleteform.Hide();
            }
        }

        private IEnumerable<AutoCompleteResult> Filter(IEnumerable<AutoCompleteResult> resultset)
        {
            foreach (AutoCompleteResult res in resultset)
                if (!res.IsUsed(this.Text))
                    yield return res;
        }

        private void KeyActionProvider_KeyEventFired(object sender, KeyActionProvider.KeyActionEventArgs e)
        {
            this.keyeventfireddatetime = DateTime.Now;
            this.keyeventfiredargs = e;
        }

        /// <summary>
        /// Returning true consumes the key; otherwise it is passed on to the base text box
        /// handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            try
            {
                // A key matching the one KeyActionProvider reported as handled less than 500 ms
                // ago is consumed without further action.
                double msDiff = (DateTime.Now - this.keyeventfireddatetime).TotalMilliseconds;
                if (msDiff < 500)
                {
                    Log.LogOkLowLevel(AutoCompleteTextBox.logId, string.Format("ProcessCmdKey. msDiff = {0},  keyData = {1}", msDiff, keyData.ToString()));
                    System.Windows.Forms.Keys originalKeyData;
                    if (this.keyeventfiredargs != null && this.keyeventfiredargs.KeyCollection.AsKeyValue(out originalKeyData) && originalKeyData == keyData)
                        if (this.keyeventfiredargs.Handled)
                        {
                            Log.LogOkLowLevel(AutoCompleteTextBox.logId, string.Format("ProcessCmdKey already handled. key = {0}", originalKeyData.ToString()));
                            return true;
                        }
                }

                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.ControlKey) > 0)  //CTRL
                    return true;
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.LControlKey) > 0)  //CTRL linke Taste
                    return true;
                if ((System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.RControlKey) > 0)  //CTRL rechte Taste
                    return true;

                switch (keyData)
                {
                    // Up and Down always move the list selection and are always consumed; when the
                    // list is closed, they also raise DownKeyPressed or UpKeyPressed.
                    case System.Windows.Forms.Keys.Down:
                        this.autocompleteform.SelectDown();
                        if (!this.AutoCompleteOpen)
                        {
                            if (this.DownKeyPressed != null)
                                this.DownKeyPressed(this, EventArgs.Empty);
                            return true;
                        }
                        else
                            return true; //nichts machen bei Listbox
                    // Next and Prior are Page Down and Page Up; both are always consumed, even
                    // when the list is hidden.
                    case System.Windows.Forms.Keys.Next:
                        this.autocompleteform.SelectPageDown();
                        return true;
                    case System.Windows.Forms.Keys.Prior:
                        this.autocompleteform.SelectPageUp();
                        return true;
                    case System.Windows.Forms.Keys.Up:
                        this.autocompleteform.SelectUp();
                        if (!this.AutoCompleteOpen)
                        {
                            if (this.UpKeyPressed != null)
                                this.UpKeyPressed(this, EventArgs.Empty);
                            return true;
                        }
                        else
                            return true; //nichts machen bei Listbox
                    // Right and Return complete from the selected result when there is one;
                    // otherwise they fall through to normal text box handling.
                    case System.Windows.Forms.Keys.Right:
                        if(this.AutoComplete())
                            return true;
                        break; //nach rechts passiert sonst nix
                    case System.Windows.Forms.Keys.Return:
                        if(this.AutoComplete())
                            return true;
                        break;
                    case System.Windows.Forms.Keys.Escape:
                        this.autocompleteform.Hide();
                        return true;
                    case System.Windows.Forms.Keys.Back:
                        break;
                    default:
                        // When the list is open with a row selected and the text ends in ':' that
                        // starts the text or follows a space or comma, the key jumps the selection
                        // by first letter instead of being typed. For example, "tag:" or ":"
                        // trigger this, while "a:b:" does not. For letter keys, the Keys value
                        // equals the upper-case character code.
                        if (this.autocompleteform.Visible && this.Text.Length > 0 && !this.autocompleteform.SelectedResult.IsEmpty && this.Text[this.Text.Length - 1] == ':')
                        {
                            if (this.Text.Length > 1)
                            {
                                char ch = this.Text[this.Text.Length - 2];
                                if (ch == ' ' || ch == ',')
                                {
                                    this.autocompleteform.SelectFirst((char)keyData);
                                    return true;
                                }
                                break;
                            }
                            this.autocompleteform.SelectFirst((char)keyData);
                            return true;
                        }
                        break;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception err)
            {
                // Any error is logged and the key is reported as not processed.
                Log.LogExceptionLowLevel(AutoCompleteTextBox.logId, string.Format("ProcessCmdKey,  keyData = {0}, eventFireTime = {1}, handled = {2}", keyData.ToString(), (DateTime.Now - this.keyeventfireddatetime).TotalMilliseconds, this.keyeventfiredargs.Handled), err);
                return false;
            }
        }

        /// <summary>
        /// Copies the selected result's lowercased search string into the text, which updates
        /// lastSearch through TextChanged, moves the caret to the end and closes the list. Returns
        /// false, changing nothing, when no row is selected.
        /// </summary>
        private bool AutoComplete()
        {
            AutoCompleteResult res = this.autocompleteform.SelectedResult;
            if(!res.IsEmpty)
            {
                this.Text = res.SearchString;
                try
                {
                    this.Select(this.Text.Length, 0);
                }
                catch (Exception err)
                {
                    Log.LogExceptionLowLevel(AutoCompleteTextBox.logId, "AutoComplete error: ", err);
                }
                this.autocompleteform.Hide();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Focus arriving long after the last search selects everything so new typing replaces it,
        /// while focus from a fresh redirect keeps the caret after the appended character.
        /// </summary>
        private void AutoCompleteTextBox_GotFocus(object sender, EventArgs e)
        {
            if ((DateTime.Now - this.lastSearch).TotalMilliseconds > SEARCH_TIMEOUT)
                this.SelectAll();
        }

        /// <summary>
        /// The list stays open when focus leaves while the pointer is over it, so a click on an
        /// item can still be handled.
        /// </summary>
        private void AutoCompleteTextBox_LostFocus(object sender, EventArgs e)
        {
            if (this.autocompleteform.Visible)
            {
                System.Drawing.Point p = this.autocompleteform.PointToClient(System.Windows.Forms.Control.MousePosition);
                if (!this.autocompleteform.ClientRectangle.Contains(p))
                    this.autocompleteform.Hide();
            }
        }

        /// <summary>
        /// Keeps the list exactly as wide as the box.
        /// </summary>
        private void AutoCompleteTextBox_SizeChanged(object sender, EventArgs e)
        {
            this.autocompleteform.Width = this.Width;
        }

        private void AutoCompleteTextBox_LocationChanged(object sender, EventArgs e)
        {
            this.autocompleteform.Location = this.PointToScreen(new System.Drawing.Point(this.Left, this.Bottom + 1));
        }
    }    
}
