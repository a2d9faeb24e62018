/*
 * Decides which call actions a switch user may take right now, by testing that user's live link,
 * held and parked channels, transfer channels and accepted chat or mail. Several refusal paths
 * record a reason for the action through StateActionProvider. Transfer channels are found by
 * scanning SwitchChannels and classifying each channel's last history event. Accepted chat, mail
 * and social channels are tracked in per-tag maps; writes to them take a ZyLock, and change events
 * are raised only after that lock is released. It also switches the user mode and destination for
 * follow-me, and maps a TargetDeviceType and extension onto a siptrunk and a dialable extension
 * from the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence;
using Brivevan.Cs.Mod.User;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ID;
using System.Threading;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms.WindowsHook;
using System.IO;

namespace Brivevan.Cs.Mod.Switch
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using Brivevan.Cs.Lib.Data.Device;
    using Brivevan.Cs.Lib.ThirdPartyIntegration;
    using Brivevan.Cs.Mod.User;

    public partial class StateMachine : IStateMachine, ICore, IQueueManager, IConnectionManager, ICallManager, ISwitchUserStateProvider

    {
        #region state methods

        /// <summary>
        /// The checks run in a fixed order, and the first one that matches records its reason for
        /// StateAction.Dial and returns false. Only that first reason is kept. For example, a user
        /// in supervisor mode who also has an incoming transfer gets NotPossibleWithSupervisorMode.
        /// Reordering the branches changes which reason the user is shown.
        /// </summary>
        private bool CanDial(SwitchUser switchuser)
        {        
            // This value is only the out target for SwitchChannelOnHold in the reason-code branch;
            // it is not read afterwards.
            var switchchannel = SwitchChannel.Empty;
            if (switchuser.IsEmpty)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotLoggedIn);
                return false;
            }
            else if (InSupervisorMode)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithSupervisorMode);
                return false;
            }
            else if (switchuser.HasIncommingTransferChannel)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithIncomingTransferChannel);
                return false;
            }
            else if (switchuser.HasOutgoingTransferChannel)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithOutgoingTransferChannel);
                return false;
            }
            else if (HasOutgoingTransferChannelOnHold(switchuser))
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithOutgoingCallOnHold);
                return false;
            }
            else if (switchuser.HasSwitchLink && switchuser.SwitchLink.SwitchChannel.ChannelType == SwitchChannelCallDirection.Outgoing)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithOutgoingCall);
                return false;
            }
            else if (switchuser.HasSwitchLink && (switchuser.SwitchLink.SwitchChannel.ZapChannel.ChannelType == Zap.ChannelType.Chat || switchuser.SwitchLink.SwitchChannel.ZapChannel.ChannelType == Zap.ChannelType.ChatFile))
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithChat);
                return false;
            }
            else if (switchuser.HasAcceptedCallBack && !switchuser.FirstOfferedChannelWasLinked && !switchuser.FirstLinkedChannel.IsCallbackResult)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWithNonTalkingCallback);
                return false;
            }
            else if(HandledCallWithReasonCodes && !switchuser.HasSwitchLink && !switchuser.SwitchChannelOnHold(0, out switchchannel))
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.Dial, StateActionDesc.NotPossibleWhenPromptedForReasoncodes);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true on the first held channel whose direction is Outgoing. An empty hold list
        /// gives false.
        /// </summary>
        private bool HasOutgoingTransferChannelOnHold(SwitchUser switchuser)
        {
            SwitchChannel[] switchchannels = switchuser.SwitchChannelsOnHold;

            if (switchchannels.Length > 0)
            {
                for (int i = 0; i < switchchannels.Length; ++i)
                {
                    if (switchchannels[i].ChannelType == SwitchChannelCallDirection.Outgoing)
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// An incoming transfer channel settles the answer on its own, by whether it is a callback.
        /// This check runs before the IsEmpty test. Otherwise a callback can be dialed only when
        /// the user has no outgoing transfer, no live link and nothing on hold.
        /// </summary>
        private bool CanDialCallback(SwitchUser switchuser)
        {
            if (switchuser.HasIncommingTransferChannel)
            {
                return switchuser.IncommingTransferChannel.IsCallback;
            }
            else if (switchuser.HasOutgoingTransferChannel || switchuser.IsEmpty)
            {
                return false;
            }
            else if (switchuser.HasSwitchLink || switchuser.SwitchChannelsOnHoldCount > 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Ending is allowed when there is anything to end: a live link, an outgoing transfer, a
        /// link without owner, or a spy channel.
        /// </summary>
        private bool CanEnd(SwitchUser switchuser)
        {
            if (switchuser.HasSwitchLink || switchuser.HasOutgoingTransferChannel || switchuser.HasSwitchLinkWithoutOwner || switchuser.HasSpyChannel)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Hold needs a live voice link, because chat links never pass. It also needs a hold queue
        /// that holds none of the user's own channels. An incoming internal call may be held only
        /// when its origination is the own user. Incoming external calls and outgoing calls may
        /// always be held. A user without a hold queue gets false.
        /// </summary>
        private bool CanHold(SwitchUser switchuser)
        {
            if (switchuser.HasSwitchLink && (switchuser.SwitchLink.SwitchChannel.ZapChannel.ChannelType != Zap.ChannelType.Chat && switchuser.SwitchLink.SwitchChannel.ZapChannel.ChannelType != Zap.ChannelType.ChatFile))
            {
                if (switchuser.HasHoldQueue && switchuser.HoldQueue.GetSwitchChannelsCount(switchuser.OwnChannelPredicate).Equals(0))
                {
                    if (switchuser.SwitchLink.SwitchChannel.ChannelType == SwitchChannelCallDirection.Incoming)
                    {
                        if(!switchuser.SwitchLink.IsExternal)
                        {
                            return switchuser.SwitchLink.Origination.IsOwnUser;
                        }
                    }

                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Spying is only offered to a user in Busy state who has no link, no spy channel and
        /// nothing on hold.
        /// </summary>
        private bool CanSpy(SwitchUser switchuser)
        {
            if (!switchuser.HasSwitchLink && !switchuser.HasSpyChannel && switchuser.SwitchChannelsOnHoldCount == 0 && switchuser.State == SwitchUserState.Busy)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Both conditions must hold; an outgoing link, or an internal one, gives false.
        /// </summary>
        private bool IsIncomingAndExternal(SwitchChannelUserLink link)
        {
            if (!link.SwitchChannel.ChannelType.Equals(SwitchChannelCallDirection.Incoming))
            {
                return false;
            }

            if (!link.IsExternal)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A park count of up to and including 10 passes this check. Held calls block parking
        /// entirely.
        /// </summary>
        private bool CanPark(SwitchUser switchuser)
        {
            if ((switchuser.SwitchChannelsOnParkCount <= 10) && (switchuser.SwitchChannelsOnHoldCount == 0))
            {
                SwitchChannelUserLink link = switchuser.SwitchLink;
                SwitchChannel channel = switchuser.FirstOfferedChannel;
                // The link must be non-empty and a voice channel. The first offered channel must
                // be absent or not a callback.
                if (!link.IsEmpty && (link.SwitchChannel.ZapChannel.ChannelType != Zap.ChannelType.Chat && link.SwitchChannel.ZapChannel.ChannelType != Zap.ChannelType.ChatFile) && ((channel == null) || !channel.IsCallback))
                {
                    // Only calls with no origination, or originated by the own user, may be
                    // parked.
                    return (link.Origination.IsEmpty || link.Origination.IsOwnUser);
                }
            }
            return false;
        }

        /// <summary>
        /// With a hold queue, held calls count against being idle. Without one, the hold count is
        /// not consulted.
        /// </summary>
        private bool IsIdle(SwitchUser switchuser)
        {
            if ((!switchuser.HasSwitchLink && !switchuser.HasOutgoingTransferChannel) && !switchuser.HasSpyChannel)
            {
                if (switchuser.HasHoldQueue)
                {
                    return (switchuser.SwitchChannelsOnHoldCount == 0);
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resume is allowed only when the user has no active or outgoing call and at least one
        /// call is held.
        /// </summary>
        private bool CanResume(SwitchUser switchuser)
        {
            if (!switchuser.HasSwitchLink && !switchuser.HasOutgoingTransferChannel)
            {
                return switchuser.SwitchChannelsOnHoldCount > 0;
            }

            return false;
        }

        /// <summary>
        /// Resuming a parked call requires the user to be otherwise free. That means no link, no
        /// outgoing transfer and nothing resumable from hold. The user must also not be Busy and
        /// must have no accepted mail or chat. After that, at least one channel must be parked.
        /// </summary>
        private bool CanResumePark(SwitchUser switchuser)
        {
            if (!switchuser.HasSwitchLink && !switchuser.HasOutgoingTransferChannel && !CanResume(switchuser) && switchuser.State != SwitchUserState.Busy && !HasAcceptedMail() && !HasAcceptedChat())
            {
                return switchuser.SwitchChannelsOnParkCount > 0;
            }

            return false;
        }

        /// <summary>
        /// An attended transfer joins the live call to a held one, so both must exist. Each missing
        /// piece records its own reason.
        /// </summary>
        private bool CanTransferAttended(SwitchUser switchuser)
        {
            if (!switchuser.HasSwitchLink)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferAttended, StateActionDesc.NotPossibleWithoutACall);
                return false;
            }
            else if (switchuser.SwitchChannelsOnHoldCount == 0)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferAttended, StateActionDesc.NotPossibleWithoutACallOnHold);
                return false;
            }

            return true;
        }

        /// <summary>
        /// The first two blocks apply the same ownership test to the live link and then to the
        /// first held channel. A channel that belongs to another Zap user blocks the transfer,
        /// unless it was received on the own user's destination by the own user and is not
        /// Zap-outgoing. Remaining rules then refuse outgoing held calls, outgoing transfers and
        /// having no call at all. Internal links get one more check by user type.
        /// </summary>
        private bool CanTransferUnattended(SwitchUser switchuser)
        {
            // This value is replaced through the out argument in the next condition before it is
            // read. That condition always calls SwitchChannelOnHold first.
            var switchchanneltohold = SwitchChannel.Empty;

            if (switchuser.HasSwitchLink && switchuser.SwitchLink.SwitchChannel.ZapUserID != OwnUser.ZapUserID)
            {
                if(!(switchuser.SwitchLink.SwitchChannel.ReceiverDestination.Equals(OwnUser.Destination) && switchuser.IsOwnUser) || switchuser.SwitchLink.SwitchChannel.ZapIsOutgoing)
                {
                    StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferUnattended, StateActionDesc.None);
                    return false;
                }
            }

            if(switchuser.SwitchChannelOnHold(0, out switchchanneltohold) && !switchchanneltohold.IsEmpty && switchchanneltohold.ZapUserID != OwnUser.ZapUserID)
            {
                if(!(switchchanneltohold.ReceiverDestination.Equals(OwnUser.Destination) && switchuser.IsOwnUser) || switchchanneltohold.ZapIsOutgoing)
                {
                    StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferUnattended, StateActionDesc.None);
                    return false;
                }
            }

            // This test uses the held channel fetched above. An outgoing held call is refused even
            // when it passed the ownership test.
            if (!switchchanneltohold.IsEmpty && switchchanneltohold.ZapIsOutgoing)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferUnattended, StateActionDesc.None);
                return false;
            }
            else if(switchuser.HasOutgoingTransferChannel)
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferUnattended, StateActionDesc.NotPossibleWithOutgoingCall);
                return false;
            }
            else if(!switchuser.HasSwitchLink && !(switchuser.SwitchChannelsOnHoldCount > 0))
            {
                StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferUnattended, StateActionDesc.NotPossibleWithoutACall);
                return false;
            }
            else if(!switchuser.SwitchLink.IsExternal)
            {
                // Both sides of the OR test the same direction. In effect, contact-center or
                // service-center users may transfer an internal link that is not outgoing.
                if((this.OwnUser.IsContactCenterUser && switchuser.SwitchLink.SwitchChannel.ChannelType != SwitchChannelCallDirection.Outgoing) || (OwnUser.IsServiceCenterUser && !(switchuser.SwitchLink.SwitchChannel.ChannelType == SwitchChannelCallDirection.Outgoing)))
                {
                    return true;
                }
                else
                {
                    StateActionProvider<StateAction, StateActionDesc>.SetStateActionDescription(StateAction.TransferUnattended, StateActionDesc.NotPossibleWithOutgoingCall);
                    return false;
                }
            }

            // Reached for external links that passed every earlier check.
            return true;
        }

        /// <summary>
        /// With an accepted callback, the channel checked is the first offered one; otherwise it is
        /// the incoming transfer channel. The final link and hold checks read OwnUser, not the
        /// switchuser argument.
        /// </summary>
        private bool CanRedirectCallback(SwitchUser switchuser)
        {
            SwitchChannel switchchannel;

            var hascallback = switchuser.HasAcceptedCallBack;

            if (hascallback)
            {
                switchchannel = switchuser.FirstOfferedChannel;
            }
            else
            {
                switchchannel = switchuser.IncommingTransferChannel;
            }

            // The inputs are logged before the decision so the log shows why a redirect was or was
            // not offered.
            Log.LogOkLowLevel(logId, string.Format("CanRedirectCallback. hasCallBack = {0}, switchchannel.IsEmpty = {1}, switchchannel.IsCallback = {2}", hascallback, switchchannel.IsEmpty, switchchannel.IsCallback), null);

            return !switchchannel.IsEmpty && switchchannel.IsCallback && !OwnUser.HasSwitchLink && OwnUser.SwitchChannelsOnHoldCount == 0;
        }

        /// <summary>
        /// Camp-on needs a live link that is either external or the result of a callback. It must
        /// not be a chat channel, nothing may be on hold, and there may be no outgoing transfer.
        /// </summary>
        private bool CanCampOnHold(SwitchUser switchuser)
        {
            if (switchuser.HasSwitchLink)
            {
                if (!switchuser.SwitchLink.IsExternal && !switchuser.SwitchLink.SwitchChannel.IsCallbackResult)
                {
                    return false;
                }

                if (switchuser.SwitchLink.SwitchChannel.ZapChannel.ChannelType == Zap.ChannelType.Chat || switchuser.SwitchLink.SwitchChannel.ZapChannel.ChannelType == Zap.ChannelType.ChatFile)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (switchuser.SwitchChannelsOnHoldCount > 0)
            {
                return false;
            }

            if (switchuser.HasOutgoingTransferChannel)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// A result equal to SwitchChannel.Empty means no incoming transfer channel was found.
        /// </summary>
        private bool HasIncommingTransferChannel(SwitchUser switchuser)
        {
            return GetIncommingTransferChannel(switchuser) != SwitchChannel.Empty;
        }

        /// <summary>
        /// Same pattern for the outgoing direction, using the dial-event classifier.
        /// </summary>
        private bool HasOutgoingTransferChannel(SwitchUser switchuser)
        {
            return GetOutgoingTransferChannel(switchuser) != SwitchChannel.Empty;
        }

        /// <summary>
        /// The argument is ignored. The result is true whenever the accept map holds any entry,
        /// whichever user it belongs to.
        /// </summary>
        private bool HasAcceptedCallBack(SwitchUser switchuser)
        {
            return m_switchchannel_accept_map.Any();
        }

        /// <summary>
        /// Reads the map without taking the ZyLock used by the writers.
        /// </summary>
        private bool HasAcceptedChat()
        {
            return this.m_chat_accept_map.Any();
        }

        /// <summary>
        /// Counts the accepted chats while holding the same lock that ChatAccept and ChatRemove
        /// use.
        /// </summary>
        private int CurrentNumberOfChats()
        {
            using (var chatlock = ZyLock.Lock(this.m_chat_accept_map))
            {
                return this.m_chat_accept_map.Skip(0).Count();   
            }
        }

        
        private bool HasAcceptedMail()
        {
            return m_mail_accept_map.Any();
        }

        private bool HasAcceptedSocial()
        {
            return m_social_accept_map.Any();
        }

        /// <summary>
        /// A channel is returned only when exactly one mail is accepted. With zero or several
        /// accepted mails the result is SwitchChannel.Empty.
        /// </summary>
        private SwitchChannel GetAcceptedMail()
        {
            using (var mail_lock = ZyLock.Lock(this.m_mail_accept_map))
            {
                var switchchannel = SwitchChannel.Empty;

                if (m_mail_accept_map.Count == 1)
                {
                    // The channel is looked up by the map key. If the lookup fails, the value the
                    // out argument left is what gets returned below.
                    var hasswitchchannel = GetSwitchChannel(m_mail_accept_map.First().Key, out switchchannel);

                    if (hasswitchchannel)
                    {
                        return switchchannel;
                    }
                }

                return switchchannel;
            }
        }
        #endregion state methods
        /// <summary>
        /// A null tag returns Unknown without touching the map. On a miss, the value TryGetValue
        /// leaves in state is returned.
        /// </summary>
        private ChannelChatState GetChannelChatSate(string zytag)
        {
            ChannelChatState state = ChannelChatState.Unknown;

            if (zytag != null)
            {
                if (m_chat_accept_map.TryGetValue(zytag, out state))
                {
                    return state;
                }
            }

            return state;
        }

        /// <summary>
        /// Classifies a channel's last history event as an incoming transfer for this user. A
        /// TransferTrying event qualifies when it is aimed at the user and is an incoming call. It
        /// also qualifies when it is an own-user social or mail channel of the own Zap user that is
        /// neither accepted nor processing. A DialTrying event qualifies when it targets the user,
        /// and a CallbackOfferTrying event when it is offered to the user. A single DialTrying
        /// channel can therefore be incoming for its destination and outgoing for its dialer.
        /// </summary>
        private bool IsIncommingTransferChannel(SwitchChannelEvent e, SwitchUser user)
        {
            if(e is SwitchChannelEvent.TransferTrying)
            {
                SwitchChannelEvent.TransferTrying trying = e as SwitchChannelEvent.TransferTrying;

                if(user.IsDestination(trying.Destination) && trying.ísIncomingCall)
                {
                    return true; 
                }

                if (trying.Owner.IsOwnUser && (e.SwitchChannel.IsSocial || e.SwitchChannel.IsMail) && e.SwitchChannel.ZapChannel.ZapUserID.Equals(this.OwnUser.ZapUserID) && !e.SwitchChannel.IsAcceptedMail && !e.SwitchChannel.ZapChannel.IsProcessing)
                {
                    return true;
                }

                return false;
            }
            else if(e is SwitchChannelEvent.DialTrying)
            {               
                SwitchChannelEvent.DialTrying trying = e as SwitchChannelEvent.DialTrying;

                return user.IsDestination(trying.Destination);
            }
            else if (e is SwitchChannelEvent.CallbackOfferTrying)
            {
                return (e as SwitchChannelEvent.CallbackOfferTrying).Destination.Equals(user) && !e.SwitchChannel.IsAcceptedMail && !e.SwitchChannel.ZapChannel.IsProcessing;
            }
            
            return false; 
        }

        /// <summary>
        /// Only dial events started by this user count as outgoing transfers. A DialTrying matches
        /// its dialer here, and its destination in the incoming classifier.
        /// </summary>
        private bool IsOutgoingTransferChannel(SwitchChannelEvent e, SwitchUser user)
        {
            if(e is SwitchChannelEvent.DialTrying)
            {               
                SwitchChannelEvent.DialTrying trying = e as SwitchChannelEvent.DialTrying;

                return trying.SwitchUser.Equals(user);
            }
            else if (e is SwitchChannelEvent.DialFromTrying)
            {
                SwitchChannelEvent.DialFromTrying trying = e as SwitchChannelEvent.DialFromTrying;

                return trying.SwitchUser.Equals(user);
            }
            return false;
        }

        /// <summary>
        /// Toggling swaps between the live call and a held one, so both are required.
        /// </summary>
        private bool CanToggle(SwitchUser switchuser)
        {
            if (switchuser.SwitchChannelsOnHoldCount > 0)
            {
                return switchuser.HasSwitchLink;
            }

            return false;
        }

        #region Brivevan GateKeeper utils

        /// <summary>
        /// The out argument only overwrites the local parameter, so the caller's SwitchUser is
        /// unchanged. Only the lookup result by username is returned.
        /// </summary>
        bool IsLoggedIn(SwitchUser switchuser)
        {
            return (GetSwitchUser(switchuser.ZapUser.Username, out switchuser));
        }

        #endregion Brivevan GateKeeper utils

        /// <summary>
        /// Unmapped values return an empty string. These include None,
        /// NotPossibleWithSupervisorMode, NotPossibleWithChat and
        /// NotPossibleWhenPromptedForReasoncodes.
        /// </summary>
        private string GetStateActionDescString(StateActionDesc desc)
        {
            switch (desc)
            {
                case StateActionDesc.NotPossibleWithCallOnHold:
                    return m_istateactiondescstring.NotPossibleWithCallOnHold;
                case StateActionDesc.NotPossibleWithIncomingTransferChannel:
                    return m_istateactiondescstring.NotPossibleWithIncomingTransferChannel;
                case StateActionDesc.NotPossibleWithoutACall:
                    return m_istateactiondescstring.NotPossibleWithoutACall;
                case StateActionDesc.NotPossibleWithoutACallOnHold:
                    return m_istateactiondescstring.NotPossibleWithoutACallOnHold;
                case StateActionDesc.NotPossibleWithOutgoingCall:
                    return m_istateactiondescstring.NotPossibleWithOutgoingCall;
                case StateActionDesc.NotPossibleWithOutgoingCallOnHold:
                    return m_istateactiondescstring.NotPossibleWithOutgoingCallOnHold;
                case StateActionDesc.NotPossibleWithOutgoingTransferChannel:
                    return m_istateactiondescstring.NotPossibleWithOutgoingTransferChannel;
                case StateActionDesc.NotLoggedIn:
                    return m_istateactiondescstring.NotLoggedIn;
                case StateActionDesc.NotPossibleWithNonTalkingCallback:
                    return m_istateactiondescstring.NotPossibleWithNonTalkingCallback;
                default:
                    return "";
            }
        }

        #region Brivevan.Cs.Lib.Net.GateKeeper BrivevanService utils

        /// <summary>
        /// Keeps the current AllowTransfer flag, so only the mode can change.
        /// </summary>
        private void SetUserMode(SwitchUserMode mode)
        {
            SetUserMode(mode, OwnUser.ZapUser.AllowTransfer);
        }

        /// <summary>
        /// The switch mode is mapped to Zap.UserMode by its enum name; for example,
        /// SwitchUserMode.Notify is looked up as "Notify". The server is only called when the mode
        /// or the transfer flag differs from the current value.
        /// </summary>
        private void SetUserMode(SwitchUserMode mode, bool allowtransfer)
        {
            var zapmode = Zap.UserMode.Unknown;

            try
            {
                zapmode = EnumMap<Zap.UserMode>.Get(mode.ToString());

                if (m_client.Mode != zapmode || allowtransfer != OwnUser.ZapUser.AllowTransfer)
                {                    
                    var result = m_client.SetUserMode(zapmode, allowtransfer);

                    Log.LogOkLowLevel(logId, string.Format("SetUserMode {0}/{2} ({1})", zapmode.ToString(), result, allowtransfer), null);
                }
            }
            catch(Exception e)
            {
                // On any exception from the mapping or the call, the mode is set to Unknown with
                // transfer disallowed, and the attempted mode is logged.
                var result = m_client.SetUserMode(Zap.UserMode.Unknown, false);

                Log.LogExceptionLowLevel(logId, string.Format("SetUserMode {0} ({1})", zapmode.ToString(), result), e, null);
            }
        }

        #endregion Brivevan.Cs.Lib.Net.GateKeeper BrivevanService utils

        #region myfilter utils

        /// <summary>
        /// Follow-me is offered when a mobile extension is configured, or to administrators even
        /// without one.
        /// </summary>
        public bool CanFollowMe
        {
            get
            {
                return !string.IsNullOrEmpty(m_config.MobileExtension) || isAdministrator;
            }
        }

        private void EnterFollowMe()
        {
            if (CanFollowMe)
            {
                // The mobile trunk is preferred, and the external trunk is used when it is empty.
                var siptrunk = m_config.MobileSiptrunk;

                if (string.IsNullOrEmpty(siptrunk))
                {
                    siptrunk = m_config.ExternalSiptrunk;
                }

                EnterFollowMe(siptrunk, m_config.MobileExtension);
            }
        }

        /// <summary>
        /// Saves the current trunk, extension and mode, then redirects the user to the given
        /// destination. It sets Notify mode with transfer allowed and marks the work state Active.
        /// Restoration starts only after MdiMessageBox.Show returns. The old mode comes back with
        /// transfer set to false rather than the earlier value. The mode is restored before the
        /// destination.
        /// </summary>
        private void EnterFollowMe(string siptrunk, string extension)
        {
            var outsiptrunk = m_client.SipTrunk;         
            var outextension = m_client.Extension;
            var oldmode = OwnUser.Mode;

            SetUserDestination(siptrunk, extension);

            SetUserMode(SwitchUserMode.Notify, true);
            SwitchUserConnectionStateSetter.SetState(SwitchUserWorkState.Active, "");
            
            MdiMessageBox.Show(m_langconfig.ReturnToNormalMode, m_langconfig.FollowMe);

            SetUserMode(oldmode, false);
            SetUserDestination(outsiptrunk, outextension);
        }

        private void SetUserDestination(string siptrunk, string extension)
        {
            // The server result is only logged; a failure does not stop the caller.
            var result = m_client.SetUserDestination(siptrunk, extension);
            
            Log.LogOkLowLevel(logId, string.Format("SetUserDestination {0}/{1} ({2})", siptrunk, extension, result), null);        
        }

        #endregion myfilter utils

        private void BeginBusy()
        {
            // The instance is not kept, so any effect comes from the BusySwitchUserStateProvider
            // constructor.
            new BusySwitchUserStateProvider(this);
        }

        private SwitchChannel GetIncommingTransferChannel(SwitchUser switchuser)
        {
            return GetTransferChannel(e => IsIncommingTransferChannel(e, switchuser));
        }

        private SwitchChannel GetOutgoingTransferChannel(SwitchUser switchuser)
        {
            return GetTransferChannel(e => IsOutgoingTransferChannel(e, switchuser));
        }

        /// <summary>
        /// Without an own user there is nothing to match, so Empty is returned. Otherwise the first
        /// channel, in SwitchChannels order, whose last history event satisfies the predicate wins.
        /// Channels without history are skipped.
        /// </summary>
        SwitchChannel GetTransferChannel(Predicate<SwitchChannelEvent> predicate)
        {
            if (!HasOwnUser)
            {
                return SwitchChannel.Empty;
            }

            foreach (SwitchChannel switchchannel in SwitchChannels)
            {
                if (switchchannel.HasHistory)
                {
                    if (predicate(switchchannel.LastHistory))
                    {
                        return switchchannel;
                    }
                }
            }
            return SwitchChannel.Empty;
        }

        private CallInformation GetCallInformation(string source, string number, string zapZyTag)
        {
            // The object is handed to OnCallInformationRequest and then returned as the same
            // instance. Whatever the handlers set on it reaches the caller.
            CallInformation callinformation = new CallInformation(number, zapZyTag);

            OnCallInformationRequest(new CallInformationEventArgs(source, number, callinformation, zapZyTag));

            return callinformation;
        }

        private bool NotAPhoneNumber(string s)
        {
            // An empty string counts as a phone number, so it takes the numeric path in
            // SolveSiptrunkExtension.
            if (s.Length == 0)
            {
                return false;
            }

            // Only the first character is tested. "+4512" and "0x" count as numbers, while "sip:x"
            // does not.
            Regex r = new Regex(@"^[0-9+]");
            return !r.IsMatch(s);
        }

        /// <summary>
        /// Strips off the siptrunk specifikt elements of a dialed extension and returns a number/address for lookup on Microsoft Active Directory.
        /// </summary>
        string InternalNormalizationExtension(string extension)
        {
            return m_targetformatter.InternalNormalizationExtension(extension);
        }

        /// <summary>
        /// Transforms the siptrunk and trips off the optional siptrunk specifikt elements of the dialed extension
        /// The extension is stripped for the sip prefix if it is a Lync address. The sipTrunkType is changed accordingly.
        /// </summary>
        private void SolveSiptrunkExtension(ref TargetDeviceType siptrunktype, ref string extension, out string siptrunk)
        {
            // When this option is set, the formatter resolves every device type and the local
            // switch is skipped.
            if (m_config.ForceTargetFormatterOnSiptrunkExtension)
            {
                m_targetformatter.SolveSiptrunkExtension(ref siptrunktype, ref extension, out siptrunk);
                return;
            }

            switch (siptrunktype)
            {
                case TargetDeviceType.BrivevanApi:
                    extension = this.m_targetformatter.SwitchStripExtension(extension);
                    siptrunk = string.Empty;
                    break;
                case TargetDeviceType.ExternalPhone:
                    siptrunk = this.Config.ExternalSiptrunk;
                    extension = this.Config.ExternalPrefix + m_targetformatter.SwitchStripExtension(extension);
                    break;
                case TargetDeviceType.InternalPhone:
                    siptrunk = this.Config.InternalSiptrunk;
                    extension = this.Config.InternalPrefix + m_targetformatter.SwitchStripExtension(extension);
                    break;
                case TargetDeviceType.LyncAutodetect:
                    // Addresses go to the Lync voicemail trunk with "sip:" removed and everything
                    // from the first '@' cut off, so "sip:user@host" becomes "user". A string that
                    // starts with '@' is left as it is, because atIndex must be above 0.
                    if (NotAPhoneNumber(extension))
                    {
                        siptrunk = this.Config.LyncVoicemailSipstrunk;
                        extension = extension.Replace("sip:", "");

                        var atIndex = extension.IndexOf('@');
                        if (atIndex > 0)
                        {
                            extension = extension.Substring(0, atIndex);
                        }
                    }
                    else
                    {
                        siptrunk = this.Config.InternalSiptrunk;
                        extension = this.Config.InternalPrefix + m_targetformatter.SwitchStripExtension(extension);
                    }
                    break;
                case TargetDeviceType.LyncVoicemail:
                    //voicemail is internal
                    siptrunk = this.Config.LyncVoicemailSipstrunk;
                    extension = m_targetformatter.SwitchStripExtension(extension);
                    break;
                default:
                    // Types not listed here are resolved by the formatter.
                    m_targetformatter.SolveSiptrunkExtension(ref siptrunktype, ref extension, out siptrunk);
                    break;
            }
        }

        /// <summary>
        /// Formats an extension to be passed on to the standard switchllogic. This will cause external SIP-address to be turned into Lync internal destination, for instance if they are already logged on via Lync client.
        /// </summary>
        private string SwitchCCFormatExtension(string extension)
        {
            return m_targetformatter.SwitchCCFormatExtension(extension);            
        }

        /// <summary>
        /// Normalizes a number into a contacts SipTrunk and Extension
        /// </summary>
        /// <param name="extension">the phonenumber to normalize (remove special stuff on)</param>
        private string PrepareDDELookup(string extension)
        {
            return m_targetformatter.PrepareDDELookup(extension);
        }

        /// <summary>
        /// Both Lync types share the voicemail trunk. Unlisted types return an empty string, the
        /// same as BrivevanApi.
        /// </summary>
        private string SolveSiptrunk(TargetDeviceType siptrunktype)
        {
            switch (siptrunktype)
            {
                case TargetDeviceType.BrivevanApi:
                    return string.Empty;
                case TargetDeviceType.ExternalPhone:
                    return Config.ExternalSiptrunk;
                case TargetDeviceType.InternalPhone:
                    return Config.InternalSiptrunk;
                case TargetDeviceType.LyncAutodetect:
                case TargetDeviceType.LyncVoicemail:
                    return Config.LyncVoicemailSipstrunk;
            }
            return string.Empty;
        }

        /// <summary>
        /// This reverses SolveSiptrunk, comparing against the configured trunks in a fixed order.
        /// The Lync trunk maps back to LyncAutodetect, never LyncVoicemail. An empty trunk gives
        /// BrivevanApi only when no configured trunk matched it first. For example, if
        /// InternalSiptrunk is empty, an empty trunk returns InternalPhone.
        /// </summary>
        private TargetDeviceType SolveSiptrunkType(string siptrunk)
        {
            if (siptrunk == Config.InternalSiptrunk)
            {
                return TargetDeviceType.InternalPhone;
            }
            else if (siptrunk == Config.LyncVoicemailSipstrunk)
            {
                return TargetDeviceType.LyncAutodetect;
            }
            else if (siptrunk == Config.ExternalSiptrunk)
            {
                return TargetDeviceType.ExternalPhone;
            }
            else if (string.IsNullOrEmpty(siptrunk))
            {
                return TargetDeviceType.BrivevanApi;
            }
            return TargetDeviceType.UnknownExternal;
        }

        /// <summary>
        /// Updates the designated ChatChannel with a new chat state.
        /// Removes all previous chat states for any other channels than the designated one.
        /// </summary>
        /// <param name="switchchannel"></param>
        /// <param name="state"></param>
        void ChatAccept(SwitchChannel switchchannel, ChannelChatState state)
        {
            // The chat map lock is always taken before the channel map lock, in this method and in
            // ChatRemove. Keeping that order avoids one path holding one lock while waiting on the
            // other.
            using (var zylock = ZyLock.Lock(m_chat_accept_map))
            {

                // For a new tag, the state is stored and the channel is registered in
                // m_chat_accept_map_channels. The server is then asked to accept the call.
                if (!m_chat_accept_map.ContainsKey(switchchannel.ZapZyTag))
                {
                    m_chat_accept_map.TryAdd(switchchannel.ZapZyTag, state);


                    using (var zylock2 = ZyLock.Lock(m_chat_accept_map_channels))
                    {
                        m_chat_accept_map_channels[switchchannel.ZapZyTag] = switchchannel;
                        
                    }

                    var result = m_client.CallAccept(switchchannel.ZapZyTag);


                    Log.LogOkLowLevel(logId, string.Format("ChatAccepted {0} ({1})", switchchannel.ZapZyTag, result), null);

                }
                else
                {
                    // For a known tag, only the state is overwritten, and CallAccept is sent
                    // again.
                    m_chat_accept_map[switchchannel.ZapZyTag] = state;
                    var result = m_client.CallAccept(switchchannel.ZapZyTag);

                    Log.LogOkLowLevel(logId, string.Format("ChatAccepted {0} ({1})", switchchannel.ZapZyTag, result), null);
                }
            }

            // The event is raised after the lock is released, so handlers can read the map.
            OnHasAcceptedChatChanged(new ChatEventArgs(switchchannel, ChatAction.Accept));
        }

        /// <summary>
        /// Only existing entries are marked Handled. The change event is raised even when the tag
        /// was not found.
        /// </summary>
        void ChatHandled(SwitchChannel switchchannel)
        {
            using (var zylock2 = ZyLock.Lock(m_chat_accept_map))
            {
                if (m_chat_accept_map.ContainsKey(switchchannel.ZapZyTag))
                {
                    m_chat_accept_map[switchchannel.ZapZyTag] = ChannelChatState.Handled;
                    Log.LogOkLowLevel(logId, string.Format("ChatHandled {0}", switchchannel.ZapZyTag), null);
                }
                else
                {
                    Log.LogOkLowLevel(logId, string.Format("Chat not found {0}", switchchannel.ZapZyTag), null);
                }
            }

            OnHasAcceptedChatChanged(new ChatEventArgs(switchchannel, ChatAction.Handle));
        }

        /// <summary>
        /// Removes the tag from the state map and the channel map, nesting the locks in the same
        /// order as ChatAccept. The Remove event is raised whether or not the tag existed.
        /// </summary>
        void ChatRemove(SwitchChannel switchchannel)
        {
            using (var zylock2 = ZyLock.Lock(m_chat_accept_map))
            {
                if (m_chat_accept_map.ContainsKey(switchchannel.ZapZyTag))
                {

                    ChannelChatState state;
                    m_chat_accept_map.TryRemove(switchchannel.ZapZyTag, out state);
                    
                    SwitchChannel removedChannel;
                    using (var zylock3 = ZyLock.Lock(this.m_chat_accept_map_channels))
                    {
                        this.m_chat_accept_map_channels.TryRemove(switchchannel.ZapZyTag, out removedChannel);
                    }

                    Log.LogOkLowLevel(logId, string.Format("ChatRemoved {0}", switchchannel.ZapZyTag), null);
                }
                else
                {
                    Log.LogOkLowLevel(logId, string.Format("Chat not found {0}, during chat removed", switchchannel.ZapZyTag), null);
                }
            }

            OnHasAcceptedChatChanged(new ChatEventArgs(switchchannel, ChatAction.Remove));
        }

        /// <summary>
        /// Only the first accept for a tag, when TryAdd succeeds, calls MailAccept on the server.
        /// Repeats just update the stored state. The server call and the event run outside the
        /// lock, and the event is raised in both cases.
        /// </summary>
        void SocialAccept(SwitchChannel switchchannel, ChannelSocialState state)
        {
            var shouldAccept = false;
            using (var zylock = ZyLock.Lock(m_social_accept_map))
            {
                if (m_social_accept_map.TryAdd(switchchannel.ZapZyTag, state))
                {
                    shouldAccept = true;
                }
                else
                {
                    //We cannot accept again. This will stop the call.
                    m_social_accept_map[switchchannel.ZapZyTag] = state;
                }
            }

            if (shouldAccept)
            {
                var result = m_client.MailAccept(switchchannel.ZapZyTag);
                Log.LogOkLowLevel(logId, String.Format("SocialAccepted with Id: {0} on switchqueue: {1}, response ({2})", switchchannel.ZapZyTag, switchchannel.ZapChannel.Queuename, result), null);
            }

            OnHasAcceptedSocialChanged(new SocialEventArgs(switchchannel, SocialAction.Accept));
        }
    }
}
