/*
 * Keeps the agent's work state in step with the free-seat selector. Opening the selector sets the
 * agent away. Closing it restores the saved work state, or, on the first close when the switch
 * connects at startup, sets available. Init stores the state machine, subscribes to the selector's
 * three events, reads the startup setting and returns this instance as the component. Outside that
 * first-time branch, the state is left unchanged while the agent is talking or on hold.
 */
using StateMachine;
using System;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;

namespace Brivevan.Cs.Plugins.Switch.Components
{
    public class cFreeSeatingHelper : App.Zydesk.Controller.FeatureComponent<cFreeSeatingHelper>
    {
        StateMachine.StateMachine _stateMacchine;
        cBroadWorksFreeSeating _freeSeating;
        /// <summary>
        /// Init replaces this with the ConnectAtStartup setting, so the true default holds only
        /// until Init runs.
        /// </summary>
        bool _startAsActive = true;
        /// <summary>
        /// Holds the work state saved when the selector opens. Its starting value is away, so a
        /// close with nothing saved, for example after an opening during a call, sets away.
        /// </summary>
        private Agent.WorkState _previousWorkMode = Agent.WorkState.away;
        /// <summary>
        /// Cleared when the selector first closes, so the first-time branch runs only once
        /// while _startAsActive is true.
        /// </summary>
        bool _firstTime = true;

        public cFreeSeatingHelper() : base(FeatureLicense.SWITCH_PLUGIN_LICENSE_TYPE)
        {
            base.RequireFeatureComponent<StateMachine.StateMachine, Components.cNewStateMachine>();
            base.RequireBackendComponent<App.Zydesk.Features.License.LicenseModuleMapProvider, App.Zydesk.Features.License.Components.cLicenseModuleMapProvider>();
            base.RequireFeatureComponent<cBroadWorksFreeSeating, cBroadWorksFreeSeating>();
            base.RequireFeatureComponent<Zydesk.Switch.Config.SwitchConfig, cSwitchConfig>();
        }

        protected override void Init(out cFreeSeatingHelper data)
        {
            _stateMacchine = GetArgument<StateMachine.StateMachine>();
            _freeSeating = GetArgument<cBroadWorksFreeSeating>();
            _freeSeating.OpeningFreeSeatSelector += _freeSeating_OpeningFreeSeatSelector;
            _freeSeating.ClosingFreeSeatSelector += _freeSeating_ClosingFreeSeatSelector;
            _freeSeating.FreeSeatSelectedAutomatically += _freeSeating_FreeSeatSelectedAutomatically;
            _startAsActive = GetArgument<Zydesk.Switch.Config.SwitchConfig>().Behaviour.ConnectAtStartup;

            //Om vi redan är inloggade
            if (_freeSeating.OwnUserHasFreeSeatingGuestService)
            {
                // Only a true value is copied; false leaves the state machine's flag as it was.
                _stateMacchine.AgentHasFreeSeatingGuestService = _freeSeating.OwnUserHasFreeSeatingGuestService;
            }
            data = this;
        }

        private void _freeSeating_FreeSeatSelectedAutomatically(object sender, EventArgs e)
        {
            if (_startAsActive)
            {
                // Does not clear _firstTime, so the next close can still take the first-time
                // branch.
                _stateMacchine.SetState(Agent.WorkState.available, "");
            }
        }

        private void _freeSeating_ClosingFreeSeatSelector(object sender, EventArgs e)
        {
            // Example: with ConnectAtStartup true, the first close sets available whatever was
            // saved, even during a call. Every later close, and any close when ConnectAtStartup is
            // false, takes the restore branch.
            if (_firstTime && _startAsActive)
            {
                _firstTime = false;
                _stateMacchine.SetState(Agent.WorkState.available, "");
            }
            else
            {
                if (_stateMacchine.AgentState != Agent.AgentState.talking && _stateMacchine.AgentState != Agent.AgentState.onhold)
                {
                    _stateMacchine.SetState(_previousWorkMode, "FreeSeat");
                }
            }
        }

        private void _freeSeating_OpeningFreeSeatSelector(object sender, EventArgs e)
        {
            if (_stateMacchine.AgentState != Agent.AgentState.talking && _stateMacchine.AgentState != Agent.AgentState.onhold)
            {
                // Saved before switching to away so the closing handler can put it back; both the
                // change to away and the restore pass the reason "FreeSeat".
                _previousWorkMode = _stateMacchine.WorkState;
                _stateMacchine.SetState(Agent.WorkState.away, "FreeSeat");
            }
        }
    }
}
