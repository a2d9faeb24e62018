/*
 * Builds and wires a transfer window for the attendant feature. Init creates the form and fills
 * its grid with four columns: caller, receiver, last history status and transfer duration. Each
 * column reads switch channels through a TransferChannelProvider. Init also registers the form,
 * the columns and the grid designer with the layout handler and the skin provider. Afterwards the
 * grid is refreshed through Update whenever the queue manager reports changed transfers, queue
 * links or channels, and when the one-shot timer elapses. Layout loading suspends grid painting
 * until the items are loaded, and connection state changes swap the text shown for an empty grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics;
using System.Timers;

using Newtonsoft.Json;

using Brivevan.Cs.Lib;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.User;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;

using Brivevan.Cs.App.Zydesk.Features.Switch.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.ZydeskUser.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Form.DockStripPainters;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.Channeling;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.Mod.Switch.Handler;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public partial class cTransferWindow : FeatureComponent<TransferWindow>
    {
        /// <summary>
        /// The call, queue and connection managers are all reached from the IStateMachine argument
        /// in Init, so they stay null until Init has run.
        /// </summary>
        private ICallManager callmanager;

        private IQueueManager queuemanager;
        private IConnectionManager connectionmanager;

        /// <summary>
        /// Single-shot timer: AutoReset is false, so each Start yields one Elapsed, which ends in
        /// Update.
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// Channels tracked as transfers; Remove drops entries from this list.
        /// </summary>
        List<SwitchChannel> transfers = new List<SwitchChannel>();

        /// <summary>
        /// Localized empty-grid texts, read once in Init and swapped by
        /// connectionmananger_ConnectionStateChanged.
        /// </summary>
        string emptyConnected;
        string emptyDisconnected;

        /// <summary>
        /// Requires the Attendant license and declares the components that Init later reads back
        /// with GetArgument; CallIDProvider is declared here but not read in Init.
        /// </summary>
        public cTransferWindow() : base(FeatureLicense.Attendant)
        {
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();

            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();

            RequireFeatureComponent<IStateMachine, cStateMachine>();

            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            RequireFeatureComponent<CallStatusTranslator, cCallStatusTranslator>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<SwitchChannelStatusDataProvider, cSwitchChannelStatusDataProvider>();
            RequireFeatureComponent<Brivevan.Cs.Mod.ID.CallIDProvider, Brivevan.Cs.App.Zydesk.Features.ID.Components.cIDProvider>();
        }

        protected override void Init(out TransferWindow data)
        {
            LanguageConfig langconfig = GetArgument<LanguageConfig>();
            data = new TransferWindow();

            data.Text = langconfig.EntryString(LanguageIdentifiers.Sw_Transferwindow_Title);

            emptyConnected = langconfig.EntryString(LanguageIdentifiers.Sw__Transferwindow_GridEmpty);
            emptyDisconnected = langconfig.EntryString(LanguageIdentifiers.Sw_Transferwindow_DisconnectedText);
            // The grid starts with the connected text whatever the current connection state is; it
            // changes only when the next ConnectionStateChanged event arrives.
            data.TransferView.EmptyDisplayString = emptyConnected;

            CallStatusTranslator translator = GetArgument<CallStatusTranslator>();
            // The managers are resolved here, before the transfer provider is built, because the
            // provider takes the queue and connection managers.
            queuemanager = GetArgument<IStateMachine>().QueueManager;
            callmanager = queuemanager.StateMachine.CallManager;
            connectionmanager = queuemanager.StateMachine.ConnectionManager;


            SwitchChannelStatusDataProvider switchchannelstatusprovider = GetArgument<SwitchChannelStatusDataProvider>();

            // CREATE TRANSFER PROVIDER
            TransferChannelProvider transfersprovider = new TransferChannelProvider(queuemanager, connectionmanager);



            // TRASFEROUT CALLER
            SwitchChannelCallerPainter callerpainter = new SwitchChannelCallerPainter(data.TransferView);
            SwitchChannelCaller transfercaller = new SwitchChannelCaller(transfersprovider, callerpainter);
            transfercaller.Text = langconfig.EntryString(LanguageIdentifiers.Sw_Transferwindow_Col_From);
            data.TransferView.AddColumn(transfercaller);

            // TRANSFEROUT RECEIVER        
            SwitchChannelReceiverPainter receiverpainter = new SwitchChannelReceiverPainter(data.TransferView);
            // The receiver, history and duration columns each get their own Clone of the provider,
            // while the caller column keeps the original instance.
            SwitchChannelReceiver transferreceiver = new SwitchChannelReceiver(transfersprovider.Clone(), receiverpainter);
            transferreceiver.Text = langconfig.EntryString(LanguageIdentifiers.Sw_Transferwindow_Col_To);
            data.TransferView.AddColumn(transferreceiver);


            // LAST HISTORY ENTRY
            SwitchChannelHistoryPainter historypainter = new SwitchChannelHistoryPainter(switchchannelstatusprovider);
            SwitchChannelLastHistory transferhistory = new SwitchChannelLastHistory(transfersprovider.Clone(), historypainter);
            transferhistory.Text = langconfig.EntryString(LanguageIdentifiers.Sw_Transferwindow_Col_Status);
            data.TransferView.AddColumn(transferhistory);

            // TRANSFER TIME
            SwitchChannelTransferTimePainter transferdurationpainter = new SwitchChannelTransferTimePainter();
            SwitchChannelTransferDuration transferduration = new SwitchChannelTransferDuration(transfersprovider.Clone(), transferdurationpainter);
            transferduration.Text = langconfig.EntryString(LanguageIdentifiers.Sw_Transferwindow_Col_Duration);
            data.TransferView.AddColumn(transferduration);


            // REGISTER
            IZydeskForm parent = GetArgument<IZydeskForm>();
            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();
            ToolStripItemProvider provider = parent.RegisterMdiChildForm(data, "switch_transferwindow");
            // The cast to MdiMainForm throws InvalidCastException if the parent form is of another
            // type.
            layouthandler.Register(new MdiChildLayoutHandler(provider, data, (MdiMainForm)parent, "mdiform_switch_transferwindow"));

            // Each column, and later the designer, is registered under its own key string, so the
            // layout handler can address each one separately.
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannel>(transfercaller, "switch_transferwindow_caller"));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannel>(transferreceiver, "switch_transferwindow_receiver"));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannel>(transferhistory, "switch_transferwindow_status"));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannel>(transferduration, "switch_transferwindow_duration"));

            layouthandler.Register(new ControlDesignerLayoutHandler(data.TransferView.Designer, "switch_transferwindow_designer"));
            layouthandler.Register(new ControlDesignerLayoutSizeModifier(data.TransferView.Designer, "switch_transferwindow_designer_sizemod"));

            // Subscribe
            queuemanager.SwitchChannelTransfersChanged += new EventHandler(queuemanager_SwitchChannelTransfersChanged);
            queuemanager.SwitchChannelQueueLinksChanged += new EventHandler(queuemanager_SwitchChannelQueueLinksChanged);
            queuemanager.SwitchChannelsChanged += new EventHandler(queuemanager_SwitchChannelsChanged);

            
            // Grid painting is switched off between these two layout events; see the handlers
            // below.
            layouthandler.BeforeLoadItems += new TagEventHandler<LayoutHandler, Layoutset>(layouthandler_BeforeLoadItems);
            layouthandler.ItemsLoaded += new TagEventHandler<LayoutHandler, Layoutset>(layouthandler_ItemsLoaded);

            this.timer = new System.Timers.Timer();
            this.timer.AutoReset = false;
            // System.Timers.Timer raises Elapsed on a thread-pool thread; the handler is passed
            // through WorkerWrapper.PrepareTimerElapsed before it reaches timer_Elapsed.
            this.timer.Elapsed += new ElapsedEventHandler(WorkerWrapper.PrepareTimerElapsed(timer_Elapsed));

            // Populates the view once, after the queue events are subscribed, so the grid does not
            // wait for the first change event.
            Update();

            connectionmanager.ConnectionStateChanged += new EventHandler(connectionmananger_ConnectionStateChanged);

            SkinProvider skinprovider = GetArgument<SkinProvider>();
            // Register calls are chained on the skin provider; the cast throws if DockStripPainter
            // is not a LookitPainter.
            skinprovider.Register<MdiChildForm>(data).Register<IGridSkin>(data.TransferView).Register<LookitPainter>((LookitPainter)data.DockStripPainter);            
        }

        void cTransferWindow_WorkerCompleted(object sender, EventArgs e)
        {
            // Requests a repaint of the form through the Invoke helper rather than calling
            // Invalidate on it directly.
            Invoke.Invalidate(TData);
        }

        void connectionmananger_ConnectionStateChanged(object sender, EventArgs e)
        {
            // Only Disconnected shows the disconnected text; every other state counts as
            // connected.
            if (connectionmanager.ConnectionState == ConnectionState.Disconnected)
            {
                TData.TransferView.EmptyDisplayString = emptyDisconnected;
            }
            else
            {
                TData.TransferView.EmptyDisplayString = emptyConnected;
            }
        }

        void queuemanager_SwitchChannelQueueLinksChanged(object sender, EventArgs e)
        {
            Update();
        }


        void layouthandler_BeforeLoadItems(LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            // PaintEnabled is set back to true only in layouthandler_ItemsLoaded, so if loading
            // never raises ItemsLoaded the grid stays unpainted.
            TData.TransferView.PaintEnabled = false;
        }

        void layouthandler_ItemsLoaded(LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            TData.TransferView.PaintEnabled = true;
        }


        void queuemanager_SwitchChannelsChanged(object sender, EventArgs e)
        {
            Update();
        }



        void queuemanager_SwitchChannelTransfersChanged(object sender, EventArgs e)
        {                   
            Update();
        }
               
        #region Over the Fence
        /// <summary>
        /// Reads and writes TransferWindow.LastTransfer directly; this component keeps no copy of
        /// its own.
        /// </summary>
        public SwitchChannel LastTransfer
        {
            get
            {
                return TData.LastTransfer;
            }

            set
            {
                TData.LastTransfer = value;
            }
        }
        #endregion



        private void timer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Update();
        }

        DateTime Lasttimestamp = DateTime.MinValue;

        /// <summary>
        /// Asks the queue manager whether the channel should still be shown as a transfer. If the
        /// answer is no, the channel is removed from transfers and true is returned, even if it was
        /// never in the list. If the answer is yes, the list is left unchanged and the result is
        /// whether it already holds the channel. For example, a visualized channel that is not yet
        /// listed gives false.
        /// </summary>
        private bool Remove(SwitchChannel switchchannel)
        {
            bool tvis = queuemanager.VisualizeInTransfer(
                switchchannel
            );

            // Logs the visualization decision together with the channel's ZapZyTag on every call,
            // before the list is touched.
            Log.LogOkMiddleLevel("Switch/SwitchChannel", String.Format("Remove: visualizeInTransfer = {0}, ZapZyTag = {1}", tvis, switchchannel.ZapZyTag));

            if (!tvis)
            {
                transfers.Remove(switchchannel);
                return true;
            }
            else
            {
                return transfers.Contains(switchchannel);
            }
        }

        /// <summary>
        /// True when the channel's Owner equals the call manager's OwnUser; a null Owner throws
        /// NullReferenceException.
        /// </summary>
        private Boolean bd(SwitchChannel s)
        {
            return s.Owner.Equals(this.callmanager.OwnUser);
        }
    }

}
