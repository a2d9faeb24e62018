/*
 * Holds the switch user in the INACTIVE state at startup until the operator picks a free seat.
 * Init checks several conditions, namely an own terminal, free seating configured and allowed, and
 * the user not already free seating. Only if all hold does it set WaitingForFreeSeating, mark the
 * state inactive and subscribe to updates for the own operator. The first update that shows the
 * user free seating clears the waiting flag and, when ConnectAtStartup is set, makes the state
 * ACTIVE.
 */
using System.Linq;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.ZydeskMessage;
using Brivevan.Cs.App.Zydesk.Features.ZydeskMessage.Components;
using Brivevan.Cs.App.Zydesk.Features.ZydeskUserLayout;
using Brivevan.Cs.App.Zydesk.Features.ZydeskUserLayout.Components;
using Brivevan.Cs.App.Zydesk.Proxies;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Brivevan.Cs.Plugins.Zydesk.Switch.Config;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    /// <summary>
    /// The component's data is the component itself, because its work lies in the subscription
    /// callback that lives beyond Init.
    /// </summary>
    class cFreeSeatingStateSetter : FeatureComponent<cFreeSeatingStateSetter>
    {
        private IStateMachine statemachine;
        private OperatorGenerator operatorGenerator;
        private App.Zydesk.Features.Operator.CallCenter callCenter;
        /// <summary>
        /// Copied from SwitchConfig.Behaviour in Init.
        /// </summary>
        private bool ConnectAtStartup = false;
        
        /// <summary>
        /// Makes the switch to ACTIVE happen once; nothing resets it back to false.
        /// </summary>
        private bool isFreeSeating = false;

        public cFreeSeatingStateSetter() : base(new FeatureLicense[] {FeatureLicense.HotlineClient})
        {
            RequireFeatureComponent<IStateMachine, cStateMachine>();
            RequireFeatureComponent<SwitchConfig, cSwitchConfig>();
            RequireBackendComponent<Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider, Brivevan.Cs.App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();

            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<App.Zydesk.Features.Operator.CallCenter, cCallCenter>();
            RequireBackendComponent<MsSqlHandler, Brivevan.Cs.App.Zydesk.Components.cMsSqlHandler>();

            RequireBackendComponent<Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper, Brivevan.Cs.App.Zydesk.Components.cGateKeeperPersistent>();
        }
        
        protected override void Init(out cFreeSeatingStateSetter data)
        {
            statemachine = GetArgument<IStateMachine>();
            // data is assigned before any early return, so Init always yields this instance.
            data = this;
            Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper gateKeeper = GetArgument<Lib.Net.GateKeeper.GateKeeper>();
            Brivevan.Cs.Lib.Net.GateKeeper.services.Config servicesConfig = gateKeeper.Config;

            operatorGenerator = GetArgument<OperatorGenerator>();

            callCenter = GetArgument<App.Zydesk.Features.Operator.CallCenter>();

            ConnectAtStartup = GetArgument<SwitchConfig>().Behaviour.ConnectAtStartup;

            Brivevan.Cs.Mod.Operator.OperatorUser operatoruser = callCenter.OwnTerminal;

            // Without an own terminal, no state is changed and no subscription is made.
            if (operatoruser != null)
            {
                // Init stops only when free seating is off and the free-seat list is empty.
                // Example: HasFreeSeating false with one configured seat still continues.
                if (!servicesConfig.HasFreeSeating && !servicesConfig.FreeSeats.Any())
                {
                    return;
                }

                if (operatorGenerator.CanFreeSeating == false)
                {
                    return;
                }

                // A user who is already free seating gets no state change and no subscription.
                if (operatoruser.IsFreeSeating == false)
                {
                    // With RememberFreeSeat set and no remembered seat, the saved choice is no
                    // free seating, so the state is left alone.
                    if (servicesConfig.RememberFreeSeat == true && servicesConfig.LastFreeSeat == null)
                    {
                        Log.LogOkLowLevel("FreeSeatingStateSetter", "Not changing state to inactive, user requested to remember no free seating.");
                        return;
                    }

                    // The flag is raised before the INACTIVE state is set; the callback clears it
                    // once a seat is taken.
                    statemachine.WaitingForFreeSeating = true;

                    Log.LogOkLowLevel("FreeSeatingStateSetter", "Changing state to inactive while the free seat is being chosen.");
                    statemachine.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.INACTIVE, "Waiting for free seating selection");

                    // Updates are filtered by the operator's UserDn, so only changes to the own
                    // user reach OwnOperatorUserEvent.
                    operatorGenerator.Subscribe(operatoruser.UserDn, OwnOperatorUserEvent);
                }
            }
        }

        void OwnOperatorUserEvent(Brivevan.Cs.Mod.Operator.OperatorUser operatoruser)
        {
            // Acts on the first update showing free seating; later updates find isFreeSeating true
            // and do nothing.
            if (operatoruser.IsFreeSeating == true && isFreeSeating == false)
            {
                isFreeSeating = true;
                statemachine.WaitingForFreeSeating = false;

                // The configuration is read again here; without ConnectAtStartup the waiting flag
                // is cleared but the state stays INACTIVE.
                if (GetArgument<SwitchConfig>().Behaviour.ConnectAtStartup == true)
                {
                    Log.LogOkLowLevel("FreeSeatingStateSetter", "Changing state to active since free seat has been chosen.");

                    // Change state to active if user is enabled for free seating. Otherwise we will end up in a state waiting
                    // for ready from switch, possibly requesting a login pop up when someone logs in.
                    statemachine.ConnectionManager.SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.ACTIVE, "Free Seat Ready");
                }
            }
        }
    }
}
