/*
 * Builds the contact-center queue window: a QueuesControl created with queue editing turned off,
 * docked into the form's panel1, registered as an MDI child, handed to the chat window, and hooked
 * into layout saving and skinning. The constructor declares every component Init fetches, and
 * AbortInit reports whether the ContactCenter module is licensed. After setup, two events drive
 * the control: SQLSettings queue-configuration changes refresh its subscriptions, and Gantt
 * selection changes can select the matching queue when the GanttSearchAutoSelectQueue setting is
 * on. QueuesViewLayoutItem saves and restores the selected queue filter, using 0 as its "nothing
 * to apply" value.
 */
using System;
using System.Linq;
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
using Brivevan.Cs.App.Zydesk.Features.Gant ;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components ;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.Configuration;
using Brivevan.Cs.Mod.Switch.ContactCenter.Tabs.Queues ;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.SwitchChat;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using Brivevan.Cs.Plugins.Switch;
using Brivevan.Cs.Lib.Windows.Forms ;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cAdvancedQueueView : FeatureComponent<AdvancedQueueView>
    {
        private const string LogId = "cAdvancedQueueView";
        private QueuesControl queuesControl;
        private IStateMachine statemachine ;
        private LanguageConfig langconf ;
        private SwitchConfig config ;

        /// <summary>
        /// Localized text for the queues control, built from langconf during Init.
        /// </summary>
        private QueuesControlLanguageConfig qclc ;

        /// <summary>
        /// Source of the Gantt selection events handled by OnGanttSelectionChanged.
        /// </summary>
        private IGant<User> gantt;

        /// <summary>
        /// Each Require call pairs a needed type with the component that supplies it; SQLSettings
        /// and the Gantt component are needed only for the event hookups at the end of Init.
        /// </summary>
        public cAdvancedQueueView() : base( FeatureLicense.ContactCenter )
        {
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider, cSkinProvider>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<ChatWindow, cChatWindow>();

            RequireFeatureComponent<SQLSettings, cSQLSettings>();
            RequireFeatureComponent<IGant<User>, cGant>();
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

        protected override void Init( out AdvancedQueueView data )
        {
            queuesControl = new QueuesControl();
            langconf = GetArgument<LanguageConfig>();
            qclc = new QueuesControlLanguageConfig(langconf);
            data = new AdvancedQueueView();
            // "Queues" is the fallback title when the language config has no entry.
            data.Text = langconf.EntryString(LanguageIdentifiers.TAB_QUEUES, "Queues" );
            config = GetArgument<SwitchConfig>();
            statemachine = GetArgument<IStateMachine>();
            
            queuesControl.SetEditQueues = false;
            // The cast throws if the supplied SwitchConfig does not implement IConfig;
            // SetEditQueues is assigned just before this call.
            queuesControl.Init(statemachine, (IConfig)config, qclc);

            queuesControl.Visible = true;
            queuesControl.Location = new System.Drawing.Point(0, 0);
            queuesControl.Size = new System.Drawing.Size(295, 295);
            queuesControl.Dock = System.Windows.Forms.DockStyle.Fill;
            // The AdvancedQueueView form must contain a child named "panel1"; the string indexer
            // yields null otherwise and the Add call fails.
            data.Controls[ "panel1" ].Controls.Add( queuesControl );

            // Register MdiChild
            IZydeskForm mdiForm = GetArgument<IZydeskForm>();
            LayoutHandler layoutHandler = GetArgument<LayoutHandler>();
            

            ToolStripItemProvider toolStripItemProvider;
            toolStripItemProvider = mdiForm.RegisterMdiChildForm(data, "switch_advanced_queue_view_window");

            ChatWindow chatwindow = GetArgument<ChatWindow>();
            chatwindow.SetQueuesControl( queuesControl );

            // The form supplied as IZydeskForm must be an MdiMainForm, or this cast throws;
            // toolStripItemProvider comes from the registration above.
            layoutHandler.Register(new MdiChildLayoutHandler(toolStripItemProvider, data, (MdiMainForm)mdiForm, "mdiform_switch_advanced_queueviewwwindow"));
            GetArgument<SkinProvider>().Register<MdiChildForm>(data);

            layoutHandler.Register( new QueuesViewLayoutItem( queuesControl, "queueview_filter_selection_service_center" ) );

            SQLSettings qc = GetArgument<SQLSettings>();
            // Both event hookups come last, after the control is fully initialised, because their
            // handlers act on queuesControl.
            qc.QueueConfigurationChanged += QueueChange_QueueChanged;

            // gantt
            gantt = GetArgument<IGant<User>>();
            gantt.Grid.SelectionChanged += OnGanttSelectionChanged;
        }

        /// <summary>
        /// Acts only when exactly one Gantt entry is selected and it is a queue; with two users
        /// selected, or one user who is not a queue, nothing happens.
        /// </summary>
        private void OnGanttSelectionChanged(object sender, System.EventArgs e)
        {
            // Search Gantt
            if (statemachine.Config.GanttSearchAutoSelectQueue)
            {
                try
                {
                    // When a single queue is selected in Gantt, also select the queue
                    // in queues grid.
                    if (gantt.Grid.SelectedCount == 1)
                    {
                        // SelectedCount of 1 was checked above, but the null check still guards an
                        // empty Selected sequence.
                        var u = gantt.Grid.Selected.FirstOrDefault();
                        if (u != null && u.TypeName == Brivevan.Cs.Lib.Net.Mail.UsrTypeName.Queue)
                        {
                            // Selects by queue name; the boolean result is only logged, so a name
                            // missing from the grid leaves the queue selection unchanged.
                            bool ret = this.queuesControl.TrySelectQueue(u.Name);

                            Log.LogOkLowLevel(LogId,
                                string.Format("Queue selected in gantt: {0}. GanttSearchAutoSelectQueue setting enabled. Try queue select result: {1}", u.Name, ret),
                                null);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed so the Gantt selection event never throws
                    // from here.
                    Log.LogExceptionLowLevel(LogId, "GanttSearchAutoSelectQueue setting enabled. Unable to select queue.", ex, null);
                }
            }
        }

        private void QueueChange_QueueChanged(object sender, EventArgs e)
        {
            // QueueConfigurationChanged event had changed to SQLSettings
            queuesControl.UpdateSubscriptions();
        }


        /// <summary>
        /// Null until Init has run.
        /// </summary>
        public QueuesControl ActiveQueuesControl
        {
            get { return this.queuesControl; }
        }
        
    }

    /// <summary>
    /// Bridges the queue control's filter selection to the layout system, with 0 meaning "no saved
    /// filter".
    /// </summary>
    internal class QueuesViewLayoutItem : ILayoutItem , System.IComparable<ILayoutItem>
    {

        private QueuesControl queuescon;
        private int index;
        private string identifier;

        public string LayoutIdentifier { get { return identifier; } }
        public string LayoutParam {
            // Reads live from the control, whereas the setter only stores an index that reaches
            // the control when Update runs.
            get { return queuescon.SelectedFilter.ToString(); }
            set
            {
                string indexstring = value;
                try
                {
                    // Null or non-numeric input lands in the catch and becomes 0; for example "x"
                    // gives 0, "2" gives 2.
                    index = int.Parse(indexstring);
                }
                catch
                {
                    index = 0;
                }
            }
        }
        public LayoutFamily LayoutFamily { get { return LayoutFamily.ContactCenter; } }

        public QueuesViewLayoutItem(QueuesControl queuescon, string identifier)
        {
            this.queuescon = queuescon;

            this.identifier = identifier;
        }

        public void SetDefaultValues()
        {
            index = 0;
        }

        public void Update()
        {
            
            // With index 2, SelectedFilter becomes 2; with 0 (default, unparsable or actually
            // saved as 0) the control keeps its current filter.
            if (index != 0)
            {
                queuescon.SelectedFilter = index;
            }
        }

        /// <summary>
        /// Same-family items are ordered by the hash codes of their runtime types, so equal types
        /// compare as 0; otherwise LayoutFamily decides.
        /// </summary>
        public int CompareTo(ILayoutItem other)
        {
            if (LayoutFamily.Equals(other.LayoutFamily))
                return GetType().GetHashCode().CompareTo(other.GetType().GetHashCode());
            return LayoutFamily.CompareTo(other.LayoutFamily);
        }
    }
}
