/*
 * Intercepts the state machine's Dial and Transfer actions. When exactly one operator is selected,
 * that operator's phone is forwarded and the configured method allows it, the user is asked
 * through a warning dialog whether to break through. On Ok, the original action is cancelled and
 * the call center is asked to enable the breakthrough forward, with an abort timer bounding the
 * wait. The action is then replayed, and the forward is later restored by a reset timer, a channel
 * change or an operator event. All of this runs on instance fields shared by handlers, timers and
 * callbacks, so a new breakthrough overwrites the state of an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.WpfControls;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;
using CallCenter = Brivevan.Cs.App.Zydesk.Features.Operator.CallCenter;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cCFUBreakthrough : FeatureComponent<cCFUBreakthrough>
    {
        private CallCenter callcenter;
        private WarningControl warningControl = null;
        private OperatorLineStateColumn operatorcolumn;
        private MdiMainForm mainform;
        private LanguageConfig langconfig;
        /// <summary>
        /// Failure text shown when the abort timer elapses, the enable request fails or the request
        /// throws. It is static, so every instance shares it.
        /// </summary>
        private static string forwardcancelfailed = "Could not break through. Call cancelled";
        private SwitchConfig switchconfig;
        /// <summary>
        /// Event args of the intercepted Dial or Transfer. They are kept so later callbacks know
        /// which action to replay and can set CancelAction.
        /// </summary>
        private StateMachine.StateMachine.BeforeActionEventArgs beforeActionEventArgs;
        /// <summary>
        /// Set by failure paths just before HandleCancel, which shows a message box only when this
        /// is non-empty.
        /// </summary>
        private string ErrorMessage { get; set; }
        /// <summary>
        /// Bounds the wait for the enable request. InitializeBreakThrough makes it fire once, 5000
        /// ms after Start.
        /// </summary>
        private Timer aborttimer = new System.Timers.Timer();
        /// <summary>
        /// Started once the forward is broken through. If it elapses (5000 ms, once), the forward
        /// is restored without waiting for call state.
        /// </summary>
        private Timer resettimer = new System.Timers.Timer();
        /// <summary>
        /// Set when the replayed action has started but the operator has no call yet.
        /// OperatorUserEvent then restores the forward as soon as PhoneCallsCount is positive.
        /// </summary>
        private bool waitingForSuccess = false;
        /// <summary>
        /// Set when the enable request succeeded but the operator still shows as forwarded.
        /// OperatorUserEvent replays the action once that changes.
        /// </summary>
        private bool waitingBreakthough = false;
        private PhoneActionTargetHandler phoneActionTagetHandler;
        private Brivevan.Cs.Lib.Net.GateKeeper.services.Data.OfficePhone OfficePhone { get; set; }

        private OperatorGenerator OperatorGenerator { get; set; }
        private StateMachine.StateMachine StateMachine { get; set; }

        /// <summary>
        /// Declares the components Init reads through GetArgument. The component is tied to the
        /// CallCenter license.
        /// </summary>
        public cCFUBreakthrough() : base(FeatureLicense.CallCenter)
        {
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireFeatureComponent<OperatorLineStateColumn, cOperatorLineStateColumn>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<PhoneActionTargetHandler, cPhoneActionTargetHandler>();
        }

        /// <summary>
        /// Init is skipped when the operator line state column was aborted, because validation
        /// reads that column's selection.
        /// </summary>
        protected override bool AbortInit => IsAborted<OperatorLineStateColumn>();

        protected override void Init(out cCFUBreakthrough data)
        {
            data = this;

            callcenter = GetArgument<CallCenter>();
            this.StateMachine = GetArgument<StateMachine.StateMachine>();
            // From here on, every Dial and Transfer passes through CFUBreakThrough before it runs.
            this.StateMachine.BeforeAction += BeforeStateMachineAction;
            operatorcolumn = GetArgument<OperatorLineStateColumn>();
            mainform = GetArgument<IZydeskForm>() as MdiMainForm;
            langconfig = GetArgument<LanguageConfig>();
            switchconfig = GetArgument<SwitchConfig>();
            phoneActionTagetHandler = GetArgument<PhoneActionTargetHandler>();

            aborttimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(aborttimer_Elapsed);
            resettimer.Elapsed += WorkerWrapper.PrepareTimerElapsed(resettimer_Elapsed);
        }

        private void BeforeStateMachineAction(object sender, StateMachine.StateMachine.BeforeActionEventArgs e)
        {
            // Any other action passes through untouched. String.Equals is an ordinal,
            // case-sensitive match.
            if (e.Action.Equals("Dial") || e.Action.Equals("Transfer"))
                CFUBreakThrough(e);
        }

        /// <summary>
        /// Returns true only when every condition holds: config is present, the method is not None,
        /// exactly one operator is selected, the phone is forwarded with at least one forward and
        /// none of type RemoteOffice, and the phone action target is one of three ids. Each false
        /// return leaves the action to run unchanged.
        /// </summary>
        private bool CFUBreakThroughValidations(Brivevan.Cs.Lib.Net.GateKeeper.services.Data.OfficePhone officePhone)
        {
            if (switchconfig == null)
            {
                Log.LogWarningLowLevel("CFUBreakthrough", $"{nameof(switchconfig)} is null!");
                return false;
            }

            if (switchconfig.IConfig == null)
            {
                Log.LogWarningLowLevel("CFUBreakthrough", $"{nameof(switchconfig)}.{nameof(switchconfig.IConfig)} is null!");
                return false;
            }

            //CFU breakthrough not enabled
            if (switchconfig.IConfig.ForwardBreakthroughMethod == Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.None)
                return false;

            // The list copies the current selection before counting. For example, two selected
            // operators give Count 2 and skip breakthrough.
            var operators = new List<Brivevan.Cs.Lib.Net.GateKeeper.services.Data.OfficePhone>(operatorcolumn.Selected);
            
            if (operators.Count != 1)
                return false;

            if (officePhone == null || !officePhone.IsForwarded)
                return false;

            // FirstOrDefault gives null when Forwards is empty even though IsForwarded is set;
            // that case is logged and rejected below.
            var forward = officePhone.Forwards.FirstOrDefault();
          
            // One RemoteOffice entry anywhere in the list is enough to block breakthrough.
            var isremotebreakthrough = officePhone.Forwards.Exists(item => item.ForwardType == Lib.Net.GateKeeper.services.Data.ForwardType.RemoteOffice);
            
            if (forward == null)
            {
                Log.LogWarningLowLevel("CFUBreakthrough", $"{nameof(forward)} is null!");
                return false;
            }

            if (isremotebreakthrough)
            {
                Log.LogWarningLowLevel("CFUBreakthrough", $"{nameof(forward)} has remote office not offering breakthrough!");
                return false;
            }
            
            //CFU breakthrough not supported
            var selectedtargetid = ((Lib.Data.Device.Destination)phoneActionTagetHandler.Selected)?.Id;
            // A null Selected yields a null id, which rejects breakthrough the same way as an
            // unlisted target such as a trunk or chat.
            if (selectedtargetid == null ||
                !(
                    selectedtargetid.Equals("operatorlinestatecolumn") ||
                    selectedtargetid.Equals("officephone") ||
                    selectedtargetid.Equals("shortphonenumber")
                )
            )
            {
                //does not work if phoneaction target is trunk or chat
                return false;
            }
            return true;
        }

        /// <summary>
        /// OfficePhone is overwritten on every Dial or Transfer, even when validation then fails;
        /// every other piece of breakthrough state is set only after validation passes.
        /// </summary>
        private void CFUBreakThrough(StateMachine.StateMachine.BeforeActionEventArgs e)
        {
           
            OfficePhone = operatorcolumn?.LastSelected;
            
            if (!CFUBreakThroughValidations(OfficePhone))
                return;

            beforeActionEventArgs = e;

            // Stored so InitializeBreakThrough and FinalizeBreakThrough subscribe and unsubscribe
            // on the same generator.
            OperatorGenerator = GetArgument<OperatorGenerator>();

            // The dialog result selects cancel, breakthrough or, for None, no change to the
            // action.
            var resultsWarningDialog = this.StateMachine.StateMachineWarnings.ShowBreakThrough();


            // Subscription happens before the result is handled, so a user cancel still goes
            // through FinalizeBreakThrough and unsubscribes.
            InitializeBreakThrough();
            HandleResultBreakThrough(resultsWarningDialog);
        }

        /// <summary>
        /// Runs on every breakthrough. The Elapsed handlers of the shared timers are attached once
        /// in Init, so a single elapse invokes each handler once.
        /// </summary>
        private void InitializeBreakThrough()
        {
            // AutoReset false makes each Start produce at most one Elapsed.
            aborttimer.AutoReset = false;
            aborttimer.Interval = 5000;

            resettimer.AutoReset = false;
            resettimer.Interval = 5000;

            // Clears flags from an earlier attempt so a stale wait cannot replay the action or
            // reset the forward.
            waitingForSuccess = false;
            waitingBreakthough = false;

            // Listens for updates on this operator's Dn; FinalizeBreakThrough removes the same
            // handler.
            if (OfficePhone != null)
				OperatorGenerator.Subscribe(OfficePhone.Dn, OperatorUserEvent);
        }


        /// <summary>
        /// Closes the trying message, stops the abort timer and drops the operator subscription.
        /// The reset timer and the ChannelsChanged handler are left for ResetForward.
        /// </summary>
        private void FinalizeBreakThrough()
        {
            CloseWarningControl();
            aborttimer.Stop();
            
            if (OfficePhone != null)
				OperatorGenerator.Unsubscribe(OfficePhone.Dn, OperatorUserEvent);
		}

		/// <summary>
		/// Two independent checks. A pending breakthrough replays the action once the phone is no
		/// longer forwarded. A pending success restores the forward once the operator has a call,
		/// for example the first update with PhoneCallsCount 1.
		/// </summary>
		private void OperatorUserEvent(OperatorUser operatorUser)
		{
			if (!operatorUser.OfficePhone.IsForwarded)
				if (waitingBreakthough)
				{
					waitingBreakthough = false;
					// Abilities are recalculated before replaying the intercepted action through
					// the state machine.
					if (beforeActionEventArgs.Action.Equals("Dial"))
					{
						this.StateMachine.DoAbilityCalculation();
						this.StateMachine.Dial();
					}
					else if (beforeActionEventArgs.Action.Equals("Transfer"))
					{
						this.StateMachine.DoAbilityCalculation();
						this.StateMachine.TransferUnattended();
					}

					FinalizeBreakThrough();
				}

			if (waitingForSuccess) //CFBF Soft
				if (operatorUser.PhoneCallsCount > 0)
					ResetForward(true);
		}

		/// <summary>
		/// Runs 5000 ms after HandleCFBFCallCenter started the timer if no success stopped it. It
		/// cancels the action with the failure message and stops the reset timer as well.
		/// </summary>
		private void aborttimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			Log.LogOkMiddleLevel("CFUBreakThrough", "Aborting");
			aborttimer.Stop();
			resettimer.Stop();
			ErrorMessage = forwardcancelfailed;
			HandleCancel();
		}

		/// <summary>
		/// Restores the forward immediately if no channel or operator event did so during the 5000
		/// ms.
		/// </summary>
		private void resettimer_Elapsed(object sender, ElapsedEventArgs e)
		{
			Log.LogOkMiddleLevel("CFUBreakThrough", "Resetting");
			ResetForward(true);
		}

		/// <summary>
		/// With None, beforeActionEventArgs is not touched, so the original action proceeds.
		/// </summary>
		private void HandleResultBreakThrough(WarningControl.ResultsWarningDialog resultsWarningDialog)
		{
			switch (resultsWarningDialog)
			{
				case WarningControl.ResultsWarningDialog.Cancel:
					HandleCancel();
					break;
				case WarningControl.ResultsWarningDialog.Ok:
					HandleOk();
					break;
				case WarningControl.ResultsWarningDialog.None:
					break;
			}
		}

		private void HandleCancel()
		{
			this.StateMachine.ResetActiveCallsTimer = false;
			CloseWarningControl();

			// The box appears only when a failure path set ErrorMessage.
			if (!string.IsNullOrEmpty(ErrorMessage))
				MdiMessageBox.Show(ErrorMessage, "", 3);

			// Marks the stored args as cancelled for the intercepted Dial or Transfer before
			// tearing down.
			beforeActionEventArgs.CancelAction = true;
			FinalizeBreakThrough();
		}

		/// <summary>
		/// Only the Manual, Soft and Bad methods continue; any other method returns and leaves the
		/// action to run as requested. The original action is cancelled because it is replayed
		/// later, after the forward is broken through.
		/// </summary>
		private void HandleOk()
		{
			switch (switchconfig.IConfig.ForwardBreakthroughMethod)
			{
				case Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.Manual:
				case Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.Soft:
				case Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.Bad:
					break;
				default:
					return;
			}

			beforeActionEventArgs.CancelAction = true;
			HandleCFBFCallCenter();
		}

		/// <summary>
		/// The trying message and abort timer start before the asynchronous request, so the timer
		/// covers the whole wait. If the phone is no longer forwarded, no request is sent and the
		/// abort timer later cancels.
		/// </summary>
		private void HandleCFBFCallCenter()
		{
            warningControl = this.StateMachine.StateMachineWarnings.ShowTryingMessage();
            aborttimer.Start();
			try
			{
				if (OfficePhone.IsForwarded)
				{
					// The callback runs when the call center answers, which may be after the abort
					// timer elapsed.
					callcenter.EnableBreakthroughForward(OfficePhone.Dn, result =>
					{
						if (result.Ok)
						{
							// A success arriving after the abort timer elapsed is handled as a
							// failure. The forward is then restored at once.
							if (aborttimer.Enabled)
							{
								Log.LogOkMiddleLevel("CFUBreakThrough", "Forward cancelled");
								aborttimer.Stop();
								// The reset timer now bounds how long the forward stays broken
								// through; channel changes may restore it sooner.
								resettimer.Start();
								this.StateMachine.ChannelsChanged += OnChannelsChanged;
								// If the operator already shows as not forwarded, the action is
								// replayed at once. Otherwise, or if the operator is unknown,
								// OperatorUserEvent replays it later.
								if (OperatorGenerator.GetOperatorUser(OfficePhone.Dn, out OperatorUser operatorUser))
								{
									if (!operatorUser.IsForwarded)
									{
										if (beforeActionEventArgs.Action.Equals("Dial"))
											this.StateMachine.Dial();
										else if (beforeActionEventArgs.Action.Equals("Transfer"))
											this.StateMachine.TransferUnattended();
										CloseWarningControl();
									}
									else
										waitingBreakthough = true;
								}
								else
									waitingBreakthough = true;
							}
							else
							{
								Log.LogWarningMiddleLevel("CFUBreakThrough", "Forward NOT cancelled, cancelled by BreakthroughForward (2)");
								ResetForward(true);
							}
						}
						else
						{
							// A failed enable cancels the action and shows the failure message.
							Log.LogWarningMiddleLevel("CFUBreakThrough", "Forward NOT cancelled by BreakthroughForward (1)");
							ErrorMessage = forwardcancelfailed;
							HandleCancel();
						}
					});
				}
			}
			catch
			{
				// Any exception while starting the request is treated as a failed breakthrough.
				ErrorMessage = forwardcancelfailed;
				HandleCancel();
			}
		}

        /// <summary>
        /// Decides when to restore the forward after breakthrough, looking only at Set, Changed and
        /// Added events and at the first channel. For Dial, an outgoing ringing channel triggers
        /// ResetForward(false). For Transfer, Connected or Transferred triggers
        /// ResetForward(false), and a failed transfer restores at once.
        /// </summary>
        private void OnChannelsChanged(object sender, StateMachine.StateMachineEvents.ChannelsChangedEventArgs e)
        {
            switch (e.EventType)
            {
                case global::StateMachine.StateMachineEvents.ChannelEventType.Set:
                case global::StateMachine.StateMachineEvents.ChannelEventType.Changed:
                case global::StateMachine.StateMachineEvents.ChannelEventType.Added:
                    break;
                default:
                    return;
            }

            if (beforeActionEventArgs.Action.Equals("Dial"))
            {
                var data = e.Channels.FirstOrDefault();
                if (data != null)
                    if (data.HistoricalState == Lib.Net.GateKeeper.services.Agent.Agent.HistoricalState.Ringing && data.IsOutgoing)
                        ResetForward(false);
            }
            else if (beforeActionEventArgs.Action.Equals("Transfer"))
            {
                var lstchannel = e.Channels.FirstOrDefault();
                if (lstchannel != null)
                {
                    if (lstchannel.HistoricalState == Lib.Net.GateKeeper.services.Agent.Agent.HistoricalState.Connected ||
                        lstchannel.HistoricalState == Lib.Net.GateKeeper.services.Agent.Agent.HistoricalState.Transferred)
                        ResetForward(false);
                    else if (lstchannel.HasTransferFailedState)
                        ResetForward(true);
                }
            }
        }

        /// <summary>
        /// With resetNow true, it clears the wait flags, stops listening and the reset timer, then
        /// disables the breakthrough for Manual, Soft and Bad. With false, it resets now if the
        /// operator has at least one call or is unknown. Otherwise it sets waitingForSuccess for
        /// OperatorUserEvent.
        /// </summary>
        private void ResetForward(bool resetNow)
        {
            if (resetNow)
            {
                waitingForSuccess = false;
                waitingBreakthough = false;

                // Removing the handler keeps later channel events from starting another reset.
                this.StateMachine.ChannelsChanged -= OnChannelsChanged;
                resettimer.Stop();
                switch (switchconfig.IConfig.ForwardBreakthroughMethod)
                {
                    case Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.Manual:
                    case Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.Soft:
                    case Brivevan.Cs.Mod.Switch.FwdBreakthroughMethod.Bad:
                        break;
                    default:
                        return;
                }

                // A failed disable is only logged; flags and timers are already cleared by then.
                callcenter.DisableBreakthroughForward(OfficePhone.Dn, result =>
                {
                    if (!result.Ok)
                        Log.LogWarningMiddleLevel("CFUBreakThrough", "Unable to disable Breakthrough");
                });
            }
            else
            {
                if (GetArgument<OperatorGenerator>().GetOperatorUser(OfficePhone.Dn, out OperatorUser operatorUser))
                {
                    if (operatorUser.PhoneCallsCount > 0)
                        ResetForward(true);
                    else
                        waitingForSuccess = true;
                }
                else
                    ResetForward(true);
            }
        }

        /// <summary>
        /// Invoke runs ForceClose on the control's dispatcher thread, since callers include timer
        /// handlers and request callbacks.
        /// </summary>
        private void CloseWarningControl()
        {
            warningControl?.Dispatcher.Invoke(() =>
            {
                warningControl.ForceClose();
            });
        }
    }
}
