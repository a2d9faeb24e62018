/*
 * Keeps a JSON-over-WebSocket session with a local headset service on a fixed loopback port, so a
 * softphone can drive the headset and react to its buttons. Outgoing commands come from prebuilt
 * JSON templates picked by Send. Each template's CallID is overwritten in place with the current
 * call id before sending. Incoming messages are parsed in Socket_MessageReceived and dispatched by
 * their "Event" name in Receive, which updates state flags and raises the public events. The
 * expected order is: construct, Connect, send EstablishConnection, then SPLoggedIn. Every
 * call-related command is dropped until a successful SPLoggedIn reply has set LoggedIn.
 */
using System;
using System.Linq;

using WebSocket4Net;
using Newtonsoft.Json.Linq;
using Brivevan.Cs.Lib.Data;
using System.Windows.Forms;
using SuperSocket.ClientEngine;

namespace Brivevan.Cs.Mod.Devices.Sennheiser {
    /// <summary>
    /// Websocket based client for communication with Sennheiser Headset App.
    /// </summary>
    public class SenheiserClient
    {
        /// <summary>
        /// Tag passed as the first argument of every Log call in this class, so all its entries can
        /// be filtered together.
        /// </summary>
        private const string logId = "SennheiserClient";

        /// <summary>
        /// Fixed loopback address and port used by the constructor; there is no other way to point
        /// the client elsewhere.
        /// </summary>
        private const string webSocketHeadSetup = "ws://127.0.0.1:41083";
        private const string logFile = "sennheiserlog";
        /// <summary>
        /// Static, so it is initialised before the instance templates below; estConn reads it when
        /// each instance is built.
        /// </summary>
        private static string iconFile = Application.StartupPath + @"\brivevan_16.ico";
        /// <summary>
        /// Ends with a backslash, so enableLogging's LogFileName becomes this folder plus logFile
        /// with no separator added.
        /// </summary>
        private static string logFilePath = 
        Environment.ExpandEnvironmentVariables(@"%APPDATA%\Brivevan\Zydesk\Log\");
        /// <summary>
        /// Backing fields for the properties at the end of the class; the bool flags are written
        /// from Receive as replies arrive.
        /// </summary>
        private WebSocket socket;
        private Guid headsetId;             private string headsetName;
        private string productName;         private string productVersion;
        private bool socketConnected;       private bool connected;
        private bool headsetConnected;      private bool loggedIn;
        private bool muted;                 private bool readyForOutgoingCall;
        private bool readyForIncomingCall;  private bool hasActiveCall;
        
        /// <summary>
        /// These events pass the new value of the matching flag and fire only when that flag
        /// actually changes.
        /// </summary>
        public event HeadsetChangedHandler SocketConnectedEvent;
        public event HeadsetChangedHandler SocketClosedEvent;
        public event HeadsetChangedHandler EstablishedConnectionEvent;
        public event HeadsetChangedHandler HeadsetLoggedInEvent;
        public event HeadsetChangedHandler HeadsetConnectedEvent;
        public event HeadsetChangedHandler HeadsetMutedEvent;
        /// <summary>
        /// Button events carry no data; they fire from CallAccepted, CallEnded and CallHoldResume.
        /// </summary>
        public event EventHandler HeadsetAnswerButtonEvent;
        public event EventHandler HeadsetEndButtonEvent;
        public event EventHandler HeadsetHoldResumeButtonEvent;
        /// <summary>
        /// Each member selects exactly one template in Send, and its name equals that template's
        /// "Event" string.
        /// </summary>
        public enum HeadsetCommand {
            ActiveDeviceChanged ,
            CallHeld ,
            HeldCallResumed ,
            DisableLogging , 
            EnableLogging , 
            CallEnded , 
            EndConfCall , 
            EstablishConnection , 
            InCallRejected , 
            IncomingCall , 
            InCallAccepted , 
            SPLoggedIn , 
            SPLoggedOut , 
            MuteHeadset , 
            OutgoingCall , 
            OutCallAccepted , 
            OutCallRejected , 
            StartConfCall , 
            SystemInformation , 
            TerminateConnection , 
            UnmuteHeadset , 
        }
        /// <summary>
        /// Used only to format log text by casting the received integer, so member order fixes the
        /// mapping: 0 is success, 2 is busy.
        /// </summary>
        private enum ReturnCode {
            RETURNCODE_SUCCESS,
            RETURNCODE_FAILED,
            RETURNCODE_BUSY,
            RETURNCODE_CANCELLED,
            RETURNCODE_INVALIDMESSAGE,
            RETURNCODE_INVALIDCLIENTID,
            RETURNCODE_INVALIDREQUESTID,
            RETURNCODE_NETWORKNOTAVAILABLE,
            RETURNCODE_CLIENT_NOTREGISTERED,
            RETURNCODE_REDIALFAILED,
            RETURNCODE_OFFHOOKFAILED
        }
        /// <summary>
        /// The bool is the new state of the flag that raised the event.
        /// </summary>
        public delegate void HeadsetChangedHandler(object sender, bool e);
        /// <summary>
        /// Send transmits these template instances themselves, not copies, so a CallID written into
        /// one stays there until the next send of the same command.
        /// </summary>
        private readonly JObject activeDeviceChange = new JObject {
            { "Event", "ActiveDeviceChanged" } , // COMDATAMSG_ACTIVEDEVICECHANGED
            { "EventType", "Request" } , // string Headset Type Request, Response , Notification 
            { "HSSTATUS", 1 } , // int HSSTATUS to indicate headset is active 
            { "HeadsetPath", "PID_0043" } // string 
        };
        private readonly JObject callHeld = new JObject {
            { "Event", "CallHeld" } , // COMDATAMSG_HEADSETCALLHOLD / COMDATAMSG_SOFTPHONECALLHOLD if sent from headset, but we won't send that one.
            { "EventType", "Request" } , // This message can be sent from Headset SDK to Softphone or from Softphone to Headset SDK 
            { "CallID", 1 } // string Call ID
        };

        private readonly JObject callResume = new JObject {
            { "Event", "HeldCallResumed" } , // COMDATAMSG_HELDCALLRESUMED
            { "EventType", "Request" } , // This message can be sent from Headset SDK to Softphone or from Softphone to Headset SDK 
            { "CallID", 1 } // string Call ID
        };
        private readonly JObject disableLogging = new JObject {
            { "Event", "DisableLogging" } , // COMDATAMSG_DISABLELOGGING
            { "EventType", "Request" } // Response 
        };
        /// <summary>
        /// LogFileName is fixed when the instance is created, from the static path fields.
        /// </summary>
        private readonly JObject enableLogging = new JObject {
            { "Event", "EnableLogging" } , // COMDATAMSG_ENABLELOGGING
            { "EventType", "Request" } , // Response 
            { "LogFileName" , logFilePath + logFile }
        };
        private readonly JObject endCall = new JObject {
            { "Event", "CallEnded" } , // COMDATAMSG_INCALLENDED
            { "EventType", "Request" } , // Response 
            { "CallID", 1 } // string Call ID
        };
        private readonly JObject endConference = new JObject {
            { "Event", "EndConfCall" } , // COMDATAMSG_ENDCONFCALL            
            { "EventType", "Request" } , // string Event Type Request, Response , Notification 
            { "CallID", 1 } // int Call ID
        };
        /// <summary>
        /// Capability flags announced to the headset service; a reply with ReturnCode 0 sets
        /// Connected.
        /// </summary>
        private readonly JObject estConn = new JObject {
            { "Event", "EstablishConnection" } , // COMDATAMSG_ESTABLISHCONNECTION
            { "EventType", "Request" } , // Response 
            { "SPName", "ZyDesk" } , // Soft phone name 
            { "SPIconImage", iconFile } , // softphone icon file path
            { "RedialSupport", "No" } , // flag to indicate ‘redial’ support
            { "OffHookSupport", "No" } , // flag to indicate ‘off hook’ support
            { "MuteSupport", "Yes" } , // flag to indicate ‘mute’ support
            { "AudioDeviceChangesSupport", "Yes" } , // flag to indicate ‘audio device changes’ support
            { "DNDOption", "Yes" } // flag to indicate ‘DND option’ support
        };
        private readonly JObject inCallReject = new JObject {
            { "Event", "InCallRejected" } , // COMDATAMSG_INCALLREJECTED
            { "EventType", "Request" } , // Response 
            { "CallID", 1 } // string CallID - incoming Call ID 
        };
        private readonly JObject incomingCall = new JObject {
            { "Event", "IncomingCall" } , // COMDATAMSG_INCOMINGCALL
            { "EventType", "Request" } , // Response 
            { "CallID", 1 } // int Incoming Call ID (es can be more call)
        };
        private readonly JObject incomingCallAccepted = new JObject {
            { "Event", "InCallAccepted" } , // COMDATAMSG_INCALLACCEPTED
            { "EventType", "Request" } , //  Response 
            { "CallID", 1 } // string Call ID
        };
        private readonly JObject login = new JObject {
            { "Event", "SPLoggedIn" } , // COMDATAMSG_SPLOGGEDIN
            { "EventType", "Request" } // Response 
        };
        private readonly JObject logout = new JObject {
            { "Event", "SPLoggedOut" } , // COMDATAMSG_SPLOGGEDOUT
            { "EventType", "Request" } // Response 
        };

        private readonly JObject muteCall = new JObject {
            { "Event", "MuteHeadset" } , // COMDATAMSG_USERCONTROLMUTESOFTPHONE
            { "EventType", "Request" } // Response 
        };
        private readonly JObject outgoingCall = new JObject {
            { "Event", "OutgoingCall" } , // COMDATAMSG_OUTGOINGCALL
            { "EventType", "Request" } , //  Response 
            { "CallID", 1 } // int Outgoing Call ID (es can be more call)
        };
        private readonly JObject outgoingCallAccepted = new JObject {
            { "Event", "OutCallAccepted" } , // COMDATAMSG_OUTCALLACCEPTED
            { "EventType", "Request" } , // Response 
            { "CallID", 1 } // int CallID - Outgoing Call ID 
        };
        private readonly JObject outgoingCallRejected = new JObject {
            { "Event", "OutCallRejected" } , // COMDATAMSG_OUTCALLREJECTED
            { "EventType", "Request" } , // Response 
            { "CallID", 1 } // int CallID  
        };
        private readonly JObject startConference = new JObject {
            { "Event", "StartConfCall" } , // COMDATAMSG_STARTCONFCALL
            { "EventType", "Request" } , // Response 
            { "CallID", 1 }  // int Call ID 
        };
        private readonly JObject sysInfo = new JObject {
            { "Event", "SystemInformation" } , // COMDATAMSG_SYSTEMINFORMATION
            { "EventType", "Request" } // Response 
        };
        private readonly JObject terminateConn = new JObject {
            { "Event", "TerminateConnection" } , // COMDATAMSG_TERMINATECONNECTION
            { "EventType", "Request" } // Response 
        };

        private readonly JObject unmuteCall = new JObject {
            { "Event", "UnmuteHeadset" } , // COMDATAMSG_USERCONTROLUNMUTESOFTPHONE
            { "EventType", "Request" } // Response 
        };
        /// <summary>
        /// Starts at 1, so call commands sent before any positive id is passed carry CallID 1.
        /// </summary>
        private int curCallId = 1;
        #region Constructors

        /// <summary>
        /// Handlers are attached before Connect can open the socket, so no Opened or message event
        /// is missed; the socket is created here but not opened.
        /// </summary>
        public SenheiserClient() {
            Socket = new WebSocket(webSocketHeadSetup, "", null);
            Socket.Opened += Client_OnOpen;
            Socket.MessageReceived += Socket_MessageReceived;
            Socket.Error += Socket_Error;
            Socket.Closed += Socket_Closed;
        }
        /// <summary>
        /// Set each time Send issues EstablishConnection.
        /// </summary>
        private DateTime lastEstablishConnectionTime = DateTime.MinValue;
        #endregion
        #region Connection
        public void Connect() {
            // Opening the socket sets no flag by itself; SocketConnected, Connected and LoggedIn
            // change only when the matching messages arrive in Receive. Must not be called after
            // Close, since Socket is then null.
            Log.LogOkLowLevel(logId, $"Connect: socket = {Socket}, url = {webSocketHeadSetup}");
            Socket.Open();
        }
        #endregion
        #region Properties
        /// <summary>
        /// Holds the id that Send writes into CallID fields; only Send with a positive parameter
        /// changes it.
        /// </summary>
        private int CurCAllId { 
            get => curCallId;
            set => curCallId = value; } 
        #endregion
        #region public interface
        /// <summary>
        /// The primary vehicle for prepareing for an incoming call.
        /// Will set softphone into a state where incoming calls are expected.
        /// </summary>
        /// <param name="callId">The current, unique, call id provided by softphone.</param>
        public void PrepareIncomingCall(int callId) {
            // Also makes callId the current id when it is positive; the command is dropped unless
            // LoggedIn, and its reply sets ReadyForIncomingCall.
            Send(HeadsetCommand.IncomingCall, callId);
        }
        /// <summary>
        /// Sends a custom command to softphone. 
        /// </summary>
        /// <param name="cmd">Command to send</param>
        /// <param name="par">Only used for some commands.
        /// Should preferentially be current call id.
        /// </param>
        public void Send(HeadsetCommand cmd, int par = -1) {
            // If "par" is positive it is assumed it is CurCallId - anything else is NOT understood !
            if (par > 0) CurCAllId = par;
            // A zero or negative par keeps the stored id. Example: Send(OutgoingCall, 7) followed
            // by Send(CallEnded) sends CallID 7 both times.
            int callId = CurCAllId;
            bool requireLogin = false;
            // Stays an empty object when no case assigns a template, as with CallEnded while no
            // call is active, so the HasValues check below sends and logs nothing.
            JObject command = new JObject();
            switch (cmd)
            {
                case HeadsetCommand.ActiveDeviceChanged:
                    requireLogin = true;
                    command = activeDeviceChange;
                    break;
                case HeadsetCommand.CallHeld:
                    requireLogin = true;
                    command = callHeld;
                    // Replace edits the shared callHeld template in place; the same pattern is
                    // used for every command that has a CallID.
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.HeldCallResumed:
                    requireLogin = true;
                    command = callResume;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.DisableLogging:
                    command = disableLogging;
                    break;
                case HeadsetCommand.EnableLogging:
                    command = enableLogging;
                    break;
                case HeadsetCommand.CallEnded:
                    requireLogin = true;
                    // Ending is only sent while HasActiveCall is true; otherwise command stays
                    // empty and the request is silently dropped.
                    if (HasActiveCall) {
                        command = endCall;
                        if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    }
                    break;
                case HeadsetCommand.EndConfCall:
                    requireLogin = true;
                    command = endConference;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.EstablishConnection:
                    // Recorded before sending, whether or not the socket is open.
                    lastEstablishConnectionTime = DateTime.Now;
                    command = estConn;
                   break;
                case HeadsetCommand.InCallRejected:
                    requireLogin = true;
                    command = inCallReject;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.IncomingCall:
                    requireLogin = true;
                    command = incomingCall;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.InCallAccepted:
                    requireLogin = true;
                    command = incomingCallAccepted;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.SPLoggedIn:
                    command = login;
                    break;
                case HeadsetCommand.SPLoggedOut:
                    command = logout;
                    break;
                case HeadsetCommand.MuteHeadset:
                    requireLogin = true;
                    command = muteCall;
                    break;
                case HeadsetCommand.OutgoingCall:
                    requireLogin = true;
                    command = outgoingCall;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.OutCallAccepted:
                    requireLogin = true;
                    command = outgoingCallAccepted;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.OutCallRejected:
                    requireLogin = true;
                    command = outgoingCallRejected;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.StartConfCall:
                    requireLogin = true;
                    command = startConference;
                    if (callId != -1) command.SelectToken("CallID").Replace(callId);
                    break;
                case HeadsetCommand.SystemInformation:
                    command = sysInfo;
                    break;
                case HeadsetCommand.TerminateConnection:
                    command = terminateConn;
                    break;
                case HeadsetCommand.UnmuteHeadset:
                    requireLogin = true;
                    command = unmuteCall;
                    break;
            }
            // False only for the empty default object, because every template has at least Event
            // and EventType.
            if (command.HasValues) {
                // Logging, connection, login, logout and system-information commands pass without
                // a login; all others need LoggedIn, which only a successful SPLoggedIn reply
                // sets.
                if (!requireLogin || (requireLogin && LoggedIn)) {
                    if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, $"Send (requireLogin = {requireLogin}): Command = {command}");
                    string toSend = command.ToString();
                    // Socket is used without a null check, so Send must not be called after Close
                    // has cleared it.
                    Socket.Send(toSend);
                }
                else
                    Log.LogWarningLowLevel(logId, $"Send NOT done!. cmd = {cmd}, requireLogin = {requireLogin}, LoggedIn = {LoggedIn}");
            }
        }
        /// <summary>
        /// Closes websocket and disposes it.
        /// </summary>
        public void Close() {
            // The null-conditional keeps a repeated Close from throwing; a second call only logs a
            // null state.
            Log.LogOkLowLevel(logId, $"Close. Socket State = {Socket?.State}");
            if (Socket != null) {
                // Close is skipped on an already closed socket, but Dispose and clearing the
                // reference happen either way.
                if (Socket.State != WebSocketState.Closed)
                    Socket.Close();
                Socket.Dispose();
                Socket = null;
            }
        }

        #endregion
        #region private implementation
        /// <summary>
        /// Called when socket is opened.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Client_OnOpen(object sender, EventArgs e) {
            // Only logs; opening the socket does not set SocketConnected, which waits for a
            // "SocketConnected" message.
            Log.LogOkLowLevel(logId, "Client_OnOpen");
        }
        /// <summary>
        /// Called when message has been received by websocket
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Socket_MessageReceived(object sender, MessageReceivedEventArgs e) {
            // JObject.Parse throws on text that is not a JSON object, and nothing here catches it.
            JObject jResponse = JObject.Parse(e.Message);
            Receive(jResponse);
        }
        /// <summary>
        /// Reads Event, EventType and ReturnCode, then maps the event name to a flag update or
        /// button event; unknown names are ignored.
        /// </summary>
        private void Receive(JObject jResponse) {
            if (Log.EnableExtendedLog) Log.LogOkLowLevel(logId, $"--Receive: Response = {jResponse}");
            string eventName = "";
            // A message without "Event" is treated as an error report and never reaches the state
            // switch below.
            if (jResponse.TryGetValue("Event", out var token))
                eventName = token.Value<string>();
            else {
                if (jResponse.TryGetValue("ErrorCode", out token)) {
                    var errorCode = token.Value<int>();
                    // An ErrorCode without ErrorMessage is dropped without logging; both paths
                    // return without touching any flag.
                    if (jResponse.TryGetValue("ErrorMessage", out token)) {
                        var errorMessage = token.Value<string>();
                        Log.LogWarningLowLevel(logId, $"Receive: Command failed. Error code = {errorCode}. Reason = {errorMessage}");
                    }
                    return;
                }

                Log.LogWarningLowLevel(logId, "Receive: Response does no include 'Event' or 'ErrorCode'!!!");
                return;
            }

            string eventType = "";
            if (jResponse.TryGetValue("EventType", out token))
                eventType = token.Value<string>();
            // A missing ReturnCode stays 0, so the flags below treat it as success.
            int returnCode = 0;
            if (jResponse.TryGetValue("ReturnCode", out token)) {
                returnCode = token.Value<int>();
                // Example: 2 logs RETURNCODE_BUSY; values past the enum's end print as plain
                // numbers, and negative values are not logged.
                if (returnCode > 0) Log.LogWarningLowLevel(logId, $"Receive: Error returned from {eventName}: {(ReturnCode)returnCode}");
            }
            switch (eventName) {
                case "SocketConnected":
                    // Assigning through the property raises SocketConnectedEvent only if the value
                    // changes.
                    SocketConnected = returnCode == 0;
                    break;
                case "EstablishConnection":
                    Connected = returnCode == 0;
                    break;
                case "SPLoggedIn":
                    LoggedIn = returnCode == 0;
                    break;
                case "ActiveDeviceChanged":
                    break;
                case "HeadsetConnected":
                    if (jResponse.TryGetValue("HeadsetName", out token))
                        HeadsetName = token.Value<string>();
                    // The id is the text between the last '{' and the last '}'. Example:
                    // "HID\{abc…}" yields the GUID inside the braces. A '{' at index 0 fails start
                    // > 0 and is rejected. When HeadsetPath is absent the previous HeadsetId is
                    // kept.
                    if (jResponse.TryGetValue("HeadsetPath", out token)) {
                        var headsetPath = token.Value<string>();
                        var start = headsetPath.LastIndexOf('{');
                        var end = headsetPath.LastIndexOf('}');
                        if (start > 0 && end > 0 && end > start) {
                            string x = "";
                            try {
                                x = headsetPath.Substring(start + 1, end - start - 1);
                                HeadsetId = new Guid(x);
                            }
                            catch {
                                Log.LogWarningLowLevel(logId, $"Receive. Could not make id from {x}");
                                // A brace-delimited text that is not a valid GUID falls back to
                                // the default Guid instead of throwing.
                                HeadsetId = new Guid();
                            }
                        }
                        else {
                            Log.LogWarningLowLevel(logId, $"Receive. No Guid found in HeadsetPath.");
                            HeadsetId = new Guid();
                        }
                    }
                    // Set whether or not an id could be extracted.
                    HeadsetConnected = true;
                    break;
                case "HeadsetDisconnected":
                    HeadsetConnected = false;
                    break;
                case "SPLoggedOut":
                    // Success clears LoggedIn; a failed logout leaves it true. Nothing changes if
                    // it was already false.
                    if (LoggedIn) LoggedIn = returnCode != 0;
                    break;
                case "TerminateConnection":
                    // Same rule as logout: only a successful reply clears Connected.
                    if (Connected) Connected = returnCode != 0;
                    break;
                case "MuteHeadset":
                    // Reply to this client's own mute command, so the Muted setter updates the
                    // field without raising HeadsetMutedEvent.
                    Muted = returnCode == 0;
                    break;
                case "UnmuteHeadset":
                    Muted = returnCode != 0;
                    break;
                case "SystemInformation":
                    if (jResponse.TryGetValue("ProductName", out token))
                        ProductName = token.Value<string>();
                    if (jResponse.TryGetValue("ProductVersion", out token))
                        ProductVersion = token.Value<string>();
                    break;
                case "OutCallAccepted": // Response as from Headset Set
                    // A failed reply clears HasActiveCall, so a later CallEnded sends nothing.
                    HasActiveCall = returnCode == 0;
                    break;
                case "InCallAccepted": // Notification as from Headset Set
                    HasActiveCall = returnCode == 0; 
                    // Only a notification, meaning the answer came from the headset, raises the
                    // answer event; the ready flag is cleared for replies and notifications alike.
                    if (eventType == "Notification")
                        CallAccepted();
                    ReadyForIncomingCall = false;
                    break;
                case "OffHook": // Request as from Headset Set
                    // An OffHook request from the headset is handled like a headset answer.
                    if (eventType == "Request") 
                        CallAccepted();
                    break;
                case "CallEnded":
                    // Handled whatever the event type or return code; CallEnded itself decides
                    // whether to raise the end event.
                    CallEnded();
                    break;
                case "OutgoingCall":
                    ReadyForOutgoingCall = returnCode == 0;
                    break;
                case "IncomingCall":
                    ReadyForIncomingCall = returnCode == 0;
                    break;
                case "InCallRejected":
                    ReadyForIncomingCall = false;
                    break;
                case "CallHeld": // Notification as from Headset Set
                // Both event names lead to the same hold handling.
                case "CallHold": // Notification as from Headset Set
                    if (eventType == "Notification")
                        CallHoldResume(true);
                    break;
                case "HeldCallResumed":
                    if (eventType == "Notification")
                        CallHoldResume(false);
                    break;
                case "MuteSoftphone":
                    if (eventType == "Notification")
                        MutedSend = returnCode == 0;
                    break;
                case "UnmuteSoftphone":
                    if (eventType == "Notification")
                        MutedSend = returnCode != 0;
                    break;
                case "EnableLogging":
                case "DisableLogging":
                case "StartConfCall":
                case "EndConfCall":
                // Listed events are acknowledged without any state change, as are names not
                // handled above.
                default:
                    break;
            }
        }
        /// <summary>
        /// Only logs; no flag is reset and the socket is neither closed nor reopened.
        /// </summary>
        private void Socket_Error(object sender, ErrorEventArgs e) {
            if (e.ToString().Trim() != "")
                Log.LogErrorLowLevel(logId, $"Socket_Error. Error = {e}, \nException = {e.Exception}");
            else
                Log.LogErrorLowLevel(logId, $"Socket_Error. Error = {e.Exception}");
        }

        private void Socket_Closed(object sender, EventArgs e) {
            if (e.ToString().Trim() != "")
                Log.LogWarningLowLevel(logId, $"Socket_Closed. Reason = {e}");
            else
                Log.LogOkLowLevel(logId, $"Socket_Closed");
            // Always passes true; SocketConnected, Connected and LoggedIn keep their values, so
            // handlers see the state from before the close.
            SocketClosedEvent?.Invoke(this, true);
        }
        #endregion
        #region Properties
        /// <summary>
        /// Set to null by Close; Connect and Send rely on it being non-null.
        /// </summary>
        public WebSocket Socket { get => socket; set => socket = value; }
        public Guid HeadsetId { get => headsetId; set => headsetId = value; }
        public string HeadsetName { get => headsetName; set => headsetName = value; }
        public string ProductName { get => productName; set => productName = value; }
        public string ProductVersion { get => productVersion; set => productVersion = value; }
        /// <summary>
        /// Setters of this kind raise their event only on a real change, so repeated identical
        /// replies do not re-raise it.
        /// </summary>
        public bool SocketConnected {
            get => socketConnected;
            set {
                if (socketConnected != value) {
                    socketConnected = value;
                    SocketConnectedEvent?.Invoke(this, value);
                }
            }
        }
        public bool HeadsetConnected {
            get => headsetConnected;
            set {
                if (headsetConnected != value) {
                    headsetConnected = value;
                    HeadsetConnectedEvent?.Invoke(this, value);
                }
            }
        }
        public bool Connected {
            get => connected;
            set {
                if (connected != value) {
                    connected = value;
                    EstablishedConnectionEvent?.Invoke(this, value);
                }
            }
        }
        public bool LoggedIn {
            get => loggedIn;
            set {
                if (loggedIn != value) {
                    loggedIn = value;
                    HeadsetLoggedInEvent?.Invoke(this, value);
                }
            }
        }
        /// <summary>
        /// Plain flag set from OutgoingCall replies, with no event and no logging.
        /// </summary>
        public bool ReadyForOutgoingCall { get => readyForOutgoingCall; set => readyForOutgoingCall = value; }
        /// <summary>
        /// Logs every assignment, even when the value is unchanged.
        /// </summary>
        public bool ReadyForIncomingCall {
            get => readyForIncomingCall;
            set {
                readyForIncomingCall = value;
                Log.LogOkLowLevel(logId, $"ReadyForIncomingCall = {readyForIncomingCall}");
            }
        }
        /// <summary>
        /// CallEnded and the CallEnded branch of Send both depend on this flag, so clearing it
        /// stops further end events and end commands.
        /// </summary>
        public bool HasActiveCall {
            get => hasActiveCall;
            set {
                hasActiveCall = value;
                Log.LogOkLowLevel(logId, $"HasActiveCall = {hasActiveCall}");
            }
        }

        /// <summary>
        /// Public setter changes the field silently; only the private MutedSend raises
        /// HeadsetMutedEvent.
        /// </summary>
        public bool Muted { get => muted; set => muted = value; }
        /// <summary>
        /// Write-only and private: Receive uses it for mute changes that come from the headset, so
        /// subscribers hear of those but not of replies to this client's own commands.
        /// </summary>
        private bool MutedSend { set { if (muted != value) { muted = value; HeadsetMutedEvent?.Invoke(this, value); } } }
        #endregion
        #region Headset status methods
        /// <summary>
        /// Invokes HeadsetAnswerButtonEvent if either a call has been OffHooked or accepted properly via InCallAccepted
        /// </summary>
        public void CallAccepted() {
            // Public as well as called from Receive, so callers can raise the answer event
            // directly; no flag is changed here.
            Log.LogOkLowLevel(logId, $"CallAccepted");
            HeadsetAnswerButtonEvent?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Invokes HeadsetEndButtonEvent if a call has been rejected, ended, or if call event cannot be handled.
        /// </summary>
        public void CallEnded() {
            // CallEnded is called to "clean up" and restore status when a call as finished.
            // One way a call may be ended is that a headset button is pressed.
            // Though CallEnded is normally called in several ways, in case the user themselves 
            // may/can end a call eg via a headset button we need to invoke HeadsetEndButtonEvent.
            // But if the call has already ended then the call is handled 
            // and must not invoke HeadsetEndButtonEvent. 
            Log.LogOkLowLevel(logId, $"CallEnded. HasActiveCall = {HasActiveCall}");
            // Clearing the flag before raising the event means a second CallEnded for the same
            // call finds it false and stays silent.
            if (HasActiveCall) {
                HasActiveCall = false;
                HeadsetEndButtonEvent?.Invoke(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Invokes HeadsetHoldResumeButtonEvent if Headset has sent a hold - or resume - notification.
        /// </summary>
        /// <param name="hold">true if in hold mode, false if in resume mode.</param>
        public void CallHoldResume(bool hold) {
            // Hold and resume raise the same event and the flag only reaches the log, so
            // subscribers must keep track of the hold state themselves.
            Log.LogOkLowLevel(logId, $"CallHoldResume, hold = {hold}");
            HeadsetHoldResumeButtonEvent?.Invoke(this, EventArgs.Empty);
        }
#endregion
    }
}
