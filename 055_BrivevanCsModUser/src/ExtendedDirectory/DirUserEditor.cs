/*
 * Hosts a docked tab control whose pages are supplied by subscribers of its three events. LoadUser
 * clears the pages and, for a non-empty user, stores new event args and raises UserLoad so that
 * handlers can add pages through AddTabPage. SaveUser and CancelUser then raise UserSave or
 * UserCancel with those same stored args and clear the pages again. The stored args are the only
 * state kept between calls, so LoadUser must come first; without it, save and cancel raise
 * nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.User;

namespace Brivevan.Cs.Mod.User.ExtendedDirectory {
    public class DirUserEditor : UserControl {
        private IContainer components;
        private TabControl tabControl;

        public event EventHandler<DirUserEventArgs> UserLoad;

        public event EventHandler<DirUserEventArgs> UserSave;

        public event EventHandler<DirUserEventArgs> UserCancel;

        public class DirUserEventArgs : EventArgs {
            public readonly DirUserEditor Editor;
            public readonly DirUser User;
            public readonly EditUserData UserData;
            /// <summary>
            /// Sentinel for the no-user state. IsEmpty compares by reference, so only this exact
            /// instance counts as empty.
            /// </summary>
            internal static readonly DirUserEventArgs Empty =
                new DirUserEventArgs(
                    null, DirUser.Empty, null);
            internal bool IsEmpty {
                get { return this == DirUserEventArgs.Empty; }
            }
            public DirUserEventArgs(
                DirUserEditor editor, DirUser user, EditUserData userData) {
                this.Editor = editor; this.User = user; this.UserData = userData;
            }
        }

        /// <summary>
        /// Args of the loaded user, kept from LoadUser until SaveUser or CancelUser; Clear resets
        /// them to Empty.
        /// </summary>
        private DirUserEventArgs eventargs = DirUserEventArgs.Empty;

        public DirUserEditor() {
            InitializeComponent();
        }

        public void AddTabPage(TabPage tabpage) {
            this.tabControl.TabPages.Add(tabpage);
        }

        /// <summary>
        /// Looks the page up by its Name key. It yields null when no page has that key or the page
        /// is not an EditorTabPage.
        /// </summary>
        public EditorTabPage GetTabPage(string name) {
            return this.tabControl.TabPages[name] as EditorTabPage;
        }

        /// <summary>
        /// Clear runs first, so an empty user still removes the previous pages but leaves the args
        /// at Empty and raises no event. Returns this for chaining.
        /// </summary>
        public DirUserEditor LoadUser(DirUser user, EditUserData userData) {
            this.Clear();
            if (!user.IsEmpty) {
                this.eventargs = new DirUserEventArgs(this, user, userData);
                this.OnUserLoad(this.eventargs);
            }
            return this;
        }
        /// <summary>
        /// Handlers run before Clear, so they can still read the page controls.
        /// </summary>
        public void SaveUser() {
            if (!this.eventargs.IsEmpty) {
                this.OnUserSave(this.eventargs);
            }
            this.Clear();
        }
        public void CancelUser() {
            if (!this.eventargs.IsEmpty) {
                this.OnUserCancel(this.eventargs);
            }
            this.Clear();
        }

        private void Clear() {
            this.tabControl.TabPages.Clear();
            this.eventargs = DirUserEventArgs.Empty;
        }

        private void OnUserLoad(DirUserEventArgs e) {
            if (this.UserLoad != null) {
                this.UserLoad(this, e);
            }
        }
        private void OnUserSave(DirUserEventArgs e) {
            if (this.UserSave != null) {
                this.UserSave(this, e);
            }
        }
        private void OnUserCancel(DirUserEventArgs e) {
            if (this.UserCancel != null) {
                this.UserCancel(this, e);
            }
        }

        protected override void Dispose(bool disposing) {
            if ((disposing) && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.tabControl = new TabControl();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(509, 546);
            this.tabControl.TabIndex = 2;
            // 
            // DirUserEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tabControl);
            this.Name = "DirUserEditor";
            this.Size = new Size(509, 546);
            this.ResumeLayout(false);
        }
    }
}
