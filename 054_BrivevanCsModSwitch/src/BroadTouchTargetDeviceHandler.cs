/*
 * Adapts BroadTouch call events into a list of DeviceCall entries, keyed by remote address, and
 * raises CallsChanged whenever that list changes. It also watches the call center's own terminal
 * and raises ForwardChanged when its forward count differs from the last one seen. Answer, hang-up
 * and DTMF go straight to BroadTouch whatever call is passed. Blind transfer goes through the call
 * center with the call's CallID.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.Switch
{
    public class BroadTouchTargetDeviceHandler : ITargetDeviceHandler
    {
        private const string LOG = "BroadTouchDeviceHandler";
        private BroadTouch broadTouch = null;
        private CallCenter callCenter = null;
        private OperatorUser ownUser = null;
        private List<DeviceCall> calls = null;
        public event EventHandler CallsChanged;
        public event EventHandler ForwardChanged;
        /// <summary>
        /// Starts at -1, so the first terminal change with any other count raises ForwardChanged.
        /// </summary>
        private int forwardCount = -1;



        public BroadTouchTargetDeviceHandler(CallCenter callCenter, BroadTouch broadTouch)
        {
            this.broadTouch = broadTouch;
            this.callCenter = callCenter;
            calls = new List<DeviceCall>();

            broadTouch.NewCall += new BroadTouch.CallEventHandler(broadTouch_NewCall);
            broadTouch.CallChanged += new BroadTouch.CallEventHandler(broadTouch_CallChanged);

            callCenter.OwnTerminalChanged += new EventHandler(callCenter_OwnTerminalChanged);
            ownUser = callCenter.OwnTerminal;
        }

        /// <summary>
        /// Every new call is appended, even when an entry for the same remote address already
        /// exists.
        /// </summary>
        void broadTouch_NewCall(object sender, bool isInbound, string remoteAddress, DeviceState state)
        {
            calls.Add(new DeviceCall("btbc", remoteAddress, state, ""));
            if (CallsChanged != null)
                CallsChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the first entry whose caller number equals the remote address is changed. State
        /// None removes it, and any other state replaces it with a fresh entry. An address with no
        /// entry is ignored and raises no event.
        /// </summary>
        void broadTouch_CallChanged(object sender, bool isInbound, string remoteAddress, DeviceState state)
        {
            for (int i = 0; i < calls.Count; i++)
            {
                DeviceCall call = calls[i];
                if (call.CallerNumber == remoteAddress)
                {
                    if (state == DeviceState.None)
                        calls.RemoveAt(i);
                    else
                        calls[i] = new DeviceCall("btbc", remoteAddress, state, "");
                    if (CallsChanged != null)
                        CallsChanged(this, EventArgs.Empty);
                    return;
                }
            }
        }

        private void callCenter_OwnTerminalChanged(object sender, EventArgs e)
        {
            if (!(callCenter.OwnTerminal.ForwardCount == forwardCount))
            {
                forwardCount = callCenter.OwnTerminal.ForwardCount;
                if (ForwardChanged != null)
                    ForwardChanged(this, EventArgs.Empty);
            }
        }


        #region ITargetDeviceHandler Members

        bool ITargetDeviceHandler.CanEndIncoming
        {
            get { return true; }
        }

        bool ITargetDeviceHandler.CheckCallerNumberOutgoing
        {
            get { return true; }
        }

        /// <summary>
        /// Reports forwarded when the own terminal has one or more forwards, and false when there
        /// is no own terminal.
        /// </summary>
        bool ITargetDeviceHandler.PhoneForwarded
        {
            get 
            {
                if(callCenter.OwnTerminal != null)
                    return callCenter.OwnTerminal.ForwardCount > 0;

                return false;
            }
        }

        TargetDeviceType ITargetDeviceHandler.SipTrunk
        {
            get { return TargetDeviceType.Other; }
        }

        string ITargetDeviceHandler.Extension
        {
            get { return callCenter.OwnTerminal.PhoneNumber; }
        }

        string ITargetDeviceHandler.PhonePrefix
        {
            get { return "btbc"; }
        }

        /// <summary>
        /// ToArray returns a snapshot, so callers can enumerate it while events change the list.
        /// </summary>
        DeviceCall[] ITargetDeviceHandler.Calls
        {
            get { return calls.ToArray(); }
        }

        /// <summary>
        /// BroadTouch answers its current call, so the call argument plays no part.
        /// </summary>
        void ITargetDeviceHandler.Pick(DeviceCall call)
        {
            broadTouch.Answer();
        }

        void ITargetDeviceHandler.End(DeviceCall call)
        {
            broadTouch.HangUp();
        }

        void ITargetDeviceHandler.SendDtfm(DeviceCall call, string digits)
        {
            broadTouch.SendDTMF(digits);
        }

        bool ITargetDeviceHandler.TransferBlind(DeviceCall call, string number)
        {            
            return callCenter.TransferDirect(call.CallID, number);
        }


        #endregion
    }
}
