/*
 * Builds the settings tree shown by the configurator and keeps a reference to each node so it can
 * be pruned later. Set registers every node through the ConfiguratorController and ties each
 * endpoint node to a ConfigEndpoint value. The Hide methods then remove groups of those nodes
 * depending on which features apply. Set does not create the behavior and customize-user-interface
 * nodes; they are assigned from outside through setters, and when a Hide call finds one still null
 * it raises the matching flag instead. A static helper reorders a node's direct children
 * alphabetically.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.App.Zydesk.Controller;

namespace Brivevan.Cs.App.Zydesk.Features.Configuration
{
    public class ConfigurationStructure
    {
        /// <summary>
        /// All node fields stay null until Set runs, and both Hide methods dereference them. Set
        /// must therefore have been called on this instance before either Hide method is used.
        /// </summary>
        private TreeNode base_administration = null;
        private TreeNode base_interface = null;

        private TreeNode node_connections = null;
        private TreeNode node_mail = null;
        private TreeNode node_license = null;
        private TreeNode node_language_admin = null;
        private TreeNode node_link_collection = null;

        private TreeNode node_startup = null;
        private TreeNode node_language_select = null;
        private TreeNode node_shortcuts = null;
        private TreeNode node_application = null;

        private TreeNode node_connections_zycoresql = null; // Endpoint
        private TreeNode node_connections_zycoredevice = null; // Endpoint
        private TreeNode node_connections_id = null; // Endpoint

        private TreeNode node_license_profiles = null; // Endpoint

        private TreeNode node_startup_login = null; // Endpoint
        private TreeNode node_startup_layoutset = null; // Endpoint

        private TreeNode node_user = null;
        private TreeNode node_user_details = null; // Endpoint
        private TreeNode node_user_extended = null; // Endpoint

        private TreeNode node_events = null; // Endpoint

        private TreeNode node_skins = null; // Endpoint

        private TreeNode node_audio = null;

        private TreeNode node_behavior = null;

        private TreeNode node_customize_user_interface = null;

        public TreeNode Base_Administration
        {
            get { return base_administration; }
        }
        public TreeNode Base_Interface
        {
            get { return base_interface; }
        }
        public TreeNode Base_Administration_Connections
        {
            get { return node_connections; }
        }
        public TreeNode Node_Shortcuts
        {
            get { return node_shortcuts; }
        }
        public TreeNode Node_Application
        {
            get { return node_application; }
        }
        #region GetSingle endpoints
        public TreeNode Node_User
        {
            get { return node_user; }
        }
        public TreeNode Node_User_Extended
        {
            get { return node_user_extended; }
        }
        public TreeNode Node_Startup_Login
        {
            get { return node_startup_login; }
        }
        public TreeNode Node_Audio
        {
            get { return node_audio; }
        }
        /// <summary>
        /// HideNonTime raises this flag when node_behavior has not been assigned yet, because at
        /// that moment there is no node to remove.
        /// </summary>
        private bool hideNodeBehavior = false;
        public TreeNode Node_Behavior
        {
            get
            {
                return node_behavior;
            }
            set
            {
                node_behavior = value;
            }
        }
        public bool HideNodeBehavior
        {
            get { return hideNodeBehavior; }
            set { hideNodeBehavior = value; }
        }

        /// <summary>
        /// Same role as hideNodeBehavior, for node_customize_user_interface.
        /// </summary>
        private bool hideNodeCustomizeUserInterface = false;
        public TreeNode Node_Customize_User_Interface
        {
            get { return node_customize_user_interface; }
            set { node_customize_user_interface = value; }
        }

        public bool HideNodeCustomizeUserInterface
        {
            get { return hideNodeCustomizeUserInterface; }
            set { hideNodeCustomizeUserInterface = value; }
        }
        #endregion

        /// <summary>
        /// Registers the tree top-down: the two base nodes first, then each group node before the
        /// endpoint nodes that take it as their parent. Every RegisterNode and RegisterEndpointNode
        /// call needs the parent node returned by an earlier call. Each caption is looked up in the
        /// supplied LanguageConfig.
        /// </summary>
        public void Set(ConfiguratorController<ConfigEndpoint, ConfigIDs> configuratorcontroller, Features.Language.Config.LanguageConfig lang)
        {
            #region create tree
            base_administration = configuratorcontroller.RegisterBaseNode(lang.EntryString(LanguageIdentifiers.settings_administration));
            base_interface = configuratorcontroller.RegisterBaseNode(lang.EntryString(LanguageIdentifiers.settings_interface));

            node_connections = configuratorcontroller.RegisterNode(base_administration, lang.EntryString(LanguageIdentifiers.settings_administration_connections));
            node_connections_zycoresql = configuratorcontroller.RegisterEndpointNode(node_connections, lang.EntryString(LanguageIdentifiers.settings_administration_connections_zycoresql), ConfigEndpoint.connections_sql);
            node_connections_zycoredevice = configuratorcontroller.RegisterEndpointNode(node_connections, lang.EntryString(LanguageIdentifiers.settings_administration_connections_zycoredevice), ConfigEndpoint.connections_ipp);
            node_connections_id = configuratorcontroller.RegisterEndpointNode(node_connections, lang.EntryString(LanguageIdentifiers.settings_administration_connections_id), ConfigEndpoint.connections_id);
            node_mail = configuratorcontroller.RegisterEndpointNode(base_administration, lang.EntryString(LanguageIdentifiers.settings_administration_mail), ConfigEndpoint.mailclient);
            node_link_collection = configuratorcontroller.RegisterEndpointNode(base_administration, lang.EntryString(LanguageIdentifiers.settings_administration_links, "Links"), ConfigEndpoint.linkcollection);
            node_license = configuratorcontroller.RegisterNode(base_administration, lang.EntryString(LanguageIdentifiers.settings_administration_license));
            node_license_profiles = configuratorcontroller.RegisterEndpointNode(node_license, lang.EntryString(LanguageIdentifiers.settings_administration_license_profiles), ConfigEndpoint.license_profiles);
            node_language_admin = configuratorcontroller.RegisterEndpointNode(base_administration, lang.EntryString(LanguageIdentifiers.settings_administration_languageadmin), ConfigEndpoint.langauge_administrate);

            node_startup = configuratorcontroller.RegisterNode(base_interface, lang.EntryString(LanguageIdentifiers.settings_interface_startup));
            node_startup_login = configuratorcontroller.RegisterEndpointNode(node_startup, lang.EntryString(LanguageIdentifiers.settings_interface_startup_login), ConfigEndpoint.startup_login);
            node_startup_layoutset = configuratorcontroller.RegisterEndpointNode(node_startup, lang.EntryString(LanguageIdentifiers.settings_interface_startup_layoutset), ConfigEndpoint.startup_window_state);

            node_shortcuts = configuratorcontroller.RegisterNode(base_interface, lang.EntryString(LanguageIdentifiers.settings_interface_shortcuts));

            // node_application's endpoint children (language selection, events, skins) are
            // registered after the user group, which works only because node_application is
            // created here first.
            node_application = configuratorcontroller.RegisterNode(base_interface, lang.EntryString(LanguageIdentifiers.user_settings_application));
            node_user = configuratorcontroller.RegisterNode(base_interface, lang.EntryString(LanguageIdentifiers.settings_interface_user));
            node_user_details = configuratorcontroller.RegisterEndpointNode(node_user, lang.EntryString(LanguageIdentifiers.settings_interface_user_details), ConfigEndpoint.user_details);
            node_user_extended = configuratorcontroller.RegisterEndpointNode(node_user, lang.EntryString(LanguageIdentifiers.settings_interface_user_extended), ConfigEndpoint.user_extended);
            node_language_select = configuratorcontroller.RegisterEndpointNode(node_application, lang.EntryString(LanguageIdentifiers.settings_interface_languageselect), ConfigEndpoint.langauge_selected);
            node_events = configuratorcontroller.RegisterEndpointNode(node_application, lang.EntryString(LanguageIdentifiers.settings_interface_events), ConfigEndpoint.events);
            node_skins = configuratorcontroller.RegisterEndpointNode(node_application, lang.EntryString(LanguageIdentifiers.settings_interface_skin), ConfigEndpoint.skin);

            // Set registers no children under node_audio.
            node_audio = configuratorcontroller.RegisterNode(base_interface, lang.EntryString(LanguageIdentifiers.settings_audio, "Audio"));

            // The device and ID connection endpoints are registered and then removed at once.
            // Their fields stay populated, but the nodes are no longer in the tree after Set.
            node_connections_zycoredevice.Remove();
            node_connections_id.Remove();
            #endregion
        }      

        #region Sorting Treenodes
        /// <summary>
        /// Reorders only the direct children of treeNode by their caption text; grandchildren keep
        /// their order. The children are copied out, sorted, cleared and re-added, because
        /// TreeNodeCollection has no sort method of its own. A node with no children is left
        /// unchanged.
        /// </summary>
        public static void sortNodesByName(TreeNode treeNode)
        {
            TreeNodeCollection nodecoll = treeNode.Nodes;
            System.Collections.ArrayList nodeList = new System.Collections.ArrayList();
            foreach (TreeNode tn in nodecoll)
            {
                nodeList.Add(tn);
            }
            // ArrayList.Sort is not stable, so siblings with equal text may swap places.
            nodeList.Sort(new TreeNodeComparer());
            // Clear detaches every child so that each can be added back in sorted order.
            treeNode.Nodes.Clear();
            foreach (TreeNode tn in nodeList)
            {
                treeNode.Nodes.Add(tn);
            }
        }
        /// <summary>
        /// Orders TreeNodes by their Text with string.CompareTo, a comparison under the current
        /// culture; for example "Audio" sorts before "User".
        /// </summary>
        public class TreeNodeComparer : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                TreeNode tn1 = x as TreeNode;
                TreeNode tn2 = y as TreeNode;

                int c;
                c = tn1.Text.CompareTo(tn2.Text);
                return c;
            }
        }
        #endregion
        #region Hiding Nodes

        /// <summary>
        /// Of the nodes Set created, this keeps only three: the connections group with its SQL
        /// endpoint, the startup group with its login endpoint, and the audio node. Everything else
        /// is removed, including the license, application and both language nodes. The behavior and
        /// customize-user-interface nodes are left untouched.
        /// </summary>
        public void HideNonTimeNonCallAction()
        {
            node_mail.Remove();
            node_link_collection.Remove();
            node_license.Remove();
            node_startup_layoutset.Remove();
            node_shortcuts.Remove();
            node_user.Remove();
            node_events.Remove();
            node_application.Remove();
            node_connections_id.Remove();
            node_language_admin.Remove();
            node_language_select.Remove();
            node_skins.Remove();
        }
        /// <summary>
        /// A narrower cut than HideNonTimeNonCallAction. It keeps the license group, the
        /// application group and both language endpoints, but it also handles the behavior and
        /// customize-user-interface nodes.
        /// </summary>
        public void HideNonTime()
        {
            node_mail.Remove();
            node_link_collection.Remove();
            node_startup_layoutset.Remove();
            node_shortcuts.Remove();
            node_user.Remove();
            node_events.Remove();
            node_skins.Remove();
            // If the node exists it is removed now; otherwise the flag is raised in its place,
            // since there is no node to remove yet.
            if (node_behavior != null)
            { 
                node_behavior.Remove();
            }
            else
            {
                HideNodeBehavior = true;
            }
            // Same pattern as above, for the customize-user-interface node.
            if (node_customize_user_interface != null)
            {
                node_customize_user_interface.Remove();
            }
            else
            {
                HideNodeCustomizeUserInterface = true;
            }
        }

        #endregion
    }
}
