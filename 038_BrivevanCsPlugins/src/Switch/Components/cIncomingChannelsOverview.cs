/*
 * Builds the incoming channels window: a host form around a channel grid view whose columns come
 * from a shared dictionary of ColumnConfig entries, all headed with localized text. Init fills
 * that dictionary, creates the view and host, and, when a main form is available, registers the
 * window and this component with the layout handler. Saved column state arrives through
 * RestoreLayout as JSON, while SaveLayout writes the whole dictionary back. The useLegacy flag
 * links RestoreLayout to OnItemsLoaded: if no usable JSON was restored by the time layout items
 * finish loading, LegacyRestore maps the older per-column "index;visible" settings onto the new
 * columns. IncomingChannelsLanguage supplies every caption with an English fallback text.
 */
using StateMachine;
using StateMachine.StateMachineHelpers;

using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview;
using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.ViewModels;
using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.Views;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;

using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;

using System;
using cConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components.cConfig;

namespace Brivevan.Cs.Plugins.Switch.Components
{
	public class cIncomingChannelsOverview : FeatureComponent<IncomingChannelsHost>, IJsonLayoutHandler
	{

        /// <summary>
        /// Set only in Init when a main form exists; OnItemsLoaded and LegacyRestore use it, and
        /// they only run through the ItemsLoaded subscription made in that same branch.
        /// </summary>
        private Brivevan.Cs.Mod.ZydeskUser.LayoutHandler layouthandler;

        /// <summary>
        /// Must be assigned before InitColumnConfig runs, because every column header is read from
        /// it there.
        /// </summary>
        private IncomingChannelsLanguage lang;

        /// <summary>
        /// Keyed by column; the same instance is handed to the main view, and both restore paths
        /// change the existing ColumnConfig objects in place rather than replacing entries.
        /// </summary>
        private Dictionary<IncomingChannelColumn, ColumnConfig> ColumnConfigs;

        /// <summary>
        /// Starts true so the legacy path applies when RestoreLayout is never called; RestoreLayout
        /// clears it only for non-empty JSON that parses without throwing.
        /// </summary>
        private bool useLegacy = true; 

		/// <summary>
		/// The eight types requested here are exactly those that Init later reads with GetArgument.
		/// </summary>
		public cIncomingChannelsOverview()
			: base(FeatureLicense.EnhancedPerformanceMetrics)
		{
			RequireFeatureComponent<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
			RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
			RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            
			RequireFeatureComponent<SkinProvider, cSkinProvider>();
            
			RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config, cConfig>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            
            RequireFeatureComponent<ChannelTargetManager, cChannelTargetManager>();
        }

		/// <summary>
		/// Order matters: lang must exist before InitColumnConfig reads headers, and the column
		/// dictionary must exist before it is passed to the view constructor.
		/// </summary>
		protected override void Init(out IncomingChannelsHost data)
		{

            lang = new IncomingChannelsLanguage(GetArgument<LanguageConfig>());
            // The phone number formatter for grid cells is taken from the string formatter config
            // and passed straight to the view.
            StringFormatter pnf = GetArgument<Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config>().PhonenumberGridFormatter;

            InitColumnConfig();

            var mainView = new IncomingChannelsMainView(
                GetArgument<StateMachine.StateMachine>(),
                GetArgument<ChannelTargetManager>(),
                GetArgument<UserProvider>(),
                pnf,
                lang,
                ColumnConfigs);

            // The window title is read once here; a later change in language config does not
            // update it.
            data = new IncomingChannelsHost(mainView)
			{
				Text = lang.IncomingChannelsOverviewTitle,
			};

			// Without a main form the host is still created and returned, but no layout, menu or
			// skin registration happens and no legacy restore is ever triggered.
			var mdiMainForm = GetArgument<IZydeskForm>();
			if (mdiMainForm != null)
			{
				// The "as" cast leaves Owner null if the form is not a ZydeskForm, whereas the
				// explicit MdiMainForm cast below throws InvalidCastException when Form is of
				// another type.
				data.Owner = (mdiMainForm as Brivevan.Cs.App.Zydesk.Features.MainForm.ZydeskForm);
				layouthandler = GetArgument<Brivevan.Cs.Mod.ZydeskUser.LayoutHandler>();

				// Registering the child window returns the tool strip item provider that the
				// window layout handler below needs.
				ToolStripItemProvider stiprovider = mdiMainForm.RegisterMdiChildForm(data, "switch_queue_channel_link_view_window");
				layouthandler.Register(new MdiChildLayoutHandler(stiprovider, data, (MdiMainForm)mdiMainForm.Form, "mdiform_switch_channellinkwindow"));
                // Passes this component, whose RestoreLayout and SaveLayout implement
                // IJsonLayoutHandler, so column state is stored under this key as a window-family
                // layout.
                layouthandler.Register(new JsonLayoutHandler(this, LayoutFamily.Window, "incoming_channels_overview"));

                // Subscribed after both registrations; the handler decides between JSON and legacy
                // restore once items have loaded.
                layouthandler.ItemsLoaded += OnItemsLoaded;
                GetArgument<SkinProvider>().Register<MdiChildForm>(data);
			}
		}

        /// <summary>
        /// Unsubscribes itself first, so it runs at most once per component even if ItemsLoaded
        /// fires again. Legacy restore runs only if useLegacy is still true, that is, when
        /// RestoreLayout got no usable JSON before this event.
        /// </summary>
        private void OnItemsLoaded(Brivevan.Cs.Lib.Windows.Forms.LayoutHandler sender, TagEventArgs<Layoutset> e)
        {
            layouthandler.ItemsLoaded -= OnItemsLoaded;
            if (useLegacy)
            {
                LegacyRestore();
            }
        }

        /// <summary>
        /// Default layout: 19 columns with indexes 0 to 18 in insertion order. ChannelWaitTime and
        /// OriginatorNumber are marked IsEnabled = false, and OriginatorNumber is also forced
        /// visible; other flags keep ColumnConfig's own defaults. Add throws on a duplicate key, so
        /// each column may appear only once.
        /// </summary>
        private void InitColumnConfig()
        {
            ColumnConfigs = new Dictionary<IncomingChannelColumn, ColumnConfig>();
            ColumnConfigs.Add(IncomingChannelColumn.ChannelType, new ColumnConfig { HeaderText = lang.ChannelTypeColumnHeader, Index = 0 });
            ColumnConfigs.Add(IncomingChannelColumn.QueueName, new ColumnConfig { HeaderText = lang.QueueNameColumnHeader, Index = 1 });
            ColumnConfigs.Add(IncomingChannelColumn.ChannelStatus, new ColumnConfig { HeaderText = lang.ChannelStatusColumnHeader, Index = 2 });
            ColumnConfigs.Add(IncomingChannelColumn.ChannelInitiation, new ColumnConfig { HeaderText = lang.ChannelInitiationTimeColumnHeader, Index = 3 });
            ColumnConfigs.Add(IncomingChannelColumn.ChannelWaitTime, new ColumnConfig { HeaderText = lang.ChannelWaitTimeColumnHeader, IsEnabled = false,Index = 4 });
            ColumnConfigs.Add(IncomingChannelColumn.ChannelHistory, new ColumnConfig { HeaderText = lang.ChannelHistoryColumnHeader, Index = 5 });
            ColumnConfigs.Add(IncomingChannelColumn.ChannelNote, new ColumnConfig { HeaderText = lang.ChannelNoteColumnHeader, Index = 6 });
            ColumnConfigs.Add(IncomingChannelColumn.IncomingEndpoint, new ColumnConfig { HeaderText = lang.IncomingEndpointColumnHeader, Index = 7 });
            ColumnConfigs.Add(IncomingChannelColumn.OriginatorName, new ColumnConfig { HeaderText = lang.OriginatorNameColumnHeader, Index = 8 });
            ColumnConfigs.Add(IncomingChannelColumn.OriginatorNumber, new ColumnConfig { HeaderText = lang.OriginatorNumberColumnHeader, IsVisible = true, IsEnabled = false, Index = 9 });
            ColumnConfigs.Add(IncomingChannelColumn.Title, new ColumnConfig { HeaderText = lang.TitleColumnHeader ,Index = 10});
            ColumnConfigs.Add(IncomingChannelColumn.Company, new ColumnConfig { HeaderText = lang.CompanyColumnHeader, Index = 11 });
            ColumnConfigs.Add(IncomingChannelColumn.City, new ColumnConfig { HeaderText = lang.CityColumnHeader, Index = 12 });
            ColumnConfigs.Add(IncomingChannelColumn.Address, new ColumnConfig { HeaderText = lang.AddressColumnHeader, Index = 13 });
            ColumnConfigs.Add(IncomingChannelColumn.CustomerId, new ColumnConfig { HeaderText = lang.CustomerIdColumnHeader, Index = 14 });
            ColumnConfigs.Add(IncomingChannelColumn.CustomerInfo, new ColumnConfig { HeaderText = lang.CustomerInfoColumnHeader, Index = 15 });
            ColumnConfigs.Add(IncomingChannelColumn.Info, new ColumnConfig { HeaderText = lang.InfoColumnHeader, Index = 16 });
            ColumnConfigs.Add(IncomingChannelColumn.Priority, new ColumnConfig { HeaderText = lang.PriorityColumnHeader, Index = 17 });
            ColumnConfigs.Add(IncomingChannelColumn.QueueWeight, new ColumnConfig { HeaderText = lang.QueueWeightColumnHeader, Index = 18 });
        }

        /// <summary>
        /// An empty string, null or the literal "null" (what SaveLayout produces for a null
        /// dictionary) counts as no layout and re-enables the legacy path.
        /// </summary>
        public void RestoreLayout(string jsonLayout)
        {
            try
            {
                if (!string.IsNullOrEmpty(jsonLayout) && jsonLayout != "null")
                {
                    // Cleared before parsing; if deserialization throws, the catch below sets it
                    // back to true, so a broken JSON layout falls back to legacy restore.
                    useLegacy = false;
                    
                    IDictionary<IncomingChannelColumn, ColumnConfig> data = JsonConvert.DeserializeObject<Dictionary<IncomingChannelColumn, ColumnConfig>>(jsonLayout);

                    // A valid but empty object such as "{}" leaves useLegacy false and changes no
                    // column, so the legacy layout is skipped in that case too.
                    if (data != null && data.Any())
                    {
                        foreach (var kvp in data)
                        {
                            ColumnConfig columnConfig = null;
                            // Keys not present in the default dictionary are ignored, and only
                            // IsVisible, Index and Width are copied. HeaderText and IsEnabled
                            // therefore keep the values InitColumnConfig set, so headers stay in
                            // the current language.
                            if (ColumnConfigs.TryGetValue(kvp.Key, out columnConfig))
                            {
                                columnConfig.IsVisible = kvp.Value.IsVisible;
                                columnConfig.Index = kvp.Value.Index;
                                columnConfig.Width = kvp.Value.Width;
                            }
                        }
                    } 
                }
                else
                {
                    useLegacy = true;
                }
            }
            catch
            {
                useLegacy = true;
            }
        }

        /// <summary>
        /// Serializes every field of every column, including headers; RestoreLayout reads back only
        /// visibility, index and width.
        /// </summary>
        public string SaveLayout()
        {
            return JsonConvert.SerializeObject(ColumnConfigs);
        }


        /// <summary>
        /// Reads the older per-key layout settings and applies them to the new columns. Each legacy
        /// value is expected as "index;visible". Any exception is swallowed, and changes already
        /// made to earlier columns stay in place.
        /// </summary>
        private void LegacyRestore()
        {
            try
            {
                // The sixteen keys asked for from the legacy store; each one has a case in the
                // switch below.
                List<string> legacyColumnItems = new List<string>()
                {
                    "switch_channelview_call",
                    "switch_channelview_queue",
                    "switch_channelview_duration",
                    "switch_channelview_owner",
                    "switch_channelview_info",
                    "switch_channelview_callername",
                    "switch_channelview_calleraddress",
                    "switch_channelview_bnumber",
                    "switch_channelview_note",
                    "switch_channelview_history",
                    "switch_channelview_priority",
                    "switch_channelview_callertitle",
                    "switch_channelview_company",
                    "switch_channelview_custid",
                    "switch_channelview_custinfo",
                    "switch_channelview_queueweight"
                };

                var result = layouthandler.RetrieveLegacyLayout(legacyColumnItems);

                // The City and ChannelInitiation hiding at the end also depends on this check, so
                // nothing at all changes when there is no legacy data.
                if (result != null && result.Any())
                {
                    foreach (var kvp in result)
                    {

                        IncomingChannelColumn? mappedColumn = null;
                        // Translates a legacy key to its new column; an unknown key leaves
                        // mappedColumn null and the entry is skipped. ChannelType,
                        // ChannelInitiation and City have no legacy key here.
                        switch (kvp.Key)
                        {
                            case "switch_channelview_call":
                                mappedColumn = IncomingChannelColumn.OriginatorNumber;
                                break;
                            case "switch_channelview_queue":
                                mappedColumn = IncomingChannelColumn.QueueName;
                                break;
                            case "switch_channelview_duration":
                                mappedColumn = IncomingChannelColumn.ChannelWaitTime;
                                break;
                            case "switch_channelview_owner":
                                mappedColumn = IncomingChannelColumn.ChannelStatus;
                                break;
                            case "switch_channelview_callername":
                                mappedColumn = IncomingChannelColumn.OriginatorName;
                                break;
                            case "switch_channelview_info":
                                mappedColumn = IncomingChannelColumn.Info;
                                break;
                            case "switch_channelview_calleraddress":
                                mappedColumn = IncomingChannelColumn.Address;
                                break;
                            case "switch_channelview_bnumber":
                                mappedColumn = IncomingChannelColumn.IncomingEndpoint;
                                break;
                            case "switch_channelview_note":
                                mappedColumn = IncomingChannelColumn.ChannelNote;
                                break;
                            case "switch_channelview_history":
                                mappedColumn = IncomingChannelColumn.ChannelHistory;
                                break;
                            case "switch_channelview_priority":
                                mappedColumn = IncomingChannelColumn.Priority;
                                break;
                            case "switch_channelview_queueweight":
                                mappedColumn = IncomingChannelColumn.QueueWeight;
                                break;
                            case "switch_channelview_callertitle":
                                mappedColumn = IncomingChannelColumn.Title;
                                break;
                            case "switch_channelview_company":
                                mappedColumn = IncomingChannelColumn.Company;
                                break;
                            case "switch_channelview_custid":
                                mappedColumn = IncomingChannelColumn.CustomerId;
                                break;
                            case "switch_channelview_custinfo":
                                mappedColumn = IncomingChannelColumn.CustomerInfo;
                                break;
                            default:
                                break;
                        }

                        if (mappedColumn != null)
                        {
                            ColumnConfig columnConfig;
                            if (ColumnConfigs.TryGetValue(mappedColumn.Value, out columnConfig))
                            {
                                // Defaults used when the parameter is malformed: with index -1 and
                                // visible true, neither branch below changes the column.
                                int index = -1;
                                bool visible = true;

                                // Example: "3;true" gives index 3 and visible true; "x;false"
                                // keeps index -1 but sets visible false. A value without exactly
                                // one ';' is left at the defaults.
                                var parts = kvp.Value.LayoutParam.Split(';');
                                if (parts.Length == 2)
                                {
                                    int tempIndex; 
                                    if (int.TryParse(parts[0], out tempIndex))
                                    {
                                        index = tempIndex;
                                    }

                                    bool tempVisible; 
                                    if (bool.TryParse(parts[1], out tempVisible))
                                    {
                                        visible = tempVisible;
                                    }
                                }

                                // A hidden legacy column only loses visibility and keeps its
                                // default index. ChannelWaitTime is never hidden by this step.
                                if (!visible)
                                {
                                    if (mappedColumn.Value != IncomingChannelColumn.ChannelWaitTime)
                                    {
                                        columnConfig.IsVisible = false;
                                    }
                                } else
                                {
                                    if (index != -1)
                                    {
                                        // The legacy position is shifted by one, so legacy index 0
                                        // becomes 1 while ChannelType, which has no legacy key,
                                        // keeps its default index 0. Example: "4;true" sets Index
                                        // to 5.
                                        columnConfig.Index = index + 1;
                                    }
                                }
                            }
                        }
                    }

                    ColumnConfig legacyColumn;
                    // Applied after the loop whenever legacy data existed, so these two columns
                    // end up hidden regardless of the individual entries.
                    if (ColumnConfigs.TryGetValue(IncomingChannelColumn.City, out legacyColumn))
                    {
                        legacyColumn.IsVisible = false;
                    }

                    ColumnConfig waittimecolumnn;
                    if (ColumnConfigs.TryGetValue(IncomingChannelColumn.ChannelInitiation, out waittimecolumnn))
                    {
                        waittimecolumnn.IsVisible = false;
                    }
                }
            }
            catch
            {

            }
        }

    }

    /// <summary>
    /// Each caption is an expression-bodied property, so it looks up language config on every read
    /// and falls back to the given English text when EntryString uses its default.
    /// </summary>
    public class IncomingChannelsLanguage : IIncomingChannelsOverviewLang
    {
        private LanguageConfig languageConfig;

        public IncomingChannelsLanguage(LanguageConfig languageConfig)
        {
            this.languageConfig = languageConfig;
        }

        /// <summary>
        /// The window title and the "Select Top" label, both used by the overview window.
        /// </summary>
        public string IncomingChannelsOverviewTitle => languageConfig.EntryString(LanguageIdentifiers.IncomingChannelOverviewTitle, "Incoming Channels");
        public string IncomingChannelsOverviewSelectTop => languageConfig.EntryString(LanguageIdentifiers.IncomingChannelsOverviewSelectTop, "Select Top");

        /// <summary>
        /// Column headers; InitColumnConfig reads each of these once, so the grid headers reflect
        /// the language at Init time.
        /// </summary>
        public string ChannelTypeColumnHeader => languageConfig.EntryString(LanguageIdentifiers.ChannelTypeColumnHeader, "Channel Type");
        public string QueueNameColumnHeader => languageConfig.EntryString(LanguageIdentifiers.QueueNameColumnHeader, "Queue Name");
        public string ChannelStatusColumnHeader => languageConfig.EntryString(LanguageIdentifiers.ChannelStatusColumnHeader, "Status");
        public string ChannelInitiationTimeColumnHeader => languageConfig.EntryString(LanguageIdentifiers.ChannelInitiationTimeColumnHeader, "Initiation Time");
        public string ChannelWaitTimeColumnHeader => languageConfig.EntryString(LanguageIdentifiers.ChannelWaitTimeColumnHeader, "Wait Time");
        public string ChannelHistoryColumnHeader => languageConfig.EntryString(LanguageIdentifiers.ChannelHistoryColumnHeader, "Channel History");
        public string ChannelNoteColumnHeader => languageConfig.EntryString(LanguageIdentifiers.ChannelNoteColumnHeader, "Channel Note"); 
        public string IncomingEndpointColumnHeader => languageConfig.EntryString(LanguageIdentifiers.IncomingEndpointColumnHeader, "Called Number");
        public string OriginatorNameColumnHeader => languageConfig.EntryString(LanguageIdentifiers.OriginatorNameColumnHeader, "Name");
        public string OriginatorNumberColumnHeader => languageConfig.EntryString(LanguageIdentifiers.OriginatorNumberColumnHeader, "Number");
        public string TitleColumnHeader => languageConfig.EntryString(LanguageIdentifiers.TitleColumnHeader, "Title");
        public string CompanyColumnHeader => languageConfig.EntryString(LanguageIdentifiers.CompanyColumnHeader, "Company");
        public string CityColumnHeader => languageConfig.EntryString(LanguageIdentifiers.CityColumnHeader, "City");
        public string AddressColumnHeader => languageConfig.EntryString(LanguageIdentifiers.AddressColumnHeader, "Address");
        
        public string CustomerIdColumnHeader => languageConfig.EntryString(LanguageIdentifiers.CustomerIdColumnHeader, "Customer ID");
        public string CustomerInfoColumnHeader => languageConfig.EntryString(LanguageIdentifiers.CustomerInfoColumnHeader, "Customer Information");
        public string InfoColumnHeader => languageConfig.EntryString(LanguageIdentifiers.InfoColumnHeader, "Info");
        public string PriorityColumnHeader => languageConfig.EntryString(LanguageIdentifiers.PriorityColumnHeader, "Priority");
        public string QueueWeightColumnHeader => languageConfig.EntryString(LanguageIdentifiers.QueueWeightColumnHeader, "Weight");

        /// <summary>
        /// Status and state texts that the view uses for connection state, empty lists and channel
        /// states.
        /// </summary>
        public string Disconnected => languageConfig.EntryString(LanguageIdentifiers.Disconnected, "Disconnected from ClientManager");
        public string NotLoggedIn => languageConfig.EntryString(LanguageIdentifiers.NotLoggedIn, "Not logged in");
        public string NoChannels => languageConfig.EntryString(LanguageIdentifiers.NoChannels, "No Channels");
        public string Dialout => languageConfig.EntryString(LanguageIdentifiers.DialoutText, "Dialout");
        public string OnBehalfOfText => languageConfig.EntryString(LanguageIdentifiers.OnBehalfOfText, "On behalf of");
        public string Note => languageConfig.EntryString(LanguageIdentifiers.Note, "Note");
        public string ChannelStatusNew => languageConfig.EntryString(LanguageIdentifiers.ChannelNew, "New");
        public string ChannelStatusOfferring => languageConfig.EntryString(LanguageIdentifiers.ChannelOffering, "Offering");
        public string ChannelStatusOfferringFailed => languageConfig.EntryString(LanguageIdentifiers.ChannelOfferFailed, "Offer failed");
        public string ChannelStatusTransferSucceess => languageConfig.EntryString(LanguageIdentifiers.ChannelTransferSucceeded, "Transfer Succeeded");
        public string ChannelStatusTransferFailed => languageConfig.EntryString(LanguageIdentifiers.ChannelTransferFailed, "Transfer Failed");
        public string ChannelStatusTransferWithdrawn => languageConfig.EntryString(LanguageIdentifiers.ChannelTransferWithdrawn, "Transfer Withdrawn");
        /// <summary>
        /// The only caption here with no fallback text passed, so its result depends entirely on
        /// EntryString's behaviour for this identifier.
        /// </summary>
        public string ChannelStatusOrigin => languageConfig.EntryString(LanguageIdentifiers.ChannelOrigin);
        public string ChannelStatusCampSuccess => languageConfig.EntryString(LanguageIdentifiers.ChannelCampSucceeded, "Camp Succeeded");
        public string ChannelStatusCampReturned => languageConfig.EntryString(LanguageIdentifiers.ChannelCampReturned, "Camp Returned");
        public string ChannelStatusCampFailed => languageConfig.EntryString(LanguageIdentifiers.ChannelCampFailed, "Camp Failed");
        public string ChannelStatusCampTimeout => languageConfig.EntryString(LanguageIdentifiers.ChannelCampFailed, "Camp Failed");
        public string ChannelStatusCampWithdrawn => languageConfig.EntryString(LanguageIdentifiers.ChannelCampWithdrawn, "Camp Withdrawn");
        /// <summary>
        /// Labels for queue choice and channel handling modes in the view.
        /// </summary>
        public string DialoutQueue => languageConfig.EntryString(LanguageIdentifiers.SwitchSelectTelTargetFormDialoutQueue, "Dialout Queue");
        public string ChannelOffering => languageConfig.EntryString(LanguageIdentifiers.ChannelOffering2, "Channel Offering");
        public string HandlingChannel => languageConfig.EntryString(LanguageIdentifiers.HandlingChannel, "Handling Channel");
        public string AutomaticSelection => languageConfig.EntryString(LanguageIdentifiers.AutomaticSelection, "Automatic Selection");
        public string ManualSelection => languageConfig.EntryString(LanguageIdentifiers.ManualSelection, "Manual Selection");

    }

}
