/*
 * Runs the call-action engine (an ActionController plus its own Logger) as a feature component
 * that requires the CallAction license. It starts and stops that engine from a tray menu item,
 * restarts it when the configuration raises RestartListners, and stops it on application close.
 * Init collects the required components and subscribes the handlers. The first non-null operator
 * user for the own DN creates the CallAction object, feeds its device messages into the
 * controller's event queue and tries to start the engine. Later operator users are passed to
 * DoCallAction instead.
 */
using System;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.CallAction;
using Brivevan.Cs.Mod.CallAction.device;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.action;

using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;

namespace Brivevan.Cs.App.Zydesk.Features.CallAction.Components
{
    class cCallAction : FeatureComponent<cCallAction>
    {
        /// <summary>
        /// Supplies the start/stop menu item, the call-action configuration and the taskbar
        /// notifier used by Start.
        /// </summary>
        cCallActionConfig config;
        ActionController actionController;
        /// <summary>
        /// Stays null until the first non-null operator user arrives, so it also marks whether the
        /// engine has been started automatically.
        /// </summary>
        Brivevan.Cs.App.Zydesk.Features.CallAction.CallAction callAction;
        LanguageConfig lang;
        CallCenterUserProvider callcenteruserprovider;

        public cCallAction()
            : base ( new FeatureLicense[] { FeatureLicense.CallAction } )
        {
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<cCallActionConfig, cCallActionConfig>();
            RequirePreComponent<Controller.Controller, cController>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
        }

        /// <summary>
        /// The ActionController is created before the operator subscription, so Start, Stop and the
        /// close handler find it in place.
        /// </summary>
        protected override void Init(out cCallAction data)
        {
            config = GetArgument<cCallActionConfig>();

            lang = GetArgument<LanguageConfig>();
            OperatorGenerator og = GetArgument<OperatorGenerator>();
            Controller.Controller cont = GetArgument<Controller.Controller>();

            config.StartStopCallActionTSMenuItem.Click += new EventHandler(startStopCallAction_Click);
            ((CallActionConfiguration)config.Config).RestartListners += new CallActionConfigEventHandler(Config_RestartListners);
            cont.ApplicationClose += new EventHandler(controller_ApplicationClose);

            actionController = new ActionController();

            callcenteruserprovider = GetArgument<CallCenterUserProvider>();
            og.Subscribe(callcenteruserprovider.OwnDn, new OperatorGenerator.OperatorUserChanged(OwnOperatorUserEvent));
            
            data = this;
        } 

        void Config_RestartListners(object o, EventArgs e)
        {
            // Only a running engine is restarted. A stopped one stays stopped and picks up the new
            // configuration on its next Start.
            if (null != actionController && actionController.isRunning())
            {
                Logger.WriteToLog("Restarting listners, to load configuration changes", Logger.LogLevel.All);
                this.Stop();  
                // The menu shows "start" before restarting, so it stays correct if Start fails.
                this.config.StartStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_start);
                if (this.Start())
                {
                    this.config.StartStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_stop);
                }
            }
        }

        /// <summary>
        /// Returns false when validation fails, when the controller does not report running after
        /// Start, or when any exception is thrown. The exception is logged rather than rethrown.
        /// </summary>
        bool Start()
        {
            try
            {
                if (((CallActionConfiguration)this.config.Config).ValidateConfiguration())
                {
                    Logger.Initialize(config.Config.GetLogSettings());
                    Logger.Start();
                    // Waits up to 2000 ms for the logger thread. On timeout the logger is stopped
                    // and a warning is logged, but the controller is still started.
                    if (!Logger.threadStartedEvent.WaitOne(2000, false))
                    {
                        Logger.Stop();
                        Log.LogWarningMiddleLevel("CallAction", "Could not start separate CallAction logger.");
                    }
                    actionController.InitializeModules ( ((CallActionConfiguration)config.Config).ConfigurationNodeCollection, config.TaskbarNotifier, config.Config );
                    actionController.Start();
                    if (!actionController.isRunning())
                    {
                        MessageBox.Show(lang.EntryString(LanguageIdentifiers.callaction_start_action_controller_error), lang.EntryString(LanguageIdentifiers.error), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Stop also stops the logger that was just started, so a failed Start
                        // leaves neither one running.
                        this.Stop();
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                Log.LogExceptionLowLevel("CallAction", "Start failed: ", exp );
                return false;
            }
        }

        void Stop()
        {
            actionController.Stop();
            Logger.Stop();

        }


        #region GUI-Event-Handler
        private void startStopCallAction_Click(object sender, EventArgs e)
        {
            // The running state is read from the menu text. If the text equals the start entry
            // (default "Start"), the click starts the engine; any other text stops it.
            if (this.config.StartStopCallActionTSMenuItem.Text.Equals(lang.EntryString(LanguageIdentifiers.callaction_start, "Start")))
            {
                if (this.Start())
                    this.config.StartStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.callaction_stop, "Stop");
            }
            else
            {
                this.Stop();
                this.config.StartStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.callaction_start, "Start");
            }
        }

        void controller_ApplicationClose(object sender, EventArgs e)
        {
            Log.LogOkTopLevel("callAction", "cCallAction.controller_ApplicationClose - start");
            // The controller is null only before Init has run. In that case there is nothing to
            // stop.
            if (null != actionController)
            {
                actionController.Stop();
                Logger.Stop();
            }
            Log.LogOkTopLevel("callAction", "cCallAction.controller_ApplicationClose - end");
        }
        #endregion


        private void OwnOperatorUserEvent(OperatorUser operatoruser)
        {
            if (operatoruser != null)
            {
                if (callAction == null)
                {
                    callAction = new Brivevan.Cs.App.Zydesk.Features.CallAction.CallAction();
                    // The handler is attached before Start, so messages from the device feed the
                    // controller's queue as soon as it runs.
                    callAction.MessageReceived += new DeviceMessageEventHandler(ca_MessageReceived);
                    if (Start())
                    {
                        this.config.StartStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_stop);
                    }
                    else
                    {
                        this.config.StartStopCallActionTSMenuItem.Text = lang.EntryString(LanguageIdentifiers.trayicon_callaction_start);
                    }
                }
                else
                    callAction.DoCallAction(operatoruser);
            }
        }

        private void ca_MessageReceived(object sender, DeviceMessageEventArgs e)
        {
            // Messages are enqueued without checking whether the controller is running.
            actionController.EventQueue.Enqueue(e.DeviceEventMessage);
        }
    }
}
