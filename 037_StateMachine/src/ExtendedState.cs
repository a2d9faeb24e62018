/*
 * Keeps a client-side view of an agent's state that blends the latest server snapshot in
 * CurrentState with values the client has requested but the server has not confirmed yet. Each
 * tracked setting pairs a pending field with a timestamp that its setter writes. Its effective
 * getter returns the pending value while it differs from the server value and is younger than its
 * window; otherwise it falls back to the server value and copies that value into the pending
 * field. One-shot command strings such as dial, answer or hold instead expire to an empty string
 * once their window passes. ValidTimeSpan is the clock check all of these share, and the remaining
 * read-only properties map snapshot fields to fixed defaults when CurrentState is null.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using static Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Agent = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Agent;
using Data = Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace StateMachine
{
    class ExtendedState
    {
        /// <summary>
        /// Invoked by the CurrentState setter with each new snapshot, including the empty one from
        /// ClearState. The setter calls it with no null check, so a handler has to be attached
        /// before the first assignment.
        /// </summary>
        public StateChangedDelegate OnStateChanged;

        /// <summary>
        /// Starts as an empty snapshot so the effective getters can read it before the server has
        /// sent anything. The field initializer does not raise OnStateChanged.
        /// </summary>
        Data.State currentState = new Data.State();
        public Data.State CurrentState
        {
            get => currentState;
            // Stores the value first and notifies second, so a handler that reads CurrentState or
            // any derived property already sees the new snapshot.
            set
            {
                currentState = value;
                OnStateChanged(value);
            }
        }

        #region LoggedIn

        /// <summary>
        /// Backing field for PendingLoggedIn. The LoggedIn getter may overwrite it with the server
        /// value without touching loggedInTimeStamp.
        /// </summary>
        bool loggedIn;
        /// <summary>
        /// MinValue makes the age enormous, so ValidTimeSpan is false until the first request and
        /// the server value wins.
        /// </summary>
        DateTime loggedInTimeStamp = DateTime.MinValue;

        /// <summary>
        /// Goes through the CurrentState setter, so OnStateChanged fires with the empty snapshot.
        /// Pending fields and their timestamps are left as they are.
        /// </summary>
        public void ClearState()
            =>CurrentState=new Data.State();

        public bool LoggedIn
        {
            // Example: PendingLoggedIn is set to true at 12:00:00 while the server still reports
            // false. Reads up to just before 12:00:03 return true; the first read after that
            // copies false into the pending field and returns false. Once both values match, the
            // window no longer matters.
            get
            {
                if (CurrentlyLoggedIn != PendingLoggedIn)
                {
                    if (ValidTimeSpan(loggedInTimeStamp, -1))
                        return PendingLoggedIn;

                    // Writes the field rather than PendingLoggedIn, so the timestamp keeps the
                    // original request time. A later server change therefore shows at once instead
                    // of being held back by a fresh window.
                    loggedIn = CurrentlyLoggedIn;
                }

                return CurrentlyLoggedIn;
            }
        }

        bool CurrentlyLoggedIn => CurrentState.LoggedIn;

        /// <summary>
        /// Provides the data to be sent to the server.
        /// </summary>
        public bool PendingLoggedIn
        {
            get => loggedIn;
            // Every assignment restarts the three-second window, even when the value is unchanged,
            // because there is no equality check here.
            set
            {
                loggedIn = value;
                loggedInTimeStamp = DateTime.Now;
            }
        }
        #endregion LoggedIn

        #region AgentWorkState

        Agent.WorkState agentWorkState;
        DateTime agentWorkStateTimeStamp = DateTime.MinValue;

        public Agent.WorkState AgentWorkState
        {
            // Same pending-versus-server rule as LoggedIn, with the default three-second window
            // selected by timeout -1.
            get
            {
                if (CurrentAgentWorkState != PendingAgentWorkState)
                {
                    if (ValidTimeSpan(agentWorkStateTimeStamp, -1))
                        return PendingAgentWorkState;

                    // Syncs through the field, so the old request time stays in
                    // agentWorkStateTimeStamp, as in LoggedIn.
                    agentWorkState = CurrentAgentWorkState;
                }
                return CurrentAgentWorkState;
            }
        }

        Agent.WorkState CurrentAgentWorkState => CurrentState.WorkState;

        ///<summary>
        /// Work state requested on the client side, used until the server state
        /// confirms it or the request expires. <see cref="CurrentAgentWorkState"/>
        ///</summary>
        public WorkState PendingAgentWorkState
        {
            get => agentWorkState;
            set
            {
                agentWorkState = value;
                agentWorkStateTimeStamp = DateTime.Now;
            }
        }


        #endregion AgentWorkState

        #region DistributionMode

        Agent.DistributionMode distributionMode;
        DateTime distributionModeTimeStamp = DateTime.MinValue;

        public Agent.DistributionMode DistributionMode
        {
            // Same rule and default window as AgentWorkState, applied to the snapshot's
            // DistributionMode.
            get
            {
                if (CurrentDistributionMode != PendingDistributionMode)
                {
                    if (ValidTimeSpan(distributionModeTimeStamp, -1))
                        return PendingDistributionMode;

                    // Field write only; distributionModeTimeStamp keeps the original request time.
                    distributionMode = CurrentDistributionMode;
                }

                return CurrentDistributionMode;
            }
        }

        Agent.DistributionMode CurrentDistributionMode => CurrentState.DistributionMode;

        public DistributionMode PendingDistributionMode
        {
            get => distributionMode;
            set
            {
                distributionMode = value;
                distributionModeTimeStamp = DateTime.Now;
            }
        }


        #endregion DistributionMode

        #region AgentScope

        Agent.AgentScope pendingAgentScope;
        DateTime agentScopeTimeStamp = DateTime.MinValue;

        public Agent.AgentScope AgentScope
        {
            // Same rule and default window, comparing the snapshot's AgentScope with
            // pendingAgentScope.
            get
            {
                if (CurrentAgentScope != PendingAgentScope)
                {
                    if (ValidTimeSpan(agentScopeTimeStamp, -1))
                        return PendingAgentScope;

                    pendingAgentScope = CurrentAgentScope;
                }
                return CurrentAgentScope;
            }
        }

        Agent.AgentScope CurrentAgentScope => CurrentState.AgentScope;

        public AgentScope PendingAgentScope
        {
            get =>pendingAgentScope;
            set
            {
                pendingAgentScope = value;
                agentScopeTimeStamp = DateTime.Now;
            }
        }

        #endregion AgentScope

        #region QueueScope

        Agent.QueueScope pendingQueueScope;
        DateTime queueScopeTimeStamp = DateTime.MinValue;

        public Agent.QueueScope QueueScope
        {
            // Same rule and default window, comparing the snapshot's QueueScope with
            // pendingQueueScope.
            get
            {
                if (CurrentQueueScope != PendingQueueScope)
                {
                    if (ValidTimeSpan(queueScopeTimeStamp, -1))
                        return PendingQueueScope;

                    pendingQueueScope = CurrentQueueScope;
                }
                return CurrentQueueScope;
            }
        }

        Agent.QueueScope CurrentQueueScope => CurrentState.QueueScope;

        public QueueScope PendingQueueScope
        {
            get => pendingQueueScope;
            set
            {
                pendingQueueScope = value;
                queueScopeTimeStamp = DateTime.Now;
            }
        }

        #endregion QueueScope

        #region SpyMode

        Agent.SpyMode pendingSpyMode;
        DateTime spyModeTimeStamp = DateTime.MinValue;

        public Agent.SpyMode SpyMode
        {
            // Same rule, but the server side is CurrentSpyMode, a settable property, instead of a
            // field of the snapshot.
            get
            {
                if (CurrentSpyMode != PendingSpyMode)
                {
                    if (ValidTimeSpan(spyModeTimeStamp, -1))
                        return PendingSpyMode;

                    // Syncs through the setter, which refreshes the timestamp. If CurrentSpyMode
                    // then changes within three seconds, the getter keeps returning the old
                    // pending value until that window ends.
                    PendingSpyMode = CurrentSpyMode;
                }
                return CurrentSpyMode;
            }
        }
        /// <summary>
        /// Starts at the enum's default value, which pendingSpyMode also holds, so both compare
        /// equal until either one is assigned.
        /// </summary>
        public SpyMode CurrentSpyMode { get; set; } = default(Agent.SpyMode);

        public SpyMode PendingSpyMode
        {
            get => pendingSpyMode;
            set
            {
                pendingSpyMode = value;
                spyModeTimeStamp = DateTime.Now;
            }
        }
        #endregion SpyMode

        #region IsFollowMe

        bool pendingInFollowMe;
        DateTime isFollowMeTimeStamp = DateTime.MinValue;

        public bool InFollowMe
        {
            // Same rule with the default window; the server side is the snapshot's InFollowMe.
            get
            {
                if (CurrentIsFollowMe != PendingInFollowMe)
                {
                    if (ValidTimeSpan(isFollowMeTimeStamp, -1))
                        return PendingInFollowMe;

                    // Going through the setter refreshes isFollowMeTimeStamp. Example: synced at
                    // 12:00:00, server turns true at 12:00:01, and reads return the old false
                    // until 12:00:03.
                    PendingInFollowMe = CurrentIsFollowMe;
                }
                return CurrentIsFollowMe;
            }
        }

        public bool CurrentIsFollowMe => CurrentState.InFollowMe;

        public bool PendingInFollowMe
        {
            get => pendingInFollowMe;
            set
            {
                pendingInFollowMe = value;
                isFollowMeTimeStamp = DateTime.Now;
            }
        }

        #endregion IsFollowMe

        #region MessagePlaying
        /*
         * While the pending value differs from the server value, the pending value is used
         * for 4 seconds, as long as it was requested after the last message was played.
         * Otherwise the server value is taken over.
         */
        bool pendingMessagePlaying;
        DateTime pendingMessagePlayingTimeStamp = DateTime.MinValue;
        /// <summary>
        /// A pending value stamped at or before this moment is dropped on the next read, even
        /// inside its four-second window, because the comparison below is strict.
        /// </summary>
        public DateTime LastMessagePlayedAt { get; set; } = DateTime.MinValue;

        public bool MessagePlaying
        {
            // Example: pending true is set at 10:00:00, the server says false and
            // LastMessagePlayedAt is 09:59:58. Reads until 10:00:04 return true. If
            // LastMessagePlayedAt becomes 10:00:01, the next read takes over false at once.
            get
            {
                if (CurrentMessagePlaying != PendingMessagePlaying)
                {
                    if (ValidTimeSpan(pendingMessagePlayingTimeStamp, 4))
                        if(pendingMessagePlayingTimeStamp > LastMessagePlayedAt)
                            return PendingMessagePlaying;

                    // The setter stamps the sync time. A server change within four seconds after
                    // that still returns the old pending value, as long as the sync happened after
                    // LastMessagePlayedAt.
                    PendingMessagePlaying = CurrentMessagePlaying;
                }

                return CurrentMessagePlaying;
            }
        }

        /// <summary>
        /// The server value comes from the snapshot's CallbackMessagePlaying field.
        /// </summary>
        public bool CurrentMessagePlaying => CurrentState.CallbackMessagePlaying;

        public bool PendingMessagePlaying
        {
            get => pendingMessagePlaying;
            set
            {
                pendingMessagePlaying = value;
                pendingMessagePlayingTimeStamp = DateTime.Now;
            }
        }
        #endregion MessagePlaying

        #region RequiresReasonCodes
        bool pendingRequiresReasonCodes;
        DateTime pendingSubmittingReasonCodesTimeStamp = DateTime.MinValue;

        public bool RequiresReasonCodes
        {
            // The two-second window is passed explicitly here, so it is shorter than the default
            // three seconds.
            get
            {
                if (CurrentReasonCodes != PendingRequiresReasonCodes)
                {
                    if (ValidTimeSpan(pendingSubmittingReasonCodesTimeStamp, 2))
                        return PendingRequiresReasonCodes;

                    // Syncs through the setter, so the sync time becomes the new start of the
                    // two-second window.
                    PendingRequiresReasonCodes = CurrentReasonCodes;
                }

                return CurrentReasonCodes;
            }
        }

        /// <summary>
        /// Derived rather than stored, so it follows whatever the current snapshot carries in its
        /// queue reason-code fields.
        /// </summary>
        public bool CurrentReasonCodes => RequiresQueueReasonCode;

        /*
         * The pending value is used for 2 seconds before the server value is taken over.
         */
        public bool PendingRequiresReasonCodes
        {
            get => pendingRequiresReasonCodes;
            set
            {
                pendingRequiresReasonCodes = value;
                pendingSubmittingReasonCodesTimeStamp = DateTime.Now;
            }
        }
        #endregion RequiresReasonCodes

        #region PendingCallbackDial

        /// <summary>
        /// Null until first set. The getter turns an expired value into an empty string, not null.
        /// </summary>
        string pendingCallbackDial;
        DateTime pendingCallbackDialTimeStamp = DateTime.MinValue;

        /// <summary>
        /// Reads through the getter, so an expired command is cleared and reported as absent; the
        /// same holds for every Has property below.
        /// </summary>
        public bool HasPendingCallbackDial => !string.IsNullOrEmpty(PendingCallbackDial);

        public string PendingCallbackDial
        {
            get
            {
                // Null or empty means no command and is returned unchanged, so a never-set field
                // yields null while a cleared one yields an empty string.
                if (string.IsNullOrEmpty(pendingCallbackDial))
                    return pendingCallbackDial;

                // Default three-second window. Example: set at 12:00:00, a read at 12:00:02
                // returns the string and a read at 12:00:04 clears it.
                if (ValidTimeSpan(pendingCallbackDialTimeStamp, -1))
                    return pendingCallbackDial;

                // Clearing the field lets later reads take the early return above without checking
                // the clock.
                pendingCallbackDial = "";
                return pendingCallbackDial;
            }
            set
            {
                // Assigning the same string again is ignored, so repeating a request does not
                // extend its window. Any different value, including an empty string, restarts the
                // window.
                if (pendingCallbackDial == value)
                    return;

                pendingCallbackDial = value;
                pendingCallbackDialTimeStamp = DateTime.Now;
            }
        }
        #endregion PendingCallbackDial

        #region Pending Answer
        string pendingAnswer;
        DateTime pendingAnswerTimeStamp = DateTime.MinValue;

        public bool HasPendingAnswer => !string.IsNullOrEmpty(PendingAnswer);

        public string PendingAnswer
        {
            // Same pattern as PendingCallbackDial, but with a four-second window.
            get
            {
                if (string.IsNullOrEmpty(pendingAnswer))
                    return pendingAnswer;

                if (ValidTimeSpan(pendingAnswerTimeStamp, 4))
                    return pendingAnswer;

                pendingAnswer = "";
                return pendingAnswer;
            }
            set
            {
                if (pendingAnswer == value)
                    return;

                pendingAnswer = value;
                pendingAnswerTimeStamp = DateTime.Now;
            }
        }
        #endregion Pending Answer

        #region Pending End

        string pendingEnd;
        DateTime pendingEndTimeStamp = DateTime.MinValue;

        public bool HasPendingEnd => !string.IsNullOrEmpty(PendingEnd);

        public string PendingEnd
        {
            // Four-second window like PendingAnswer; otherwise it expires and clears the same way.
            get
            {
                if (string.IsNullOrEmpty(pendingEnd))
                    return pendingEnd;

                if (ValidTimeSpan(pendingEndTimeStamp, 4))
                    return pendingEnd;

                pendingEnd = "";
                return pendingEnd;
            }
            set
            {
                if (pendingEnd == value)
                    return;

                pendingEnd = value;
                pendingEndTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending End

        #region Pending Hold

        string pendingHeld;
        DateTime pendingHoldTimeStamp = DateTime.MinValue;

        public bool HasPendingHold => !string.IsNullOrEmpty(PendingHold);

        public string PendingHold
        {
            // Explicit three-second window, equal in length to the default one.
            get
            {
                if (string.IsNullOrEmpty(pendingHeld))
                    return pendingHeld;

                if (ValidTimeSpan(pendingHoldTimeStamp, 3))
                    return pendingHeld;

                pendingHeld = "";
                return pendingHeld;
            }
            set
            {
                if (pendingHeld == value)
                    return;

                pendingHeld = value;
                pendingHoldTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Hold

        #region Pending Resume

        string pendingResume;
        DateTime pendingResumeTimeStamp = DateTime.MinValue;

        public bool HasPendingResume => !string.IsNullOrEmpty(PendingResume);

        public string PendingResume
        {
            // Three-second window; an identical reassignment does not restart it.
            get
            {
                if (string.IsNullOrEmpty(pendingResume))
                    return pendingResume;

                if (ValidTimeSpan(pendingResumeTimeStamp, 3))
                    return pendingResume;

                pendingResume = "";
                return pendingResume;
            }
            set
            {
                if (pendingResume == value)
                    return;

                pendingResume = value;
                pendingResumeTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Resume

        #region Pending Dial

        string pendingDial;
        DateTime pendingDialTimeStamp = DateTime.MinValue;

        public bool HasPendingDial => !string.IsNullOrEmpty(PendingDial);

        public string PendingDial
        {
            // Three-second window; the expired value becomes an empty string.
            get
            {
                if (string.IsNullOrEmpty(pendingDial))
                    return pendingDial;

                if (ValidTimeSpan(pendingDialTimeStamp, 3))
                    return pendingDial;

                pendingDial = "";
                return pendingDial;
            }
            set
            {
                if (pendingDial == value)
                    return;

                pendingDial = value;
                pendingDialTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Dial

        #region Pending Transfer

        string pendingTransfer;
        DateTime pendingTransferTimeStamp = DateTime.MinValue;

        public bool HasPendingTransfer => !string.IsNullOrEmpty(PendingTransfer);

        public string PendingTransfer
        {
            // Three-second window, with the same clear-on-expiry read as the other command
            // strings.
            get
            {
                if (string.IsNullOrEmpty(pendingTransfer))
                    return pendingTransfer;

                if (ValidTimeSpan(pendingTransferTimeStamp, 3))
                    return pendingTransfer;

                pendingTransfer = "";
                return pendingTransfer;
            }
            set
            {
                if (pendingTransfer == value)
                    return;

                pendingTransfer = value;
                pendingTransferTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Transfer

        #region Pending Bridge

        string pendingBridge;
        DateTime pendingBridgeTimeStamp = DateTime.MinValue;

        public bool HasPendingBridge => !string.IsNullOrEmpty(PendingBridge);

        public string PendingBridge
        {
            // Three-second window, with the same clear-on-expiry read.
            get
            {
                if (string.IsNullOrEmpty(pendingBridge))
                    return pendingBridge;

                if (ValidTimeSpan(pendingBridgeTimeStamp, 3))
                    return pendingBridge;

                pendingBridge = "";
                return pendingBridge;
            }
            set
            {
                if (pendingBridge == value)
                    return;

                pendingBridge = value;
                pendingBridgeTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Bridge

        #region Pending Toggle

        string pendingToggle;
        DateTime pendingToggleTimeStamp = DateTime.MinValue;

        public bool HasPendingToggle => !string.IsNullOrEmpty(PendingToggle);

        public string PendingToggle
        {
            // Three-second window, with the same clear-on-expiry read.
            get
            {
                if (string.IsNullOrEmpty(pendingToggle))
                    return pendingToggle;

                if (ValidTimeSpan(pendingToggleTimeStamp, 3))
                    return pendingToggle;

                pendingToggle = "";
                return pendingToggle;
            }
            set
            {
                if (pendingToggle == value)
                    return;

                pendingToggle = value;
                pendingToggleTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Toggle

        #region Pending Park

        string pendingPark;
        DateTime pendingParkTimeStamp = DateTime.MinValue;

        public bool HasPendingPark => !string.IsNullOrEmpty(PendingPark);

        public string PendingPark
        {
            // Three-second window, with the same clear-on-expiry read.
            get
            {
                if (string.IsNullOrEmpty(pendingPark))
                    return pendingPark;

                if (ValidTimeSpan(pendingParkTimeStamp, 3))
                    return pendingPark;

                pendingPark = "";
                return pendingPark;
            }
            set
            {
                if (pendingPark == value)
                    return;

                pendingPark = value;
                pendingParkTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Park

        #region Pending Camp

        string pendingCamp;
        DateTime pendingCampTimeStamp = DateTime.MinValue;

        public bool HasPendingCamp => !string.IsNullOrEmpty(PendingCamp);

        public string PendingCamp
        {
            // Three-second window, with the same clear-on-expiry read.
            get
            {
                if (string.IsNullOrEmpty(pendingCamp))
                    return pendingCamp;

                if (ValidTimeSpan(pendingCampTimeStamp, 3))
                    return pendingCamp;

                pendingCamp = "";
                return pendingCamp;
            }
            set
            {
                if (pendingCamp == value)
                    return;

                pendingCamp = value;
                pendingCampTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Camp

        #region Pending Retrieve

        string pendingRetrieve;
        DateTime pendingRetrieveTimeStamp = DateTime.MinValue;

        public bool HasPendingRetrieve => !string.IsNullOrEmpty(PendingRetrieve);

        public string PendingRetrieve
        {
            // Three-second window, with the same clear-on-expiry read.
            get
            {
                if (string.IsNullOrEmpty(pendingRetrieve))
                    return pendingRetrieve;

                if (ValidTimeSpan(pendingRetrieveTimeStamp, 3))
                    return pendingRetrieve;

                pendingRetrieve = "";
                return pendingRetrieve;
            }
            set
            {
                if (pendingRetrieve == value)
                    return;

                pendingRetrieve = value;
                pendingRetrieveTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Retrieve

        #region Pending Withdraw

        string pendingWithdraw;
        DateTime pendingWithdrawTimeStamp = DateTime.MinValue;

        public bool HasPendingWithdraw => !string.IsNullOrEmpty(PendingWithdraw);

        public string PendingWithdraw
        {
            // Three-second window, with the same clear-on-expiry read.
            get
            {
                if (string.IsNullOrEmpty(pendingWithdraw))
                    return pendingWithdraw;

                if (ValidTimeSpan(pendingWithdrawTimeStamp, 3))
                    return pendingWithdraw;

                pendingWithdraw = "";
                return pendingWithdraw;
            }
            set
            {
                if (pendingWithdraw == value)
                    return;

                pendingWithdraw = value;
                pendingWithdrawTimeStamp = DateTime.Now;
            }
        }

        #endregion Pending Withdraw

        /// <summary>
        /// Default validity of a pending value when no timeout is given: three seconds
        /// </summary>
        readonly TimeSpan validSpan = new TimeSpan(0, 0, 3);

        /// <summary>
        /// True while the time since pendingTime is below the window. A positive timeout means that
        /// many seconds, so -1 and 0 both fall back to validSpan. Example: pendingTime 12:00:00,
        /// now 12:00:03.5: timeout 4 gives true and timeout -1 gives false. Because the test is a
        /// strict less-than, a value exactly as old as its window is already expired.
        /// </summary>
        bool ValidTimeSpan(DateTime pendingTime, int timeout = -1)
        {
            // Uses local time, the same clock the setters stamp with.
            var timeSpan = DateTime.Now.Subtract(pendingTime);
            return timeout > 0 ? timeSpan < new TimeSpan(0, 0, timeout) : timeSpan < validSpan;
        }

        #region Legibility Updates

        /// <summary>
        /// Read-only views of the snapshot with no pending layer. Each returns the value after ??
        /// when CurrentState is null; for example OwnAgentId and WrapUpTotal give -1, but
        /// WrapUpRemaining gives 0.
        /// </summary>
        public int OwnAgentId => CurrentState?.AgentId ?? -1;

        public string StateCause => CurrentState?.StateCause ?? string.Empty;

        public string PhoneNumber => CurrentState?.PhoneNumber ?? string.Empty;

        public int WrapUpTotal => CurrentState?.WrapUpTotal ?? -1;

        public int WrapUpRemaining => CurrentState?.WrapUpRemaining ?? 0;

        public bool CallOnHold => CurrentState?.CallOnHold ?? false;

        public string FollowMeNumber => CurrentState?.FollowMe ?? string.Empty;

        public bool LoggedInForeighn => CurrentState?.LoggedInForeign ?? false;

        public bool TogglingCalls => CurrentState?.TogglingCalls ?? false;

        public bool SelfInitiatedCallIncoming => CurrentState?.SelfInitiatedCallIncoming ?? false;

        public bool CallRingingOut => CurrentState?.CallRingingOut ?? false;

        public bool CallTalking => CurrentState?.CallTalking ?? false;

        /// <summary>
        /// String fields exposed as flags: true only when the string is non-empty. The matching
        /// ZyTag property returns the same string, or an empty one when it is missing.
        /// </summary>
        public bool CallbackOffering => !string.IsNullOrEmpty(CurrentState?.CallbackOffering);

        public string CallbackOfferingZyTag => CurrentState?.CallbackOffering ?? string.Empty;

        public bool HandlingCallback => !string.IsNullOrEmpty(CurrentState?.HandlingCallback);

        public string HandlingCallbackZyTag => CurrentState?.HandlingCallback ?? string.Empty;

        public bool HasOfferingChannel => !string.IsNullOrEmpty(CurrentState?.ChannelOfferingZyTag);

        public string OfferingChannelZyTag => CurrentState?.ChannelOfferingZyTag ?? string.Empty;

        public bool CallRingingIn => !string.IsNullOrEmpty(CurrentState?.CallRingingIn);

        public string CallRingingInZyTag => CurrentState?.CallRingingIn ?? string.Empty;

        public bool IsSpying => CurrentState?.IsSpying ?? false;

        public bool CanAnswerCall => CurrentState?.CanAnswerCall ?? false;

        public int NumberOfChats => CurrentState?.NumberOfChats ?? 0;

        public int MaxNumberOfChats => CurrentState?.MaxNumberOfChats ?? 0;

        #endregion Legibility Updates

        #region ReasonCodes

        public string ReasonCodeRequestQueue => CurrentState?.ReasonCodeRequestQueue ?? string.Empty;

        public string ReasonCodeRequestCall => CurrentState?.ReasonCodeRequestCall ?? string.Empty;

        public string CallbackRequestResultQueue => CurrentState?.CallbackRequestResultQueue ?? string.Empty;

        /// <summary>
        /// True when either queue-level string is non-empty. ReasonCodeRequestCall is not part of
        /// this test, and CurrentReasonCodes feeds the result into RequiresReasonCodes.
        /// </summary>
        public bool RequiresQueueReasonCode => !string.IsNullOrEmpty(ReasonCodeRequestQueue) || !string.IsNullOrEmpty(CallbackRequestResultQueue);

        #endregion ReasonCodes

        public bool PushingLastState { get; set; } = false;
    }

    /// <summary>
    /// Carries either a list of reason-code strings, optionally with a channel, or a single
    /// ReasonCodeData, always tagged with ReasonCodeFor. Properties that a constructor does not set
    /// stay null.
    /// </summary>
    public class ReasonCodeEventArgs : EventArgs
    {
        public ReasonCodeType ReasonCodeFor { get; set; }
        public System.Collections.Generic.List<string> ReasonCodeList { get; set; }
        public ReasonCodeData ReasonCode { get; set; }
        public ChannelData Channel { get; set; }

        /// <summary>
        /// Stores the list reference as given, so later changes to that list are visible through
        /// these args.
        /// </summary>
        public ReasonCodeEventArgs(ReasonCodeType reasonCodeFor, System.Collections.Generic.List<string> reasonCodeList)
        {
            ReasonCodeFor = reasonCodeFor;
            ReasonCodeList = reasonCodeList;
        }

        public ReasonCodeEventArgs(ReasonCodeType reasonCodeFor, System.Collections.Generic.List<string> reasonCodeList, ChannelData channel)
        {
            ReasonCodeFor = reasonCodeFor;
            ReasonCodeList = reasonCodeList;
            Channel = channel;
        }

        /// <summary>
        /// The reasonCodeList parameter here is a single ReasonCodeData. It is stored in
        /// ReasonCode, and ReasonCodeList stays null.
        /// </summary>
        public ReasonCodeEventArgs(ReasonCodeType reasonCodeFor, ReasonCodeData reasonCodeList)
        {
            ReasonCodeFor = reasonCodeFor;
            ReasonCode = reasonCodeList;
        }
    }
}
