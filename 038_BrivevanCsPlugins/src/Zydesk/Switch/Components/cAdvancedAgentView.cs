/*
 * Builds the contact-center agent window: an AgentsControl with status icons and localized labels,
 * docked into the form's panel1, registered as an MDI child, handed to the chat window, and hooked
 * into layout saving and skinning. The constructor declares every component that AbortInit and
 * Init later fetch with GetArgument. AbortInit reports whether the ContactCenter module is
 * licensed. The same-queues-only flag from SwitchConfig is passed in at startup and kept in step
 * afterwards by an update event. AgentViewLayoutItem saves the control's selected filter index as
 * a layout string and applies it back later.
 */
using Brivevan.Cs.App.Zydesk.Controller ;
using Brivevan.Cs.App.Zydesk ;
using Brivevan.Cs.App.Zydesk.Features.Skins ;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components ;
using Brivevan.Cs.App.Zydesk.Features.Layout ;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components ;
using Brivevan.Cs.App.Zydesk.Features.MainForm ;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components ;
using Brivevan.Cs.App.Zydesk.Features.License ;
using Brivevan.Cs.App.Zydesk.Features.License.Components ;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Mod.Switch ;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Agents ;
using Brivevan.Cs.Mod.ZydeskUser ;
using Brivevan.Cs.Mod.Form ;
using Brivevan.Cs.Mod.SwitchChat ;
using Brivevan.Cs.Lib.Windows.Forms ;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cAdvancedAgentView : FeatureComponent<AdvancedAgentView>
    {
        private AgentsControl agentsControl ;
        private IStateMachine statemachine ;
        private LanguageConfig langconf;
        private SwitchConfig config ;

        /// <summary>
        /// Each Require call pairs a needed type with the component that supplies it; these are the
        /// objects Init retrieves, so anything added to Init must also be required here.
        /// </summary>
        public cAdvancedAgentView() : base( FeatureLicense.ContactCenter )
        {
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider, cSkinProvider>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<ChatWindow, cChatWindow>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();

            
        }

        protected override bool AbortInit
        {
            get
            {
                // True when the license module map lacks the ContactCenter module, i.e. the view
                // should not be built.
                return !GetArgument<LicenseModuleMapProvider>().HasModule( FeatureModule.ContactCenter );
            }
        }

        protected override void Init( out AdvancedAgentView data )
        {
            config = GetArgument<SwitchConfig>();
            // Later changes to the same-queues-only setting reach the control through
            // OnUpdateSameQueuesOnly; the value at startup is passed directly into
            // agentsControl.Init.
            config.ContactCenterFilters.OnUpdateSameQueueOnly += OnUpdateSameQueuesOnly;
            

            agentsControl = new AgentsControl();
            langconf = GetArgument<LanguageConfig>();
            data = new AdvancedAgentView();
            data.Text = langconf.EntryString(LanguageIdentifiers.TAB_CONTACT_CENTER);
            // The agentsControl.Init call below takes the state machine's connection and queue
            // managers, six agent-state icons, localized strings (the inactive-filter text falls
            // back to "inactive" if no entry exists), and the current same-queues-only flag.
            statemachine = GetArgument<IStateMachine>();

            // Init agentview
            agentsControl.Init(
                statemachine.ConnectionManager,
                statemachine.QueueManager,
                Plugins.Switch.Properties.Resources.agent_idle,
                Plugins.Switch.Properties.Resources.agent_busy,
                Plugins.Switch.Properties.Resources.agent_unavailable,
                Plugins.Switch.Properties.Resources.agent_wrapup,
                Plugins.Switch.Properties.Resources.agent_standby,
                Plugins.Switch.Properties.Resources.agent_inactive,
                langconf.EntryString( LanguageIdentifiers.AGENT_FILTER_AVAILABLE ),
                langconf.EntryString( LanguageIdentifiers.AGENT_FILTER_WAITING),
                langconf.EntryString( LanguageIdentifiers.AGENT_FILTER_STANDBY ),
                langconf.EntryString( LanguageIdentifiers.AGENT_FILTER_UNAVAILABLE ),
                langconf.EntryString( LanguageIdentifiers.AUX_PLUGIN_AGENT ),
                langconf.EntryString( LanguageIdentifiers.AUX_PLUGIN_QUEUE ),
                langconf.EntryString( LanguageIdentifiers.AUX_PLUGIN_STATUS ),
                langconf.EntryString( LanguageIdentifiers.AUX_PLUGIN_INACTIVE ),
                langconf.EntryString( LanguageIdentifiers.AGENT_FILTER_INACTIVE, "inactive" ),
                langconf.EntryString( LanguageIdentifiers.LAYOUT_AGENT_VIEW_QUEUE_FILTER_CONFIG_MODAL ) ,
                config.ContactCenterFilters.ShowSameQueuesOnly
            );

            agentsControl.Visible = true;
            agentsControl.Location = new System.Drawing.Point(0, 0);
            agentsControl.Size = new System.Drawing.Size(295, 295);
            agentsControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // The AdvancedAgentView form must contain a child control named "panel1"; the string
            // indexer yields null otherwise and the Add call fails.
            data.Controls[ "panel1" ].Controls.Add( agentsControl );
            

            IZydeskForm mdiForm = GetArgument<IZydeskForm>();
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();

            ToolStripItemProvider toolStripItemProvider;
            // The returned provider is needed by the MdiChildLayoutHandler registered below.
            toolStripItemProvider = mdiForm.RegisterMdiChildForm( data, "switch_advanced_agent_view_window" );

            ChatWindow chatwindow = GetArgument<ChatWindow>();
            chatwindow.SetAgentsControl( agentsControl );

            // The form supplied as IZydeskForm must be an MdiMainForm, or this cast throws; the
            // second registration lets the layout system save and restore the agent filter
            // selection.
            layoutHandler.Register( new MdiChildLayoutHandler( toolStripItemProvider, data, (MdiMainForm)mdiForm, "mdiform_switch_advanced_agentviewwwindow" ) ); 
            layoutHandler.Register( new AgentViewLayoutItem( agentsControl, "agentview_filter_selection_service_center" ) );
            GetArgument<SkinProvider>().Register<MdiChildForm>( data );
            
        }

        /// <summary>
        /// Copies the current config flag into the control rather than reading anything from the
        /// event arguments.
        /// </summary>
        private void OnUpdateSameQueuesOnly(object sender, System.EventArgs e)
        {
            agentsControl.ShowSameQueuesOnly = config.ContactCenterFilters.ShowSameQueuesOnly;
        }
    }

    /// <summary>
    /// Bridges the agent control's filter selection to the layout system, with -1 meaning "no saved
    /// filter".
    /// </summary>
    internal class AgentViewLayoutItem : ILayoutItem, System.IComparable<ILayoutItem>
    {

        private AgentsControl agentcon ;
        private int index;
        private string identifier;

        public string LayoutIdentifier { get { return identifier; } }
        public string LayoutParam { 
            // Reads live from the control, whereas the setter only stores an index that reaches
            // the control when Update runs.
            get { return agentcon.SelectedFilter.ToString(); }
            set
        {
            string indexstring = value;
            try
            {
                // Any value that fails to parse, including null, lands in the catch and becomes
                // -1; for example "abc" gives -1, "3" gives 3.
                index = int.Parse(indexstring);
            }
            catch
            {
                index = -1;
            }
        } }
        public LayoutFamily LayoutFamily { get { return LayoutFamily.ContactCenter; } }

        public AgentViewLayoutItem(AgentsControl agentcon, string identifier)
        {
            this.agentcon = agentcon;
           
            this.identifier = identifier;
        }

        public void SetDefaultValues()
        {
            index = -1;
        }

        public void Update()
        {
            
            // With index 3, SelectedFilter becomes 3; with -1 (default or unparsable input) the
            // control keeps its current filter, while a saved 0 is still applied.
            if (index != -1)
            {
                agentcon.SelectedFilter = index;
            }
        }

        /// <summary>
        /// Items in the same family are ordered by the hash codes of their runtime types, so two
        /// items of the same type compare as equal; otherwise the family comparison decides.
        /// </summary>
        public int CompareTo(ILayoutItem other)
        {
            if (LayoutFamily.Equals(other.LayoutFamily))
                return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
            return LayoutFamily.CompareTo(other.LayoutFamily);
        }
    }
}
