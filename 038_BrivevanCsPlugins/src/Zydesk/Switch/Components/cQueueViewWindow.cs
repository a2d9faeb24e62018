/*
 * Builds the switch queue view: Init resolves the state machine's queue manager, connection
 * manager and config, then adds six grid columns, each pairing a data provider with a painter. It
 * also registers the window as an MDI child, registers layout and skin items, and subscribes to
 * queue, connection and layout events. Queue and subscriber changes start a one-shot 200 ms timer
 * whose handler rebuilds the grid's rows from the queue manager. Connection changes swap the
 * empty-grid text, and layout loading turns grid painting off and back on. The handlers share the
 * fields set in Init.
 */
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Form.Config;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.ZydeskUser;
using System.Timers;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using SkinProvider = Brivevan.Cs.App.Zydesk.Features.Skins.SkinProvider;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public partial class cQueueViewWindow : FeatureComponent<QueueViewWindow>
    {
        IQueueManager queuemanager;
        IConnectionManager connectionmanager;
        QueueChannelProvider channelprovider;
        /// <summary>
        /// Both empty-grid texts are read once in Init; the connection-state handler picks one of
        /// them for QueueView.EmptyDisplayString.
        /// </summary>
        string emptyConnected;
        string emptyDisconnected;
        /// <summary>
        /// Supplies PersonalQueueName, which UpdateGridCollection uses to leave the personal queue
        /// out of the grid.
        /// </summary>
        IConfig config;
        /// <summary>
        /// One-shot timer that batches queue and subscriber change events into a single rebuild of
        /// the grid collection.
        /// </summary>
        Timer updateGridCollectionTimer;

        /// <summary>
        /// Declares the feature and backend components that Init later fetches with GetArgument.
        /// </summary>
        public cQueueViewWindow()
            : base(FeatureLicense.AGENT_WEBCLIENT)
        {
            RequireFeatureComponent<LayoutHandler, cLayoutHandler>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireFeatureComponent<QueueChannelLinkViewWindow, cQueueChannelLinkViewWindow>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
        }

        protected override void Init(out QueueViewWindow data)
        {
            LanguageConfig languageConfig = GetArgument<LanguageConfig>();

            data = new QueueViewWindow();
            this.TData.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWWINDOW);

            emptyConnected = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWEMPTYCONNECTED);
            emptyDisconnected = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWEMPTYDISCONNECTED);

            // The connected text is set no matter what the current connection state is; it changes
            // only when ConnectionStateChanged fires.
            data.QueueView.EmptyDisplayString = emptyConnected;

            queuemanager = GetArgument<IStateMachine>().QueueManager;
            queuemanager.SwitchQueuesChanged += queuemanager_SwitchQueuesChanged;
            queuemanager.SwitchQueueSubscribersChanged += queuemanager_SwitchQueueSubscribersChanged;
            connectionmanager = GetArgument<IStateMachine>().ConnectionManager;
            config = GetArgument<IStateMachine>().Config;
            // The queue name column uses this provider instance, while the limit and number
            // columns each get their own Clone of it.
            QueueProvider queueprovider = new QueueProvider(queuemanager, connectionmanager);

            GridExpandCollapseColumn<SwitchQueue> column = new GridExpandCollapseColumn<SwitchQueue>(data.QueueView, new GridExpandCollapsePainter<SwitchQueue>(data.QueueView));
            column.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWTITLECLOSEOPEN);
            column.TextId = "queviewcolumnexpandcollapse";
            // FollowTextId must equal the subscriber column's TextId, the same string that
            // GridColumnsDefined gets below. Renaming one of the three needs the other two renamed
            // as well.
            column.IsFollower = true;
            column.FollowTextId = "queviewsubscribercolumn";
            data.QueueView.AddColumn(column);

            QueueNamePainter querynamepainter = new QueueNamePainter();
            QueueName queuename = new QueueName(queueprovider, querynamepainter);
            queuename.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWTITLEQUEUEGROUP);
            queuename.TextId = "queviewqueuenamecolumn";
            data.QueueView.AddColumn(queuename);

            QueueChannelCountPainter countpainter = new QueueChannelCountPainter(queuemanager);
            channelprovider = new QueueChannelProvider(queuemanager, connectionmanager);
            QueueChannelCount count = new QueueChannelCount(channelprovider, countpainter);
            count.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWTITLELOGGEDCOUNT);
            count.TextId = "queviewcountcolumn";
            data.QueueView.AddColumn(count);

            String emptyDndname = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWEMPTYDND);
            String emptyWorkingname = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWEMPTYWORKING);
            String emptyActivename = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWEMPTYACTIVE);

            // The three localized strings are handed to the painter for its empty do-not-disturb,
            // working and active cases.
            QueueSubscriberPainter subscriberpainter = new QueueSubscriberPainter(emptyDndname, emptyWorkingname, emptyActivename);
            QueueSubscriberProvider subscriberprovider = new QueueSubscriberProvider(queuemanager, connectionmanager);
            QueueSubscribers subscriber = new QueueSubscribers(subscriberprovider, subscriberpainter);
            subscriber.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWSUBSCRIBERSCOLUMN);
            subscriber.TextId = "queviewsubscribercolumn";
            // Both flags are turned off, so the subscriber column neither limits drawing to the
            // first row when expanded nor clears that row.
            subscriber.OnlyDrawFirstRowAtExpand = false;
            subscriber.ExpandedClearFirstRow = false;
            data.QueueView.AddColumn(subscriber);

            QueueLimitPainter limitpainter = new QueueLimitPainter();
            QueueLimit limit = new QueueLimit(queueprovider.Clone(), limitpainter);
            limit.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWTITLELIMIT);
            limit.TextId = "queviewlimitcolumn";
            data.QueueView.AddColumn(limit);

            QueueNumberPainter numberpainter = new Brivevan.Cs.Mod.Switch.ViewPainters.QueueNumberPainter();
            QueueNumber number = new Brivevan.Cs.Mod.Switch.ViewColumns.QueueNumber(queueprovider.Clone(), numberpainter);
            number.Text = languageConfig.EntryString(LanguageIdentifiers.QUEUEVIEWNUMBERCOLUMN);
            number.TextId = "queviewnumbercolumn";
            data.QueueView.AddColumn(number);
            // Called only after all six columns have been added, and names the subscriber column
            // by its TextId.
            data.QueueView.GridColumnsDefined("queviewsubscribercolumn");

            IZydeskForm zdform = GetArgument<IZydeskForm>();

            LayoutHandler layout = GetArgument<LayoutHandler>();

            // The returned item provider is handed to the MDI child layout handler below.
            Brivevan.Cs.Lib.Windows.Forms.ToolStripItemProvider itemprovider = zdform.RegisterMdiChildForm(data, "switch_queue_view_window");

            // The explicit cast to MdiMainForm throws InvalidCastException if the form component
            // is not one. Each column, the designer and its size modifier are registered under
            // their own string key in the main layout family.
            layout.Register((Brivevan.Cs.Lib.Windows.Forms.ILayoutItem)new Brivevan.Cs.Mod.Form.MdiChildLayoutHandler(itemprovider, data, (Brivevan.Cs.Mod.Form.MdiMainForm)zdform, "mdiform_switch_queueviewwwindow"));
            layout.Register((ILayoutItem)new GridColumnLayoutHandler<SwitchQueue>(column, "switch_queueview_expandcollapse", LayoutFamily.MAINFAMILY));
            layout.Register((ILayoutItem)new GridColumnLayoutHandler<SwitchQueue>(queuename, "switch_queueview_queuename", LayoutFamily.MAINFAMILY));
            layout.Register((ILayoutItem)new GridColumnLayoutHandler<SwitchQueue>(count, "switch_queueview_queuecount", LayoutFamily.MAINFAMILY));
            layout.Register((ILayoutItem)new GridColumnLayoutHandler<SwitchQueue>(subscriber, "switch_queueview_queuesubscribers", LayoutFamily.MAINFAMILY));
            layout.Register((ILayoutItem)new GridColumnLayoutHandler<SwitchQueue>(limit, "switch_queueview_queuelimitcol", LayoutFamily.MAINFAMILY));
            layout.Register((ILayoutItem)new GridColumnLayoutHandler<SwitchQueue>(number, "switch_queueview_queuenumbercol", LayoutFamily.MAINFAMILY));

            layout.Register((ILayoutItem)new ControlDesignerLayoutHandler(data.QueueView.Designer, "switch_queueview_designer"));
            layout.Register((ILayoutItem)new ControlDesignerLayoutSizeModifier(data.QueueView.Designer, "switch_queueview_designer_sizemod"));

            // These two handlers bracket layout loading: painting is turned off before items load
            // and turned back on once they are loaded.
            layout.BeforeLoadItems += layouthandler_BeforeLoadItems;
            layout.ItemsLoaded += layouthandler_ItemsLoaded;
            connectionmanager.ConnectionStateChanged += connectionmananger_ConnectionStateChanged;

            queuemanager.SwitchChannelQueueLinksChanged += queuemanager_SwitchChannelQueueLinksChanged;

            // Runs once at setup and again whenever the channel-queue links change.
            SetWarning();

            // Registers three parts of the window with the skin provider: the form, the grid as
            // IGridSkin, and the dock strip painter as ProgressPainter.
            GetArgument<SkinProvider>().Register<Brivevan.Cs.Mod.Form.MdiChildForm>(data)
                .Register<Brivevan.Cs.Lib.Windows.Forms.IGridSkin>((Brivevan.Cs.Lib.Windows.Forms.IGridSkin)data.QueueView)
                .Register<Brivevan.Cs.Mod.Form.DockStripPainters.ProgressPainter>((Brivevan.Cs.Mod.Form.DockStripPainters.ProgressPainter)data.DockStripPainter);

            // With AutoReset false, Elapsed fires once, 200 ms after Start. A Start call while the
            // timer is still pending does not restart the interval, so a burst of changes leads to
            // one rebuild.
            updateGridCollectionTimer = new Timer(200);
            updateGridCollectionTimer.Elapsed += UpdateGridCollection;
            updateGridCollectionTimer.AutoReset = false;
        }

        void queuemanager_SwitchChannelQueueLinksChanged(object sender, EventArgs e)
        {
            SetWarning();
        }

        void connectionmananger_ConnectionStateChanged(object sender, EventArgs e)
        {
            // Every state other than DISCONNECTED shows the connected text.
            if (connectionmanager.ConnectionState == Brivevan.Cs.Mod.Switch.ConnectionState.DISCONNECTED)
            {
                base.TData.QueueView.EmptyDisplayString = emptyDisconnected;
            }
            else
            {
                base.TData.QueueView.EmptyDisplayString = emptyConnected;
            }
        }

        void layouthandler_BeforeLoadItems(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            base.TData.QueueView.PaintEnabled = false;
        }

        void layouthandler_ItemsLoaded(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            base.TData.QueueView.PaintEnabled = true;
        }

        /// <summary>
        /// Subscriber and queue-list changes both end in the same delayed rebuild, not in a direct
        /// grid update.
        /// </summary>
        void queuemanager_SwitchQueueSubscribersChanged(object sender, SwitchQueueEventArgs e)
        {
            WaitUpdateGridCollection();
        }

        void queuemanager_SwitchQueuesChanged(object sender, EventArgs e)
        {
            WaitUpdateGridCollection();
        }

        void WaitUpdateGridCollection()
        {
            updateGridCollectionTimer.Start();
        }

        /// <summary>
        /// Builds a new list on each run and replaces the grid's collection with it, not editing
        /// the old one. A queue is kept only if it is not the personal queue and the queue manager
        /// chooses to visualize it.
        /// </summary>
        void UpdateGridCollection(object sender, ElapsedEventArgs e)
        {
            System.Collections.Generic.List<SwitchQueue> toadd = new System.Collections.Generic.List<SwitchQueue>();
            foreach (SwitchQueue queue in queuemanager.SwitchQueues)
            {
                // An exact string match: a name that differs only in case is not skipped.
                if (queue.QueueName == config.PersonalQueueName)
                {
                    continue;
                }
                if (queuemanager.VisualizeQueue(queue))
                {
                    toadd.Add(queue);
                }
            }
            // Sorts with SwitchQueue's default comparer, so the row order comes from that type's
            // comparison.
            toadd.Sort();
            TData.QueueView.GridSource.Collection = toadd;
        }
    }
}
