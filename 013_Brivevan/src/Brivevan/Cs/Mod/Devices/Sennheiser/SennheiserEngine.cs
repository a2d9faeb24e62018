/*
 * Runs a headset session by making sure a helper process is running, opening a socket client to
 * it, and sending headset commands through that client. Connect must come before Login, because
 * Login sends its start sequence only when the client's socket is alive. The isLogin flag, set by
 * Login and cleared by Logout, gates every call-control, mute and logging method. Connect and
 * Dispose catch and log exceptions. The other methods do not catch what the client throws.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Diagnostics;
using System.Linq;
using Brivevan.Cs.Lib.Data;


namespace Brivevan.Cs.Mod.Devices.Sennheiser
{
    public class SennheiserEngine
    {
        /// <summary>
        /// Source tag passed to every Log call in this class.
        /// </summary>
        static string logId = "SennheiserEngine";

        

        /// <summary>
        /// Assigned by Connect only when no running process name contains "SecomSDK", so it stays
        /// null when the helper was already running, unless it is set through the Sdk property.
        /// </summary>
        private SennheiserSDK sdk;

        
        /// <summary>
        /// Created once by Connect and then reused; Connect reconnects it when its socket is no
        /// longer alive.
        /// </summary>
        private SenheiserClient client;

        
        /// <summary>
        /// True from a Login that sent the start sequence until the next Logout; reconnecting the
        /// client does not reset it.
        /// </summary>
        private bool isLogin;

        /// <summary>
        /// Starts nothing; call Connect and then Login before sending commands.
        /// </summary>
        public SennheiserEngine()
        {
            isLogin = false;          
        }

        /// <summary>
        /// The helper is started first so the client has a server to connect to. A second call with
        /// a live client leaves everything unchanged. Failures are only logged, so a caller learns
        /// of them by checking Client.Socket.IsAlive.
        /// </summary>
        public void Connect()
        {
            try
            {
                if (!this.ServerIsRunning())
                {
                    this.sdk = new SennheiserSDK();
                    this.sdk.Start();
                }

                // A new client is built only when none exists; an existing client with a dead
                // socket is reconnected in place.
                if (this.client == null)
                {
                    this.client = new SenheiserClient();
                    this.client.Connect();
                }
                else if (!this.client.Socket.IsAlive)
                {
                    this.client.Connect();
                }
            }
            catch (Exception err)
            {
                Log.LogExceptionLowLevel(logId, "Connect", err);
            }
        }

        /// <summary>
        /// Sends without checking isLogin or the socket, so the client must already exist through
        /// Connect or the Client property.
        /// </summary>
        public void Send(SenheiserClient.HeadsetCommand cmd)
        {
            this.client.Send(cmd);
        }

        /// <summary>
        /// Closes the client before the helper; an exception from either call is logged and skips
        /// any close not yet done.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.client.Close();
                this.sdk.Close();
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Dispose", ex);
            }
        }

        /// <summary>
        /// Matches by substring, so any process whose name contains "SecomSDK" counts. The loop
        /// does not stop early; the result is whether any process matched.
        /// </summary>
        private bool ServerIsRunning()
        {
            bool helperFound = false;
            Process[] processes = Process.GetProcesses();
            foreach (Process process in processes)
            {
                if (process.ProcessName.Contains("SecomSDK"))
                    helperFound = true;
            }

            return helperFound;
        }

        /// <summary>
        /// Lets a caller read or replace the helper wrapper that Dispose will close.
        /// </summary>
        public SennheiserSDK Sdk
        {
            get
            {
                return sdk;
            }
            set
            {
                this.sdk = value;
            }
        }


        /// <summary>
        /// Lets a caller read or replace the client used by every Send.
        /// </summary>
        public SenheiserClient Client
        {
            get
            {
                return client;
            }
            set
            {
                this.client = value;
            }
        }


        /// <summary>
        /// With a live socket and no session yet, sends EstablishConnection, SPLoggedIn,
        /// ActiveDeviceChanged, SystemInformation and UnmuteHeadset in that order, then marks the
        /// session logged in. A repeat call only logs. Without a connection it logs an error and
        /// isLogin stays false.
        /// </summary>
        public void Login()
        {
            Log.LogOkLowLevel(logId, "Login");

            // The null check comes first so that && short-circuits before Socket is read on a
            // missing client.
            if (this.client != null && this.client.Socket.IsAlive)
            {
                if (!this.isLogin)
                {
                    this.client.Send(SenheiserClient.HeadsetCommand.EstablishConnection);
                    this.client.Send(SenheiserClient.HeadsetCommand.SPLoggedIn);
                    this.client.Send(SenheiserClient.HeadsetCommand.ActiveDeviceChanged);
                    this.client.Send(SenheiserClient.HeadsetCommand.SystemInformation);
                    this.client.Send(SenheiserClient.HeadsetCommand.UnmuteHeadset);
                    this.isLogin = true;
                }
                else
                {
                    Log.LogOkLowLevel(logId, "Login: Client is already logged in!");
                }
            }
            else
            {
                Log.LogErrorLowLevel(logId, "Login: Client is not connected. Connect to SDK server first!");
            }
        }

        /// <summary>
        /// Sends SPLoggedOut and then TerminateConnection, checking only isLogin and not the
        /// socket. Clearing the flag lets a later Login send the start sequence again.
        /// </summary>
        public void Logout()
        {
            Log.LogOkLowLevel(logId, "Logout");

            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.SPLoggedOut);
                this.client.Send(SenheiserClient.HeadsetCommand.TerminateConnection);
                this.isLogin = false;
            }
            else
            {
                Log.LogOkLowLevel(logId, "Logout: Client is already logged out!");
            }
        }

        /// <summary>
        /// Like each command method below, this sends one command when logged in; otherwise it logs
        /// a warning and sends nothing.
        /// </summary>
        public void SystemInformation()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.SystemInformation);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "SystemInformation: Client is NOT logged in!");
            }
        }

        /// <summary>
        /// Sends IncomingCall; the accept and reject methods below send InCallAccepted and
        /// InCallRejected for the same call.
        /// </summary>
        public void IncomingCall()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.IncomingCall);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "IncomingCall: Client is NOT logged in!");
            }
        }

        public void IncomingCallAccept()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.InCallAccepted);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "IncomingCallAccept: Client is NOT logged in!");
            }
        }

        /// <summary>
        /// Sends CallEnded.
        /// </summary>
        public void EndCall()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.CallEnded);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "EndCall: Client is NOT logged in!");
            }
        }

        public void InCallReject()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.InCallRejected);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "InCallReject: Client is NOT logged in!");
            }
        }

        /// <summary>
        /// Outgoing counterpart of IncomingCall; OutCallAccepted and OutCallRejected follow from
        /// the next two methods.
        /// </summary>
        public void OutgoingCall()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.OutgoingCall);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "OutgoingCall: Client is NOT logged in!");
            }
        }

        public void OutgoingCallAccepted()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.OutCallAccepted);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "OutgoingCallAccepted: Client is NOT logged in!");
            }
        }

        public void OutgoingCallRejected()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.OutCallRejected);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "OutgoingCallRejected: Client is NOT logged in!");
            }
        }

        /// <summary>
        /// CallHeld pairs with ResumeCall, which sends HeldCallResumed.
        /// </summary>
        public void CallHeld()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.CallHeld);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "CallHeld: Client is NOT logged in!");
            }
        }

        public void ResumeCall()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.HeldCallResumed);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "ResumeCall: Client is NOT logged in!");
            }
        }

        /// <summary>
        /// Sends MuteHeadset; Login already sends UnmuteHeadset as the last step of its start
        /// sequence.
        /// </summary>
        public void Mute()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.MuteHeadset);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "Mute: Client is NOT logged in!");
            }
        }

        public void Unmute()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.UnmuteHeadset);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "Unmute: Client is NOT logged in!");
            }
        }

        

        /// <summary>
        /// Sends EnableLogging, which DisableLogging below reverses.
        /// </summary>
        public void EnableLogging_Buton_Click()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.EnableLogging);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "EnableLogging: Client is NOT logged in!");
            }
        }

        public void DisableLogging()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.DisableLogging);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "DisableLogging: Client is NOT logged in!");
            }
        }

        /// <summary>
        /// StartConfCall pairs with EndConfCall sent by EndConferenceCall.
        /// </summary>
        public void StartConferenceCall()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.StartConfCall);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "StartConferenceCall: Client is NOT logged in!");
            }
        }

        public void EndConferenceCall()
        {
            if (this.isLogin)
            {
                this.client.Send(SenheiserClient.HeadsetCommand.EndConfCall);
            }
            else
            {
                Log.LogWarningLowLevel(logId, "EndConferenceCall: Client is NOT logged in!");
            }
        }
    }
}
