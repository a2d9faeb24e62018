/*
 * Adapts the SIP softphone to the operator call-control interface, so the rest of the application
 * can drive it like any other call controller. Capability flags and simple queries pass straight
 * through to the softphone. After Open, its events are raised again under this class's own names,
 * with error codes wrapped in ErrEventArgs. Each call action first checks that the softphone is
 * connected and that a fallback controller was injected, then picks its target by phone state from
 * the softphone's current call list rather than by call id. Features the softphone lacks go to the
 * injected fallback, which Inject installs while returning this object to stand in its place.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.SipekSoftphone;
using CallState = Brivevan.Cs.Mod.SipekSoftphone.CallState;

namespace Brivevan.Cs.Plugins.OperatorSoftphone
{
    public class SoftphoneController : ICallController, ICallControlPlaceholder
    {
        /// <summary>
        /// Used for every state query and call action below.
        /// </summary>
        private Brivevan.Cs.Mod.SipekSoftphone.Operator softphone;
        /// <summary>
        /// Set only by Inject; until then IsInjected is false and every guarded action does
        /// nothing.
        /// </summary>
        private ICallController fallback;
        /// <summary>
        /// Fixed capability answers: these features are reported as unavailable, even though the
        /// matching methods below still pass through to the fallback.
        /// </summary>
        public bool AttentionEnabled => false;
        public bool DTMFEnabled => true;
        public bool PermanentForwardEnabled => false;
        public bool CanRingsplash => false;
        public bool CanDoNotDisturb => false;
        public bool CanTransferToVoiceMail => false;
        public bool CanForward => false;
        private bool canFreeSeating = false;
        public bool CanFreeSeating { get { return false; } set { canFreeSeating = value; } }
        public bool IsConnected { get { return softphone.Connected; } }
        public bool IsInjected { get { return fallback != null; } }
        public bool CanDial { get { return softphone.CanDial; } }
        public bool CanHold { get { return softphone.CanHold; } }
        public bool CanResume { get { return softphone.CanResume; } }
        public bool CanPick { get { return softphone.CanPick; } }
        public bool CanEnd { get { return softphone.CanEnd; } }
        public bool CanRedirect { get { return softphone.CanRedirect; } }
        public bool CanTransfer { get { return softphone.CanTransfer; } }
        public bool Connecting { get { return softphone.Connecting; } }
        public bool Alerting { get { return softphone.Alerting; } }
		
		public bool NumberActive(string phoneNumber) { return softphone.NumberActive(phoneNumber); }
        public SoftphoneController(Brivevan.Cs.Mod.SipekSoftphone.Operator softphone)
        {
            this.softphone = softphone;
        }
        #region connection

		
        /// <summary>
        /// Events are subscribed only after the softphone opens, so an event raised during Open is
        /// not passed on to this class's listeners.
        /// </summary>
        public void Open()
        {
            softphone.Open();
            softphone.CallStateChanged += new EventHandler(softphone_CallStateChanged);
            softphone.RegstrationFailed += new EventHandler(softphone_RegstrationFailed);
            softphone.PjsipCallFailed += new EventHandler(softphone_PjsipCallFailed);
            softphone.PjsipStatusMessage += new EventHandler(softphone_PjsipStatusMessage);
            softphone.AccountStateChanged += new EventHandler(softphone_AccountStateChanged);
        }
        public event EventHandler accountStateChanged;
        /// <summary>
        /// Caches the account state before notifying, so a listener that reads AccountState sees
        /// the new value.
        /// </summary>
        private void softphone_AccountStateChanged(object sender, EventArgs e)
        {
            accountState = softphone.AccountState;
			if(accountStateChanged != null){
				accountStateChanged(sender, e);
			}
        }
        private int accountState;
        public int AccountState { get { return accountState; } }
        public void Close()
        {
            softphone.Close();
        }

        public void ForceUnregister()
        {
            softphone.ForceUnregister();
        }
        
        public string GetWaveFile()
        {
            return softphone.WaveFile;
        }
        
        #endregion

        #region events


        public event EventHandler callStateChanged;
        private void softphone_CallStateChanged(object sender, EventArgs e)
        {
            if (callStateChanged != null)
            {
                callStateChanged(sender, e);
            }
        }
        public event EventHandler registrationFailed;
        private void softphone_RegstrationFailed(object sender, EventArgs e)
        {
            // The cast requires the softphone to send its ErrorEventArgs; listeners receive only
            // the integer Info code, wrapped in this class's ErrEventArgs, with the original
            // sender.
            ErrEventArgs ei = new ErrEventArgs(((Brivevan.Cs.Mod.SipekSoftphone.Operator.ErrorEventArgs)e).Info);
            if (registrationFailed != null)
            {
                registrationFailed(sender, ei);
            }
        }
        public event EventHandler pjsipCallFailed;
        private void softphone_PjsipCallFailed(object sender, EventArgs e)
        {
            ErrEventArgs ei = new ErrEventArgs(((Brivevan.Cs.Mod.SipekSoftphone.Operator.ErrorEventArgs)e).Info);
            if (pjsipCallFailed != null)
            {
                pjsipCallFailed(sender, ei);
            }
        }
        public event EventHandler pjsipStatusMessage;
        private void softphone_PjsipStatusMessage(object sender, EventArgs e)
        {
            ErrEventArgs ei = new ErrEventArgs(((Brivevan.Cs.Mod.SipekSoftphone.Operator.ErrorEventArgs)e).Info);
            if (pjsipStatusMessage != null)
            {
                pjsipStatusMessage(sender, ei);
            }
        }

        #endregion

        #region safeguards
        public event EventHandler softphoneNotConntected;
        public event EventHandler softphoneNotInjected;
        /// <summary>
        /// Checks the connection before injection, raises only the event for the first check that
        /// fails, and returns false; callers treat false as a reason to do nothing.
        /// </summary>
        private bool RequireConnectedAndInjected()
        {
            if (!IsConnected)
            {
                if (softphoneNotConntected != null)
                {
                    softphoneNotConntected(this, EventArgs.Empty);
                }
                return false;
            }
            if (!IsInjected)
            {
                if (softphoneNotInjected != null)
                {
                    softphoneNotInjected(this, EventArgs.Empty);
                }
                return false;
            }
            return true;
        }
        #endregion

        #region unsupported stuff
        /// <summary>
        /// Carries the softphone's integer error code to listeners of the three error events.
        /// </summary>
        public class ErrEventArgs : EventArgs
        {
            public readonly int Info;
            public ErrEventArgs(int info) { Info = info; }
        }

        // What the softphone itself cannot do goes to the injected controller.
        public void Attention(string user, string[] recipients, string msg, string prompt) { fallback?.Attention(user, recipients, msg, prompt); }
        /// <summary>
        /// With no fallback injected, each of these returns without doing anything, so a callback
        /// passed in is not called.
        /// </summary>
        public void EnableBreakthroughForward(string dn, Service.SetRequestHandler callback) { fallback?.EnableBreakthroughForward(dn, callback); }
        public void DisableBreakthroughForward(string dn, Service.SetRequestHandler callback) { fallback?.DisableBreakthroughForward(dn, callback); }
        public void ForwardSet(string user, Forward forward) { fallback?.ForwardSet(user, forward); }
        public void ForwardCancel(string user, Forward forward) { fallback?.ForwardCancel(user, forward); }
        public void DnD(string user, bool enabled, bool ringsplash) { fallback?.DnD(user, enabled, ringsplash); }
        public void TransferToVoiceMail(string userid, string callid, string destinationnumber) { fallback?.TransferToVoiceMail(userid, callid, destinationnumber); }
        public void HuntGroupSignIn(string user, string callcanterid, bool availability) { fallback?.HuntGroupSignIn(user, callcanterid, availability); }
        public void HuntGroupSignOut(string user, string callcanterid, bool availability) { fallback?.HuntGroupSignOut(user, callcanterid, availability); }
        public void FreeSeatingGetHosts(string user, CallController.FreeSeatingCallback callback) { fallback?.FreeSeatingGetHosts(user, callback); }
        public void FreeSeatingSetGuest(string user, bool active, string hostId, bool isOccupied, bool? remember, Service.SetRequestHandler callback) { fallback?.FreeSeatingSetGuest(user, active, hostId, isOccupied, remember, callback); }
        public void FreeSeatingRemoveAssociationFromHost(string user) { fallback?.FreeSeatingRemoveAssociationFromHost(user); }
        #endregion unsupported stuff

        #region intercept all things we can handle

        /// <summary>
        /// Returns the first call whose state equals the requested one, so with two calls in the
        /// same state the earlier one in the softphone's list is chosen; returns false when a guard
        /// fails or no call matches.
        /// </summary>
        private bool GetCall(PhoneState state, out CallState cs)
        {

            if (!RequireConnectedAndInjected())
            {
                // An out value must be set on this path; callers act only when the method returns
                // true.
                cs = new CallState();
                return false;
            }
            List<CallState> states = softphone.CallStates;
            for (int i = 0; i < states.Count; i++)
            {
                if (states[i].State == state)
                {
                    cs = states[i];
                    return true;
                }
            }
            cs = null;
            return false;
        }

        /// <summary>
        /// Not guarded: returns the softphone's list even when it is disconnected or no fallback is
        /// injected.
        /// </summary>
        public List<CallState> GetCallStates() { return softphone.CallStates; }

        /// <summary>
        /// Returns an empty array; no user lookup happens here.
        /// </summary>
        public OperatorUser[] GetUserInfo(string user, string[] recipients)
        {
            return new OperatorUser[0];
        }
        /// <summary>
        /// The user argument is not used; dialing goes through the softphone itself.
        /// </summary>
        public void Dial(string user, string number)
        {
            if (RequireConnectedAndInjected())
            {
                softphone.Dial(number);
            }
        }
        /// <summary>
        /// DTMF goes to the first call in progress; callid is ignored.
        /// </summary>
        public void Dtmf(string user, string callid, string dtmf)
        {
            if (!RequireConnectedAndInjected()) { return; }
            CallState cs;
            if (GetCall(PhoneState.PHONE_STATE_CALL_IN_PROGRESS, out cs))
            {
                softphone.SendDtmf(cs, dtmf);
            }
        }
        /// <summary>
        /// Tries the states in order, in progress, ringing and incoming, and ends only the first
        /// call found. Example: while talking to one caller with a second call arriving, End hangs
        /// up the talking call and leaves the incoming one ringing.
        /// </summary>
        public void End(string user, string callid)
        {
            if (!RequireConnectedAndInjected()) { return; }
            CallState cs;
            if (GetCall(PhoneState.PHONE_STATE_CALL_IN_PROGRESS, out cs))
            {
                softphone.End(cs); return;
            }
            if (GetCall(PhoneState.PHONE_STATE_RINGING, out cs))
            {
                softphone.End(cs); return;
            }
            if (GetCall(PhoneState.PHONE_STATE_INCOMING, out cs))
            {
                softphone.End(cs); return;
            }
        }
        /// <summary>
        /// These settings pass through to the softphone and are not guarded.
        /// </summary>
        public bool AutoRec
        {
            get { return softphone.AutoRec; }
            set { softphone.AutoRec = value; }
        }
        public int Rtp_port
        {
            get { return softphone.Rtp_port; }
            set { softphone.Rtp_port = value; }
        }

        /// <summary>
        /// Hold and Resume act on the softphone directly, without a state lookup; callid is
        /// ignored.
        /// </summary>
        public void Hold(string user, string callid)
        {
            if (RequireConnectedAndInjected())
            {
                softphone.Hold();
            }
        }
        /// <summary>
        /// Answers the first incoming call; otheruser, callid and destination are ignored.
        /// </summary>
        public void Pick(string user, string otheruser, string callid, string destination)
        {
            if (!RequireConnectedAndInjected()) { return; }
            CallState cs;
            if (GetCall(PhoneState.PHONE_STATE_INCOMING, out cs))
            {
                softphone.Pick(cs);
            }
        }

        /// <summary>
        /// Null when the guards fail or no call is in that state; the next two methods do the same
        /// for in-progress and holding calls.
        /// </summary>
        public CallState GetIncomingCallInformation()
        {
            CallState result = null;
            if (RequireConnectedAndInjected())
            {
                GetCall(PhoneState.PHONE_STATE_INCOMING, out result);
            }
            return result;
        }
		
        public CallState GetActiveCallInformation()
        {
            CallState result = null;
            if (RequireConnectedAndInjected())
            {
                GetCall(PhoneState.PHONE_STATE_CALL_IN_PROGRESS, out result);
            }
            return result;
        }
        
        public CallState GetHoldingCallInformation()
        {
            CallState result = null;
            if (RequireConnectedAndInjected())
            {
                GetCall(PhoneState.PHONE_STATE_HOLDING, out result);
            }
            return result;
        }



        /// <summary>
        /// Both call-id overloads drop the id and fall through to the two-argument form.
        /// </summary>
        public void Redirect(string user, string callid, string number)
        {
            Redirect(user, number);
        }
        public void RedirectAnswer(string user, string callid, string number)
        {
            Redirect(user, number);
        }
        /// <summary>
        /// Redirecting is a blind transfer of the first incoming, not yet answered, call to the
        /// number; with no incoming call nothing happens.
        /// </summary>
        public void Redirect(string user, string number)
        {
            if (!RequireConnectedAndInjected()) { return; }
            CallState cs;
            if (GetCall(PhoneState.PHONE_STATE_INCOMING, out cs))
            {
                softphone.TransferBlind(cs, number);
            }
        }
        public void Resume(string user, string callid)
        {
            if (RequireConnectedAndInjected())
            {
                softphone.Resume();
            }
        }
        /// <summary>
        /// Applies to the call in progress, not to a ringing or incoming one.
        /// </summary>
        public void TransferBlind(string user, string callid, string number)
        {
            if (!RequireConnectedAndInjected()) { return; }
            CallState cs;
            if (GetCall(PhoneState.PHONE_STATE_CALL_IN_PROGRESS, out cs))
            {
                softphone.TransferBlind(cs, number);
            }
        }
        /// <summary>
        /// Needs both an in-progress call and a held call; if either is missing nothing happens,
        /// otherwise both go to the softphone's attended transfer.
        /// </summary>
        public void TransferAttendant(string user, string callid)
        {
            if (!RequireConnectedAndInjected()) { return; }
            CallState activeCall;
            CallState heldCall;
            if (GetCall(PhoneState.PHONE_STATE_CALL_IN_PROGRESS, out activeCall) &&
                GetCall(PhoneState.PHONE_STATE_HOLDING, out heldCall))
            {
                softphone.TransferAttendant(activeCall, heldCall);
            }
        }
        /// <summary>
        /// Both call ids are ignored; the pair is taken from the current states, as in
        /// TransferAttendant.
        /// </summary>
        public void TransferConsult(string user, string callid1, string callid2)
        {
            TransferAttendant(user, callid1);
        }
        /// <summary>
        /// Counts calls waiting to be answered: incoming ones plus ringing ones flagged as
        /// incoming. Not guarded, so it reads the list even when disconnected.
        /// </summary>
        public int GetCallsWaitingCount()
        {
            int count = 0;
            List<CallState> cs = softphone.CallStates;
            for (int i = 0; i < cs.Count; i++) {
                if (cs[i].State == PhoneState.PHONE_STATE_INCOMING ||
                    (cs[i].State == PhoneState.PHONE_STATE_RINGING && cs[i].CallIsIncoming))
                {
                    count++;
                }
            }
            return count;
        }
        /// <summary>
        /// True only for a call with this number that is in progress or held; incoming or ringing
        /// calls do not count.
        /// </summary>
        public bool CallActive(string number)
        {
            bool active = false;
            List<CallState> callstates = softphone.CallStates;
            for (int i = 0; i < callstates.Count; i++)
            {
                if (callstates[i].CallingNumber == number)
                {
                    if (callstates[i].State == PhoneState.PHONE_STATE_CALL_IN_PROGRESS ||
                        callstates[i].State == PhoneState.PHONE_STATE_HOLDING)
                    {
                        active = true;
                        break;
                    }
                }
            }
            return active;
        }

        /// <summary>
        /// Returns this so the caller can put the softphone controller in place of the replaced
        /// one, which keeps serving what the softphone cannot do; passing null leaves IsInjected
        /// false.
        /// </summary>
        public ICallController Inject(ICallController replace)
        {
            this.fallback = replace;
            return this;
        }
        #endregion
    }
}
