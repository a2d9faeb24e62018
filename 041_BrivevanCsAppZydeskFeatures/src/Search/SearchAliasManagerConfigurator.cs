/*
 * Provides a WinForms panel for editing bindings between search aliases and search fields held by
 * a SearchAliasManager. Init must run before use: it sets the localized texts, subscribes to the
 * manager's PairsChanged event and fills the alias, field and binding lists. Add and Remove call
 * the manager directly, and the binding list is rebuilt only when PairsChanged fires. The list
 * refreshes move themselves onto the control's UI thread, so the event may arrive from another
 * thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.Lib.Data;
namespace Brivevan.Cs.App.Zydesk.Features.Search
{
    public class SearchAliasManagerConfigurator : UserControl
    {
        protected SearchAliasManager SearchAliasManager;
        private delegate void BeginUpdate();
        private System.ComponentModel.IContainer components = null;
        private ListBox binderlistBox;
        private ListBox aliaslistBox;
        private ListBox fieldlistBox;
        private Label labelAlias;
        private Label labelField;
        private Button removebutton;
        private Button addbutton;
        private CheckBox checkBoxSearchExact;

        /// <summary>
        /// Constructor
        /// </summary>
        public SearchAliasManagerConfigurator()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes this component
        /// </summary>
        /// <param name="searchAliasManager">The manager that holds the bindings</param>
        /// <param name="langconf">Loads all buttonlabels</param>
        public void Init(SearchAliasManager searchAliasManager, LanguageConfig langconf)
        {

            // Each text falls back to the given English default when the language configuration
            // has no entry.
            labelAlias.Text = langconf.EntryString(LanguageIdentifiers.search_alias_configurator_alias, "Alias");
            labelField.Text = langconf.EntryString(LanguageIdentifiers.search_alias_configurator_field, "Field");
            checkBoxSearchExact.Text = langconf.EntryString(LanguageIdentifiers.search_alias_configurator_exactsearch, "Exact Search");
            addbutton.Text = langconf.EntryString(LanguageIdentifiers.search_alias_configurator_add, "Add");
            removebutton.Text = langconf.EntryString(LanguageIdentifiers.search_alias_configurator_remove, "Remove");

            this.SearchAliasManager = searchAliasManager;
            this.SearchAliasManager.PairsChanged += searchAliasManager_PairsChanged;
            // Each of these calls clears and refills its list, so repeated calls do not duplicate
            // items.
            this.BeginUpdateSearchFields();
            this.BeginUpdateAliases();
            this.BeginUpdatePairs();
        }

        void searchAliasManager_PairsChanged(object sender, EventArgs e)
        {
            this.BeginUpdatePairs();
        }

        private void BeginUpdateAliases()
        {
            // When called off the UI thread, the method queues itself through BeginInvoke and
            // returns at once. The refill then runs later on the UI thread.
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new BeginUpdate(this.BeginUpdateAliases));
                return;
            }

            this.aliaslistBox.Items.Clear();

            foreach (String s in this.SearchAliasManager.Aliases)
            {
                this.aliaslistBox.Items.Add(s);
            }
        }

        private void BeginUpdateSearchFields()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new BeginUpdate(this.BeginUpdateSearchFields));
                return;
            }

            this.fieldlistBox.Items.Clear();

            foreach (String s in this.SearchAliasManager.Fields)
            {
                this.fieldlistBox.Items.Add(s);
            }
        }

        private void BeginUpdatePairs()
        {
            if (this.InvokeRequired == true)
            {
                this.BeginInvoke(new BeginUpdate(this.BeginUpdatePairs));
                return;
            }

            this.binderlistBox.Items.Clear();

            // Items are SearchPair objects, so the ListBox shows their ToString text and
            // removebutton_Click can cast the selection back.
            foreach (SearchAliasManager.SearchPair binder in this.SearchAliasManager.Pairs)
            {
                this.binderlistBox.Items.Add(binder);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Private GUI event handlers

        /// <summary>
        /// This handler and the field-list handler apply the same rule: Add is enabled only while
        /// both an alias and a field are selected.
        /// </summary>
        private void eventlistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.addbutton.Enabled = (this.aliaslistBox.SelectedIndex > -1 &&
                                      this.fieldlistBox.SelectedIndex > -1);
        }

        private void intentlistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.addbutton.Enabled = (this.aliaslistBox.SelectedIndex > -1 &&
                                      this.fieldlistBox.SelectedIndex > -1);
        }

        private void binderlistBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.removebutton.Enabled = (this.binderlistBox.SelectedIndex > -1);
        }

        /// <summary>
        /// Selection is checked again here because the buttons are not disabled at construction.
        /// The new binding shows in the list only once the manager raises PairsChanged.
        /// </summary>
        private void addbutton_Click(object sender, EventArgs e)
        {
            if (this.aliaslistBox.SelectedIndex > -1 &&
                this.fieldlistBox.SelectedIndex > -1)
            {
                string alias = this.aliaslistBox.SelectedItem as string;
                string field = this.fieldlistBox.SelectedItem as string;
                bool searchexact = this.checkBoxSearchExact.Checked;
                if (alias != null && field != null)
                {
                    this.SearchAliasManager.AddBinding(alias, field, searchexact);
                }
            }
        }

        /// <summary>
        /// The binding is removed by its alias alone.
        /// </summary>
        private void removebutton_Click(object sender, EventArgs e)
        {
            if (this.binderlistBox.SelectedIndex > -1)
            {
                SearchAliasManager.SearchPair binder = this.binderlistBox.SelectedItem as SearchAliasManager.SearchPair;
                if (null != binder)
                {
                    this.SearchAliasManager.RemoveBinding(binder.Alias);
                }
            }
        }

        /// <summary>
        /// Creates and places the child controls and wires their events. The label and button texts
        /// set here are replaced in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.binderlistBox = new ListBox();
            this.aliaslistBox = new ListBox();
            this.fieldlistBox = new ListBox();
            this.labelAlias = new Label();
            this.labelField = new Label();
            this.removebutton = new Button();
            this.addbutton = new Button();
            this.checkBoxSearchExact = new CheckBox();
            this.SuspendLayout();
            this.binderlistBox.FormattingEnabled = true;
            this.binderlistBox.Location = new Point(3, 175);
            this.binderlistBox.Name = "binderlistBox";
            this.binderlistBox.Size = new Size(430, 160);
            this.binderlistBox.TabIndex = 8;
            this.binderlistBox.SelectedIndexChanged += new System.EventHandler(this.binderlistBox_SelectedIndexChanged);
            this.aliaslistBox.FormattingEnabled = true;
            this.aliaslistBox.Location = new Point(3, 20);
            this.aliaslistBox.Name = "aliaslistBox";
            this.aliaslistBox.Size = new Size(96, 95);
            this.aliaslistBox.TabIndex = 1;
            this.aliaslistBox.SelectedIndexChanged += new System.EventHandler(this.eventlistBox_SelectedIndexChanged);
            this.fieldlistBox.FormattingEnabled = true;
            this.fieldlistBox.Location = new Point(109, 20);
            this.fieldlistBox.Name = "fieldlistBox";
            this.fieldlistBox.Size = new Size(178, 95);
            this.fieldlistBox.TabIndex = 2;
            this.fieldlistBox.SelectedIndexChanged += new System.EventHandler(this.intentlistBox_SelectedIndexChanged);
            this.labelAlias.AutoSize = true;
            this.labelAlias.Location = new Point(6, 4);
            this.labelAlias.Name = "labelAlias";
            this.labelAlias.Size = new Size(29, 13);
            this.labelAlias.TabIndex = 3;
            this.labelAlias.Text = "Alias";
            this.labelField.AutoSize = true;
            this.labelField.Location = new Point(106, 4);
            this.labelField.Name = "labelField";
            this.labelField.Size = new Size(29, 13);
            this.labelField.TabIndex = 4;
            this.labelField.Text = "Field";
            this.removebutton.Location = new Point(4, 150);
            this.removebutton.Name = "removebutton";
            this.removebutton.Size = new Size(75, 23);
            this.removebutton.TabIndex = 5;
            this.removebutton.Text = "Remove";
            this.removebutton.UseVisualStyleBackColor = true;
            this.removebutton.Click += new System.EventHandler(this.removebutton_Click);
            this.addbutton.Location = new Point(4, 117);
            this.addbutton.Name = "addbutton";
            this.addbutton.Size = new Size(75, 23);
            this.addbutton.TabIndex = 6;
            this.addbutton.Text = "Add";
            this.addbutton.UseVisualStyleBackColor = true;
            this.addbutton.Click += new System.EventHandler(this.addbutton_Click);
            this.checkBoxSearchExact.AutoSize = true;
            this.checkBoxSearchExact.Location = new Point(302, 20);
            this.checkBoxSearchExact.Name = "checkBoxSearchExact";
            this.checkBoxSearchExact.Size = new Size(90, 17);
            this.checkBoxSearchExact.TabIndex = 7;
            this.checkBoxSearchExact.Text = "Exact Search";
            this.checkBoxSearchExact.UseVisualStyleBackColor = true;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.checkBoxSearchExact);
            this.Controls.Add(this.addbutton);
            this.Controls.Add(this.removebutton);
            this.Controls.Add(this.labelField);
            this.Controls.Add(this.labelAlias);
            this.Controls.Add(this.fieldlistBox);
            this.Controls.Add(this.aliaslistBox);
            this.Controls.Add(this.binderlistBox);
            this.Name = "SearchAliasManagerConfigurator";
            this.Size = new Size(436, 339);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
