/*
 * Defines helper types nested in StateMachine: event arguments that carry a close action, a
 * do-nothing ITargetDeviceHandler, several EventSynchronizer subclasses and a few small state
 * enums. Each synchronizer's Invoker wraps one StateMachine SynchCall method, and the ZapClient
 * events that answer that call are passed to its Handle. The login, connect and users
 * synchronizers subscribe in their constructors and stay attached. The channels, logout and
 * login-cancelled synchronizers attach in PrepareInvokation and detach in CleanUp. All of them
 * reach the client through the owning StateMachine's m_client, so that field must be set before
 * any of them is built or invoked.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using Zap;
using Brivevan.Cs.Lib.Data.Call;
using Brivevan.Cs.Lib.Data.Connection;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.User;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Devices.Sound;
using Brivevan.Cs.Lib.Loader.UserDLL;
using Brivevan.Cs.Lib.Sip;
using Brivevan.Cs.Lib.ThirdPartyIntegration;
using Brivevan.Cs.Lib.Tools.Network;
using Brivevan.Cs.Lib.Win32;
using Brivevan.Cs.Lib.Win32.Natives;
using Brivevan.Cs.Lib.WindowsIdentity;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Windows.Forms.Input;
using Brivevan.Cs.Lib.WpfControls.ActivityFeed;
using Brivevan.Cs.Mod.Form.Switch;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;
using ZoomIco = Brivevan.Cs.Lib.Data.Tools.Statics.Names.Images;
using BTNs = Brivevan.Cs.Lib.Data.Tools.Statics.Names.Buttons;
using ETabs = Brivevan.Cs.Lib.Data.Tools.Statics.Names.Tabs;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
using Brivevan.Cs.Mod.Switch.SocialMedia;
using Brivevan.Cs.Lib.Win32.Hook.Mouse;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data.Authentication;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Data.Entities.TransferData;
using Brivevan.Cs.Lib.Data.Repositories;
using Brivevan.Cs.Lib.Helpers;
using BrivevanCsLibLinkTeaModuleData.CloudData;
using Brivevan.Cs.Lib.Tealink.Api;
using Brivevan.Cs.Lib.Tealink.Api.Call;
using ZapLine = Brivevan.Cs.Lib.Data.Zap.Line;
using ZapCall = Brivevan.Cs.Lib.Data.Zap.Call;
using ZCn = Brivevan.Cs.Lib.Data.Zap.CallNotice;
using ZC = Brivevan.Cs.Lib.Data.Zap.CallStatus;
using ZT = Brivevan.Cs.Lib.Data.Zap.CallType;
using Brivevan.Cs.Lib.Data.Zap;
using BrivevanCsLibLinkTeaModuleData.Presence;

namespace Brivevan.Cs.Mod.Switch
{
    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider
    {
        /// <summary>
        /// Carries a CloseAction value to event handlers; the value is fixed in the constructor and
        /// can only be read afterwards.
        /// </summary>
        public class CloseActionEventArgs : EventArgs
        {
            private StateMachine.CloseAction closeaction;

            public StateMachine.CloseAction CloseAction
            {
                get { return closeaction; }
            }

            public CloseActionEventArgs(StateMachine.CloseAction closeaction)
            {
                this.closeaction = closeaction;
            }
        }

        /// <summary>
        /// Null-object handler: every query returns an empty, false, null or Unknown answer and
        /// every action does nothing, so Instance can stand where no real target device exists
        /// without callers testing for null.
        /// </summary>
        public class EmptyTargetDeviceHandler : ITargetDeviceHandler
        {
            /// <summary>
            /// The type holds no state, so this one shared object serves every caller.
            /// </summary>
            public static readonly EmptyTargetDeviceHandler Instance = new EmptyTargetDeviceHandler();

            /// <summary>
            /// The empty accessors discard subscriptions, so handlers added here are neither kept
            /// nor ever raised.
            /// </summary>
            event EventHandler ITargetDeviceHandler.CallsChanged
            {
                add { }
                remove { }
            }

            event EventHandler ITargetDeviceHandler.ForwardChanged
            {
                add { }
                remove { }
            }

            /// <summary>
            /// Returns null, whereas Extension returns string.Empty, so callers reading the prefix
            /// must handle null.
            /// </summary>
            string ITargetDeviceHandler.PhonePrefix
            {
                get { return null; }
            }

            DeviceCall[] ITargetDeviceHandler.Calls
            {
                // A new zero-length array on each read, so callers can enumerate the calls without
                // a null check.
                get { return new DeviceCall[0]; }
            }

            TargetDeviceType ITargetDeviceHandler.SipTrunk
            {
                get { return TargetDeviceType.Unknown; }
            }

            bool ITargetDeviceHandler.CheckCallerNumberOutgoing
            {
                get { return false; }
            }

            string ITargetDeviceHandler.Extension
            {
                get { return string.Empty; }
            }

            bool ITargetDeviceHandler.PhoneForwarded
            {
                get { return false; }
            }

            bool ITargetDeviceHandler.CanEndIncoming
            {
                get { return false; }
            }

            void ITargetDeviceHandler.Pick(DeviceCall call)
            {
            }

            void ITargetDeviceHandler.SendDtfm(DeviceCall call, string digits)
            {
            }

            /// <summary>
            /// Reports that no transfer took place, without attempting one.
            /// </summary>
            bool ITargetDeviceHandler.TransferBlind(DeviceCall call, string number)
            {
                return false;
            }

            void ITargetDeviceHandler.End(DeviceCall call)
            {
            }
        }

        /// <summary>
        /// Synchronizes login: Invoker calls StateMachine.SynchCallLogin with a string, a UserMode
        /// and a WorkState, and both the success and the failure client events are wrapped in one
        /// SynchLoginArgs type before reaching Handle.
        /// </summary>
        class SynchLogin : Lib.Data.EventSynchronizer<ZapClient, SynchLogin.SynchLoginArgs, string, UserMode, WorkState>
        {
            public class SynchLoginArgs
            {
                public static SynchLoginArgs FromArgs(LoggedInEventArgs e)
                {
                    return new SynchLoginArgs(e, null);
                }

                public static SynchLoginArgs FromArgs(FailedEventArgs e)
                {
                    return new SynchLoginArgs(null, e);
                }

                /// <summary>
                /// The constructor is private and both factory methods set exactly one of these
                /// fields, so one of them is always null.
                /// </summary>
                public readonly LoggedInEventArgs LoggedInArgs;
                public readonly FailedEventArgs FailedArgs;

                /// <summary>
                /// For example, a result built by FromArgs(FailedEventArgs) gives false here, with
                /// FailedArgs set and LoggedInArgs null.
                /// </summary>
                public bool IsLoggedIn
                {
                    get { return LoggedInArgs != null; }
                }

                private SynchLoginArgs(LoggedInEventArgs loggedinargs, FailedEventArgs failedargs)
                {
                    LoggedInArgs = loggedinargs;
                    FailedArgs = failedargs;
                }
            }

            private StateMachine statemachine;

            protected override TIntMethodInvoker<string, UserMode, WorkState> Invoker
            {
                // A new delegate bound to the owning StateMachine is built on each read, so
                // statemachine must already be assigned, which the constructor does first.
                get { return new TIntMethodInvoker<string, UserMode, WorkState>(statemachine.SynchCallLogin); }
            }

            public SynchLogin(StateMachine statemachine)
            {
                this.statemachine = statemachine;

                // Handlers are attached once here and never detached in this class; m_client must
                // already exist or this line throws NullReferenceException.
                this.statemachine.m_client.OnLoggedIn += new ZapClient.LoggedInEventHandler(m_client_OnLoggedIn);
                this.statemachine.m_client.OnLoginFailed += new ZapClient.LoginFailedEventHandler(m_client_OnLoginFailed);
            }

            /// <summary>
            /// Logs the event, then forwards the failure to the base Handle as a SynchLoginArgs.
            /// </summary>
            void m_client_OnLoginFailed(ZapClient sender, FailedEventArgs e)
            {
                Log.LogOkLowLevel(logId, "Zap OnLoggedInFailed");
                Handle(sender, SynchLoginArgs.FromArgs(e));
            }

            void m_client_OnLoggedIn(ZapClient sender, LoggedInEventArgs e)
            {
                Log.LogOkLowLevel(logId, "Zap OnLoggedIn");
                Handle(sender, SynchLoginArgs.FromArgs(e));
            }
        }

        /// <summary>
        /// Synchronizes connecting: Invoker calls SynchCallConnect with no arguments, and connect
        /// success or failure is reduced to one SynchConnectArgs value.
        /// </summary>
        private class SynchConnect : Lib.Data.EventSynchronizer<ZapClient, SynchConnect.SynchConnectArgs>
        {
            public struct SynchConnectArgs
            {
                public static SynchConnectArgs FromArgs(ConnectedEventArgs e)
                {
                    // A success keeps the server's nonce and version and leaves the reason empty;
                    // for example, Nonce "abc" and ServerVersion "5" give ("", "abc", "5"), which
                    // reads as connected.
                    return new SynchConnectArgs("", e.Nonce, e.ServerVersion);
                }

                public static SynchConnectArgs FromArgs(FailedEventArgs e)
                {
                    // A failure keeps only the reason, and the nonce and version become empty
                    // strings.
                    return new SynchConnectArgs(e.Reason, "", "");
                }

                public readonly string FailedReason;
                public readonly string LoginNonce;
                public readonly string ServerVersion;

                /// <summary>
                /// The result depends only on FailedReason: any non-empty reason means not
                /// connected, and a failure event whose Reason is null or empty would also read as
                /// connected.
                /// </summary>
                public bool IsConnected
                {
                    get { return String.IsNullOrEmpty(FailedReason); }
                }

                private SynchConnectArgs(string failedreason, string loginnonce, string serversion)
                {
                    FailedReason = failedreason;
                    LoginNonce = loginnonce;
                    ServerVersion = serversion;
                }
            }

            private StateMachine statemachine;

            protected override TIntMethodInvoker Invoker
            {
                get { return new TIntMethodInvoker(statemachine.SynchCallConnect); }
            }

            public SynchConnect(StateMachine statemachine)
            {
                this.statemachine = statemachine;

                this.statemachine.m_client.OnConnected += new ZapClient.ConnectedEventHandler(m_client_OnConnected);
                this.statemachine.m_client.OnConnectFailed += new ZapClient.ConnectFailedEventHandler(m_client_OnConnectFailed);
            }

            void m_client_OnConnectFailed(ZapClient sender, FailedEventArgs e)
            {
                Log.LogOkLowLevel(logId, "Zap OnConnectFailed event received");
                Handle(sender, SynchConnectArgs.FromArgs(e));
            }

            void m_client_OnConnected(ZapClient sender, ConnectedEventArgs e)
            {
                Log.LogOkLowLevel(logId, "Zap OnConnected event received");
                Handle(sender, SynchConnectArgs.FromArgs(e));
            }
        }

        /// <summary>
        /// Forwards every OnUsers event to Handle from construction on, with Invoker calling
        /// SynchCallGetUsers.
        /// </summary>
        private class SynchGetUsers : Lib.Data.EventSynchronizer<ZapClient, UsersEventArgs>
        {
            private StateMachine statemachine;

            protected override TIntMethodInvoker Invoker
            {
                get { return new TIntMethodInvoker(statemachine.SynchCallGetUsers); }
            }

            public SynchGetUsers(StateMachine statemachine)
            {
                this.statemachine = statemachine;

                this.statemachine.m_client.OnUsers += Handle;
            }
        }

        /// <summary>
        /// Unlike SynchGetUsers, this attaches to OnChannels only in PrepareInvokation and detaches
        /// in CleanUp, so channel events that arrive outside an invocation do not reach Handle.
        /// </summary>
        private class SynchGetChannels : Lib.Data.EventSynchronizer<ZapClient, ChannelsEventArgs>
        {
            private StateMachine statemachine;

            protected override TIntMethodInvoker Invoker
            {
                get { return new TIntMethodInvoker(statemachine.SynchCallGetChannels); }
            }

            public SynchGetChannels(StateMachine statemachine)
            {
                this.statemachine = statemachine;
            }

            protected override void PrepareInvokation()
            {
                this.statemachine.m_client.OnChannels += Handle;
            }

            protected override void CleanUp()
            {
                // Base cleanup runs first, then the channel handler is removed.
                base.CleanUp();
                this.statemachine.m_client.OnChannels -= Handle;
            }
        }

        /// <summary>
        /// Synchronizes sending a logout message to one user: Invoker calls
        /// SynchCallSendMsgUserLogout with that user, and only an OnUserLoggedOut event for the
        /// same user is passed on as the reply.
        /// </summary>
        private class SynchSendLogOutMsg : Lib.Data.EventSynchronizer<ZapClient, ZapUserEventArgs, ZapUser>
        {
            private StateMachine statemachine;
            private ZapUser sendto;

            /// <summary>
            /// Replaces the base class timeout with 10000, in whatever unit the base class applies.
            /// </summary>
            protected override int SemaphoreTimeout
            {
                get { return 10000; }
            }

            protected override TIntMethodInvoker<ZapUser> Invoker
            {
                get { return new TIntMethodInvoker<ZapUser>(statemachine.SynchCallSendMsgUserLogout); }
            }

            public SynchSendLogOutMsg(StateMachine statemachine)
            {
                this.statemachine = statemachine;
            }

            public override ZapUserEventArgs Call(ZapUser arg, string id = "")
            {
                // The target is stored before base.Call, so the Handle filter already knows it
                // when the reply event arrives; a null arg throws at the ToString call below.
                sendto = arg;
                Log.LogOkLowLevel(logId, string.Format("SynchSendLogOutMsg.Call, ZapUser = {0}", arg.ToString()));
                return base.Call(arg, id);
            }

            protected override void Handle(ZapClient sender, ZapUserEventArgs e)
            {
                // Events for other users are dropped; for example, with sendto set to user A, a
                // logout event for user B never reaches base.Handle.
                if (e.User.Equals(sendto))
                {
                    base.Handle(sender, e);
                }
            }

            protected override void PrepareInvokation()
            {
                // Attached only while an invocation is being prepared and run, and removed again
                // in CleanUp.
                statemachine.m_client.OnUserLoggedOut += Handle;
            }

            protected override void CleanUp()
            {
                statemachine.m_client.OnUserLoggedOut -= Handle;
            }
        }

        /// <summary>
        /// Follows the same pattern as SynchSendLogOutMsg but invokes
        /// SynchCallSendMsgUserLoginCancelled; its reply is also taken from OnUserLoggedOut and
        /// filtered to the target user.
        /// </summary>
        private class SynchSendLoginCancelledMsg : Lib.Data.EventSynchronizer<ZapClient, ZapUserEventArgs, ZapUser>
        {
            private StateMachine statemachine;
            private ZapUser sendto;

            protected override int SemaphoreTimeout
            {
                get { return 10000; }
            }

            protected override TIntMethodInvoker<ZapUser> Invoker
            {
                get { return new TIntMethodInvoker<ZapUser>(statemachine.SynchCallSendMsgUserLoginCancelled); }
            }

            public SynchSendLoginCancelledMsg(StateMachine statemachine)
            {
                this.statemachine = statemachine;
            }

            protected override void PrepareInvokation()
            {
                statemachine.m_client.OnUserLoggedOut += Handle;
            }

            protected override void CleanUp()
            {
                base.CleanUp();
                statemachine.m_client.OnUserLoggedOut -= Handle;
            }

            public override ZapUserEventArgs Call(ZapUser arg, string id = "")
            {
                // Set before base.Call for the same reason as in SynchSendLogOutMsg: Handle
                // compares each incoming event's user with this value.
                sendto = arg;
                Log.LogOkLowLevel(logId, string.Format("SynchSendLoginCancelledMsg.Call, ZapUser = {0}", arg.ToString()));
                return base.Call(arg, id);
            }

            protected override void Handle(ZapClient sender, ZapUserEventArgs e)
            {
                if (e.User.Equals(sendto))
                {
                    base.Handle(sender, e);
                }
            }
        }

        private enum ChannelCallBackState
        {
            Accepted = 0,
            Handled = 1
        }

        /// <summary>
        /// Public, unlike the other channel state enums, and the only one with an Unknown value (2)
        /// after Accepted and Handled.
        /// </summary>
        public enum ChannelChatState
        {
            Accepted = 0,
            Handled = 1,
            Unknown = 2
        }

        private enum ChannelMailState
        {
            Accepted = 0,
            Handled = 1
        }

        private enum ChannelSocialState
        {
            Accepted = 0,
            Handled = 1
        }

        /// <summary>
        /// The value carried by CloseActionEventArgs; Unknown = 2 is the option besides Client and
        /// Server.
        /// </summary>
        public enum CloseAction
        {
            Client = 0,
            Server = 1,
            Unknown = 2
        }
    }
}
