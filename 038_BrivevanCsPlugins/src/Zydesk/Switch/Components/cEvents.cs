/*
 * Registers the Switch plugin's keyboard shortcut handlers and state-driven triggers with the
 * intent manager. The constructor declares the components this one depends on, and Init fetches
 * them and wraps them in small trigger and handler objects. Triggers subscribe to StateMachine
 * events (StateChanged, PerformedAction, ChannelsChanged) in their own constructors, use
 * FireTrigger to decide whether the change matters, and raise their Trigger event. Handlers act on
 * a window or on the phone target handler when Handle is invoked. The Busy and Idle triggers keep
 * a last-seen state, so they fire on a transition rather than on every state change.
 */
using System;
using System.Linq;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using StateMachine;
using StateMachine.StateMachineEvents;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Switch.IncomingChannelsOverview.Views;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.EventIntent;
using Brivevan.Cs.Plugins.Switch.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    /// <summary>
    /// Feature component, gated by the SwitchFullAccess license, whose published data is the
    /// component instance itself.
    /// </summary>
    public class cEvents : FeatureComponent<global::Brivevan.Cs.Plugins.Zydesk.Switch.Components.cEvents>
    {



        /// <summary>
        /// Each Require call pairs a type that Init later fetches with GetArgument with the
        /// component that supplies it. LicenseModuleMapProvider is required as a backend component,
        /// and all the others are feature components.
        /// </summary>
        public cEvents()
            : base(FeatureLicense.SwitchFullAccess)
        {
            RequireFeatureComponent<IntentManager, Brivevan.Cs.App.Zydesk.Features.EventIntent.Components.cIntentManager>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();

            RequireFeatureComponent<ActiveCallWindow, cActiveCallWindow>();

            RequireFeatureComponent<PhoneActionTargetHandler, Brivevan.Cs.App.Zydesk.Features.Operator.Components.cPhoneActionTargetHandler>();
            RequireBackendComponent<LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
            RequireFeatureComponent<IGant<Brivevan.Cs.Mod.User.User>, Brivevan.Cs.App.Zydesk.Features.Gant.Components.cGant>();
            RequireFeatureComponent<IncomingChannelsHost, cIncomingChannelsOverview>();

        }

        /// <summary>
        /// Exposes this instance as the component data, then builds and registers every intent.
        /// Each trigger subscribes to the state machine as it is constructed here.
        /// </summary>
        protected override void Init(out cEvents data)
        {
            data = this;

            IntentManager intentmanager = GetArgument<IntentManager>();
            StateMachine.StateMachine stateMachine = GetArgument<StateMachine.StateMachine>();

            // shortcut intents
            if (GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_QueueWindow) || GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Switch_CallWindow))
            {
                // ActiveCallWindow is fetched and its three intents are registered only when the
                // license map has the queue window or the call window module. Without either
                // module, no active call window shortcuts exist.
                ActiveCallWindow activeCallWindow = GetArgument<ActiveCallWindow>();
                intentmanager.Register(new ActiveCallWindowFocus(activeCallWindow));
                intentmanager.Register(new ActiveCallWindowKeyDown(activeCallWindow));
                intentmanager.Register(new ActiveCallWindowKeyUp(activeCallWindow));
            }

            IncomingChannelsHost incomingchannelshost = GetArgument<IncomingChannelsHost>();
            PhoneActionTargetHandler phoneactiontargethandler = GetArgument<PhoneActionTargetHandler>();

            Brivevan.Cs.App.Zydesk.IGant<Brivevan.Cs.Mod.User.User> gant = GetArgument<Brivevan.Cs.App.Zydesk.IGant<Brivevan.Cs.Mod.User.User>>();

            // LinkBegin and LinkEnd react to performed phone actions, while Idle, Active and Busy
            // react to state machine state changes.
            intentmanager.Register(new SwitchUserLinkBegin(stateMachine));
            intentmanager.Register(new SwitchUserLinkEnd(stateMachine));
            // SwitchUserIdle is both a handler and a trigger, so the one instance is registered
            // twice, and the casts pick the Register overload for each role. Both roles share its
            // single laststate field.
            SwitchUserIdle switchUserIdle = new SwitchUserIdle(stateMachine);
            intentmanager.Register((IIntentHandler)switchUserIdle);
            intentmanager.Register((IIntentTrigger)switchUserIdle);
            intentmanager.Register(new SwitchUserActive(stateMachine));
            intentmanager.Register(new SwitchUserBusy(stateMachine));

            // The focus and Tab intents act on the incoming channels host, while the enqueued
            // trigger listens to the state machine's channel changes.
            intentmanager.Register(new QueueWindowFocus(incomingchannelshost));
            intentmanager.Register(new ChannelEnqueuedQueueWindow(stateMachine));
            intentmanager.Register(new ChannelQueueWindowKeyTab(incomingchannelshost));


            // Both toggle handlers share the same target handler and gant, so they move through
            // the same set of targets in opposite directions.
            intentmanager.Register(new PhoneTargetToggleLeft(phoneactiontargethandler, gant));
            intentmanager.Register(new PhoneTargetToggleRight(phoneactiontargethandler, gant));
        }


        /// <summary>
        /// Fires after an Answer or Resume action, but only when the state machine can supply the
        /// own agent's data.
        /// </summary>
        public class SwitchUserLinkBegin : SwitchUserPhoneActionsStatusPickResume
        {
       
            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Own Switchuser picks or resumes a call";
            private string identifier = "switchuserlinkbegin";


            public SwitchUserLinkBegin(StateMachine.StateMachine newStateMachine)
                : base(newStateMachine)
            {

            }

            /// <summary>
            /// The result is just OnwAgent's return value; ownData is fetched but never inspected.
            /// </summary>
            protected override bool FireTrigger()
            {
                AgentData ownData;

                if (NewStateMachine.OwnAgent(out ownData))
                {

                    return true;
                }
                return false;
            }

        }


        /// <summary>
        /// Fires once when the own agent enters Busy, and re-arms after any other state. Example:
        /// NotReady→Busy fires, a second Busy change does not, then Talking resets laststate and
        /// the next Busy fires again.
        /// </summary>
        public class SwitchUserBusy : SwitchUserStatus
        {
            private AgentState laststate = AgentState.NotReady;
            /// <summary>
            /// Holds the same state machine reference that the base class exposes as
            /// NewStateMachine.
            /// </summary>
            private StateMachine.StateMachine newStateMachine;

            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Own Switchuser gets busy";
            private string identifier = "switchuserbusy";

            public SwitchUserBusy(StateMachine.StateMachine newStateMachine) 
                : base(newStateMachine)
            {
                this.newStateMachine = newStateMachine;
            }

            /// <summary>
            /// When OwnAgent returns false, laststate is left unchanged, so a Busy transition seen
            /// while the own agent is unknown is not remembered.
            /// </summary>
            protected override bool FireTrigger()
            {
                AgentData ownData;
                if (newStateMachine.OwnAgent(out ownData))
                {


                    switch (newStateMachine.AgentState)
                    {
                        case AgentState.Busy:
                        // Firing only from NotReady makes repeated StateChanged events during a
                        // single Busy period produce one trigger.
                        if (laststate == AgentState.NotReady)
                        {
                            laststate = AgentState.Busy;
                            return true;
                        }
                        break;

                        // Every non-Busy state is recorded as NotReady, which re-arms the trigger
                        // for the next Busy.
                        default:
                        laststate = AgentState.NotReady;
                        break;

                    }

                }
                return false;
            
            }
        }

        /// <summary>
        /// Fires after an End or Hold action, but only when the state machine can supply the own
        /// agent's data.
        /// </summary>
        public class SwitchUserLinkEnd : SwitchUserPhoneActionsStatusEndHold
        {
            
            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Own Switchuser ends or holds a call";
            private string identifier = "switchuserlinkend";


            public SwitchUserLinkEnd(StateMachine.StateMachine newStateMachine) 
                : base(newStateMachine)
            {

            }

            protected override bool FireTrigger()
            {
                AgentData ownData;

                // As in SwitchUserLinkBegin, only whether OwnAgent succeeds matters.
                if (NewStateMachine.OwnAgent(out ownData))
                {

                    return true;
                }
                return false;
            }

        }


        /// <summary>
        /// Fires when the own agent becomes NotReady after having been Busy. States other than Busy
        /// and NotReady leave laststate alone, so Busy→Talking→NotReady still fires.
        /// </summary>
        public class SwitchUserIdle : SwitchUserStatus, IIntentHandler
        {

            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Own Switchuser status becomes idle";
            private string identifier = "switchuserstatusidle";
            /// <summary>
            /// Starting at Busy means the first NotReady seen after construction fires, even if no
            /// Busy was observed.
            /// </summary>
            private AgentState laststate = AgentState.Busy;

            public SwitchUserIdle(StateMachine.StateMachine newStateMachine)
                : base (newStateMachine)
            {

            }

            protected override bool FireTrigger()
            {
                AgentData ownData;

                if (NewStateMachine.OwnAgent(out ownData))
                {

                    // A second NotReady without an intervening Busy returns false, because
                    // laststate is already NotReady.
                    switch (NewStateMachine.AgentState)
                    {
                        case AgentState.NotReady:
                            // idle is same as notready
                            if (laststate == AgentState.Busy)
                            {
                                laststate = AgentState.NotReady;
                                return true;
                            }
                            break;

                        case AgentState.Busy:
                            laststate = AgentState.Busy; 
                            break;
                    }
                }
                return false;
            }

            /// <summary>
            /// When the intent manager invokes this instance as a handler, the same check runs as
            /// on a state change. The check updates the shared laststate, so an idle transition
            /// already reported by StateChanged is not reported again here.
            /// </summary>
            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                if (FireTrigger())
                {
                    OnTrigger(EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// Has no memory of earlier states: it fires on every state change while the state machine
        /// reports an active channel, so it can fire many times during one call.
        /// </summary>
        public class SwitchUserActive : SwitchUserStatus
        {

            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Own Switchuser status is talking or on hold";
            private string identifier = "switchuserstatusactive";

            public SwitchUserActive(StateMachine.StateMachine newStateMachine)
                : base(newStateMachine)
            {

            }

            protected override bool FireTrigger()
            {
                return NewStateMachine.HasActiveChannel;
            }
        }

        /// <summary>
        /// Key trigger on the incoming channels host that accepts only the Tab key.
        /// </summary>
        public class ChannelQueueWindowKeyTab : MdiFormKeyPressed<IncomingChannelsHost>
        {

            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Tab key pressed in Channel queue window";
            private string identifier = "channelqueuewindowkeytab";

            public ChannelQueueWindowKeyTab(IncomingChannelsHost form) : base(form)
            { }

            protected override bool Validate(KeyEventArgs e)
            {
                return e.KeyCode == Keys.Tab;
            }
        }

        /// <summary>
        /// Fires whenever the channel list reported by ChannelsChanged contains at least one Queued
        /// channel. It fires again on each later change while such a channel is listed, and an
        /// empty list never fires.
        /// </summary>
        public class ChannelEnqueuedQueueWindow : IIntentTrigger
        {
            public event EventHandler Trigger;

            public string Description
            {
                get { return desc; }
            }

            public string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Channel is enqueued in queue window";
            private string identifier = "channelenqueuedqueuewindow";

            private StateMachine.StateMachine newStateMachine;

            public ChannelEnqueuedQueueWindow(StateMachine.StateMachine newStateMachine)
            
            {
                this.newStateMachine = newStateMachine;
                // Subscribing in the constructor makes the trigger live as soon as it exists,
                // before the intent manager has attached to Trigger.
                newStateMachine.ChannelsChanged += new EventHandler<ChannelsChangedEventArgs>(NewStateMachine_ChannelsChanged);
            }

            private void NewStateMachine_ChannelsChanged(object sender, ChannelsChangedEventArgs e)
            {
                if (e.Channels.Any(c => c.State == Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent.ChannelState.Queued))
                {
                    OnTrigger(EventArgs.Empty);
                }
            }

            /// <summary>
            /// Raising with no subscribers is a no-op, so changes that arrive before registration
            /// are simply dropped.
            /// </summary>
            protected void OnTrigger(EventArgs e)
            {
                if (Trigger != null)
                {
                    Trigger(this, e);
                }
            }
        }

        /// <summary>
        /// Shared base for status triggers. Each StateChanged event runs the subclass's FireTrigger
        /// and raises Trigger when it returns true.
        /// </summary>
        public abstract class SwitchUserStatus : IIntentTrigger
        {
            public event EventHandler Trigger;
            private StateMachine.StateMachine newStateMachine;

            public abstract string Identifier { get; }
            public abstract string Description { get; }
            protected abstract bool FireTrigger();


            public StateMachine.StateMachine NewStateMachine
            {
                get { return newStateMachine; }
            }

            /// <summary>
            /// Subclass field initializers run before this constructor, so fields such as laststate
            /// already hold their starting values when events begin to arrive.
            /// </summary>
            public SwitchUserStatus(StateMachine.StateMachine newStateMachine)
            {
                this.newStateMachine = newStateMachine;
                newStateMachine.StateChanged += new EventHandler<StateChangedEventArgs>(NewStateMachine_StateChanged);
            }

            /// <summary>
            /// FireTrigger runs even when nobody listens to Trigger, so edge-tracking state in
            /// subclasses still advances.
            /// </summary>
            private void NewStateMachine_StateChanged(object sender, StateChangedEventArgs e)
            {
                if (FireTrigger())
                {
                    OnTrigger(EventArgs.Empty);
                }
            }

            protected void OnTrigger(EventArgs e)
            {
                if (Trigger != null)
                {
                    Trigger(this, e);
                }
            }
        }

        /// <summary>
        /// Base for triggers tied to picking up a call. Only PerformedAction events whose Action
        /// equals "Answer" or "Resume" reach FireTrigger; all other actions are ignored.
        /// </summary>
        public abstract class SwitchUserPhoneActionsStatusPickResume : IIntentTrigger
        {
            public event EventHandler Trigger;
            private StateMachine.StateMachine newStateMachine;

            public abstract string Identifier { get; }
            public abstract string Description { get; }
            protected abstract bool FireTrigger();


            public StateMachine.StateMachine NewStateMachine
            {
                get { return newStateMachine; }
            }

            public SwitchUserPhoneActionsStatusPickResume(StateMachine.StateMachine newStateMachine)
            {
                // The handler is attached before the reference is stored. Both happen inside the
                // constructor, before any subclass code can run.
                newStateMachine.PerformedAction += new EventHandler<PerformedActionEventArgs>(NewStateMachine_PerformedAction);
                this.newStateMachine = newStateMachine;
            }

            void NewStateMachine_PerformedAction(object sender, PerformedActionEventArgs e)
            {
                if (e.Action.Equals("Answer") || e.Action.Equals("Resume"))
                {
                    if (FireTrigger())
                    {
                        OnTrigger(EventArgs.Empty);
                    }
                }
            }

            protected void OnTrigger(EventArgs e)
            {
                if (Trigger != null)
                {
                    Trigger(this, e);
                }
            }
        }


        /// <summary>
        /// Mirror of the pick/resume base for call end: only the "End" and "Hold" actions reach
        /// FireTrigger.
        /// </summary>
        public abstract class SwitchUserPhoneActionsStatusEndHold : IIntentTrigger
        {
            public event EventHandler Trigger;
            private StateMachine.StateMachine newStateMachine;

            public abstract string Identifier { get; }
            public abstract string Description { get; }
            protected abstract bool FireTrigger();


            public StateMachine.StateMachine NewStateMachine
            {
                get { return newStateMachine; }
            }

            public SwitchUserPhoneActionsStatusEndHold(StateMachine.StateMachine newStateMachine)
            {
                newStateMachine.PerformedAction += new EventHandler<PerformedActionEventArgs>(NewStateMachine_PerformedAction);
                this.newStateMachine = newStateMachine;
            }

            void NewStateMachine_PerformedAction(object sender, PerformedActionEventArgs e)
            {
                if (e.Action.Equals("End") || e.Action.Equals("Hold"))
                {
                    if (FireTrigger())
                    {
                        OnTrigger(EventArgs.Empty);
                    }
                }
            }

            protected void OnTrigger(EventArgs e)
            {
                if (Trigger != null)
                {
                    Trigger(this, e);
                }
            }
        }






        /// <summary>
        /// Brings the active call window forward, but only when some MDI form is active and that
        /// form allows both keyboard redirect and shortcuts. Otherwise the intent does nothing.
        /// </summary>
        public class ActiveCallWindowFocus : IIntentHandler
        {
            private ActiveCallWindow form;

            /// <summary>
            /// The explicit interface implementations make Description and Identifier reachable
            /// only through an IIntentItem reference, not on the class itself.
            /// </summary>
            string IIntentItem.Description
            {
                get { return desc; }
            }

            string IIntentItem.Identifier
            {
                get { return identifier; }
            }

            private string desc = "Focus on Switch active call window";
            private string identifier = "switchactivecallwindowfocus";


            public ActiveCallWindowFocus(ActiveCallWindow form)
            {
                this.form = form;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                if (MdiForm.HasActiveForm && MdiForm.ActiveMdiForm.AllowKeyboardRedirect && MdiForm.ActiveMdiForm.UseShortCuts)
                {
                    // Activation is delegated to the shared ActivateIfParentActive helper instead
                    // of calling the form directly.
                    Brivevan.Cs.Lib.Windows.Forms.Invoke.ActivateIfParentActive(form);

                }


            }
        }

        /// <summary>
        /// Same gating as ActiveCallWindowFocus, applied to the incoming channels host.
        /// </summary>
        public class QueueWindowFocus : IIntentHandler
        {
            private IncomingChannelsHost form;

            string IIntentItem.Description
            {
                get { return desc; }
            }

            string IIntentItem.Identifier
            {
                get { return identifier; }
            }

            private string desc = "Focus on Switch queue window";
            private string identifier = "switchqueuewindowfocus";


            public QueueWindowFocus(IncomingChannelsHost form)
            {
                this.form = form;
            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                if (MdiForm.HasActiveForm && MdiForm.ActiveMdiForm.AllowKeyboardRedirect && MdiForm.ActiveMdiForm.UseShortCuts)
                {
                    Brivevan.Cs.Lib.Windows.Forms.Invoke.ActivateIfParentActive(form);

                }


            }
        }


        /// <summary>
        /// gant.LastSelected is read each time Handle runs, so the move is relative to whatever
        /// user is selected at that moment.
        /// </summary>
        public class PhoneTargetToggleLeft : IIntentHandler
        {
            private IGant<Brivevan.Cs.Mod.User.User> gant;
            private PhoneActionTargetHandler targethandler;
     

            string IIntentItem.Description
            {
                get { return desc; }
            }

            string IIntentItem.Identifier
            {
                get { return identifier; }
            }

            private string desc = "Toggle active phonenumber target one left";
            private string identifier = "phonetargettoggleleft";

            public PhoneTargetToggleLeft(PhoneActionTargetHandler targethandler, IGant<Brivevan.Cs.Mod.User.User> gant)
            {
                this.targethandler = targethandler;
                this.gant = gant;

            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                targethandler.SelectLeft(gant.LastSelected);

            }
        }

        /// <summary>
        /// Mirror of PhoneTargetToggleLeft, calling SelectRight.
        /// </summary>
        public class PhoneTargetToggleRight : IIntentHandler
        {
            private IGant<Brivevan.Cs.Mod.User.User> gant;
            private PhoneActionTargetHandler targethandler;

            string IIntentItem.Description
            {
                get { return desc; }
            }

            string IIntentItem.Identifier
            {
                get { return identifier; }
            }

            private string desc = "Toggle active phonenumber target one right";
            private string identifier = "phonetargettoggleright";

            public PhoneTargetToggleRight(PhoneActionTargetHandler targethandler, IGant<Brivevan.Cs.Mod.User.User> gant)
            {
                this.targethandler = targethandler;
                this.gant = gant;

            }

            void IIntentHandler.Handle(object sender, EventArgs e)
            {
                targethandler.SelectRight(gant.LastSelected);

            }
        }

        /// <summary>
        /// Key trigger on the active call window that accepts only the Down arrow.
        /// </summary>
        public class ActiveCallWindowKeyDown : MdiFormKeyPressed<ActiveCallWindow>
        {

            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Down key pressed in active call window";
            private string identifier = "activecallwindowkeydown";

            public ActiveCallWindowKeyDown(ActiveCallWindow form)
                : base (form)
            { 
            }

            protected override bool Validate(KeyEventArgs e)
            {
                return e.KeyCode == Keys.Down;
            }
        }


        /// <summary>
        /// Key trigger on the active call window that accepts only the Up arrow.
        /// </summary>
        public class ActiveCallWindowKeyUp : MdiFormKeyPressed<ActiveCallWindow>
        {

            public override string Description
            {
                get { return desc; }
            }

            public override string Identifier
            {
                get { return identifier; }
            }

            private string desc = "Up key pressed in active call window";
            private string identifier = "activecallwindowkeyup";

            public ActiveCallWindowKeyUp(ActiveCallWindow form)
                : base (form)
            { 
            }

            protected override bool Validate(KeyEventArgs e)
            {
                return e.KeyCode == Keys.Up;
            }
        }
    }
}
