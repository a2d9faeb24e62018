/*
 * A borderless, taskbar-less form holding a list box that shows autocomplete results below a text
 * box without taking focus from it. Show filters and caps the results, sizes the form to between 3
 * and 10 rows clipped to the screen, shows it topmost without activating it, and hooks global
 * mouse and key activity. Through those hooks, outside clicks hide the list and keys reach its
 * KeyDown event. Selection changes only through SetSelectedIndex, which turns KeyActionProvider
 * off whenever a row is selected; Hide clears the selection and turns it back on. Mouse movement
 * selects the row under the pointer, and a press raises MouseSelect for the owner to read
 * SelectedResult.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Lib.Windows.Forms
{
    public class AutoCompleteResultList : Form
    {
        private const string logId = "AutoCompleteResultList";
        private System.ComponentModel.IContainer components;
        private ListBox listBox;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool SetWindowPos(int hWnd,
            int hWndInsertAfter, int X, int Y, int cx, int cy,
            uint uFlags);

        private const int SW_SHOWNOACTIVATE = 4;
        private const int HWND_TOPMOST = -1;
        private const uint SWP_NOACTIVATE = 0x0010;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Shows the window without activating it only when it is hidden, then raises it to the
        /// topmost band at its current bounds, again without activation, so keyboard focus stays in
        /// the owning text box.
        /// </summary>
        private void ShowInactiveTopmost(Form frm)
        {
            try
            {
                if (!this.Visible)
                    ShowWindow(frm.Handle, SW_SHOWNOACTIVATE);
                SetWindowPos(frm.Handle.ToInt32(), HWND_TOPMOST,
                frm.Left, frm.Top, frm.Width, frm.Height,
                SWP_NOACTIVATE);
            }
            catch (Exception e) when (e is DllNotFoundException || e is EntryPointNotFoundException)
            {
                // No user32, or one without these calls (Mono on Linux): the managed calls do the same.
                frm.TopMost = true;
                frm.Visible = true;
            }
        }

        /// <summary>
        /// Raised on a mouse press inside the list; because mouse movement has already selected the
        /// row under the pointer, SelectedResult then gives the clicked item.
        /// </summary>
        public event System.Windows.Forms.MouseEventHandler MouseSelect;

        public bool hasFocus
        {
            get { return this.listBox.Focused; }
        }

        /// <summary>
        /// False whenever the form is hidden, otherwise whether the current cursor position falls
        /// in the client area.
        /// </summary>
        public bool ContainsMousePosition
        {
            get 
            {
                if (this.Visible)
                    return this.ClientRectangle.Contains(this.PointToClient(System.Windows.Forms.Control.MousePosition));
                return false;
            }
        }

        /// <summary>
        /// Empty when no row is selected, so callers test IsEmpty rather than null.
        /// </summary>
        public AutoCompleteResult SelectedResult
        {
            get
            {
                object selobj = this.listBox.SelectedItem;
                if (selobj != null)
                    return (AutoCompleteResult)selobj;
                else
                    return AutoCompleteResult.Empty;
            }
        }

        public AutoCompleteResultList()
        {
            this.InitializeComponent();
            this.listBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.AutoCompleteResultList_MouseMove);
            this.listBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDown);
        }

        private void listBox_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.MouseSelect != null)
                this.MouseSelect(this, e);
        }

        /// <summary>
        /// Each call removes and then re-adds the hook handlers, so repeated calls leave a single
        /// subscription per handler instead of stacking them.
        /// </summary>
        public void Show(IEnumerable<AutoCompleteResult> resultlist)
        {
            WindowsHook.HookManager.OnMouseActivity -= new WindowsHook.HookManager.MouseActivityEventHandler(this.AutoCompleteResultList_OnMouseActivity);
            WindowsHook.HookManager.KeyDown -= new System.Windows.Forms.KeyEventHandler(AutoCompleteResultList_KeyDown);
            WindowsHook.HookManager.OnMouseActivity += new WindowsHook.HookManager.MouseActivityEventHandler(this.AutoCompleteResultList_OnMouseActivity);
            WindowsHook.HookManager.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AutoCompleteResultList_KeyDown);
            using (ZyLock.Lock(this.listBox, "AutoCompleteResultList.Show (listBox)"))
            {
                try
                {
                    Log.LogOkLowLevel(AutoCompleteResultList.logId, "Show start");
                    HashSet<string> searchstrings = new HashSet<string>();
                    List<object> results = new List<object>();
                    int maxresults = 0;

                    // Skips results with an empty search string and any whose search string was
                    // already taken; the count is checked after adding, so at most 201 items are
                    // kept.
                    foreach (AutoCompleteResult res in resultlist)
                    {
                        if (res.SearchString.Length > 0 && !searchstrings.Contains(res.SearchString))
                        {
                            results.Add(res);
                            searchstrings.Add(res.SearchString);
                            maxresults++;
                        }
                        if (maxresults > 200)
                            break;
                    }

                    this.listBox.Items.Clear();
                    this.listBox.Items.AddRange(results.ToArray());

                    if (this.listBox.Items.Count > 0)
                    {
                        // Rows are clamped to 3 through 10; for example, 25 items at an ItemHeight
                        // of 13 give 10 * 13 + 5 = 135, and 1 item gives 3 * 13 + 5 = 44.
                        int maxh = this.listBox.Items.Count;
                        if (maxh > 10)
                            maxh = 10;
                        else if (maxh < 3)
                            maxh = 3;
                        this.Height = (maxh * this.listBox.ItemHeight) + 5;
                        // If the top-left corner lies strictly inside a screen and the list would
                        // run past its bottom, the height is cut to fit; for example, a bottom at
                        // 1080 and a Y of 1000 give 1080 - 1000 - 5 = 75.
                        System.Drawing.Point loc = this.Location;
                        foreach (Screen s in Screen.AllScreens)
                            if (loc.X < s.Bounds.Right && loc.X > s.Bounds.Left && loc.Y < s.Bounds.Bottom && loc.Y > s.Bounds.Top)
                                if (loc.Y + this.Height > s.Bounds.Bottom)
                                    this.Height = (s.Bounds.Bottom - loc.Y - 5);
                        this.ShowInactiveTopmost(this);
                        // Starting with no row selected leaves KeyActionProvider enabled until the
                        // user actually moves into the list.
                        this.SetSelectedIndex(-1);
                    }
                    else
                        this.Hide();
                }
                catch (Exception ex)
                {
                    Log.LogExceptionLowLevel(AutoCompleteResultList.logId, "Show error: ", ex);
                }
                Log.LogOkLowLevel(AutoCompleteResultList.logId, "Show end");
            }
        }

        /// <summary>
        /// Selects the row under the pointer, so hovering keeps the selection in step with what a
        /// click would pick.
        /// </summary>
        private void AutoCompleteResultList_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            int ix = this.listBox.IndexFromPoint(e.Location);
            if (ix >= 0 && listBox.SelectedIndex != ix)
                this.SetSelectedIndex(ix);
        }

        /// <summary>
        /// Forwards hooked key-downs to this form's own KeyDown event while it is visible, even
        /// though the form never holds focus; AutoCompleteTextBox re-raises that event.
        /// </summary>
        private void AutoCompleteResultList_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.Visible)
                this.OnKeyDown(e);
        }

        /// <summary>
        /// Any mouse activity other than a plain move, at a point outside the form's bounds, hides
        /// the list.
        /// </summary>
        private void AutoCompleteResultList_OnMouseActivity(object sender, WindowsHook.MouseActivityEventArgs e)
        {
            if (this.Visible && e.MouseEvent != WindowsHook.MouseActivity.CursorMoved)
            {
                System.Drawing.Point p = this.PointToClient(e.Location);
                if (p.X < 0 || p.Y < 0 || p.X > this.Width || p.Y > this.Height)
                    this.Hide();
            }
        }

        /// <summary>
        /// Declared with new, so it runs only when called through an AutoCompleteResultList
        /// reference; calling Hide through a plain Form reference skips the selection reset and the
        /// re-enabling of KeyActionProvider.
        /// </summary>
        public new void Hide()
        {
            this.SetSelectedIndex(-1);
            KeyActionProvider.Enabled = true;
            base.Hide();
        }

        /// <summary>
        /// Requires the list to be visible and the current index to be at least 1; with nothing
        /// selected (-1) nothing changes.
        /// </summary>
        public void SelectUp()
        {
            try
            {
                if (this.Visible && this.listBox.SelectedIndex - 1 > -1)
                    this.SetSelectedIndex(this.listBox.SelectedIndex - 1);
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, "SelectUp error: ", err);
            }
        }

        /// <summary>
        /// From no selection (-1) this moves to row 0, and it stops at the last row.
        /// </summary>
        public void SelectDown()
        {
            try
            {
                if (this.Visible && this.listBox.Items.Count > this.listBox.SelectedIndex + 1)
                    this.SetSelectedIndex(this.listBox.SelectedIndex + 1);
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, "SelectDown error: ", err);
            }
        }

        /// <summary>
        /// Scans every row by its display text, upper-cased when the key is upper case. The first
        /// row starting with that character wins at once. Otherwise the last row whose first
        /// character sorts after the key is taken, and if neither exists the selection stays. For
        /// example, with rows "a", "d", "e" and key 'c', row 2 is chosen.
        /// </summary>
        public void SelectFirst(char beginningChar)
        {
            try
            {
                int sel = this.listBox.SelectedIndex;
                for (int i = 0; i < this.listBox.Items.Count; i++)
                {
                    string s = this.listBox.Items[i].ToString();
                    if (char.IsUpper(beginningChar))
                        s = s.ToUpper();
                    if (!string.IsNullOrEmpty(s))
                    {
                        int res = s[0].CompareTo(beginningChar);
                        if (res > 0)
                            sel = i;
                        else if (res == 0)
                        {
                            sel = i;
                            break;
                        }
                    }
                }
                this.SetSelectedIndex(sel);
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, string.Format("SelectFirst, beginningChar = {0}, error: ", beginningChar), err);
            }
        }

        /// <summary>
        /// Moves up one visible page, clamped to row 0; unlike SelectUp, this does not check
        /// visibility.
        /// </summary>
        public void SelectPageUp()
        {
            try
            {
                if (this.listBox.Items.Count > 0)
                {
                    int tmpsel = this.GetPageHeight();
                    if (this.listBox.SelectedIndex - tmpsel < 0)
                        this.SetSelectedIndex(0);
                    else
                        this.SetSelectedIndex(this.listBox.SelectedIndex - tmpsel);
                }
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, "SelectPageUp error: ", err);
            }
        }

        /// <summary>
        /// Moves down one visible page, clamped to the last row; from -1 with a page of 10 this
        /// lands on row 9 when there are enough rows.
        /// </summary>
        public void SelectPageDown()
        {
            try
            {
                if (this.listBox.Items.Count > 0)
                {
                    int tmpsel = this.GetPageHeight();
                    if ((this.listBox.SelectedIndex + tmpsel) > (this.listBox.Items.Count - 1))
                        this.SetSelectedIndex(this.listBox.Items.Count - 1);
                    else
                        this.SetSelectedIndex(this.listBox.SelectedIndex + tmpsel);
                }
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, "SelectPageDown error: ", err);
            }
        }

        /// <summary>
        /// Any real selection disables KeyActionProvider, and only Hide re-enables it, so the
        /// provider stays off while a row is highlighted.
        /// </summary>
        private void SetSelectedIndex(int newindex)
        {
            try
            {
                this.listBox.SelectedIndex = newindex;
                if (newindex > -1)
                {
                    KeyActionProvider.Enabled = false;
                    Log.LogOkLowLevel(AutoCompleteResultList.logId, "SetSelectedIndex. KeyActionProvider.Enabled set to false");
                }
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, string.Format("SetSelectedIndex, newindex = {0}, error: ", newindex), err);
            }
        }
        /// <summary>
        /// The number of whole rows that fit in the list box, for example a height of 135 divided
        /// by an ItemHeight of 13 gives 10; if the division throws, 0 is returned and paging leaves
        /// the selection where it is.
        /// </summary>
        private int GetPageHeight()
        {
            try
            {
                return this.listBox.Height / this.listBox.ItemHeight;
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(AutoCompleteResultList.logId, "GetPageHeight error: ", err);
                return 0;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.listBox = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            this.listBox.BackColor = System.Drawing.Color.White;
            this.listBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBox.IntegralHeight = false;
            this.listBox.Location = new System.Drawing.Point(0, 0);
            this.listBox.Name = "listBox";
            this.listBox.Size = new System.Drawing.Size(200, 200);
            this.listBox.TabIndex = 0;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gainsboro;
            this.ClientSize = new System.Drawing.Size(200, 200);
            this.ControlBox = false;
            this.Controls.Add(this.listBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = AutoCompleteResultList.logId;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = AutoCompleteResultList.logId;
            this.ResumeLayout(false);
        }
    }
}
