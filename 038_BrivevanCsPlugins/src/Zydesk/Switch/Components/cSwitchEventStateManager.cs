/*
 * Creates the switch event state manager, registers four notifiers, and writes diagnostics to the
 * error log when a notifier ends as StateNotReached. Each time a notifier is activated, this
 * component attaches to its result-changed and Disposed events. On Disposed it detaches both
 * handlers again, so subscriptions last only as long as the notifier.
 */
using System;
using System.Text;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// License-gated component whose published data is a newly created SwitchEventStateManager.
    /// </summary>
    class cSwitchEventStateManager : FeatureComponent<SwitchEventStateManager>
    {
        public cSwitchEventStateManager()
            : base(FeatureLicense.SwitchFullAccess)
        { 
        }

        protected override void Init(out SwitchEventStateManager data)
        {
            data = new SwitchEventStateManager();

            // PickIncoming, PickTransfer, Resume and Withdraw all get the same second argument and
            // the same five state types. Each call builds its own array, so editing one list does
            // not change the others.
            data.RegisterNotifier(
                SwitchEventNotifiers.PickIncoming,
                5,
                new SwitchEventStateTypes[] { SwitchEventStateTypes.TargetDeviceSolved, 
                                              SwitchEventStateTypes.TargetDeviceRinging,
                                              SwitchEventStateTypes.TargetDeviceActive,
                                              SwitchEventStateTypes.UserChannelIncoming,
                                              SwitchEventStateTypes.UserChannelLinked }

            );


            data.RegisterNotifier(
            SwitchEventNotifiers.PickTransfer,
            5,
            new SwitchEventStateTypes[] { SwitchEventStateTypes.TargetDeviceSolved, 
                                              SwitchEventStateTypes.TargetDeviceRinging,
                                              SwitchEventStateTypes.TargetDeviceActive,
                                              SwitchEventStateTypes.UserChannelIncoming,
                                              SwitchEventStateTypes.UserChannelLinked }

            );


            data.RegisterNotifier(
            SwitchEventNotifiers.Resume,
            5,
            new SwitchEventStateTypes[] { SwitchEventStateTypes.TargetDeviceSolved, 
                                              SwitchEventStateTypes.TargetDeviceRinging,
                                              SwitchEventStateTypes.TargetDeviceActive,
                                              SwitchEventStateTypes.UserChannelIncoming,
                                              SwitchEventStateTypes.UserChannelLinked }

            );


            data.RegisterNotifier(
            SwitchEventNotifiers.Withdraw,
            5,
            new SwitchEventStateTypes[] { SwitchEventStateTypes.TargetDeviceSolved, 
                                              SwitchEventStateTypes.TargetDeviceRinging,
                                              SwitchEventStateTypes.TargetDeviceActive,
                                              SwitchEventStateTypes.UserChannelIncoming,
                                              SwitchEventStateTypes.UserChannelLinked }

            );



            // Subscribed only after all registrations are done.
            data.NotifierActivated += (this.data_NotifierActivated);
        }

        /// <summary>
        /// Activating the same notifier twice would attach each handler twice, and each result
        /// change would then be logged twice.
        /// </summary>
        private void data_NotifierActivated(object sender, EventStateNotifierEventArgs<SwitchEventNotifiers, SwitchEventStateTypes> e)
        {
            e.Notifier.EventStateResultChanged += (this.Notifier_EventStateResultChanged);
            e.Notifier.Disposed += (this.Notifier_Disposed);
        }

        private void Notifier_EventStateResultChanged(object sender, EventArgs e)
        {

            // The try/catch sends any failure while building the report to the exception log
            // instead of back to whoever raised the event.
            try
            {
                EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier;
                if (AsEventNotifier(sender, out notifier))
                {

                    // Only StateNotReached is reported; every other result is ignored.
                    if (notifier.EventStateResult == EventManagerState.StateNotReached)
                    {
                        // ok, we found a problem. Let's start with a general error message to the log.
                        StringBuilder sb = new StringBuilder();
                        // Produces a header "Identifier: StateNotReached", then one indented line
                        // per provider in the form "EventId: ProviderState (StateDesctription)".
                        sb.AppendFormat(
                            "{0}: {1}",
                            notifier.Identifier,
                            EventManagerState.StateNotReached
                        );
                        foreach (IEventStateProvider<SwitchEventStateTypes> provider in notifier.Providers)
                        {
                            sb.AppendLine();
                            sb.AppendFormat(
                                "    {0}: {1} ({2})",
                                provider.EventId,
                                provider.ProviderState,
                                provider.StateDesctription
                            );
                        }
                        Log.LogErrorMiddleLevel(
                            "SwitchEventStateManager",
                            sb.ToString()
                        );
                    }
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged under the "cEventStateManager" source, while error reports
                // use "SwitchEventStateManager".
                Log.LogExceptionMiddleLevel("cEventStateManager", "StateResultChanged exception", ex);
            }
        }

        /// <summary>
        /// Detaching both handlers means a disposed notifier no longer holds references to this
        /// component.
        /// </summary>
        private void Notifier_Disposed(object sender, EventArgs e)
        {

            EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier;
            if (AsEventNotifier(sender, out notifier))
            {
                notifier.EventStateResultChanged -= (this.Notifier_EventStateResultChanged);
                notifier.Disposed -= (this.Notifier_Disposed);

            }

        }



        /// <summary>
        /// Type-checked cast: a null sender or a sender of any other type returns false, and the
        /// calling handler then does nothing.
        /// </summary>
        private bool AsEventNotifier(
            object sender,
            out EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes> notifier
        )
        {
            notifier = sender as EventStateNotifier<SwitchEventNotifiers, SwitchEventStateTypes>;
            return (notifier != null);
        }




      
    }
}
