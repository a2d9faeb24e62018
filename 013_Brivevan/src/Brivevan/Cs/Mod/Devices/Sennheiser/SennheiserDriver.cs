/*
 * Bridges a desk-phone style device interface to a headset application reached over a WebSocket
 * client, turning headset button events into ButtonPressed events and call-state calls into
 * headset commands. Connect checks the registry, then ConnectClient creates the client and starts
 * a handshake: socket connected, EstablishConnection sent, the established reply answered with
 * SPLoggedIn, and the logged-in reply marks the connection as established. A one-shot timer
 * retries the connection for a limited window while no handshake completes. A separate reply
 * reports the headset, which is then added to the adaptor. Status and PrevStatus form a small
 * state machine that the button handlers and the Set* methods both read and change.
 */
using Microsoft.Win32;
using System;
using System.Timers;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.Devices.Sennheiser
{
    public class SennheiserDriver : IDeviceDriver
    {
        public event ButtonEventHandler ButtonPressed;
        public event ErrorEventHandler ErrorOccured;
        public event HeadsetEquippedChanged HeadsetEquippedChanged;
        public event HeadsetLocationChanged HeadsetLocationChanged;
        public event MobileCallStateChanged MobileCallStateChanged;
        public event StatusEventHandler StatusUpdated;

        /// <summary>
        /// Stays null until ConnectClient builds it and is set back to null when the socket closes,
        /// so the next ConnectClient creates a fresh client with its own handler subscriptions.
        /// </summary>
        private SenheiserClient client;
        /// <summary>
        /// One-shot timer (AutoReset is false); each retry re-arms it through ConnectClient, so at
        /// most one retry is pending at a time.
        /// </summary>
        private Timer checkConnectionTimer;
        /// <summary>
        /// Start of the current retry window; it is reset when the socket closes so each disconnect
        /// gets a full window again.
        /// </summary>
        private DateTime startupTime;
        /// <summary>
        /// Becomes true only when the logged-in reply arrives, not when the socket opens, so a
        /// socket that opens but never finishes the handshake still counts as unconnected for
        /// retries.
        /// </summary>
        private bool IsConnectionEstablished { get; set; }
        /// <summary>
        /// Set by SennheiserInstalled; retries through the timer are only armed when a known
        /// install was found in the registry.
        /// </summary>
        private bool IsKnownHeadsetupInstalled { get; set; }
        /// <summary>
        /// Retry interval passed to the timer, in milliseconds (15 s).
        /// </summary>
        private int connectionwaitms = 15000;
        /// <summary>
        /// Length of the retry window: with a 15 s interval, a 15-minute window allows roughly 60
        /// attempts before giving up.
        /// </summary>
        private int reconnectTimeoutMinutes = 15;
        private const string logId = "SennheiserDriver";
        private DevicesAdaptor adaptor;
        private Guid idGuid;
        private string name;
        private DeviceStatusEnum status = DeviceStatusEnum.Idle;
        /// <summary>
        /// Holds the value Status had before its latest assignment; SetBusy and SetIdle read it to
        /// tell a wrap-up transition from a fresh call.
        /// </summary>
        private DeviceStatusEnum prevStatus;

        public SennheiserDriver(DevicesAdaptor adaptor)
        {
            IsConnectionEstablished = false;
            this.adaptor = adaptor;

            // The timer is created here but not started; ConnectClient or the socket-closed
            // handler starts it.
            checkConnectionTimer = new Timer(connectionwaitms);
            checkConnectionTimer.AutoReset = false;
            checkConnectionTimer.Elapsed += CheckConnectionTimer_Elapsed;
            startupTime = DateTime.Now;
        }

        /// <summary>
        /// Runs on a timer thread. If the handshake has finished by now, nothing happens and the
        /// timer stays stopped. Otherwise it calls Connect again while inside the retry window;
        /// Connect re-arms the timer, so the attempts chain until the connection is made or the
        /// window ends.
        /// </summary>
        private void CheckConnectionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (!IsConnectionEstablished)
            {
                // Example: a socket closed at 10:00 resets startupTime, so attempts continue until
                // 10:15; the first tick after that only logs and lets the timer stay stopped.
                if (DateTime.Now - startupTime < TimeSpan.FromMinutes(reconnectTimeoutMinutes))
                {
                    Log.LogWarningLowLevel(logId, "CheckConnectionTimer_Elapsed. Connection to EPOS Connect/Sennheiser Headsetup not established (EPOS Connect/Sennheiser Headsetup may not be running). Trying again");
                    Connect();
                    return;
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "CheckConnectionTimer_Elapsed. Gave up to connect to EPOS Connect/Sennheiser Headsetup!");
                }
            }
        }

        /// <summary>
        /// Every path of SennheiserInstalled returns true, so ConnectClient is always reached; the
        /// registry check matters only for whether retries are armed. Exceptions are logged rather
        /// than thrown to the caller.
        /// </summary>
        public void Connect()
        {
            Log.LogOkLowLevel(logId, "Connect. Connecting to EPOS Connect/Sennheiser Headsetup. ");
            try
            {
                if (SennheiserInstalled())
                {
                    ConnectClient();
                }
                else
                {
                    Log.LogWarningLowLevel(logId, "Connect. Proper version of EPOS Connect/SennHeiser HeadSetup not installed (Maybe not installed)");
                }
            }
            catch (Exception exc)
            {
                Log.LogExceptionLowLevel(logId, "Connect. Failed connecting to EPOS Connect/Sennheiser Headsetup!", exc);
            }
        }

        /// <summary>
        /// When no handshake has finished, it creates and wires a client if none exists, opens the
        /// socket and arms the retry timer. When the handshake has finished but the socket is no
        /// longer Open, it only reconnects the socket. With the handshake done and the socket Open,
        /// it does nothing.
        /// </summary>
        private void ConnectClient()
        {
            try
            {
                Log.LogOkLowLevel(logId, $"ConnectClient. IsConnectionEstablished = {IsConnectionEstablished}");
                if (!IsConnectionEstablished)
                {
                    // Handlers are attached only when the client is created, so repeated Connect
                    // calls on the same client do not attach them twice.
                    if (client == null)
                    {
                        Log.LogOkLowLevel(logId, "ConnectClient. Creating new client");
                        client = new SenheiserClient();
                        client.SocketConnectedEvent += Client_SocketConnectedEvent;
                        client.SocketClosedEvent += Client_SocketClosedEvent;
                        client.EstablishedConnectionEvent += Client_EstablishedConnectionEvent;
                        client.HeadsetConnectedEvent += Client_HeadsetConnectedEvent;
                        client.HeadsetLoggedInEvent += Client_HeadsetLoggedInEvent;
                        client.HeadsetMutedEvent += Client_HeadsetMutedEvent;
                        client.HeadsetAnswerButtonEvent += Client_HeadsetAnswerButtonEvent;
                        client.HeadsetEndButtonEvent += Client_HeadsetEndButtonEvent;
                        client.HeadsetHoldResumeButtonEvent += Client_HeadsetHoldResumeButtonEvent;
                    }

                    // The socket-connected event from this call drives the rest of the handshake
                    // through Client_SocketConnectedEvent.
                    client.Connect();
                    if (IsKnownHeadsetupInstalled)
                    {
                        // Start connection retry
                        checkConnectionTimer.Start();
                    }
                }
                else
                {
                    // The socket state type is the WebSocket4Net enum exposed by the client's
                    // Socket property.
                    if (client.Socket.State != WebSocket4Net.WebSocketState.Open)
                    {
                        client.Connect();
                    }
                }
            }
            catch (Exception exc)
            {
                Log.LogExceptionLowLevel(logId, "Connect error:", exc);
            }
        }

        /// <summary>
        /// Tears down the client and removes this driver from the adaptor, so the next
        /// ConnectClient starts from a new client. Name is cleared so a stale headset name does not
        /// outlive the connection.
        /// </summary>
        private void Client_SocketClosedEvent(object sender, bool e)
        {
            Log.LogWarningLowLevel(logId, "Client_SocketClosedEvent");
            // The client is closed before the reference is dropped; after this line, members that
            // read client directly, such as Muted or DisplayedInfo, have no client to read until a
            // new one is built.
            client.Close();
            client = null;
            IsConnectionEstablished = false;
            Name = "";
            adaptor.RemoveDevice(this);

            // Start connection retry
            startupTime = DateTime.Now;
            if (IsKnownHeadsetupInstalled)
            {
                checkConnectionTimer.Start();
            }
        }

        /// <summary>
        /// Probes five registry locations under HKEY_LOCAL_MACHINE, both the 32-bit-on-64-bit view
        /// and the native view, and stops at the first one holding a non-empty version value. A hit
        /// leaves IsKnownHeadsetupInstalled true; no hit or a registry error sets it false. The
        /// method returns true in every case, so a connection is still attempted without a known
        /// install.
        /// </summary>
        private bool SennheiserInstalled()
        {
            try
            {
                //
                // Check for EPOS Connect or HeadSetup
                //
                IsKnownHeadsetupInstalled = true;

                string registry_key = "";
                registry_key = "SOFTWARE\\WOW6432Node\\EPOS\\EPOS Connect\\Configs";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
                {
                    if (key != null)
                    {
                        string version = key.GetValue("Version")?.ToString();
                        // This local shadows the name field; it only feeds the log line and never
                        // changes Name.
                        string name = key.GetValue("DisplayName")?.ToString();
                        if (!string.IsNullOrEmpty(version))
                        {
                            if (string.IsNullOrEmpty(name))
                            {
                                name = "EPOS Connect";
                            }
                            Log.LogOkLowLevel(logId, "SennheiserInstalled. " + name + " Version = " + version);
                            return true;
                        }
                    }
                }

                registry_key = "SOFTWARE\\WOW6432Node\\Sennheiser Communications\\HeadSetup Pro\\Configs";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
                {
                    if (key != null)
                    {
                        string version = key.GetValue("Version")?.ToString();
                        string name = key.GetValue("DisplayName")?.ToString();
                        if (!string.IsNullOrEmpty(version))
                        {
                            if (string.IsNullOrEmpty(name))
                            {
                                name = "HeadSetup Pro";
                            }
                            Log.LogOkLowLevel(logId, "SennheiserInstalled. " + name + " Version = " + version);
                            return true;
                        }
                    }
                }

                registry_key = "SOFTWARE\\Sennheiser Communications\\HeadSetup Pro\\Configs";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
                {
                    if (key != null)
                    {
                        string version = key.GetValue("Version")?.ToString();
                        if (!string.IsNullOrEmpty(version))
                        {
                            Log.LogOkLowLevel(logId, "SennheiserInstalled. HeadSetup Pro Version = " + version);
                            return true;
                        }
                    }
                }

                // These last two locations read the version from CurrentVersion instead of
                // Version.
                registry_key = "SOFTWARE\\WOW6432Node\\Sennheiser Communications\\HeadSetup\\Configs";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
                {
                    if (key != null)
                    {
                        string version = key.GetValue("CurrentVersion")?.ToString();
                        if (!string.IsNullOrEmpty(version))
                        {
                            Log.LogOkLowLevel(logId, "SennheiserInstalled. HeadSetup Version = " + version);
                            return true;
                        }
                    }
                }

                registry_key = "SOFTWARE\\Sennheiser Communications\\HeadSetup\\Configs";
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(registry_key))
                {
                    if (key != null)
                    {
                        string version = key.GetValue("CurrentVersion")?.ToString();
                        if (!string.IsNullOrEmpty(version))
                        {
                            Log.LogOkLowLevel(logId, "SennheiserInstalled. HeadSetup Version = " + version);
                            return true;
                        }
                    }
                }

                //
                // No known product found!
                //
                Log.LogWarningLowLevel(logId, "SennheiserInstalled. No or Unknown version of EPOS Connect/HeadSetup installed! Trying to connect...");
                IsKnownHeadsetupInstalled = false;
                return true;
            }
            catch (Exception exc)
            {
                Log.LogExceptionLowLevel(logId, "SennheiserInstalled. No or Unknown version of EPOS Connect/HeadSetup installed! Trying to connect... Reading Registry error: ", exc);
                IsKnownHeadsetupInstalled = false;
                return true;
            }
        }

        /// <summary>
        /// First step of the handshake: once the socket is open, EstablishConnection sends the
        /// opening command.
        /// </summary>
        private void Client_SocketConnectedEvent(object sender, bool e)
        {
            Log.LogOkLowLevel(logId, "Client_SocketConnectedEvent");
            EstablishConnection();
        }

        /// <summary>
        /// Second step: a positive reply is answered with SPLoggedIn, whose reply arrives in
        /// Client_HeadsetLoggedInEvent. A negative reply sends nothing, so the handshake stops here
        /// and the retry timer decides what happens next.
        /// </summary>
        private void Client_EstablishedConnectionEvent(object sender, bool on)
        {
            Log.LogOkLowLevel(logId, "Client_EstablishedConnectionEvent");
            if (on)
            {
                client.Send(SenheiserClient.HeadsetCommand.SPLoggedIn, -1);
            }
        }

        /// <summary>
        /// Final step: from here on, ConnectClient only re-opens a dropped socket and the retry
        /// timer stops rearming. The follow-up commands ask for device and system details and start
        /// the headset unmuted, so it matches the Idle status set later.
        /// </summary>
        private void Client_HeadsetLoggedInEvent(object sender, bool on)
        {
            Log.LogOkLowLevel(logId, $"Client_HeadsetLoggedInEvent. Loggedin = {on}");
            if (on)
            {
                IsConnectionEstablished = true;
                client.Send(SenheiserClient.HeadsetCommand.ActiveDeviceChanged, -1);
                client.Send(SenheiserClient.HeadsetCommand.SystemInformation, -1);
                client.Send(SenheiserClient.HeadsetCommand.UnmuteHeadset, -1);
                if (Log.EnableExtendedLog)
                {
                    client.Send(SenheiserClient.HeadsetCommand.EnableLogging, -1);
                }
            }
        }

        /// <summary>
        /// Sends the opening command only when a client exists, its socket is Open and the
        /// handshake has not already finished; each other case is only logged.
        /// </summary>
        private void EstablishConnection()
        {
            Log.LogOkLowLevel(logId, "EstablishConnection");
            if (client != null)
            {
                if (client.Socket.State == WebSocket4Net.WebSocketState.Open)
                {
                    if (!IsConnectionEstablished)
                    {
                        client.Send(SenheiserClient.HeadsetCommand.EstablishConnection, -1);
                    }
                    else
                    {
                        Log.LogOkLowLevel(logId, "EstablishConnection: Client connection is already established!");
                    }
                }
                else
                {
                    Log.LogErrorLowLevel(logId, "EstablishConnection: Client not connected to SDK server!");
                }
            }
            else
            {
                Log.LogErrorLowLevel(logId, "EstablishConnection: Client not initialized!");
            }
        }

        /// <summary>
        /// Copies the headset's name and id from the client before AddDevice, so the adaptor sees
        /// them filled in. A detach clears Name and removes the driver, but leaves ID and Status as
        /// they are.
        /// </summary>
        private void Client_HeadsetConnectedEvent(object sender, bool on)
        {
            if (on)
            {
                Name = client.HeadsetName;
                ID = client.HeadsetId;
                Log.LogOkLowLevel(logId, $"Client_HeadsetConnectedEvent. Sennheiser device attached, name = " + Name + ", id = " + ID);
                adaptor.AddDevice(this);
                // Attaching resets the call state to Idle; as with any Status assignment, the old
                // value moves to PrevStatus.
                Status = DeviceStatusEnum.Idle;
            }
            else
            {
                Log.LogOkLowLevel(logId, "Client_HeadsetConnectedEvent, device detached.");
                Name = "";
                adaptor.RemoveDevice(this);
            }
        }

        /// <summary>
        /// Raises a Mute press whether on is true or false, so it is up to the listener to toggle
        /// mute.
        /// </summary>
        private void Client_HeadsetMutedEvent(object sender, bool on)
        {
            Log.LogOkLowLevel(logId, $"Client_HeadsetMutedEvent. on = {on}, Status = {Status}");
            ButtonPressed?.Invoke(this, new ButtonEventArgs(DeviceButtonEnum.Mute, true));
        }

        /// <summary>
        /// The answer button counts as lifting the hook only while ringing or idle; in other states
        /// the press is ignored.
        /// </summary>
        private void Client_HeadsetAnswerButtonEvent(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, $"Client_HeadsetAnswerButtonEvent. Status = {Status}");
            if (Status == DeviceStatusEnum.Ringing || Status == DeviceStatusEnum.Idle)
            {
                ButtonPressed?.Invoke(this, new ButtonEventArgs(DeviceButtonEnum.Hook, true));
            }
        }

        /// <summary>
        /// While Muted the end button reports MuteEnd. While Busy or Idle it sets Busy and reports
        /// the hook going down (Hook, false). Ringing and any other state are only logged.
        /// </summary>
        private void Client_HeadsetEndButtonEvent(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, $"Client_HeadsetEndButtonEvent. Status = {Status}");
            if (Status == DeviceStatusEnum.Muted)
            {
                ButtonPressed?.Invoke(this, new ButtonEventArgs(DeviceButtonEnum.MuteEnd, true));
            }
            else if (Status == DeviceStatusEnum.Busy || Status == DeviceStatusEnum.Idle)
            {
                Status = DeviceStatusEnum.Busy;
                ButtonPressed?.Invoke(this, new ButtonEventArgs(DeviceButtonEnum.Hook, false));
            }
            else
            {
                Log.LogOkLowLevel(logId, $"Client_HeadsetEndButtonEvent. (no action). Status = {Status}");
            }
        }

        /// <summary>
        /// Raises a Hold press in every state; the listener decides between hold and resume.
        /// </summary>
        private void Client_HeadsetHoldResumeButtonEvent(object sender, EventArgs e)
        {
            Log.LogOkLowLevel(logId, $"Client_HeadsetHoldResumeButtonEvent. Status = {Status}");
            ButtonPressed?.Invoke(this, new ButtonEventArgs(DeviceButtonEnum.Hold, true));
        }

        #region IDeviceDriver Members

        public Guid ID
        {
            get
            {
                return idGuid;
            }

            set
            {
                idGuid = value;
            }
        }

        public string Name
        {
            get
            {
                return name;
            }

            set
            {
                name = value;
            }
        }

        /// <summary>
        /// Reads the mute flag from the client, but the setter also moves Status: muting sets Muted
        /// and unmuting sets Busy. Callers such as StartRinging and TerminateCall rely on that side
        /// effect and then overwrite Status.
        /// </summary>
        public bool Muted
        {
            get
            {
                return client.Muted;
            }
            set
            {
                if (value)
                {
                    client.Send(SenheiserClient.HeadsetCommand.MuteHeadset, -1);
                    Status = DeviceStatusEnum.Muted;
                }
                else
                {
                    client.Send(SenheiserClient.HeadsetCommand.UnmuteHeadset, -1);
                    Status = DeviceStatusEnum.Busy;
                }
            }
        }

        /// <summary>
        /// Every assignment, even of the same value, shifts the old value into prevStatus; setting
        /// Idle twice leaves PrevStatus as Idle.
        /// </summary>
        public DeviceStatusEnum Status
        {
            get
            {
                return status;
            }

            set
            {
                prevStatus = status;
                status = value;
            }
        }

        public DeviceStatusEnum PrevStatus
        {
            get
            {
                return prevStatus;
            }
        }

        /// <summary>
        /// Reads the headset name from the client; values assigned here are discarded.
        /// </summary>
        public string DisplayedInfo
        {
            get
            {
                return client.HeadsetName;
            }
            set
            {
            }
        }

        public void Lock()
        {
        }

        /// <summary>
        /// Chooses one action by checking the state in order. Example: Status Idle, PrevStatus
        /// Ringing means a wrap-up just ended, so only a log is written. Status Ringing sends
        /// InCallAccepted and sets Busy. Status Idle with no active call on the client starts an
        /// outgoing call. A muted headset is resumed before any of these checks.
        /// </summary>
        public void SetBusy(int callId)
        {
            Log.LogOkLowLevel(logId, $"SetBusy. callId = {callId}, Status = {Status}, PrevStatus = {PrevStatus}, HasActiveCall = {client.HasActiveCall}");

            if (Muted)
            {
                Log.LogOkLowLevel(logId, $"SetBusy (Muted, set Resume). callId = {callId}, Status = {Status}");
                SetResume(callId);
            }
            else if (Status == DeviceStatusEnum.Idle && PrevStatus == DeviceStatusEnum.Ringing)
            {
                // Switch between ringing and busy in wrapup will result in first idle, then busy = double button events
                Log.LogOkLowLevel(logId, $"SetBusy (Wrapup finished). callId = {callId}, Status = {Status}");
            }
            else if (Status == DeviceStatusEnum.Ringing)
            {
                Log.LogOkLowLevel(logId, $"SetBusy (incoming call). callId = {callId}, Status = {Status}");
                client.Send(SenheiserClient.HeadsetCommand.InCallAccepted, callId);
                Status = DeviceStatusEnum.Busy;
            }
            else if (Status == DeviceStatusEnum.Idle && !client.HasActiveCall)
            {
                Log.LogOkLowLevel(logId, $"SetBusy PrepareOutgoingCall, callId = {callId}, Status = {Status}");
                PrepareOutgoingCall(callId);
            }
            else
            {
                Log.LogOkLowLevel(logId, $"SetBusy (no action). callId = {callId}, Status = {Status}");
            }
        }

        public void SetDisplayedInfo(string pCallerInfo)
        {
            Log.LogOkLowLevel(logId, "SetDisplayedInfo. pCallerInfo = " + pCallerInfo);
        }

        /// <summary>
        /// Hold is carried out by muting the headset for that call; SetResume undoes it.
        /// </summary>
        public void SetHold(int callId)
        {
            Log.LogOkLowLevel(logId, $"SetHold. callId = {callId}");
            client.Send(SenheiserClient.HeadsetCommand.MuteHeadset, callId);
            Status = DeviceStatusEnum.Muted;
        }

        public void SetResume(int callId)
        {
            Log.LogOkLowLevel(logId, $"SetResume. callId = {callId}");
            client.Send(SenheiserClient.HeadsetCommand.UnmuteHeadset, callId);
            Status = DeviceStatusEnum.Busy;
        }

        /// <summary>
        /// Does nothing if already Idle. Example: Status Muted with no active call first resumes,
        /// making Status Busy, then sends CallEnded and sets Idle, leaving PrevStatus Busy. Ringing
        /// with an active call ends that call and prepares the new incoming one, keeping Status at
        /// Ringing. Other combinations, such as Busy with an active call, send no command and set
        /// Idle.
        /// </summary>
        public void SetIdle(int callId)
        {
            if (Status != DeviceStatusEnum.Idle)
            {
                bool prepareIdle = false;
                Log.LogOkLowLevel(logId, $"SetIdle. callId = {callId}, Status = {Status}, PrevStatus = {PrevStatus}, HasActiveCall = {client.HasActiveCall}");
                if (Status == DeviceStatusEnum.Muted)
                {
                    SetResume(callId);
                }
                // This check reads Status after the resume above, so a muted call is treated here
                // as Busy.
                if (Status != DeviceStatusEnum.Ringing && !client.HasActiveCall)
                {
                    Log.LogOkLowLevel(logId, $"SetIdle. callId = {callId}, Status = {Status}");
                    client.Send(SenheiserClient.HeadsetCommand.CallEnded, callId);
                }
                else if (Status == DeviceStatusEnum.Ringing && client.HasActiveCall)
                {
                    Log.LogOkLowLevel(logId, $"SetIdle. Accept Call skipped in Wrapup, callId = {callId}, Status = {Status}");
                    client.Send(SenheiserClient.HeadsetCommand.CallEnded, callId);
                    client.PrepareIncomingCall(callId);
                    // Keeps Ringing so the prepared incoming call can still be answered.
                    prepareIdle = true;
                }
                if (!prepareIdle)
                {
                    Status = DeviceStatusEnum.Idle;
                }
            }
        }

        public void StartRinging(int callId, string callInfo)
        {
            Log.LogOkLowLevel(logId, $"StartRinging. callId = {callId}, callInfo = {callInfo}, Status = {Status}, PrevStatus = {PrevStatus}, HasActiveCall = {client.HasActiveCall}");
            // Unmuting sets Status to Busy via the Muted setter, so it comes before the ring and
            // the Ringing value set below stands.
            if (Muted)
            {
                Muted = false;
            }
            // A new ring is prepared only when no call is active. If a call is active, Status
            // keeps the value it has after the unmute above.
            if (!client.HasActiveCall)
            {
                client.PrepareIncomingCall(callId);
                Status = DeviceStatusEnum.Ringing;
            }
        }

        /// <summary>
        /// Only logs; ringing ends through SetBusy, SetIdle or TerminateCall.
        /// </summary>
        public void StopRinging(int callId, bool forced = false)
        {
            Log.LogOkLowLevel(logId, $"StopRinging. callId = {callId}, Status = {Status}");
        }
        
        public void ToggleMuted()
        {
        }
        
        public void Unlock()
        {
            Log.LogOkLowLevel(logId, "Unlock.");
        }
        
        public void AnswerMobile()
        {
            Log.LogOkLowLevel(logId, "AnswerMobile.");
        }

        /// <summary>
        /// An active call is ended; otherwise, a call that is ready to be received is rejected. If
        /// the headset is muted, it is then unmuted, which briefly sets Busy before the final Idle,
        /// so PrevStatus ends as Busy in that case.
        /// </summary>
        public void TerminateCall(int callId)
        {
            Log.LogOkLowLevel(logId, $"TerminateCall. callId = {callId}");
            if (client.HasActiveCall)
            {
                client.Send(SenheiserClient.HeadsetCommand.CallEnded, callId);
            }
            else if (client.ReadyForIncomingCall)
            {
                client.Send(SenheiserClient.HeadsetCommand.InCallRejected, callId);
            }
            if (Muted)
            {
                Muted = false;
            }
            Status = DeviceStatusEnum.Idle;
        }
        #endregion

        /// <summary>
        /// Runs only when Idle with no active call. It clears ReadyForOutgoingCall so a leftover
        /// true from an earlier call cannot count, sends OutgoingCall, then blocks the calling
        /// thread for up to 1 s. Nothing on this thread sets the flag, so the loop relies on the
        /// client setting it while this thread sleeps.
        /// </summary>
        public void PrepareOutgoingCall(int callId)
        {
            Log.LogOkLowLevel(logId, $"PrepareOutgoingCall. callId = {callId}, Status = {Status}, HasActiveCall 0 {client.HasActiveCall}");
            if (Status == DeviceStatusEnum.Idle && !client.HasActiveCall)
            {
                client.ReadyForOutgoingCall = false;
                client.Send(SenheiserClient.HeadsetCommand.OutgoingCall, callId);
                int i = 0;
                // The flag is checked before each sleep. Example: it turns true during the third
                // sleep, i becomes 3, the loop exits and the log shows 300 ms. If it never turns
                // true, i reaches 10 and the log shows 1000 ms.
                for (; !client.ReadyForOutgoingCall && i < 10; i++)
                {
                    System.Threading.Thread.Sleep(100);
                }
                // Without readiness no OutCallAccepted is sent and Status stays Idle, so a later
                // SetBusy can try again.
                if (client.ReadyForOutgoingCall)
                {
                    Log.LogOkLowLevel(logId, $"PrepareOutgoingCall (outgoing call). waiting for ready = {i * 100} ms, callId = {callId}, Status = {Status}");
                    client.Send(SenheiserClient.HeadsetCommand.OutCallAccepted, callId);
                    Status = DeviceStatusEnum.Busy;
                }
                else
                {
                    Log.LogOkLowLevel(logId, $"PrepareOutgoingCall (outgoing call). waiting for ready. No call to accept. Timeout = {i * 100} ms, callId = {callId}, Status = {Status}");
                }
            }
        }
    }
}
