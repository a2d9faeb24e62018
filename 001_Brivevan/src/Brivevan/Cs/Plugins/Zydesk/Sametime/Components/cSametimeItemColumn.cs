/*
 * Connects the Sametime presence column to the user grid. Init fetches the dependencies declared
 * in the constructor and builds a DataProvider from the configured host plus the user's
 * credentials and JVM path. It then registers the column and its layout and starts the provider if
 * the setting is on. isEnabled remembers whether the provider was started, so a settings change
 * starts or stops it only on a real transition. While the provider runs, grid invalidations
 * restart a one-shot timer whose expiry passes the current view to the provider. Closing the
 * application shuts the provider down.
 */
using System;
using System.Windows.Forms;
using Brivevan.Cs.Mod.Sametime;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.Plugins.Zydesk.Sametime;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using System.Timers;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Misc.Component;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Sametime.Components
{
    class cSametimeItemColumn : FeatureComponent<SametimeItemColumn>
    {
        static string logId = "SametimeItemColumn";

        IGant<User> gant;
        DataProvider provider;
        SametimeConfig config;
        LanguageConfig langconf;
        System.Timers.Timer gcTimer;
        global::Brivevan.Cs.App.Zydesk.Features.MainForm.ConnectionStatus connectionStatus;
        MiscData misc;
        
        /// <summary>
        /// Holds config.Enabled as it was at the last start/stop decision; config_configChanged
        /// compares it with the new value to detect an off-to-on or on-to-off change.
        /// </summary>
        bool isEnabled;

        /// <summary>
        /// Each Require call pairs a value type with the component that produces it; Init reads the
        /// same types back through GetArgument.
        /// </summary>
        public cSametimeItemColumn()
            : base(FeatureLicense.Sametime)
        {
            RequireFeatureComponent<IGant<User>, cGant>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireBackendComponent<ZUserSource, cZUserSource>();
            RequireFeatureComponent<SametimeConfig, cSametimeConfig>();
            RequireFeatureComponent<global::Brivevan.Cs.App.Zydesk.Features.MainForm.ConnectionStatus, cConnectionStatus>();
            RequirePreComponent<MiscData, cMiscData>();
            RequirePreComponent<global::Brivevan.Cs.App.Zydesk.Controller.Controller, global::Brivevan.Cs.App.Zydesk.Controller.Components.cController>();
            RequireBackendComponent<ConfReader, cConfReader>();
        }
        protected override void Init(out SametimeItemColumn data)
        {
            gant = GetArgument<IGant<User>>();
            Mod.ZydeskUser.LayoutHandler layoutHandler = GetArgument<Mod.ZydeskUser.LayoutHandler>();
            langconf = GetArgument<LanguageConfig>();
            ZUserSource userSource = GetArgument<ZUserSource>();
            bool loggedIn = userSource.IsLoggedIn;
            config = GetArgument<SametimeConfig>();
            connectionStatus = GetArgument<global::Brivevan.Cs.App.Zydesk.Features.MainForm.ConnectionStatus>();
            misc = GetArgument<MiscData>();
            // Only the host comes from the sametime.presence file section; username, password and
            // JVM path come from the user-editable SametimeConfig terminals.
            ConfSection<ConfSametime> sametimeconf = GetArgument<ConfReader>().GetSametimeConfig();

            provider = new DataProvider(sametimeconf[ConfSametime.Host], config.Username, config.Password, config.JvmPath, new ConnectionLanguage(langconf));
            SametimeGridColumnPainter painter = new SametimeGridColumnPainter(langconf);

            data = new SametimeItemColumn(provider, painter);

            // AutoReset is false, so the timer fires once, 20000 ms after its latest Start, rather
            // than repeating.
            gcTimer = new System.Timers.Timer(20000);
            gcTimer.AutoReset = false;
            gcTimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(gcTimer_Elapsed).Invoke;

            // Text is the localized header, while TextId is a fixed key that stays the same across
            // languages; the layout handler below is registered under that key.
            data.Text = langconf.EntryString(LanguageIdentifiers.gantcolumnSametimePresence);
            data.TextId = "gantcolumnSametimePresence";
            gant.RegisterColumn(data);

            provider.EventReceived += provider_EventReceived;

            layoutHandler.Register(new GridColumnLayoutHandler<User>(data, data.TextId, LayoutFamily.Unlocked));

            // The handler is subscribed before the initial start decision, so later Apply events
            // can start or stop the provider from whichever state is chosen here.
            config.configChanged += new EventHandler(config_configChanged);
            if (config.Enabled)
            {
                StartProvider();
                isEnabled = true;
            }
            else
                isEnabled = false;

            GetArgument<global::Brivevan.Cs.App.Zydesk.Controller.Controller>().ApplicationClose += new EventHandler(cSametimeItemColumn_ApplicationClose);
        }

        void cSametimeItemColumn_ApplicationClose(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("CloseItem", "cSametimeItemColumn_ApplicationClose: provider.Shutdown()");
            provider.Shutdown();
        }

        /// <summary>
        /// Stop followed by Start resets the countdown: invalidations at 0 s and 15 s make the
        /// timer fire at 35 s, so collection waits until invalidations pause for 20 s.
        /// </summary>
        void gant_CurrentViewChanged(object sender, EventArgs e)
        {
            gcTimer.Stop();
            gcTimer.Start();
        }

        void gcTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The elapsed event arrives off the UI thread; if the main window's control needs
            // invocation, the handler queues itself onto the UI thread and returns, and that
            // second call does the work. If no control is found for the handle, the work runs on
            // the timer thread.
            Control c = Control.FromHandle(Win32Window.CurrentHandle.Handle);
            try
            {
                if (c != null && c.InvokeRequired)
                {
                    c.BeginInvoke(new ElapsedEventHandler(gcTimer_Elapsed), sender, e);
                    return;
                }

                Log.LogOkLowLevel(logId, "Garbage collecting Sametime data");
                provider.SetCollection(gant.CurrentView);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "gcTimer_Elapsed: Failed", ex);
            }
        }

        /// <summary>
        /// Starts the provider connection, shows it in the connection status display and begins
        /// restarting the collection timer on grid invalidations.
        /// </summary>
        void StartProvider()
        {
            provider.Init();
            connectionStatus.RegisterConnection(provider);
            gant.Grid.InvalidatedFromTimer += gant_CurrentViewChanged;
        }

        /// <summary>
        /// Reverses the status registration and the invalidation subscription made by
        /// StartProvider.
        /// </summary>
        void StopProvider()
        {
            gant.Grid.InvalidatedFromTimer -= gant_CurrentViewChanged;
            connectionStatus.DeregisterConnection(provider);
        }

        void config_configChanged(object sender, EventArgs e)
        {
            // New credentials and JVM path are passed to the provider on every Apply, even when
            // Enabled has not changed.
            provider.updateConfig(config.Username, config.Password, config.JvmPath);
            if (config.Enabled == true)
            {
                if (isEnabled == false)
                    StartProvider();
            }
            else
            {
                if (isEnabled == true)
                    StopProvider();
            }
            isEnabled = config.Enabled;
        }

        /// <summary>
        /// Redraws the grid carried by the event, so newly received presence data is repainted.
        /// </summary>
        void provider_EventReceived(object sender, DataProviderEventArgs e)
        {
            e.UserGrid.Invalidate();
        }
        /// <summary>
        /// Supplies localized connection status texts to the DataProvider; each property looks its
        /// string up in langconf on every read.
        /// </summary>
        class ConnectionLanguage : DataProvider.Language
        {
            LanguageConfig langconf;

            public ConnectionLanguage(LanguageConfig langconf)
            {
                this.langconf = langconf;
            }

            string DataProvider.Language.Connected
            {
                get { return langconf.EntryString(LanguageIdentifiers.conStatusConnected); }
            }

            string DataProvider.Language.Disconnected
            {
                get { return langconf.EntryString(LanguageIdentifiers.conStatusDisconnected); }
            }

            string DataProvider.Language.JvmNotFound
            {
                get { return langconf.EntryString(LanguageIdentifiers.sametimeJVMNotFound); }
            }
        }
    }
}
