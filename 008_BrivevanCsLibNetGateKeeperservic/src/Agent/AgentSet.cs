/*
 * Turns agent actions into JSON requests, sends them over a shared GateKeeper connection and
 * reports the outcome through a handler the caller supplies. The actions include answering,
 * dialing, transferring, queue subscription, callbacks, mail handling and spying. Each action
 * method first checks gateKeeper.Connected. When connected, it passes the string from a matching
 * private builder to SendMessage, together with a lambda that parses the reply and invokes the
 * handler. Otherwise it invokes the handler at once with a NotConnected result. Builders put one
 * request object, or one per list item, in a "set" array (a "remove" array for dialout removal)
 * under a root object, and Parse helpers map enum arguments to wire strings.
 */
using System;
using System.Collections.Generic;
using Brivevan.Cs.Lib.Data;
using Newtonsoft.Json.Linq;
using System.Text;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services.Agent
{
    /// <summary>
    /// Holds no state per request: each reply goes only through the lambda created for its own
    /// call, so handlers are never shared between requests. The only field is the connection all
    /// requests go through.
    /// </summary>
    public class AgentSet
    {
        /// <summary>
        /// The connection used both for the Connected check and for SendMessage. The constructor
        /// sets it and nothing in this class replaces it.
        /// </summary>
        private GateKeeper gateKeeper;
        /// <summary>
        /// Internal, so only code in the same assembly creates instances, passing in the GateKeeper
        /// that every request from this object goes through.
        /// </summary>
        internal AgentSet(GateKeeper gateKeeper)
        {
            this.gateKeeper = gateKeeper;
        }

        #region Public Methods

        /// <summary>
        /// Sends an answer_call request. A null or empty zytag leaves the zytag key out, so the
        /// request then carries only tag_type and request_type.
        /// </summary>
        public void Answer(string zytag, Service.SetRequestHandler callback)
        {
            // Checked before the JSON is built, so nothing is serialized while the connection is
            // down.
            if (gateKeeper.Connected)
            {
                // The reply handler travels with the request. This class never matches replies to
                // requests itself and relies on SendMessage to call the lambda with the response
                // message.
                gateKeeper.SendMessage(CreateAnswerString(zytag),
                                        (message) =>
                                        {
                                            // ParseSet turns the raw reply into the result handed
                                            // to the caller. Every action here uses it except
                                            // dialout removal.
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                // Offline path: the handler is invoked synchronously on the caller's thread before
                // this method returns, not from the GateKeeper.
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends an end request. zytag is included only when non-empty, and the reply takes the
        /// same ParseSet path as Answer.
        /// </summary>
        public void End(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateEndString(zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends close_chat with an optional zytag. The connected check and reply parsing match the
        /// other single-call actions.
        /// </summary>
        public void CloseChat(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCloseChatString(zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends a note request. The notes travel as one Base64 string inside the message rather
        /// than as nested JSON; see CreateNoteString.
        /// </summary>
        public void Note(string zytag, List<ChannelNote> notes, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                // The builder runs as an argument before SendMessage, so a null notes list throws
                // from this method and the handler is never called.
                gateKeeper.SendMessage(CreateNoteString(zytag, notes),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// The digits string goes out unchanged as the dtmf field; no characters are checked or
        /// filtered here.
        /// </summary>
        public void Dtmf(string digits, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDtmfString(digits),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends park without any call tag, so the request names no specific call.
        /// </summary>
        public void Park(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateParkString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends resume_parked. An empty or null zyTag omits the field, as in Answer.
        /// </summary>
        public void ResumeParked(string zyTag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateResumeParked(zyTag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Logs the agent in with profile, work state, distribution mode, reason, optional phone
        /// number, client features and the agent GUID. Enum values are mapped to wire text by the
        /// Parse helpers.
        /// </summary>
        public void Login(int profileId, Agent.WorkState workstate, Agent.DistributionMode mode, string reason, string phoneNumber, List<Agent.ClientFeatures> clientFeature, Guid AgentGuid, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                // The builder iterates clientFeature, so a null list throws here before anything
                // is sent.
                gateKeeper.SendMessage(CreateLoginString(profileId, workstate, mode, reason, phoneNumber, clientFeature, AgentGuid),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends a phone_number request with the extension as its phone_number value. The JSON is
        /// identical to what PhoneNumber sends for the same string.
        /// </summary>
        public void UpdateExtension(string extension, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateUpdateExtensionString(extension),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends a state request with the same fields as Login plus logged_in as "1" or "0", and
        /// without the agent GUID.
        /// </summary>
        public void State(bool loggedin, int profileId, Agent.WorkState workstate, Agent.DistributionMode mode, string reason, string phoneNumber, List<Agent.ClientFeatures> clientFeature, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateStateString(loggedin, profileId, workstate, mode, reason, phoneNumber, clientFeature),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Changes only the distribution mode by reusing the state request type, with logged_in
        /// fixed to "1" and no work state, profile or features.
        /// </summary>
        public void DistributionMode(Agent.DistributionMode mode, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDistributionModeString(mode),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends invoke_follow_me. The phone number is always included, even when null or empty,
        /// unlike EnterFollowMe.
        /// </summary>
        public void InvokeFollowMe(string phoneNumber, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateInvokeFollowMeString(phoneNumber),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Same shape as InvokeFollowMe, with request type invoke_follow_me_exit_host.
        /// </summary>
        public void InvokeFollowMeExitHost(string phoneNumber, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateInvokeFollowMeExitHostString(phoneNumber),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }


        /// <summary>
        /// Sends enter_follow_me. phone_number is added only when the number is non-empty.
        /// </summary>
        public void EnterFollowMe(string number, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateEnterFollowMeString(number),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends exit_follow_me with no other fields.
        /// </summary>
        public void LeaveFollowMe(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateLeaveFollowMeString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Subscribes to or unsubscribes from one queue. The flag is sent as the string "1" or "0"
        /// and the name as id.
        /// </summary>
        public void Queue(bool subscribed, string queueName, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateQueueString(subscribed, queueName),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Batches several queue subscription changes into one message, one set entry per tuple
        /// (Item1 is the queue id, Item2 the subscribe flag). An empty list sends an empty set
        /// array.
        /// </summary>
        public void Queue(List<Tuple<string, bool>> queueSubsription, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateMultiQueueString(queueSubsription),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Dials a number. Which of name, calling_as_display and calling_as_number are sent depends
        /// on the impersonation arguments; see CreateDialString.
        /// </summary>
        public void Dial(string phoneNumber, string name, string impersonateName, string impersonateNumber, Agent.StatusType type, string dn, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDialString(phoneNumber, name, impersonateName,impersonateNumber, type, dn),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends dial_agent with agentId under the user_id key.
        /// </summary>
        public void DialAgent(string agentId, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDialAgentString(agentId),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends dial_queue with the queue name under the queue key.
        /// </summary>
        public void DialQueue(string queueName, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDialQueueString(queueName),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends extend_offer for the call named by zytag. An empty zytag omits the field.
        /// </summary>
        public void ExtendOffer(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateExtendOfferString(zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Transfers to a phone number. type is sent only when it is not Unknown, and zytag only
        /// when non-empty.
        /// </summary>
        public void Transfer(string phoneNumber, Agent.StatusType type, string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateTransferString(phoneNumber, type, zytag),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Transfers to an agent. The agent id is sent as user_id, with an optional zytag.
        /// </summary>
        public void TransferToAgent(string agentId, string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateTransferToAgentString(agentId, zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Transfers to a queue. queueId is written under the queue key, with an optional zytag.
        /// </summary>
        public void TransferToQueue(string queueId, string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateTransferToQueueString(queueId, zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Transfers to voicemail. Every field is always sent, so StatusType.Unknown goes out as
        /// type "unknown" instead of being dropped as in Transfer.
        /// </summary>
        public void TransferToVoicemail(string userDn, Agent.StatusType statusType, string zyTag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateTransferToVoicemail(userDn, statusType, zyTag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Puts a call on hold. With an empty zytag the request names no call.
        /// </summary>
        public void Hold(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateHoldString(zytag),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends hold_dial. Phone number and name are always present, even when null.
        /// </summary>
        public void HoldDial(string phoneNumber, string name, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateHoldDialString(phoneNumber, name),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Resumes a held call, with an optional zytag.
        /// </summary>
        public void Resume(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateResumeString(zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends bridge, with an optional zytag.
        /// </summary>
        public void Bridge(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateBridgeString(zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends toggle_calls with no target fields.
        /// </summary>
        public void ToggleCalls(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateToggleCallsString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Accepts a callback; zytag is added only when non-empty.
        /// </summary>
        public void CallbackAccept(string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackAcceptString(zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Places a callback call. phone_number is sent only when the number is non-empty.
        /// </summary>
        public void CallbackCall(string number, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackCallString(number),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends callback_listen with no other fields. CallbackListenEnd sends the matching end
        /// request.
        /// </summary>
        public void CallbackListen(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackListenString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends callback_listen_end with no other fields.
        /// </summary>
        public void CallbackListenEnd(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackListenEndString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Postpones a callback with a result and optional owner. The delay is sent in whole
        /// seconds with a floor; see CreateCallbackPostponeString.
        /// </summary>
        public void CallbackPostpone(TimeSpan seconds, Agent.ChannelResult result, string ownerDn, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackPostponeString(seconds, result, ownerDn),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Resolves a callback. The result text comes from ParseChannelResult.
        /// </summary>
        public void CallbackResolve(Agent.ChannelResult result, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackResolveString(result),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Reports a channel as resolved. zytag and result are always sent; reason only when
        /// non-empty.
        /// </summary>
        public void ChannelResolved(string zytag, string reason, Agent.ChannelResult result, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateChannelResolvedString(zytag, reason, result),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends callback_ping with no other fields.
        /// </summary>
        public void CallbackPing(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallbackPingString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Schedules a dialout. callTime is passed through as a string, with no parsing or
        /// formatting here.
        /// </summary>
        public void Dialout(bool secretary, string number, string queue, string callTime, string displayName, string dn, string note, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDialoutString(secretary, number, queue, callTime, displayName, dn, note),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Removes dialout entries by zytag in one message built under a "remove" key instead of
        /// "set".
        /// </summary>
        public void DialoutRemove(List<string> zytags, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateDialoutRemoveString(zytags),
                                        (message) =>
                                        {
                                            // Only this method parses its reply with ParseRemove;
                                            // every other action uses ParseSet.
                                            callback(Service.ParseRemove(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Marks a channel as spam. zytag and reason are always sent.
        /// </summary>
        public void MarkAsSpam(string zytag, string reason, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateMarkAsSpamString(zytag, reason),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Adds mail with a reschedule delay and a result; see CreateMailAddString for the delay
        /// floor.
        /// </summary>
        public void MailAdd(string zytag, TimeSpan reschedule, Agent.ChannelResult result, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateMailAddString(zytag, reschedule, result),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Moves mail to a queue, using request type mail_move.
        /// </summary>
        public void MailQueueTransfer(string zytag, string queue, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateMailQueueTransferString(zytag, queue),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Hands mail to an agent by reusing the mail_add request with a fixed one-second delay and
        /// a success result.
        /// </summary>
        public void MailAgentTransfer(string zytag, int agentId, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateMailAgentTransferString(zytag, agentId),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends the list of call reason codes, each wrapped as its own code object.
        /// </summary>
        public void CallReasonCodes(List<string> reasons, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCallReasonCodesString(reasons),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends a phone_number request; the output matches UpdateExtension for the same value.
        /// </summary>
        public void PhoneNumber(string phoneNumber, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreatePhoneNumberString(phoneNumber),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends camp. Unlike the other actions, this method converts the status type itself and
        /// passes the resulting string to its builder.
        /// </summary>
        public void Camp(string dn, Agent.StatusType statusType, string zytag, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateCampString(dn, ParseStatusType(statusType), zytag),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Extends wrap-up by secs. The value is sent as given, with no lower bound, unlike the
        /// postpone delays.
        /// </summary>
        public void ExtendWrapup(int secs, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateExtendWrapupString(secs),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends skip_wrapup with no other fields.
        /// </summary>
        public void SkipWrapup(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateSkipWrapupString(),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sets the listen greeting flag, sent as a JSON boolean rather than "1"/"0".
        /// </summary>
        public void ListenGreeting(bool value, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateSetListenGreetingString(value),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sets or clears the client busy flag with a reason. The flag is sent as a JSON boolean.
        /// </summary>
        public void ClientBusy(Agent.ClientBusyReason clientBusyReason, bool busy, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateClientBusyString(clientBusyReason, busy),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Links a spy session to the call in zytag; zytag is always sent here.
        /// </summary>
        public void LinkSpy(string zytag, Agent.SpyMode mode, Service.SetRequestHandler callback)
        {
            // Written before the connection check, so the log line appears even when the request
            // ends as NotConnected.
            Log.LogOkLowLevel("AgentSet", $"LinkSpy, zytag = {zytag}, SpyMode = {mode.ToString()}");
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateLinkSpyString(zytag, mode),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Changes the spy mode. zytag is optional here, unlike LinkSpy.
        /// </summary>
        public void SpyMode(string zytag, Agent.SpyMode mode, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreateSetSpyModeString(zytag, mode),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Subscribes to the agent stream, with one option for queue scope and one for agent scope.
        /// </summary>
        public void PersistentConnectionSubscription(Agent.AgentScope agentScope, Agent.QueueScope queueScope, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreatePersistentConnectionSubscriptionString(agentScope, queueScope),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Subscribes to the agent spy stream, with a single spy scope option.
        /// </summary>
        public void PersistentSpyConnectionSubscription(Agent.SpyAgentScope spyAgentScope, Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(CreatePersistentConnectionSubscriptionSpyString(spyAgentScope),
                                        (message) =>
                                        {
                                            callback(Service.ParseSet(message));
                                        });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Enables open line through the openline_enable request.
        /// </summary>
        public void OpenLineEnable(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                // The empty argument list resolves to the private string-returning overload of the
                // same name, not to this method.
                gateKeeper.SendMessage(OpenLineEnable(),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Disables open line. As with OpenLineEnable, the parameterless overload builds the
        /// request.
        /// </summary>
        public void OpenLineDisable(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(OpenLineDisable(),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends active_line_open, built by the parameterless private overload of this name.
        /// </summary>
        public void ActiveLineOpen(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(ActiveLineOpen(),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends active_line_close, built by the parameterless private overload of this name.
        /// </summary>
        public void ActiveLineClose(Service.SetRequestHandler callback)
        {
            if (gateKeeper.Connected)
            {
                gateKeeper.SendMessage(ActiveLineClose(),
                      (message) =>
                      {
                          callback(Service.ParseSet(message));
                      });
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Maps WorkState to wire text. Unknown and any value outside the listed cases both become
        /// "unknown".
        /// </summary>
        private string ParseWorkState(Agent.WorkState workState)
        {
            switch (workState)
            {
                case Agent.WorkState.Active:
                    return "active";

                case Agent.WorkState.Inactive:
                    return "inactive";

                case Agent.WorkState.InactiveQc:
                    return "inactive_qc";

                case Agent.WorkState.Standby:
                    return "standby";

                case Agent.WorkState.Monitor:
                    return "monitor";

                case Agent.WorkState.Unknown:
                    return "unknown";

                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// Automatic and Manual map to their lowercase names. Any other value leaves the switch and
        /// returns "unknown".
        /// </summary>
        private string ParseDistributionMode(Agent.DistributionMode mode)
        {
            switch (mode)
            {
                case Agent.DistributionMode.Automatic:
                    return "automatic";

                case Agent.DistributionMode.Manual:
                    return "manual";
            }
            return "unknown";
        }

        /// <summary>
        /// Only the recording and supervisor reasons have their own text. Every other value is sent
        /// as busy_reason_none.
        /// </summary>
        private string ParseClientBusyReason(Agent.ClientBusyReason clientBusyReason)
        {
            switch (clientBusyReason)
            {
                case Agent.ClientBusyReason.BusyReasonRecording:
                    return "busy_reason_recording";

                case Agent.ClientBusyReason.BusyReasonSupervisor:
                    return "busy_reason_supervisor";
            }
            return "busy_reason_none";
        }

        /// <summary>
        /// Listen, Whisper and Barge map to spy_mode_ strings; every other value becomes "unknown".
        /// </summary>
        private string ParseSpyMode(Agent.SpyMode mode)
        {
            switch (mode)
            {
                case Agent.SpyMode.Listen:
                    return "spy_mode_listen";

                case Agent.SpyMode.Whisper:
                    return "spy_mode_whisper";

                case Agent.SpyMode.Barge:
                    return "spy_mode_barge";
            }
            return "unknown";
        }

        /// <summary>
        /// Unlisted features return an empty string. Login and state still send such a feature as
        /// an entry whose value is "".
        /// </summary>
        private string ParseClientFeatures(Agent.ClientFeatures features)
        {
            switch (features)
            {
                case Agent.ClientFeatures.Reasoncodes:
                    return "reasoncodes";

                case Agent.ClientFeatures.Callbacks:
                    return "callbacks";

                case Agent.ClientFeatures.LyncChat:
                    return "lyncchat";

                case Agent.ClientFeatures.Xmpp:
                    return "xmpp";

                case Agent.ClientFeatures.Mail:
                    return "mail";

                case Agent.ClientFeatures.Social:
                    return "social";

                case Agent.ClientFeatures.CustomChat:
                    return "customchat";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Result text for callback, mail and channel-resolved requests. Unlisted values become
        /// "unknown".
        /// </summary>
        private string ParseChannelResult(Agent.ChannelResult result)
        {
            switch (result)
            {
                case Agent.ChannelResult.Success:
                    return "success";

                case Agent.ChannelResult.Busy:
                    return "busy";

                case Agent.ChannelResult.NoAnswer:
                    return "no_answer";

                case Agent.ChannelResult.None:
                    return "none";

                case Agent.ChannelResult.Other:
                    return "other";

                case Agent.ChannelResult.Nonexistent:
                    return "nonexistent";

                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// Returns null for an unlisted scope. String concatenation in the subscription builder
        /// turns that into "agent_scope=" with nothing after the equals sign.
        /// </summary>
        private string ParseAgentScope(Agent.AgentScope agentScope)
        {
            switch (agentScope)
            {
                case Agent.AgentScope.All:
                    return "all";

                case Agent.AgentScope.LoggedIn:
                    return "logged_in";

                case Agent.AgentScope.SameQueues:
                    return "same_queues";

                case Agent.AgentScope.SameQueueLoggedIn:
                    return "same_queue_logged_in";
            }

            return null;
        }

        /// <summary>
        /// SameQueuesLoggedIn is written "same_queue_logged_in", with the same singular text as the
        /// agent scope. An unlisted value returns null and yields "agent_spyscope=".
        /// </summary>
        private string ParseSpyAgentScope(Agent.SpyAgentScope spyAgentScope)
        {
            switch (spyAgentScope)
            {
                case Agent.SpyAgentScope.All:
                    return "all";

                case Agent.SpyAgentScope.SameQueues:
                    return "same_queues";

                case Agent.SpyAgentScope.SameQueuesLoggedIn:
                    return "same_queue_logged_in";

                case Agent.SpyAgentScope.LoggedIn:
                    return "logged_in";
            }
            return null;
        }

        /// <summary>
        /// Returns null for an unlisted scope, which the subscription builder sends as
        /// "queue_scope=".
        /// </summary>
        private string ParseQueueScope(Agent.QueueScope queueScope)
        {
            switch (queueScope)
            {
                case Agent.QueueScope.All:
                    return "all";

                case Agent.QueueScope.MyCurrentQueues:
                    return "my_current_queues";

                case Agent.QueueScope.MyQueues:
                    return "my_queues";
            }

            return null;
        }

        /// <summary>
        /// Wire text for StatusType, used by dial, transfer, voicemail and camp. Unknown has no
        /// case and reaches default, giving "unknown". Dial and Transfer skip this call for
        /// Unknown, while voicemail and camp still send the result.
        /// </summary>
        private string ParseStatusType(Agent.StatusType statusType)
        {
            switch (statusType)
            {
                case Agent.StatusType.ContactCenter:
                    return "contact_center";

                case Agent.StatusType.Lync:
                    return "lync";

                case Agent.StatusType.MobilePhone:
                    return "mobile";

                case Agent.StatusType.OfficePhoneCucm:
                    return "office_cucm";

                case Agent.StatusType.OfficePhoneBroadWorks:
                    return "office_broadworks";

                case Agent.StatusType.OfficePhone:
                    return "office_phone";

                case Agent.StatusType.Calendar:
                    return "calendar";

                case Agent.StatusType.Sametime:
                    return "sametime";

                case Agent.StatusType.Huntgroup:
                    return "huntgroup";

                case Agent.StatusType.Cup:
                    return "cup";

                case Agent.StatusType.Activity:
                    return "activity";

                default:
                    return "unknown";
            }
        }

        /// <summary>
        /// Template most builders follow: one agent object inside a "set" array under the root. For
        /// zytag "t1" the content is
        /// {"set":[{"tag_type":"agent","request_type":"answer_call","zytag":"t1"}]}.
        /// </summary>
        private string CreateAnswerString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "answer_call");
            // IsNullOrEmpty covers both null and "", so either one omits the key rather than
            // sending a null or empty tag.
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            // Parameterless ToString on a JToken produces indented JSON; only the note payload is
            // serialized compactly.
            return jobj.ToString();
        }

        /// <summary>
        /// Shares its name with the public OpenLineEnable and differs only by having no parameters
        /// and returning the request string.
        /// </summary>
        private string OpenLineEnable()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "openline_enable");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds openline_disable with only tag_type and request_type.
        /// </summary>
        private string OpenLineDisable()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "openline_disable");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds active_line_open with only tag_type and request_type.
        /// </summary>
        private string ActiveLineOpen()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "active_line_open");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds active_line_close with only tag_type and request_type.
        /// </summary>
        private string ActiveLineClose()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "active_line_close");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds end; zytag is omitted when empty.
        /// </summary>
        private string CreateEndString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "end");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds close_chat; zytag is omitted when empty.
        /// </summary>
        private string CreateCloseChatString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "close_chat");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The notes are wrapped as {"notes":[...]}, serialized compactly, UTF-8 encoded and Base64
        /// encoded into the note string field. For an empty list the field is eyJub3RlcyI6W119, the
        /// encoding of {"notes":[]}.
        /// </summary>
        private string CreateNoteString(string zytag, List<ChannelNote> notes)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "note");
            // zytag is added without an emptiness check, unlike the answer and end builders.
            json.Add("zytag", zytag);
            JObject noteJson = new JObject();
            JArray notesArray = new JArray();
            // Each ChannelNote supplies its own JSON through ToJObject. A null list or a null
            // element throws here, before anything is sent.
            foreach (ChannelNote note in notes)
            {
                notesArray.Add(note.ToJObject());
            }
            noteJson.Add("notes", notesArray);
            // Formatting.None keeps whitespace and line breaks out of the encoded text, so the
            // Base64 value depends only on the note content.
            byte[] bytes = Encoding.UTF8.GetBytes(noteJson.ToString(Newtonsoft.Json.Formatting.None));
            json.Add("note", Convert.ToBase64String(bytes));

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds dtmf with the digits under the dtmf key, added even when null.
        /// </summary>
        private string CreateDtmfString(string digits)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "dtmf");
            json.Add("dtmf", digits);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds park with no target fields.
        /// </summary>
        private string CreateParkString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "park");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds resume_parked; zyTag is omitted when empty.
        /// </summary>
        private string CreateResumeParked(string zyTag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "resume_parked");
            if (!string.IsNullOrEmpty(zyTag))
            {
                json.Add("zytag", zyTag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Each client feature becomes {"tag_type":"client_feature","value":...}. The
        /// client_features array is always present, even when empty.
        /// </summary>
        private string CreateLoginString(int profileId, Agent.WorkState workstate, Agent.DistributionMode mode, string reason, string phoneNumber, List<Agent.ClientFeatures> clientFeatures, Guid agentGuid)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            JArray featureArray = new JArray();

            json.Add("tag_type", "agent");
            json.Add("request_type", "login");
            // profile_id is added as a JSON number, not a string.
            json.Add("profile_id", profileId);
            json.Add("work_state", ParseWorkState(workstate));
            json.Add("distribution_mode", ParseDistributionMode(mode));
            // reason is always added, even when null or empty.
            json.Add("reason", reason);
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                json.Add("phone_number", phoneNumber);
            }
            // Features keep their list order, and a repeated feature produces repeated entries.
            foreach (Agent.ClientFeatures feature in clientFeatures)
            {
                JObject feat = new JObject();
                feat.Add("tag_type", "client_feature");
                feat.Add("value", ParseClientFeatures(feature));
                featureArray.Add(feat);
            }
            json.Add("client_features", featureArray);
            // Guid.ToString() gives the 36-character form: 32 lowercase hex digits in groups
            // separated by hyphens.
            json.Add("agent_guid", agentGuid.ToString());
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Has the same fields as the login builder minus agent_guid, plus logged_in.
        /// </summary>
        private string CreateStateString(bool loggedin, int profileId, Agent.WorkState workstate, Agent.DistributionMode mode, string reason, string phoneNumber, List<Agent.ClientFeatures> clientFeatures)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            JArray featureArray = new JArray();

            json.Add("tag_type", "agent");
            json.Add("request_type", "state");
            // logged_in is the string "1" or "0", not a JSON boolean.
            json.Add("logged_in", loggedin ? "1" : "0");
            json.Add("profile_id", profileId);
            json.Add("work_state", ParseWorkState(workstate));
            json.Add("distribution_mode", ParseDistributionMode(mode));
            json.Add("reason", reason);
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                json.Add("phone_number", phoneNumber);
            }
            foreach (Agent.ClientFeatures feature in clientFeatures)
            {
                JObject feat = new JObject();
                feat.Add("tag_type", "client_feature");
                feat.Add("value", ParseClientFeatures(feature));
                featureArray.Add(feat);
            }
            json.Add("client_features", featureArray);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds a partial state request carrying only logged_in and distribution_mode.
        /// </summary>
        private string CreateDistributionModeString(Agent.DistributionMode mode)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "state");
            // Fixed to "1", so every mode change sent this way reports the agent as logged in.
            json.Add("logged_in", "1");
            json.Add("distribution_mode", ParseDistributionMode(mode));
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The body is identical to CreatePhoneNumberString: request_type phone_number with the
        /// value under phone_number.
        /// </summary>
        private string CreateUpdateExtensionString(string extension)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "phone_number");
            json.Add("phone_number", extension);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number is always included, even when null or empty.
        /// </summary>
        private string CreateInvokeFollowMeString(string phoneNumber)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "invoke_follow_me");
            json.Add("phone_number", phoneNumber);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number is added only when non-empty, so an empty number sends the bare request.
        /// </summary>
        private string CreateEnterFollowMeString(string phoneNumber)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "enter_follow_me");
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                json.Add("phone_number", phoneNumber);
            }

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The request type is exit_follow_me, even though the builder and public method are named
        /// for leaving.
        /// </summary>
        private string CreateLeaveFollowMeString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "exit_follow_me");

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Same as the invoke follow-me builder except for the request type.
        /// </summary>
        private string CreateInvokeFollowMeExitHostString(string phoneNumber)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "invoke_follow_me_exit_host");
            json.Add("phone_number", phoneNumber);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// subscribe is the string "1" or "0", and the queue name goes under id.
        /// </summary>
        private string CreateQueueString(bool subscribed, string queueName)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "queue");
            json.Add("subscribe", subscribed ? "1" : "0");
            json.Add("id", queueName);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Creates a new object for each item inside the loop, so all changes share one set array.
        /// For [("q1",true),("q2",false)] there are two entries, with subscribe "1" for q1 and "0"
        /// for q2.
        /// </summary>
        private string CreateMultiQueueString(List<Tuple<string, bool>> queueSubscriptions)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            foreach (Tuple<string, bool> item in queueSubscriptions)
            {
                JObject json = new JObject();
                json.Add("tag_type", "agent");
                json.Add("request_type", "queue");
                json.Add("subscribe", item.Item2 ? "1" : "0");
                json.Add("id", item.Item1);
                setArray.Add(json);
            }
            jobj.Add("set", setArray);
            // Logs the whole message before returning; interpolating the JObject calls its
            // ToString.
            Log.LogOkLowLevel("AgentSet", $"CreateMultiQueueString: SetQueues = {jobj}");
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number is always sent; dn becomes user_id only when non-empty.
        /// </summary>
        private string CreateDialString(string phoneNumber, string name, string imperonateName, string impersonateNumber, Agent.StatusType type, string dn)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "dial");
            json.Add("phone_number", phoneNumber);
            if (!string.IsNullOrEmpty(dn))
            {
                json.Add("user_id", dn);
            }

            // When both impersonation values are non-empty, the display and number are sent and
            // the name argument is dropped.
            if (!string.IsNullOrEmpty(imperonateName) && !string.IsNullOrEmpty(impersonateNumber))
            {
                json.Add("calling_as_display", imperonateName);
                json.Add("calling_as_number", impersonateNumber);
            }
            else if (!string.IsNullOrEmpty(impersonateNumber))
            {
                // A number without a display name sends only calling_as_number, with neither a
                // display nor a name.
                json.Add("calling_as_number", impersonateNumber);
            }
            else
            {
                // Used whenever the impersonation number is empty, even if a display name was
                // given. For example, imperonateName "Sales" with impersonateNumber "" lands here
                // and sends name instead. name is added even when null.
                json.Add("name", name);
            }
            
            // Unknown leaves type out entirely instead of sending "unknown".
            if (type != Agent.StatusType.Unknown)
            {
                json.Add("type", ParseStatusType(type));
            }

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds dial_agent with the agent id under user_id.
        /// </summary>
        private string CreateDialAgentString(string agentId)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "dial_agent");
            json.Add("user_id", agentId);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds dial_queue with the queue name under the queue key.
        /// </summary>
        private string CreateDialQueueString(string queuename)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "dial_queue");
            json.Add("queue", queuename);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds extend_offer; zytag is omitted when empty.
        /// </summary>
        private string CreateExtendOfferString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            json.Add("tag_type", "agent");
            json.Add("request_type", "extend_offer");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number is always sent; type and zytag are optional.
        /// </summary>
        private string CreateTransferString(string phoneNumber, Agent.StatusType type, string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "transfer");
            json.Add("phone_number", phoneNumber);
            if (type != Agent.StatusType.Unknown)
            {
                json.Add("type", ParseStatusType(type));
            }
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The agent id goes under user_id; zytag is optional.
        /// </summary>
        private string CreateTransferToAgentString(string agentId, string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "transfer_to_agent");
            json.Add("user_id", agentId);
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The queue name goes under queue; zytag is optional.
        /// </summary>
        private string CreateTransferToQueueString(string queuename, string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "transfer_to_queue");
            json.Add("queue", queuename);
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// user_id, type and zytag are always added, with no emptiness checks.
        /// </summary>
        private string CreateTransferToVoicemail(string userDn, Agent.StatusType statusType, string zyTag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "transfer_to_voicemail");
            json.Add("user_id", userDn);
            json.Add("type", ParseStatusType(statusType));
            json.Add("zytag", zyTag);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds hold; zytag is omitted when empty.
        /// </summary>
        private string CreateHoldString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "hold");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number and name are both added unconditionally.
        /// </summary>
        private string CreateHoldDialString(string phoneNumber, string name)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "hold_dial");
            json.Add("phone_number", phoneNumber);
            json.Add("name", name);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds resume; zytag is omitted when empty.
        /// </summary>
        private string CreateResumeString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "resume");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds bridge; zytag is omitted when empty.
        /// </summary>
        private string CreateBridgeString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "bridge");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds toggle_calls with no target fields.
        /// </summary>
        private string CreateToggleCallsString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "toggle_calls");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds callback_accept; zytag is omitted when empty.
        /// </summary>
        private string CreateCallbackAcceptString(string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_accept");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number is omitted when the number is null or empty.
        /// </summary>
        private string CreateCallbackCallString(string number)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_call");
            if (!string.IsNullOrEmpty(number))
            {
                json.Add("phone_number", number);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds callback_listen with no extra fields.
        /// </summary>
        private string CreateCallbackListenString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_listen");

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds callback_listen_end with no extra fields.
        /// </summary>
        private string CreateCallbackListenEndString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_listen_end");

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The seconds parameter is a TimeSpan; only its whole-second count is sent.
        /// </summary>
        private string CreateCallbackPostponeString(TimeSpan seconds, Agent.ChannelResult result, string ownerDn)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_postpone");
            // TotalSeconds is truncated to an int, and zero or negative falls back to 5. For
            // example, 90.7 s sends 90, 0.4 s truncates to 0 and sends 5, and -10 s sends 5.
            int postponeSecs = (int)seconds.TotalSeconds > 0 ? (int)seconds.TotalSeconds : 5;
            json.Add("postpone_seconds", postponeSecs);
            json.Add("result", ParseChannelResult(result));
            if (!string.IsNullOrEmpty(ownerDn))
            {
                // ownerDn is sent as user_id only when non-empty.
                json.Add("user_id", ownerDn);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds callback_resolve with only the mapped result.
        /// </summary>
        private string CreateCallbackResolveString(Agent.ChannelResult result)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_resolve");
            json.Add("result", ParseChannelResult(result));

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// zytag and result are always added; reason is optional.
        /// </summary>
        private string CreateChannelResolvedString(string zytag, string reason, Agent.ChannelResult result)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "channel_resolved");
            json.Add("zytag", zytag);
            if (!string.IsNullOrEmpty(reason))
            {
                json.Add("reason", reason);
            }
            json.Add("result", ParseChannelResult(result));

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds callback_ping with no extra fields.
        /// </summary>
        private string CreateCallbackPingString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "callback_ping");

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Only queue is conditional; the other arguments are added even when null.
        /// </summary>
        private string CreateDialoutString(bool secretary, string number, string queue, string callTime, string displayName, string dn, string note)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "dialout");
            // secretary is a JSON boolean, unlike the "1"/"0" strings used for queue subscription.
            json.Add("secretary", secretary);
            json.Add("phone_number", number);
            if (!string.IsNullOrEmpty(queue))
            {
                json.Add("queue", queue);
            }
            // call_time is sent exactly as the caller formatted it.
            json.Add("call_time", callTime);
            json.Add("display_name", displayName);
            json.Add("agent", dn);
            json.Add("note", note);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds one entry with request type dialout for each zytag. An empty list sends "remove":
        /// [].
        /// </summary>
        private string CreateDialoutRemoveString(List<string> zytags)
        {
            JObject jobj = new JObject();
            JArray deleteArray = new JArray();
            foreach (string zytag in zytags)
            {
                JObject json = new JObject();
                json.Add("tag_type", "agent");
                json.Add("request_type", "dialout");
                json.Add("zytag", zytag);
                deleteArray.Add(json);
            }

            // The array goes under "remove" rather than "set", which is why the public method
            // parses the reply with ParseRemove.
            jobj.Add("remove", deleteArray);
            return jobj.ToString();
        }

        /// <summary>
        /// zytag and reason are added unconditionally.
        /// </summary>
        private string CreateMarkAsSpamString(string zytag, string reason)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "mark_as_spam");
            json.Add("zytag", zytag);
            json.Add("reason", reason);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Uses the same whole-second floor as the callback postpone builder.
        /// </summary>
        private string CreateMailAddString(string zytag, TimeSpan reschedule, Agent.ChannelResult result)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "mail_add");
            json.Add("zytag", zytag);
            // For example, a 2.9 s reschedule sends 2, and TimeSpan.Zero sends 5.
            int secs = (int)reschedule.TotalSeconds > 0 ? (int)reschedule.TotalSeconds : 5;
            json.Add("postpone_seconds", secs);
            json.Add("result", ParseChannelResult(result));
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// The request type is mail_move, with the target queue name under queue.
        /// </summary>
        private string CreateMailQueueTransferString(string zytag, string queue)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "mail_move");
            json.Add("zytag", zytag);
            json.Add("queue", queue);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Reuses request type mail_add rather than a transfer type; the agent_id field selects the
        /// recipient.
        /// </summary>
        private string CreateMailAgentTransferString(string zytag, int agentId)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "mail_add");
            // A fixed one-second delay, below the 5-second fallback that CreateMailAddString
            // applies to non-positive values.
            json.Add("postpone_seconds", 1);
            json.Add("zytag", zytag);
            json.Add("agent_id", agentId);
            // The result is always success, mapped through the same helper as the other mail and
            // callback requests.
            json.Add("result", ParseChannelResult(Agent.ChannelResult.Success));

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Each code becomes {"tag_type":"code","value":code}. An empty list still sends an empty
        /// reason_codes array.
        /// </summary>
        private string CreateCallReasonCodesString(List<string> reasoncodes)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            JArray codeArray = new JArray();

            json.Add("tag_type", "agent");
            json.Add("request_type", "call_reason_codes");
            foreach (string code in reasoncodes)
            {
                JObject codeEntry = new JObject();
                codeEntry.Add("tag_type", "code");
                codeEntry.Add("value", code);
                codeArray.Add(codeEntry);
            }
            json.Add("reason_codes", codeArray);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// phone_number is added even when null or empty.
        /// </summary>
        private string CreatePhoneNumberString(string phoneNumber)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "phone_number");
            json.Add("phone_number", phoneNumber);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Takes status text already converted by the caller, so StatusType.Unknown arrives here as
        /// "unknown".
        /// </summary>
        private string CreateCampString(string dn, string statusType, string zytag)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "camp");
            json.Add("user_id", dn);
            // Added as given, with no check for "unknown" or empty.
            json.Add("type", statusType);
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// secs is added as a JSON number with no range check, so zero or negative values are sent
        /// unchanged.
        /// </summary>
        private string CreateExtendWrapupString(int secs)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "extend_wrapup");
            json.Add("extend_wrapup_seconds", secs);
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Builds skip_wrapup with no extra fields.
        /// </summary>
        private string CreateSkipWrapupString()
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "skip_wrapup");
            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// value is added as a JSON boolean.
        /// </summary>
        private string CreateSetListenGreetingString(bool value)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "listen_greeting");
            json.Add("value", value);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// reason is the mapped busy text and value the boolean busy flag.
        /// </summary>
        private string CreateClientBusyString(Agent.ClientBusyReason clientBusyReason, bool value)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "client_busy");
            json.Add("reason", ParseClientBusyReason(clientBusyReason));
            json.Add("value", value);

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// zytag is always added; spy_mode comes from ParseSpyMode.
        /// </summary>
        private string CreateLinkSpyString(string zytag, Agent.SpyMode mode)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "link_spy");
            json.Add("zytag", zytag);
            json.Add("spy_mode", ParseSpyMode(mode));

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// zytag is optional here; spy_mode is always sent.
        /// </summary>
        private string CreateSetSpyModeString(string zytag, Agent.SpyMode mode)
        {
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();

            json.Add("tag_type", "agent");
            json.Add("request_type", "set_spy_mode");
            if (!string.IsNullOrEmpty(zytag))
            {
                json.Add("zytag", zytag);
            }
            json.Add("spy_mode", ParseSpyMode(mode));

            setArray.Add(json);
            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Uses tag_type persistentconnectionsubscription instead of agent and carries its settings
        /// as an options array of "key=value" strings.
        /// </summary>
        private string CreatePersistentConnectionSubscriptionString(Agent.AgentScope agentScope, Agent.QueueScope queueScope)
        {
            //{  "set": [{  "tag_type": "persistentconnectionsubscription",  "type":    "stream-agent",  "options": [           {"tag_type": "option", "value":"queue_scope=all"},
            //{"tag_type": "option", "value":"agent_scope=all"} or
            //{"tag_type": "option", "value":"agent_scope=logged_in"} or
            //{"tag_type": "option", "value":"agent_scope=same_queues"} or
            //{"tag_type": "option", "value":"agent_scope=same_queue_logged_in"}
            //]}]}
            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            JArray options = new JArray();

            json.Add("tag_type", "persistentconnectionsubscription");
            json.Add("type", "stream-agent");

            JObject queueScopeobj = new JObject();
            queueScopeobj.Add("tag_type", "option");
            // Queue scope is added first. For QueueScope.MyQueues the value is
            // "queue_scope=my_queues".
            queueScopeobj.Add("value", "queue_scope=" + ParseQueueScope(queueScope));
            options.Add(queueScopeobj);

            JObject agentScopeobj = new JObject();
            agentScopeobj.Add("tag_type", "option");
            // Agent scope is added second. For AgentScope.LoggedIn the value is
            // "agent_scope=logged_in"; for an unlisted scope it is "agent_scope=".
            agentScopeobj.Add("value", "agent_scope=" + ParseAgentScope(agentScope));
            options.Add(agentScopeobj);

            json.Add("options", options);
            setArray.Add(json);

            jobj.Add("set", setArray);
            return jobj.ToString();
        }

        /// <summary>
        /// Public, so callers can get the subscription text without sending it. The public
        /// PersistentSpyConnectionSubscription method uses it for sending.
        /// </summary>
        public string CreatePersistentConnectionSubscriptionSpyString(Agent.SpyAgentScope spyAgentScope)
        {
            // { "set": [{ "tag_type": "persistentconnectionsubscription", "type": "stream-agent_spy", "options": [{ "tag_type": "option", "value": "agent_spyscope=all" }] }]}
            //{ "tag_type": "option", "value": "agent_spyscope=same_queues"} or
            //{ "tag_type": "option", "value": "agent_spyscope=same_queue_logged_in"}
            //{ "tag_type": "option", "value": "agent_spyscope=logged_in"}

            JObject jobj = new JObject();
            JArray setArray = new JArray();
            JObject json = new JObject();
            JArray options = new JArray();

            json.Add("tag_type", "persistentconnectionsubscription");
            // The stream type is stream-agent_spy; only one option follows.
            json.Add("type", "stream-agent_spy");

            JObject queueScopeobj = new JObject();
            queueScopeobj.Add("tag_type", "option");
            // The variable name refers to a queue, but it holds the spy scope option. For
            // SpyAgentScope.All the value is "agent_spyscope=all".
            queueScopeobj.Add("value", "agent_spyscope=" + ParseSpyAgentScope(spyAgentScope));
            options.Add(queueScopeobj);

            json.Add("options", options);
            setArray.Add(json);

            jobj.Add("set", setArray);
            return jobj.ToString();
        }
        #endregion Private Methods
    }
}
