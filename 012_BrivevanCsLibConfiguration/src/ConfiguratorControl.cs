using System;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// The settings window's body: a tree of pages on the left, the selected page on the right
    /// and the buttons below. OK and Apply save every setting between BeforeApply and Apply;
    /// Cancel reloads the stored values.
    /// </summary>
    public abstract class ConfiguratorControl : UserControl
    {
        /// <summary>Button captions.</summary>
        public interface ILang
        {
            string ResetAll { get; }
            string UseDefault { get; }
            string Ok { get; }
            string Cancel { get; }
            string Apply { get; }
            string Import { get; }
            string Export { get; }
        }

        private readonly TreeView tree = new TreeView();
        private readonly Panel page = new Panel();
        private readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();
        private readonly Button applyButton = new Button();
        private readonly Button useDefaultButton = new Button();
        private readonly Button resetAllButton = new Button();
        private bool mouseOverCancel;

        public event System.EventHandler OK;
        public event System.EventHandler Cancel;
        public event System.EventHandler BeforeApply;
        public event System.EventHandler Apply;
        public event System.EventHandler AfterApply;
        /// <summary>Raised each time the control becomes visible.</summary>
        public event System.EventHandler VisibleEvent;

        protected ConfiguratorControl(ILang lang)
        {
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            buttons.Height = 35;
            AddButton(buttons, cancelButton, lang.Cancel, (s, e) => OnCancel(e));
            AddButton(buttons, applyButton, lang.Apply, (s, e) => ExternalApply(e));
            AddButton(buttons, okButton, lang.Ok, okButton_Click);
            AddButton(buttons, resetAllButton, lang.ResetAll, (s, e) => LoadDefaults(false));
            AddButton(buttons, useDefaultButton, lang.UseDefault, (s, e) => LoadDefaults(true));
            cancelButton.MouseEnter += (s, e) => mouseOverCancel = true;
            cancelButton.MouseLeave += (s, e) => mouseOverCancel = false;

            tree.Dock = DockStyle.Left;
            tree.Width = 220;
            tree.HideSelection = false;
            tree.AfterSelect += (s, e) => ShowPage();
            page.Dock = DockStyle.Fill;
            page.AutoScroll = true;

            Controls.Add(page);
            Controls.Add(tree);
            Controls.Add(buttons);
            Size = new Size(890, 460);
        }

        private static void AddButton(Control parent, Button button, string text, System.EventHandler click)
        {
            button.Text = text;
            button.AutoSize = true;
            button.Click += click;
            parent.Controls.Add(button);
        }

        protected TreeView Tree
        {
            get { return tree; }
        }

        protected Panel Page
        {
            get { return page; }
        }

        /// <summary>Set when a changed setting takes effect only after a restart.</summary>
        public bool RequireRestart { get; set; }

        /// <summary>Whether the Cancel button is about to take the focus (it has it, or the mouse is on it).</summary>
        public bool CancelFocused
        {
            get { return cancelButton.Focused || mouseOverCancel; }
        }

        /// <summary>The path of the selected page, or "".</summary>
        public string CurrentNode
        {
            get { return tree.SelectedNode == null ? "" : tree.SelectedNode.FullPath; }
        }

        /// <summary>Hides the buttons that reset settings to the shared defaults.</summary>
        public void HideGlobalButtons()
        {
            useDefaultButton.Visible = false;
            resetAllButton.Visible = false;
        }

        /// <summary>Drops the changes not applied yet, then raises Cancel.</summary>
        public void OnCancel(EventArgs e)
        {
            ReloadAll();
            if (Cancel != null) Cancel(this, e);
        }

        /// <summary>Saves every setting as the Apply button does.</summary>
        public void ExternalApply(EventArgs e)
        {
            if (BeforeApply != null) BeforeApply(this, e);
            SaveAll();
            if (Apply != null) Apply(this, e);
            if (AfterApply != null) AfterApply(this, e);
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            ExternalApply(e);
            if (OK != null) OK(this, e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible && VisibleEvent != null) VisibleEvent(this, e);
        }

        protected abstract void ShowPage();
        protected abstract void SaveAll();
        protected abstract void ReloadAll();
        /// <summary>Reloads the settings of the shown page (or of all pages) from the default owner.</summary>
        protected abstract void LoadDefaults(bool currentPageOnly);
    }
}
