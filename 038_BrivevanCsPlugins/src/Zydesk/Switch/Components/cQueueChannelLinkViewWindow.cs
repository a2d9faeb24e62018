/*
 * Builds and wires the switch queue-call window when the plugin loads. Init creates the window and
 * fills its grid with one column per caller or call attribute. Each column gets its own painter
 * and a clone of one provider built from the state machine's queue and connection managers. Init
 * then registers the window and every column with the layout handler and the skin provider, and
 * subscribes three kinds of events. The grid stays current through those handlers: queue-link
 * changes replace its rows, connection changes swap its empty-grid text, and layout loads pause
 * its painting. The handlers rely on the fields and window that Init sets up, so they only make
 * sense after Init has run.
 */
using System;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Mod.Switch.ViewPainters;
using Brivevan.Cs.Mod.Switch.ViewProviders;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Plugins.Switch.Properties;
using Brivevan.Cs.Mod.Switch.ViewColumns;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.Lib.Net.GateKeeper;
using System.Windows.Forms;
using LayoutHandler = Brivevan.Cs.Lib.Windows.Forms.LayoutHandler;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components {
    /// <summary>
    /// Represents the Componentimplementation of QueueChannelLinkViewWindow.
    /// </summary>
    public class cQueueChannelLinkViewWindow : FeatureComponent<QueueChannelLinkViewWindow> {
        /// <summary>
        /// Taken from the state machine in Init; its VisualizedQueueLinks collection becomes the
        /// grid's row source each time its change event fires.
        /// </summary>
        private IQueueManager queuemanager;
        /// <summary>
        /// Taken from the state machine in Init and read in the connection handler to decide which
        /// empty-grid text to show.
        /// </summary>
        private IConnectionManager connectionmananger;
        /// <summary>
        /// Shared by the painters that need user data: caller address, name, priority, title,
        /// company, customer id and customer info.
        /// </summary>
        private UserProvider userprovider;
        /// <summary>
        /// Both empty-grid texts are read from the language config once in Init, so the connection
        /// handler can switch between them without looking them up again.
        /// </summary>
        private string emptyConnected;
        private string emptyDisconnected;


        /// <summary>
        /// Creates a new cQueueChannelLinkViewWindow instance.
        /// </summary>
        public cQueueChannelLinkViewWindow() : base(FeatureLicense.SwitchAdapter) {
            // Declares every component Init later fetches with GetArgument, each contract type
            // paired with the component that supplies it; the base call ties the whole feature to
            // the SwitchAdapter license.
            RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
            // The language config and, further down, the user provider are required as backend
            // components; all the others are feature components.
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<CallStatusTranslator, cCallStatusTranslator>();
            RequireFeatureComponent<SwitchChannelStatusDataProvider, cSwitchChannelStatusDataProvider>();
            RequireFeatureComponent<Config, cConfig>();
            RequireBackendComponent<UserProvider, Brivevan.Cs.App.Zydesk.Features.User.Components.cZUserProvider>();
        }


        /// <summary>
        /// Initialisation of the component features. This is called once at the plugin load.
        /// </summary>
        protected override void Init(out QueueChannelLinkViewWindow data) {
            // Fetched first because the window title, every column caption and both empty-grid
            // texts come from it.
            Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig langconfig = GetArgument<Brivevan.Cs.App.Zydesk.Features.Language.Config.LanguageConfig>();

            data = new QueueChannelLinkViewWindow();
            data.Text = langconfig.EntryString(LanguageIdentifiers.SwitchWinQueues);
            emptyConnected = langconfig.EntryString(LanguageIdentifiers.SwitchViewEmptyConnected);
            emptyDisconnected = langconfig.EntryString(LanguageIdentifiers.SwitchViewEmptyDisconnected);
            // Starts with the connected text; Init never checks the current connection state, so
            // the grid shows the disconnected text only after a ConnectionStateChanged event
            // reports Disconnected.
            data.ChannelView.EmptyDisplayString = emptyConnected;
            userprovider = GetArgument<UserProvider>();
            CallStatusTranslator callstatustranslator = GetArgument<CallStatusTranslator>();
            SwitchChannelStatusDataProvider statusdataprovider = GetArgument<SwitchChannelStatusDataProvider>();
            Config stringformatter_config = GetArgument<Config>();

            // Subscribing here is the only way rows reach the grid, because Init itself never
            // assigns GridSource; the grid fills when the queue manager first raises the event.
            queuemanager = GetArgument<IStateMachine>().QueueManager;
            queuemanager.VisualizedQueueLinksChanged += new EventHandler(queuemanager_VisibleQueueLinksChanged);
            connectionmananger = GetArgument<IStateMachine>().ConnectionManager;

            // One provider is built from both managers; the first column receives this instance
            // and every later column receives its own Clone().
            QueueChannelLinkProvider queuechannellinkprovider = new QueueChannelLinkProvider(queuemanager, connectionmananger);

            QueueChannelLinkCallerAddressPainter addresspainter = new QueueChannelLinkCallerAddressPainter(data.ChannelView, userprovider);
            QueueChannelLinkAddress calleraddress = new QueueChannelLinkAddress(queuechannellinkprovider,addresspainter);
            calleraddress.Text = langconfig.EntryString(LanguageIdentifiers.CDRaddress);
            data.ChannelView.AddColumn(calleraddress);


            // The number column's painter also takes the active phone-number formatter from the
            // string-formatter config and an icon built from the callback-dial resource.
            QueueChannelLinkCallerNumberPainter calleenumberpainter = new QueueChannelLinkCallerNumberPainter(data.ChannelView, stringformatter_config.PhonenumberActiveFormatter, new GScaleIcon(Resources.queueview_callback_dial));
            QueueChannelLinkCallerNumber callernumber = new QueueChannelLinkCallerNumber(queuechannellinkprovider.Clone(), calleenumberpainter);
            callernumber.Text = langconfig.EntryString(LanguageIdentifiers.CDRnumber);
            data.ChannelView.AddColumn(callernumber);


            QueueChannelLinkCallerNamePainter callernamepainter = new QueueChannelLinkCallerNamePainter(data.ChannelView, userprovider);
            QueueChannelLinkCallerName callername = new QueueChannelLinkCallerName(queuechannellinkprovider.Clone(), callernamepainter);
            callername.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewCallername);
            data.ChannelView.AddColumn(callername);


            QueueChannelLinkDurationPainter durationpainter = new QueueChannelLinkDurationPainter(data.ChannelView);
            QueueChannelLinkDuration duration = new QueueChannelLinkDuration(queuechannellinkprovider.Clone(), durationpainter);
            duration.Text = langconfig.EntryString(LanguageIdentifiers.SwitchCDRduration);
            data.ChannelView.AddColumn(duration);


            QueueChannelLinkQueueNamePainter queuenamepainter = new QueueChannelLinkQueueNamePainter(data.ChannelView);
            QueueChannelLinkQueueName queuename = new QueueChannelLinkQueueName(queuechannellinkprovider.Clone(), queuenamepainter);
            queuename.Text = langconfig.EntryString(LanguageIdentifiers.SwitchMenuChQueue);
            data.ChannelView.AddColumn(queuename);


            QueueChannelLinkStatusPainter statuspainter = new QueueChannelLinkStatusPainter(data.ChannelView, statusdataprovider);
            // The variable is named owner, but it holds the status column, built on the channel
            // status data provider; its layout key below is switch_channelview_owner.
            QueueChannelLinkStatus owner = new QueueChannelLinkStatus(queuechannellinkprovider.Clone(), statuspainter);
            owner.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewOwner);
            data.ChannelView.AddColumn(owner);


            QueueChannelLinkCallerInfoPainter infopainter = new QueueChannelLinkCallerInfoPainter(data.ChannelView);
            QueueChannelLinkCallerInfo info = new QueueChannelLinkCallerInfo(queuechannellinkprovider.Clone(), infopainter);
            info.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelInfo);
            data.ChannelView.AddColumn(info);

            QueueChannelLinkBNumberPainter bnumberpainter = new QueueChannelLinkBNumberPainter(data.ChannelView);
            QueueChannelLinkBNumber bnumber = new QueueChannelLinkBNumber(queuechannellinkprovider.Clone(), bnumberpainter);
            bnumber.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewBnumber);
            data.ChannelView.AddColumn(bnumber);

            QueueChannelLinkNotePainter notepainter = new QueueChannelLinkNotePainter(data.ChannelView);
            QueueChannelLinkNote note = new QueueChannelLinkNote(queuechannellinkprovider.Clone(), notepainter);
            // From this column on, each EntryString call passes an English caption together with
            // the identifier; the earlier columns pass the identifier alone.
            note.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewNote, "Note");
            data.ChannelView.AddColumn(note);
            // Double-clicks on a note cell are forwarded to the window's PassNoteDoubleClicked.
            note.NoteDoubleClicked += data.PassNoteDoubleClicked;


            // This painter receives a fresh GetArgument<UserProvider>() call instead of the
            // userprovider field.
            QueueChannelLinkHistoryPainter historypainter = new QueueChannelLinkHistoryPainter(data.ChannelView, GetArgument<UserProvider>());
            QueueChannelLinkHistory history = new QueueChannelLinkHistory(queuechannellinkprovider.Clone(), historypainter);
            history.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewHistory, "History");
            data.ChannelView.AddColumn(history);
            // History double-clicks go to the same PassNoteDoubleClicked handler as note
            // double-clicks, so the window cannot tell the two sources apart.
            history.HistoryDoubleClicked += data.PassNoteDoubleClicked;

            QueueChannelLinkCallerPriorityPainter priopainter = new QueueChannelLinkCallerPriorityPainter(data.ChannelView, userprovider);
            QueueChannelLinkCallerPriority priority = new QueueChannelLinkCallerPriority(queuechannellinkprovider.Clone(), priopainter);
            priority.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewPriority, "Priority");
            data.ChannelView.AddColumn(priority);

            QueueChannelLinkCallerTitlePainter titlepainter = new QueueChannelLinkCallerTitlePainter(data.ChannelView, userprovider);
            QueueChannelLinkCallerTitle title = new QueueChannelLinkCallerTitle(queuechannellinkprovider.Clone(), titlepainter);
            title.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewCallerTitle, "Title");
            data.ChannelView.AddColumn(title);

            QueueChannelLinkCallerCompanyPainter companypainter = new QueueChannelLinkCallerCompanyPainter(data.ChannelView, userprovider);
            QueueChannelLinkCallerCompany company = new QueueChannelLinkCallerCompany(queuechannellinkprovider.Clone(), companypainter);
            company.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewCompany, "Company");
            data.ChannelView.AddColumn(company);

            QueueChannelLinkCustomerIdPainter custidpainter = new QueueChannelLinkCustomerIdPainter(data.ChannelView, userprovider);
            QueueChannelLinkCustomerId custid = new QueueChannelLinkCustomerId(queuechannellinkprovider.Clone(), custidpainter);
            custid.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewCustId, "Customer ID");
            data.ChannelView.AddColumn(custid);

            QueueChannelLinkCustomerInfoPainter custinfopainter = new QueueChannelLinkCustomerInfoPainter(data.ChannelView, userprovider);
            QueueChannelLinkCustomerInfo custinfo = new QueueChannelLinkCustomerInfo(queuechannellinkprovider.Clone(), custinfopainter);
            custinfo.Text = langconfig.EntryString(LanguageIdentifiers.SwitchChannelviewCustInfo, "Customer Information");
            data.ChannelView.AddColumn(custinfo);


            // The form and layout handler are fetched only after all columns exist, because the
            // registrations below need the column objects.
            IZydeskForm iyourownform = GetArgument<IZydeskForm>();
            Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layouthandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();

            // Registering the window as an MDI child returns the tool-strip item provider that the
            // MDI layout handler needs; the cast to MdiMainForm throws InvalidCastException if the
            // form is not one.
            ToolStripItemProvider itemprovider = iyourownform.RegisterMdiChildForm(data, "switch_queue_channel_link_view_window");
            layouthandler.Register(new MdiChildLayoutHandler(itemprovider, data, (MdiMainForm)iyourownform, "mdiform_switch_channellinkwindow"));
            // Each column is registered with its own key in the Switch layout family; renaming a
            // key would detach the column from whatever the layout handler has stored under the
            // old one.
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(callernumber, "switch_channelview_call", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(queuename, "switch_channelview_queue", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(duration, "switch_channelview_duration", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(owner, "switch_channelview_owner", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(info, "switch_channelview_info", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(calleraddress, "switch_channelview_calleraddress", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(callername, "switch_channelview_callername", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(bnumber, "switch_channelview_bnumber", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(note, "switch_channelview_note", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(history, "switch_channelview_history", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(priority, "switch_channelview_priority", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(title, "switch_channelview_callertitle", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(company, "switch_channelview_company", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(custid, "switch_channelview_custid", LayoutFamily.Switch));
            layouthandler.Register(new GridColumnLayoutHandler<SwitchChannelQueueLink>(custinfo, "switch_channelview_custinfo", LayoutFamily.Switch));
            // Besides the columns, the grid's designer is registered twice: once for its layout
            // and once, under a separate key, for its size modifier.
            layouthandler.Register(new ControlDesignerLayoutHandler(data.ChannelView.Designer,"switch_channelview_designer"));
            layouthandler.Register(new ControlDesignerLayoutSizeModifier(data.ChannelView.Designer, "switch_channelview_designer_sizemod"));
            // This pair of handlers switches painting off before a layout set is applied and back
            // on afterwards.
            layouthandler.BeforeLoadItems += new TagEventHandler<LayoutHandler, Layoutset>(layouthandler_BeforeLoadItems);
            layouthandler.ItemsLoaded += new TagEventHandler<LayoutHandler, Layoutset>(layouthandler_ItemsLoaded);
            // Subscribed last, after the window and every column are fully set up.
            connectionmananger.ConnectionStateChanged += new EventHandler(connectionmananger_ConnectionStateChanged);

            // The skin provider's calls chain, so one statement registers the window as an
            // MdiChildForm and its grid as an IGridSkin.
            GetArgument< SkinProvider>()
                .Register<MdiChildForm>(data)
                .Register<IGridSkin>(data.ChannelView);

        }


        /// <summary>
        /// Only Disconnected selects the disconnected text; any other state counts as connected.
        /// Both branches invalidate the grid and then set the empty-grid text.
        /// </summary>
        void connectionmananger_ConnectionStateChanged(object sender, EventArgs e) {
            if (connectionmananger.ConnectionState == ConnectionState.Disconnected) {
                TData.ChannelView.Invalidate();
                TData.ChannelView.EmptyDisplayString = emptyDisconnected;
            } else {
                TData.ChannelView.Invalidate();
                TData.ChannelView.EmptyDisplayString = emptyConnected;
            }
        }


        /// <summary>
        /// Turning painting off keeps the grid from repainting after each column setting while a
        /// layout set is applied.
        /// </summary>
        private void layouthandler_BeforeLoadItems(LayoutHandler sender, TagEventArgs<Layoutset> e) {
            TData.ChannelView.PaintEnabled = false;
        }


        /// <summary>
        /// Painting is switched back on only here, when the layout handler raises ItemsLoaded.
        /// </summary>
        private void layouthandler_ItemsLoaded(LayoutHandler sender, TagEventArgs<Layoutset> e) {
            TData.ChannelView.PaintEnabled = true;
        }


        /// <summary>
        /// Each event replaces the grid source's collection with the queue manager's current
        /// VisualizedQueueLinks as a whole; rows are never added or removed one by one.
        /// </summary>
        private void queuemanager_VisibleQueueLinksChanged(object sender, EventArgs e) {
            TData.ChannelView.GridSource.Collection = queuemanager.VisualizedQueueLinks;
        }


    }
}
