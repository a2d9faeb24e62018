/*
 * Drives one SIP account through the native stack. Open queues stack start-up and registration,
 * the stack's static callbacks then report registration codes and call states, and the call
 * methods run native actions one at a time on the shared worker, waiting for each result. The
 * calls list is the shared state: it is changed only under its own lock, read through copies, and
 * each change raises CallStateChanged. The callbacks reach only the instance that last called
 * Open, and the Can* properties are worked out from the current call states on every read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brivevan.Cs.Lib.Data;
using Sipek.Common;
using Sipek.Sip;

namespace Brivevan.Cs.Mod.SipekSoftphone
{
    /// <summary>
    /// The SIP softphone of one account over the native pjsip stack: registers the account, keeps
    /// the list of its calls from the stack's callbacks and performs the call actions. All native
    /// calls run on the stack's worker thread (SipekSdk); events are raised on the thread that
    /// reports the change.
    /// AccountState is the SIP status of the registration: 0 closed, 100 trying, 200 registered,
    /// any other code a failed registration.
    /// </summary>
    public class Operator
    {
        private const string logId = "SipekSoftphone";

        /// <summary>Info is the SIP status or the native status of the failure.</summary>
        public class ErrorEventArgs : EventArgs
        {
            public readonly int Info;
            public ErrorEventArgs(int info) { Info = info; }
        }

        /// <summary>
        /// The target of every stack callback. Open sets it, so only the last opened instance gets
        /// events, and before any Open the callbacks return at once.
        /// </summary>
        private static Operator current;
        /// <summary>
        /// These delegates are held in static fields so they stay reachable while native code keeps
        /// the function pointers handed over in Open.
        /// </summary>
        private static readonly pjsipCallProxy.RegStateCallback regStateCallback = OnRegState;
        private static readonly pjsipCallProxy.CallStateCallback callStateCallback = OnCallState;
        private static readonly pjsipCallProxy.IncomingCallCallback incomingCallCallback = OnCallIncoming;

        private readonly string serverIp;
        private readonly string user;
        private readonly string password;
        private readonly string proxy;
        private readonly SoftphoneTransport transport;
        /// <summary>
        /// Calls in the order they were added, guarded by locking the list itself; CallStates hands
        /// out these same objects.
        /// </summary>
        private readonly List<CallState> calls = new List<CallState>();
        /// <summary>
        /// One worker shared through the stack proxy singleton, so native calls from every instance
        /// run on it in turn.
        /// </summary>
        private readonly PrivateWorkerThread worker = pjsipStackProxy.Instance.worker;
        /// <summary>
        /// -1 while no account is registered; when registration fails, the negative native status
        /// is kept here.
        /// </summary>
        private int accountId = -1;

        public event EventHandler AccountStateChanged;
        public event EventHandler CallStateChanged;
        public event EventHandler RegstrationFailed;
        public event EventHandler PjsipCallFailed;
        public event EventHandler PjsipStatusMessage;

        /// <param name="proxy">"ip:port"; with no ip the registrar is used without proxy.</param>
        public Operator(string serverIp, string user, string password, string proxy, SoftphoneTransport transport)
        {
            this.serverIp = serverIp;
            this.user = user;
            this.password = password;
            this.proxy = proxy;
            this.transport = transport;
            // Started here so that Open and CallAction can queue work as soon as the object
            // exists.
            worker.Start();
            // A fixed path under the roaming application data folder; every auto-recorded call
            // writes to this same file.
            WaveFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Zydesk") + "\\Softphone\\recording.wav";
        }

        public int AccountState { get; private set; }
        /// <summary>
        /// Only exactly 200 counts as connected; 100 or 202 do not.
        /// </summary>
        public bool Connected { get { return AccountState == 200; } }
        public bool HasValidAccount { get { return !string.IsNullOrEmpty(serverIp) && !string.IsNullOrEmpty(user); } }
        public int Rtp_port { get; set; }
        /// <summary>When set, every answered call is recorded into WaveFile.</summary>
        public bool AutoRec { get; set; }
        public string WaveFile { get; private set; }

        /// <summary>A copy of the calls, in the order they started.</summary>
        public List<CallState> CallStates
        {
            // The copy is taken under the lock so callers can enumerate it without holding the
            // lock, but its entries are the shared objects, whose State SetState may still change.
            get { lock (calls) { return new List<CallState>(calls); } }
        }

        private bool Has(PhoneState state) { return CallStates.Any(c => c.State == state); }
        private CallState First(PhoneState state) { return CallStates.FirstOrDefault(c => c.State == state); }

        /// <summary>A new call may start while no other is being set up, ringing out or talking.</summary>
        public bool CanDial
        {
            // Incoming and held calls do not block dialing: with one call held and another ringing
            // in, CanDial is true while registered.
            get { return Connected && !Has(PhoneState.PHONE_STATE_CONNECTING) && !Has(PhoneState.PHONE_STATE_RINGING) && !Has(PhoneState.PHONE_STATE_CALL_IN_PROGRESS); }
        }
        public bool CanHold { get { return Has(PhoneState.PHONE_STATE_CALL_IN_PROGRESS); } }
        public bool CanResume { get { return Has(PhoneState.PHONE_STATE_HOLDING); } }
        public bool CanPick { get { return Has(PhoneState.PHONE_STATE_INCOMING); } }
        public bool CanEnd { get { return Has(PhoneState.PHONE_STATE_CALL_IN_PROGRESS); } }
        public bool CanRedirect { get { return Has(PhoneState.PHONE_STATE_INCOMING); } }
        public bool CanTransfer { get { return Has(PhoneState.PHONE_STATE_CALL_IN_PROGRESS); } }
        public bool Connecting { get { return Has(PhoneState.PHONE_STATE_CONNECTING); } }
        public bool Alerting { get { return Has(PhoneState.PHONE_STATE_RINGING); } }

        public bool NumberActive(string number)
        {
            return CallStates.Any(c => c.CallingNumber == number);
        }

        /// <summary>
        /// Chooses the sound devices by name; nothing changes unless both are found.
        /// </summary>
        public void SetAudioDevices(string playbackDevice, string captureDevice)
        {
            int playbackIx, captureIx;
            pjsipAudio audio = pjsipAudio.Instance;
            // The two statuses are OR-ed, so a nonzero status from either lookup fails the test;
            // both indexes must also be non-negative.
            int status = audio.GetDeviceIndex(playbackDevice, out playbackIx) | audio.GetDeviceIndex(captureDevice, out captureIx);
            if (status == 0 && playbackIx >= 0 && captureIx >= 0)
                audio.SetSoundDevices(playbackIx, captureIx);
            else
                Log.LogWarningLowLevel(logId, $"SetAudioDevices: devices not found, playback = {playbackDevice}, capture = {captureDevice}");
        }

        #region account

        /// <summary>
        /// Starts the stack when needed and registers the account; the result comes with
        /// AccountStateChanged. Returns at once.
        /// </summary>
        public void Open()
        {
            if (!HasValidAccount)
            {
                Log.LogWarningLowLevel(logId, "Open: no valid account");
                return;
            }
            // Set before the work is queued so that callbacks for this registration already find
            // this instance.
            current = this;
            // Listeners see 100 at once; the final code arrives later through OnRegState.
            SetAccountState(100);
            worker.AddWork(() =>
            {
                // Start-up and callback hookup run once for the shared stack; after
                // ForceUnregister clears IsInitialized, the next Open repeats them.
                if (!pjsipStackProxy.Instance.IsInitialized)
                {
                    int status = pjsipCallProxy.dll_init(Rtp_port);
                    if (status != 0)
                    {
                        Log.LogErrorLowLevel(logId, $"Open: stack start failed, status = {status}");
                        // On a start failure the status goes out through PjsipStatusMessage, the
                        // state falls back to 0, and no registration is tried.
                        Raise(PjsipStatusMessage, new ErrorEventArgs(status));
                        SetAccountState(0);
                        return;
                    }
                    pjsipCallProxy.dll_onRegState(regStateCallback);
                    pjsipCallProxy.dll_onCallState(callStateCallback);
                    pjsipCallProxy.dll_onCallIncoming(incomingCallCallback);
                    pjsipStackProxy.Instance.IsInitialized = true;
                }
                string proxyUri = proxy == null || proxy.StartsWith(":") ? "" : "sip:" + proxy;
                // With user "201" and server "pbx", the account URI is "sip:201@pbx" and the
                // registrar "sip:pbx".
                accountId = pjsipCallProxy.dll_registerAccount("sip:" + user + "@" + serverIp, "sip:" + serverIp, proxyUri, user, password, (int)transport);
                Log.LogOkLowLevel(logId, $"Open: user = {user}, registrar = {serverIp}, proxy = {proxyUri}, account = {accountId}");
                // A negative return is a status, not an id: it is passed on negated, so -5 becomes
                // code 5, which fails the 2xx test and raises RegstrationFailed.
                if (accountId < 0)
                    OnRegState(accountId, -accountId);
            });
        }

        /// <summary>Ends the registration; the calls are dropped.</summary>
        public void Close()
        {
            // Waits for the worker, so the accounts are removed before the list is cleared and 0
            // is reported.
            worker.AddWorkWait(() =>
            {
                if (pjsipStackProxy.Instance.IsInitialized)
                    pjsipCallProxy.dll_removeAccounts();
                accountId = -1;
            });
            // The list is emptied here rather than through disconnect reports, and listeners are
            // told through AccountStateChanged.
            lock (calls) { calls.Clear(); }
            SetAccountState(0);
        }

        /// <summary>Unregisters and stops the stack, as at application close.</summary>
        public void ForceUnregister()
        {
            // Close runs first so the accounts are removed while the stack is still running.
            Close();
            worker.AddWorkWait(() =>
            {
                if (pjsipStackProxy.Instance.IsInitialized)
                    pjsipCallProxy.dll_shutdown();
                // Cleared in every case, so the next Open starts the stack again and hooks the
                // callbacks again.
                pjsipStackProxy.Instance.IsInitialized = false;
            });
        }

        public void ReRegister()
        {
            // Close waits for the removal to finish before Open queues the new registration.
            Close();
            Open();
        }

        /// <summary>
        /// Transfers the call from callerNumber to number without asking it. False when there is
        /// no such call or the stack refuses.
        /// </summary>
        public bool TransferIncomingBlind(string callerNumber, string number)
        {
            // Takes the first call with that number in any state, not only an incoming one.
            CallState call = CallStates.FirstOrDefault(c => c.CallingNumber == callerNumber);
            return call != null && CallAction("TransferIncomingBlind", () => pjsipCallProxy.dll_xferCall(call.Session, Uri(number)));
        }

        #endregion

        #region calls

        public void Dial(string number)
        {
            int callId = -1;
            // callId is written on the worker through the out parameter and read here only after
            // CallAction has reported success.
            if (!CallAction("Dial", () => pjsipCallProxy.dll_makeCall(accountId, Uri(number), out callId)))
                return;
            lock (calls)
            {
                // Added as CONNECTING; later state reports find the call by this session id.
                calls.Add(new CallState { Session = callId, State = PhoneState.PHONE_STATE_CONNECTING, CallingNumber = number });
            }
            Raise(CallStateChanged, EventArgs.Empty);
        }

        public void Pick(CallState call)
        {
            // Answers with SIP 200; the call becomes in progress only when the stack reports
            // INV_CONFIRMED.
            CallAction("Pick", () => pjsipCallProxy.dll_answerCall(call.Session, 200));
        }

        public void End(CallState call)
        {
            // The entry stays in the list until the stack reports INV_DISCONNECTED.
            CallAction("End", () => pjsipCallProxy.dll_releaseCall(call.Session));
        }

        /// <summary>Ends every call of the phone.</summary>
        public void End()
        {
            // Loops over a copy, so entries that disconnect callbacks remove during the loop do
            // not disturb it.
            foreach (CallState call in CallStates)
                End(call);
        }

        public void Hold()
        {
            // Holds the first active call in start order; its local state changes only after the
            // stack has accepted.
            CallState call = First(PhoneState.PHONE_STATE_CALL_IN_PROGRESS);
            if (call != null && CallAction("Hold", () => pjsipCallProxy.dll_holdCall(call.Session)))
                SetState(call.Session, PhoneState.PHONE_STATE_HOLDING);
        }

        public void Resume()
        {
            // With two held calls, the older one is resumed.
            CallState call = First(PhoneState.PHONE_STATE_HOLDING);
            if (call != null && CallAction("Resume", () => pjsipCallProxy.dll_retrieveCall(call.Session)))
                SetState(call.Session, PhoneState.PHONE_STATE_CALL_IN_PROGRESS);
        }

        public void SendDtmf(CallState call, string digits)
        {
            CallAction("SendDtmf", () => pjsipCallProxy.dll_dialDtmf(call.Session, digits));
        }

        public void TransferBlind(CallState call, string number)
        {
            CallAction("TransferBlind", () => pjsipCallProxy.dll_xferCall(call.Session, Uri(number)));
        }

        /// <summary>Joins the held caller with the party of the active call.</summary>
        public void TransferAttendant(CallState active, CallState held)
        {
            // The held call goes first and the active call second, in the order of
            // pjsipCallProxy's callId and dstCallId.
            CallAction("TransferAttendant", () => pjsipCallProxy.dll_xferCallWithReplaces(held.Session, active.Session));
        }

        #endregion

        #region stack callbacks

        private static void OnRegState(int accId, int code)
        {
            // Reads the static target once, so every step of this handler works on the same
            // instance.
            Operator op = current;
            if (op == null)
                return;
            Log.LogOkLowLevel(logId, $"OnRegState: account = {accId}, code = {code}");
            op.SetAccountState(code);
            // Integer division checks the class: 200 and 202 give 2 and pass, while 403 gives 4
            // and raises RegstrationFailed. The code is stored in both cases.
            if (code / 100 != 2)
                op.Raise(op.RegstrationFailed, new ErrorEventArgs(code));
        }

        private static void OnCallIncoming(int callId, string number, string name)
        {
            Operator op = current;
            if (op == null)
                return;
            lock (op.calls)
            {
                // Null strings from native code become empty, so NumberActive and the display
                // never see null.
                op.calls.Add(new CallState { Session = callId, State = PhoneState.PHONE_STATE_INCOMING, CallingNumber = number ?? "", CallingName = name ?? "", CallIsIncoming = true });
            }
            op.Raise(op.CallStateChanged, EventArgs.Empty);
        }

        private static void OnCallState(int callId, int invState)
        {
            Operator op = current;
            if (op == null)
                return;
            // Reports for a session that is not in the list are ignored.
            CallState call = op.CallStates.FirstOrDefault(c => c.Session == callId);
            if (call == null)
                return;
            // Only EARLY, CONFIRMED and DISCONNECTED change anything; CALLING, INCOMING and
            // CONNECTING reports fall through.
            switch (invState)
            {
                case pjsipCallProxy.INV_EARLY:
                    // Only outgoing calls move to RINGING; incoming ones keep INCOMING, so CanPick
                    // stays true.
                    if (!call.CallIsIncoming)
                        op.SetState(callId, PhoneState.PHONE_STATE_RINGING);
                    break;
                case pjsipCallProxy.INV_CONFIRMED:
                    op.SetState(callId, PhoneState.PHONE_STATE_CALL_IN_PROGRESS);
                    // The recording is queued without waiting.
                    if (op.AutoRec)
                        op.worker.AddWork(() => pjsipCallProxy.dll_recordCall(callId, op.WaveFile));
                    break;
                case pjsipCallProxy.INV_DISCONNECTED:
                    // Remove matches the reference found in the copy, since the copy holds the
                    // same objects.
                    lock (op.calls) { op.calls.Remove(call); }
                    op.Raise(op.CallStateChanged, EventArgs.Empty);
                    break;
            }
        }

        #endregion

        private void SetAccountState(int code)
        {
            // Stored before the event so that handlers read the new code.
            AccountState = code;
            Raise(AccountStateChanged, EventArgs.Empty);
        }

        private void SetState(int callId, PhoneState state)
        {
            lock (calls)
            {
                // Every entry with that session id is updated, and one event is raised after the
                // lock is released.
                foreach (CallState c in calls.Where(c => c.Session == callId))
                    c.State = state;
            }
            Raise(CallStateChanged, EventArgs.Empty);
        }

        /// <summary>Runs one native call action; a failure is logged and raised as PjsipCallFailed.</summary>
        private bool CallAction(string name, Func<int> action)
        {
            // The worker writes the action's result into status, which is read only after
            // AddWorkWait returns; 0 means success.
            int status = 0;
            worker.AddWorkWait(() => status = action());
            if (status == 0)
                return true;
            Log.LogWarningLowLevel(logId, $"{name} failed, status = {status}");
            Raise(PjsipCallFailed, new ErrorEventArgs(status));
            return false;
        }

        private string Uri(string number)
        {
            // Number "301" with server "pbx" gives "sip:301@pbx"; the number is put in as it is.
            return "sip:" + number + "@" + serverIp;
        }

        private void Raise(EventHandler handler, EventArgs e)
        {
            // Handlers run synchronously on the calling thread, which for callbacks is the thread
            // the stack reports on.
            handler?.Invoke(this, e);
        }
    }
}
