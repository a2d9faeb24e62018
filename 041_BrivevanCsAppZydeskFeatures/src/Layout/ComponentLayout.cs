/*
 * Builds a window of per-window layout switches for every child form of the main form, plus three
 * general toolbar and dock-strip options. The constructor adds one label and three check boxes per
 * child form, placed under the column headings. Each check box carries its child form in Tag, so
 * three shared handlers can write its state straight back to that form. The general options write
 * to static CustomizableToolStrip settings or to the main form as soon as they are toggled. The
 * form closes itself from its Close button or from the frame's CloseClicked event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;

namespace Brivevan.Cs.App.Zydesk.Features.Layout {
    public partial class ComponentLayout : MdiChildForm {
        /// <summary>
        /// Kept so the dock-strip lock option can reach the main form after construction.
        /// </summary>
        private ZydeskForm mainform;

        private Label toolstripLabel;
        private Label decorationsLabel;
        private Label componentLabel;
        private Button closeButton;
        private Label dockableLabel;
        private Label optionsLabel;
        private CheckBox lockDockstripTabsCheckBox;

        private CheckBox moveToolbarCheckbox;
        private CheckBox customizeToolbarCheckBox;
        /// <summary>
        /// Set on the first CloseClicked so that a repeated event does not call Close again.
        /// </summary>
        private bool closing = false;

        /// <summary>
        /// InitializeComponent must run first because Localize and the row layout use the labels it
        /// creates. Localize runs before the rows are placed, so the columns line up with the
        /// localized, auto-sized headings.
        /// </summary>
        public ComponentLayout(ZydeskForm mainform, LanguageConfig langconf) {
            InitializeComponent();
            Localize(langconf);

            this.mainform = mainform;
            // Sorting this new list by window text orders the rows without reordering
            // mainform.ChildForms itself.
            List<MdiChildForm> childForms = new List<MdiChildForm>(mainform.ChildForms);
            childForms.Sort(MdiChildForm.TextComparer);

            // The first row starts 8 pixels below the heading row; with the designer values that
            // is 120 + 13 + 8 = 141.
            int ypos = componentLabel.Bottom + 8;
            foreach (MdiChildForm childForm in childForms) {
                Label compLabel = new Label();
                CheckBox headerCheckbox = new CheckBox();
                CheckBox toolstripCheckbox = new CheckBox();
                CheckBox dockableCheckbox = new CheckBox();

                panel1.Controls.Add(compLabel);
                panel1.Controls.Add(headerCheckbox);
                panel1.Controls.Add(toolstripCheckbox);
                panel1.Controls.Add(dockableCheckbox);

                // Make new switches
                compLabel.Text = childForm.Text;
                compLabel.Location = new Point(componentLabel.Left, ypos);

                headerCheckbox.Width = 20;
                toolstripCheckbox.Width = 20;
                dockableCheckbox.Width = 20;

                // Each box is centred under its heading and shifted 8 pixels left. For Left 187
                // and Width 75 this gives 187 + 37 - 8 = 216.
                headerCheckbox.Location = new Point(decorationsLabel.Left + (decorationsLabel.Width / 2) - 8, ypos);
                toolstripCheckbox.Location = new Point(toolstripLabel.Left + (toolstripLabel.Width / 2) - 8, ypos);
                dockableCheckbox.Location = new Point(dockableLabel.Left + (dockableLabel.Width / 2) - 8, ypos);

                headerCheckbox.Tag = childForm;
                toolstripCheckbox.Tag = childForm;
                dockableCheckbox.Tag = childForm;

                // The tool-strip box is inverted, so ticked means the tool strip is shown. The
                // initial states are set before the handlers are attached, so filling the rows
                // writes nothing back to the forms.
                headerCheckbox.Checked = childForm.ShowHeader;
                toolstripCheckbox.Checked = (childForm.HideToolStrip == false);
                dockableCheckbox.Checked = childForm.IsDockable;

                headerCheckbox.CheckedChanged += new EventHandler(decorations_CheckedChanged);
                toolstripCheckbox.CheckedChanged += new EventHandler(toolstrip_CheckedChanged);
                dockableCheckbox.CheckedChanged += new EventHandler(dockable_CheckedChanged);

                // Rows are 22 pixels apart. The form height is the final ypos plus 60 for the
                // close button; three forms give 141 + 66 = 207, so the height is 267.
                ypos += 22;
            }

            // Adjust size to fit all childforms
            this.Height = ypos + 60;
        }

        protected void Localize(LanguageConfig langconf) {
            // Removes the '&' mnemonic markers, since the title comes from a menu text.
            this.Text = langconf.EntryString(LanguageIdentifiers.menu_component_layout).Replace("&", "");
            this.componentLabel.Text = langconf.EntryString(LanguageIdentifiers.menu_components);
            this.decorationsLabel.Text = langconf.EntryString(LanguageIdentifiers.menu_component_header);
            this.toolstripLabel.Text = langconf.EntryString(LanguageIdentifiers.menu_component_toolstrip);
            this.dockableLabel.Text = langconf.EntryString(LanguageIdentifiers.component_layout_dockable);
            this.closeButton.Text = langconf.EntryString(LanguageIdentifiers.close);
            // These four lookups also pass an English text as a second argument, which the six
            // above do not.
            optionsLabel.Text = langconf.EntryString(LanguageIdentifiers.component_layout_general_options, "General Options");
            customizeToolbarCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_settings_application_customize_toolbars, "Customize toolbar");
            moveToolbarCheckbox.Text = langconf.EntryString(LanguageIdentifiers.user_settings_application_move_toolbars, "Move toolbar");
            lockDockstripTabsCheckBox.Text = langconf.EntryString(LanguageIdentifiers.user_settings_application_lock_dock_strip_tabs, "Lock dock strip tabs");
        }

        /// <summary>
        /// Setting this to a different value raises CheckedChanged, which also updates
        /// CustomizableToolStrip.IsCustomizable. MoveToolbar and LockDockstripTabs behave the same
        /// way.
        /// </summary>
        public bool CustomizeToolbar {
            get
            {
                return customizeToolbarCheckBox.Checked;
            }
            set
            {
                customizeToolbarCheckBox.Checked=value;
            }
        }

        public bool MoveToolbar {
            get
            {
                return moveToolbarCheckbox.Checked;
            }
            set
            {
                moveToolbarCheckbox.Checked=value;
            }
        }

        /// <summary>Lock ZydeskForm dockstrip.</summary>
        public bool LockDockstripTabs {
            get {
                return lockDockstripTabsCheckBox.Checked;
            }
            set {
                lockDockstripTabsCheckBox.Checked = value;
            }
        }

        #region Events

        /// <summary>
        /// The child form is read back from Tag. A ticked box clears HideToolStrip.
        /// </summary>
        private void toolstrip_CheckedChanged(object sender, EventArgs e) {
            CheckBox chkbox = sender as CheckBox;
            MdiChildForm childForm = chkbox.Tag as MdiChildForm;

            childForm.HideToolStrip = !chkbox.Checked;
        }

        private void decorations_CheckedChanged(object sender, EventArgs e) {
            CheckBox chkbox = sender as CheckBox;
            MdiChildForm childForm = chkbox.Tag as MdiChildForm;

            childForm.ShowHeader = chkbox.Checked;
        }

        private void dockable_CheckedChanged(object sender, EventArgs e) {
            CheckBox chkbox = sender as CheckBox;
            MdiChildForm childForm = chkbox.Tag as MdiChildForm;

            childForm.IsDockable = chkbox.Checked;
        }

        #endregion Events

        #region Controls

        private void closeButton_Click(object sender, EventArgs e) {
            this.Close();
        }

        #endregion Controls

        /// <summary>
        /// Closes the form once when the frame's own close button is clicked.
        /// </summary>
        private void ComponentLayout_CloseClicked(object sender, EventArgs e) {
            if(closing==false) {
                closing=true;
                this.Close();
            }
        }

        /// <summary>
        /// IsCustomizable is a static setting on CustomizableToolStrip, not a setting on one
        /// toolbar.
        /// </summary>
        private void customizeToolbarCheckBox_CheckedChanged(object sender, EventArgs e) {
            CustomizableToolStrip.IsCustomizable=customizeToolbarCheckBox.Checked;
        }

        private void moveToolbarCheckbox_CheckedChanged(object sender, EventArgs e) {
            CustomizableToolStrip.IsMovable=moveToolbarCheckbox.Checked;
        }

        /// <summary>
        /// Writes straight to the main form passed to the constructor.
        /// </summary>
        private void lockDockstripTabsCheckBox_CheckedChanged(object sender, EventArgs e) {
            mainform.DockStripMovementLocked=lockDockstripTabsCheckBox.Checked;
        }
    }
}
