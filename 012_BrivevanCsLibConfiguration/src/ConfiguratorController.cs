/*
 * Builds the settings tree and its pages on top of ConfiguratorControl and fills in its abstract
 * steps. Callers add nodes, tag endpoint nodes with their endpoint and register terminals.
 * Settings go into a flat list used for defaults and are loaded through the Configurator; form
 * terminals are grouped per endpoint in registration order. Selecting a node rebuilds the right
 * panel from that endpoint's list, and the loading flag keeps loads from counting as changes that
 * need a restart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Brivevan.Cs.Lib.Configuration
{
    /// <summary>
    /// The settings window's model: pages are tree nodes tied to an endpoint, and each page shows
    /// the form terminals registered for its endpoint. Settings load through the Configurator when
    /// they are registered and are saved through it on apply.
    /// </summary>
    public class ConfiguratorController<TEndpoint, TConfigId> : ConfiguratorControl
    {
        private readonly Configurator<TEndpoint> configurator;
        private readonly IConfigEntryHandler<string, TConfigId> stringconfigentryhandler;
        private readonly Dictionary<TEndpoint, List<IFormTerminal<TEndpoint>>> pages = new Dictionary<TEndpoint, List<IFormTerminal<TEndpoint>>>();
        /// <summary>
        /// Every setting passed to RegisterTerminal, in order; LoadDefaults walks only this list,
        /// so form terminals that are not Terminal instances are never reset by it.
        /// </summary>
        private readonly List<Terminal<TEndpoint>> terminals = new List<Terminal<TEndpoint>>();
        /// <summary>
        /// True while stored values are read, so the ValueChanged those reads raise does not set
        /// RequireRestart.
        /// </summary>
        private bool loading;

        public ConfiguratorController(Configurator<TEndpoint> configurator, IConfigEntryHandler<string, TConfigId> stringconfigentryhandler, ILang lang)
            : base(lang)
        {
            this.configurator = configurator;
            this.stringconfigentryhandler = stringconfigentryhandler;
        }

        public Configurator<TEndpoint> Configurator
        {
            get { return configurator; }
        }

        public IConfigEntryHandler<string, TConfigId> StringConfigEntryHandler
        {
            get { return stringconfigentryhandler; }
        }

        public TreeNode RegisterBaseNode(string text)
        {
            return Tree.Nodes.Add(text);
        }

        public TreeNode RegisterNode(TreeNode parent, string text)
        {
            return parent == null ? Tree.Nodes.Add(text) : parent.Nodes.Add(text);
        }

        public TreeNode RegisterEndpointNode(TreeNode parent, string text, TEndpoint endpoint)
        {
            TreeNode node = RegisterNode(parent, text);
            node.Tag = endpoint;
            return node;
        }

        /// <summary>Registers and loads a setting that has no control.</summary>
        public void RegisterTerminal(Terminal<TEndpoint> terminal)
        {
            terminals.Add(terminal);
            // The restart watch is attached before the load, and the loading flag below keeps the
            // registration's own load from counting as a change.
            WatchRestart(terminal);
            loading = true;
            try
            {
                configurator.RegisterTerminal(terminal);
            }
            finally
            {
                loading = false;
            }
        }

        /// <summary>Adds a control to the endpoint's page; a setting behind it is registered too.</summary>
        public void RegisterTerminal(TEndpoint endpoint, IFormTerminal<TEndpoint> terminal)
        {
            List<IFormTerminal<TEndpoint>> list;
            if (!pages.TryGetValue(endpoint, out list))
                pages[endpoint] = list = new List<IFormTerminal<TEndpoint>>();
            list.Add(terminal);

            // A form terminal that is also a setting gets full registration, load included; one
            // that only carries a value gets just the restart watch; any other is only shown on
            // the page.
            Terminal<TEndpoint> t = terminal as Terminal<TEndpoint>;
            if (t != null)
                RegisterTerminal(t);
            else if (terminal is ITerminalValue)
                WatchRestart((ITerminalValue)terminal);

            if (Tree.SelectedNode != null && endpoint.Equals(Tree.SelectedNode.Tag))
                ShowPage();
        }

        /// <summary>Adds a control to the page of the node's endpoint (see RegisterEndpointNode).</summary>
        public void RegisterTerminal(TreeNode node, IFormTerminal<TEndpoint> terminal)
        {
            RegisterTerminal((TEndpoint)node.Tag, terminal);
        }

        /// <summary>
        /// Removes the pages whose settings this user may not save: those owned by someone else,
        /// unless at the database level (-1) and not above the user's auth level.
        /// </summary>
        public void HideAdminNodes()
        {
            List<TreeNode> hide = new List<TreeNode>();
            Collect(Tree.Nodes, hide);
            foreach (TreeNode node in hide)
                node.Remove();
        }

        private void Collect(TreeNodeCollection nodes, List<TreeNode> hide)
        {
            foreach (TreeNode node in nodes)
            {
                Endpoint<TEndpoint> owner;
                // With user id "12": owner 7 is hidden, owner 12 stays, and owner -1 stays only if
                // its auth level is at or below the user's. A hidden node's children go with it
                // unvisited; a node with no endpoint or no recorded owner stays and its children
                // are checked.
                if (node.Tag is TEndpoint && configurator.EndpointProvider.GetOwner((TEndpoint)node.Tag, out owner)
                    && owner.OwnerId.ToString() != configurator.UserId
                    && !(owner.OwnerId == -1 && owner.AuthLevel <= configurator.AuthLevel))
                    hide.Add(node);
                else
                    Collect(node.Nodes, hide);
            }
        }

        private void WatchRestart(ITerminalValue terminal)
        {
            terminal.ValueChanged += (s, e) =>
            {
                // Only changes outside a load count, and only for settings marked as needing a
                // restart; nothing here clears the flag again.
                if (!loading && terminal.RequiresRestart)
                    RequireRestart = true;
            };
        }

        protected override void ShowPage()
        {
            // The page is rebuilt on each selection; Clear only detaches the terminals' controls,
            // which are added again next time.
            Page.SuspendLayout();
            Page.Controls.Clear();
            List<IFormTerminal<TEndpoint>> list;
            TreeNode node = Tree.SelectedNode;
            if (node != null && node.Tag is TEndpoint && pages.TryGetValue((TEndpoint)node.Tag, out list))
            {
                // Items stack from the top at x = 10: optional group heading, optional
                // description, then the control with 10 pixels after it; a 25-pixel control placed
                // at y = 10 puts the next item at y = 45.
                int y = 10;
                string group = "";
                foreach (IFormTerminal<TEndpoint> terminal in list)
                {
                    if (!string.IsNullOrEmpty(terminal.Group) && terminal.Group != group)
                        y = AddLabel(terminal.Group, new Font(Font, FontStyle.Bold), y);
                    // group follows every terminal, empty ones too, so groups "A", "", "A" in that
                    // order show the heading A twice.
                    group = terminal.Group;
                    if (!string.IsNullOrEmpty(terminal.Desc))
                        y = AddLabel(terminal.Desc, Font, y);
                    Control control = terminal.Control;
                    control.Location = new Point(10, y);
                    Page.Controls.Add(control);
                    y = control.Bottom + 10;
                }
            }
            Page.ResumeLayout();
        }

        private int AddLabel(string text, Font font, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Font = font;
            label.AutoSize = true;
            label.Location = new Point(10, y);
            Page.Controls.Add(label);
            return label.Bottom + 3;
        }

        protected override void SaveAll()
        {
            configurator.Save(false);
        }

        protected override void ReloadAll()
        {
            loading = true;
            try
            {
                configurator.Load();
            }
            finally
            {
                loading = false;
            }
        }

        protected override void LoadDefaults(bool currentPageOnly)
        {
            // With no node selected shown is null, no terminal matches, and a current-page reset
            // changes nothing. The loading flag stays down here, so a default loaded into a
            // restart setting can set RequireRestart.
            object shown = Tree.SelectedNode == null ? null : Tree.SelectedNode.Tag;
            foreach (Terminal<TEndpoint> terminal in terminals)
            {
                if (!currentPageOnly || terminal.EndpointId.Equals(shown))
                    terminal.LoadDefault();
            }
        }
    }
}
