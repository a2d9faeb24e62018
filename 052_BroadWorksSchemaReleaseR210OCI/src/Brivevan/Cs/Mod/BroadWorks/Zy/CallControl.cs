/*
 * Wraps per-user call-control operations against a BroadWorks server: listing a user's calls,
 * dialing, answering, holding, releasing, several kinds of transfer, sending DTMF tones, picking
 * up another user's ringing call, and controlling call recording. Each operation builds a request
 * object from the Requests.CallControlRequests namespace, sends it with SendReceive using a
 * WebConnectConfig, and treats any HTTP status other than 200 OK as a failure that is logged
 * through BwLog. Most operations come in two forms: one taking a single object that must be a
 * RequestData and returning nothing, and one taking typed arguments and returning true only on 200
 * OK. Neither form shares state between calls: every method is static and builds its own request.
 * RequestData carries the config, user and call identifiers for the single-object form.
 */
using System;
using System.Net;
using Brivevan.Cs.Mod.BroadWorks.Com;
using Brivevan.Cs.Mod.BroadWorks.Zy.Requests.CallControlRequests;
using Brivevan.Cs.Mod.Presence.BroadWorksPresence;

namespace Brivevan.Cs.Mod.BroadWorks.Zy
{
    /// <summary>
    /// Stateless holder of static call-control methods; callers need no instance and no setup
    /// beyond a WebConnectConfig, which comes either as an argument or inside RequestData.Config.
    /// </summary>
    public class CallControl
    {
        /// <summary>
        /// Returns the server's CallData for the user, or null when SendReceive yields null or a
        /// ZyWebException is thrown; both cases are logged at middle-level warning. Only
        /// ZyWebException is caught here, so other exception types from sending or from the cast to
        /// CallData reach the caller, unlike the other methods in this class, which catch
        /// Exception.
        /// </summary>
        public static CallData GetCalls(WebConnectConfig connectConfig, string userID)
        {
            try
            {
                var request = new GetCallsRequest{ UserID = userID};
                // The typed SendReceive overload receives the expected result type and returns an
                // object, which is then cast; if it returns something that is not a CallData, the
                // cast throws instead of yielding null.
                var callData = (CallData)request.SendReceive(connectConfig, typeof(CallData));

                // A null result is the only non-exception failure signal here; the request's
                // ResponseString() is logged so the raw server reply can be inspected.
                if (callData == null)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error getting calls for user: {0}. Response:{1}",
                                                              userID, request.ResponseString()));
                    return null;
                }
                return callData;
            }
            catch (ZyWebException ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error getting calls for user: {0}. Error:{1}",
                                                            userID, ex.Message));
            }
            // Reached only after the ZyWebException handler, so null means both "no data" and
            // "request failed" to the caller.
            return null;
        }

        /// <summary>
        /// Single-object form of Dial; the object parameter matches the shape of .NET one-argument
        /// callbacks such as WaitCallback. Reads User and Number from a RequestData, sends a
        /// DialRequest with RequestData.Config, and reports failures only through the log, so the
        /// caller gets no result.
        /// </summary>
        public static void Dial(object obj)
        {
            // Declared before the try and set to "" so the catch block can still format its
            // message; if an exception occurs before they are assigned, the log shows empty user
            // and number.
            var userID = "";
            var callPhoneNumber = "";
            try
            {
                // The as cast turns any argument that is not a RequestData, including null, into
                // null, which the next check turns into a silent return with nothing logged.
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callPhoneNumber = requestData.Number;

                var request = new DialRequest { UserID = userID, CallPhonenumber = callPhoneNumber };
                // The if statement is the body of the using, so the response is disposed right
                // after its status is checked; only 200 OK counts as success, so a 201 or 204
                // would still be logged as an error.
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error dialing {0} for user: {1}. Response:{2}.",
                                                              requestData.Number,
                                                              requestData.User, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                // Any exception from building, sending or checking the request ends here and is
                // logged, never rethrown, so a caller cannot tell failure from success.
                BwLog.LogWarningMiddleLevel(string.Format("Error dialing {0} for user: {1}. Error:{2}.",
                                                            callPhoneNumber, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object Talk: sends a TalkRequest for RequestData.User and RequestData.CallId,
        /// logging a non-OK status or any exception; nothing is returned.
        /// </summary>
        public static void Talk(object obj)
        {
            var userID = "";
            var callID = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;

                var request = new TalkRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error activating(talk) call {0} for user: {1}. Response:{2}.",
                                                              callID,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error activating(talk) call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object Hold: sends a HoldRequest for the user and call taken from RequestData,
        /// with the same log-only failure handling as Talk.
        /// </summary>
        public static void Hold(object obj)
        {
            var userID = "";
            var callID = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;

                var request = new HoldRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call {0} on hold for user: {1}. Response:{2}.",
                                                              callID,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call {0} on hold for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object Release: like Hold, but also passes RequestData.Decline into the request's
        /// ImmediatelyDecline flag.
        /// </summary>
        public static void Release(object obj)
        {
            var userID = "";
            var callID = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;

                // Decline defaults to false on a new RequestData, so a caller that never sets it
                // sends ImmediatelyDecline = false.
                var request = new ReleaseRequest { UserID = userID, CallID = callID, ImmediatelyDecline = requestData.Decline };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error releasing call {0} for user: {1}. Response:{2}.",
                                                              callID,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error releasing call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object blind transfer: takes the call from CallId and the destination from the
        /// Number field, the same field Dial uses for the number to call.
        /// </summary>
        public static void BlindTranfer(object obj)
        {
            var userID = "";
            var callID = "";
            var destinationPhoneNumber = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;
                // The destination comes from Number here, while MuteTranfer reads its destination
                // from Destination; callers must fill the field each method reads.
                destinationPhoneNumber = requestData.Number;

                var request = new BlindTransferRequest { UserID = userID, CallID = callID, DestinationPhonenumber = destinationPhoneNumber};
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error blind transfering call {0} to {1} for user: {2}. Response:{3}.",
                                                              callID, destinationPhoneNumber,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error blind transfering call {0} to {1} for user: {2}. Error:{3}.",
                                                            callID, destinationPhoneNumber, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object transfer to voicemail, taking the optional alternate voicemail address
        /// from RequestData.Destination.
        /// </summary>
        public static void TransferToVoiceMail(object obj)
        {
            var userID = "";
            var callID = "";
            var alternateVoiceMailAddress = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;
                // Destination may be null or empty; the request still gets that value, and the log
                // messages then print "own" in place of an address.
                alternateVoiceMailAddress = requestData.Destination;

                var request = new TransferToVoiceMailRequest { UserID = userID, CallID = callID, AlternateVoiceMailAddress = alternateVoiceMailAddress };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    // For example, with Destination = "" a failure on call "c1" is logged as
                    // "Error transfering call c1 to voicemail own for user: ...".
                    BwLog.LogWarningMiddleLevel(string.Format("Error transfering call {0} to voicemail {1} for user: {2}. Response:{3}.",
                                                              callID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "own" : alternateVoiceMailAddress,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error transfering call {0} to voicemail {1} for user: {2}. Error:{3}.",
                                                            callID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "own" : alternateVoiceMailAddress, 
                                                            userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object consult transfer: unlike the other single-call methods it reads CallId1 as
        /// the call being transferred and CallId2 as the transfer target call, and ignores CallId.
        /// </summary>
        public static void ConsultTransfer(object obj)
        {
            var userID = "";
            var callID = "";
            var transferCallID = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                // CallId1 becomes the request's CallID and CallId2 its TransferCallID; swapping
                // them in RequestData swaps the roles sent to the server.
                callID = requestData.CallId1;
                transferCallID = requestData.CallId2;

                var request = new ConsultTransferRequest { UserID = userID, CallID = callID, TransferCallID = transferCallID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error performing consult transfer on call {0} to {1} for user: {2}. Response:{3}.",
                                                              callID, transferCallID,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error performing consult transfer on call {0} to {1} for user: {2}. Error:{3}.",
                                                            callID, transferCallID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object DTMF send: passes RequestData.Dtmf unchanged as the tone string for the
        /// call in CallId.
        /// </summary>
        public static void TransmitDtmf(object obj)
        {
            var userID = "";
            var callID = "";
            var dtmf = "";

            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;
                dtmf = requestData.Dtmf;

                var request = new TransmitDTMFRequest { UserID = userID, CallID = callID, DTMFTones = dtmf };
                // Same check as the other methods, written with an explicit block; the response is
                // still disposed once the status check finishes.
                using (var response = request.SendReceive(requestData.Config))
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error performing transmit dtmf tones ({0}) on call {1} for user: {2}. Response:{3}.",
                                                                  dtmf,
                                                                  callID,
                                                                  userID, request.ResponseString()));
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error performing transmit dtmf tones {0} on call {1} for user: {2}. Error:{3}.",
                                                            dtmf, callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object form that sends a DirectOtherUsersCallRequest for RequestData.User, naming
        /// the ringing call by the address in OtherUser rather than by a call id.
        /// </summary>
        public static void DirectOtherUsersCall(object obj)
        {
            var userID = "";
            var addressOfRingingCall = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                // OtherUser holds an address, not a call id, and is passed through unchanged as
                // AddressOfRingingCall.
                addressOfRingingCall = requestData.OtherUser;


                var request = new DirectOtherUsersCallRequest { UserID = userID, AddressOfRingingCall = addressOfRingingCall };
                using (var response = request.SendReceive(requestData.Config))
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error performing direct other users call for user: {0} from address: {1}. Response:{2}.",
                                                                  userID, addressOfRingingCall, request.ResponseString()));
                    }
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error performing direct other users call for user: {0} from address: {1}. Error:{2}.",
                                                            userID, addressOfRingingCall, ex.Message));
            }
        }

        /// <summary>
        /// Single-object mute transfer: call from CallId, destination from RequestData.Destination
        /// (not Number as in BlindTranfer).
        /// </summary>
        public static void MuteTranfer(object obj)
        {
            var userID = "";
            var callID = "";
            var destinationPhoneNumber = "";
            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;
                // Destination is read here, so a RequestData prepared for BlindTranfer with only
                // Number set sends a null destination.
                destinationPhoneNumber = requestData.Destination;

                var request = new MuteTransferRequest { UserID = userID, CallID = callID, DestinationPhonenumber = destinationPhoneNumber };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error mute transfering call {0} to {1} for user: {2}. Response:{3}.",
                                                              callID, destinationPhoneNumber,
                                                              userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error mute transfering call {0} to {1} for user: {2}. Error:{3}.",
                                                            callID, destinationPhoneNumber, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object recording start for the call in CallId; failures are only logged.
        /// </summary>
        public static void StartRecording(object obj)
        {
            var userID = "";
            var callID = "";

            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;

                var request = new StartRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error starting recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error starting recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object recording pause for the call in CallId; failures are only logged.
        /// </summary>
        public static void PauseRecording(object obj)
        {
            var userID = "";
            var callID = "";

            try
            {
                var requestData = obj as RequestData;
                if (requestData == null)
                {
                    return;
                }

                userID = requestData.User;
                callID = requestData.CallId;

                var request = new PauseRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error pausing recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error pausing recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object recording resume. There is no early return for a non-RequestData argument,
        /// so such an argument leads to a NullReferenceException on the first property read, which
        /// the catch logs with empty call and user.
        /// </summary>
        public static void ResumeRecording(object obj)
        {
            var userID = "";
            var callID = "";

            try
            {
                // A null result from the as cast is not checked before use; the catch block below
                // is what handles that case.
                var requestData = obj as RequestData;

                userID = requestData.User;
                callID = requestData.CallId;

                var request = new ResumeRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error resuming recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error resuming recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
        }

        /// <summary>
        /// Single-object recording stop; unlike the other single-object methods it returns a
        /// result: true on 200 OK, false on a non-OK status or any exception. As in
        /// ResumeRecording, a non-RequestData argument is not filtered before use and ends in the
        /// catch, returning false.
        /// </summary>
        public static bool StopRecording(object obj)
        {
            var userID = "";
            var callID = "";

            try
            {
                var requestData = obj as RequestData;

                userID = requestData.User;
                callID = requestData.CallId;

                var request = new StopRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(requestData.Config))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error stopping recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                    // Returning inside the using still disposes the response before the method
                    // exits.
                    return false;
                }
                // Reached only when the status was exactly 200 OK.
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error pausing recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed Dial: calls the number for the given user with the supplied config and returns
        /// true only on 200 OK; a non-OK status or any exception is logged and yields false.
        /// </summary>
        public static bool Dial(WebConnectConfig connectConfig, string userID, string callPhoneNumber)
        {
            try
            {
                var request = new DialRequest { UserID = userID, CallPhonenumber = callPhoneNumber };
                // The using disposes the response on every path out of the if, including both
                // return statements.
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error dialing {0} for user: {1}. Response:{2}.",
                                                              callPhoneNumber, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error dialing {0} for user: {1}. Error:{2}.",
                                                            callPhoneNumber, userID, ex.Message));
            }
            // Reached only from the catch block, so false here always means an exception was
            // thrown.
            return false;
        }

        /// <summary>
        /// Typed Talk: sends a TalkRequest for the user and call, returning true on 200 OK and
        /// false, with a warning logged, otherwise.
        /// </summary>
        public static bool Talk(WebConnectConfig connectConfig, string userID, string callID)
        {
            try
            {
                var request = new TalkRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error activating(talk) call {0} for user: {1}. Response:{2}.",
                                                              callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error activating(talk) call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed Hold: same pattern as Talk with a HoldRequest; false covers both a non-OK status
        /// and an exception.
        /// </summary>
        public static bool Hold(WebConnectConfig connectConfig, string userID, string callID)
        {
            try
            {
                var request = new HoldRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error setting call {0} on hold for user: {1}. Response:{2}.",
                                                              callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error setting call {0} on hold for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed Release: immediatelyDecline is copied straight into the request; success means
        /// exactly 200 OK.
        /// </summary>
        public static bool Release(WebConnectConfig connectConfig, string userID, string callID, bool immediatelyDecline)
        {
            try
            {
                var request = new ReleaseRequest { UserID = userID, CallID = callID, ImmediatelyDecline = immediatelyDecline};
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error releasing call {0} for user: {1}. Response:{2}.",
                                                              callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error releasing call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed blind transfer of callID to destinationPhoneNumber; returns true only on 200 OK
        /// and logs call, destination and user on failure.
        /// </summary>
        public static bool BlindTranfer(WebConnectConfig connectConfig, string userID, string callID, string destinationPhoneNumber)
        {
            try
            {
                var request = new BlindTransferRequest { UserID = userID, CallID = callID, DestinationPhonenumber = destinationPhoneNumber};
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error blind transfering call {0} to {1} for user: {2}. Response:{3}.",
                                                              callID, destinationPhoneNumber,
                                                              userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error blind transfering call {0} to {1} for user: {2}. Error:{3}.",
                                                            callID, destinationPhoneNumber, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed transfer to voicemail; a null or empty alternateVoiceMailAddress is sent as given
        /// and shown as "own" in failure logs, so "own" appears only in the log text and is never
        /// sent.
        /// </summary>
        public static bool TransferToVoiceMail(WebConnectConfig connectConfig, string userID, string callID, string alternateVoiceMailAddress)
        {
            try
            {
                var request = new TransferToVoiceMailRequest { UserID = userID, CallID = callID, AlternateVoiceMailAddress = alternateVoiceMailAddress};
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error transfering call {0} to voicemail {1} for user: {2}. Response:{3}.",
                                                              callID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "own" : alternateVoiceMailAddress,
                                                              userID, request.ResponseString()) );
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error transfering call {0} to voicemail {1} for user: {2}. Error:{3}.",
                                                            callID, string.IsNullOrEmpty(alternateVoiceMailAddress) ? "own" : alternateVoiceMailAddress, 
                                                            userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed consult transfer joining callID with transferCallID; the order of the two ids
        /// matches CallID and TransferCallID in the request.
        /// </summary>
        public static bool ConsultTransfer(WebConnectConfig connectConfig, string userID, string callID, string transferCallID)
        {
            try
            {
                var request = new ConsultTransferRequest { UserID = userID, CallID = callID, TransferCallID = transferCallID};
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error performing consult transfer on call {0} to {1} for user: {2}. Response:{3}.",
                                                              callID, transferCallID,
                                                              userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error performing consult transfer on call {0} to {1} for user: {2}. Error:{3}.",
                                                            callID, transferCallID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed DTMF send: dtmfTones is passed unchanged; the result is true only on 200 OK.
        /// </summary>
        public static bool TransmitDtmf(WebConnectConfig connectConfig, string userID, string callID, string dtmfTones)
        {
            try
            {
                var request = new TransmitDTMFRequest { UserID = userID, CallID = callID, DTMFTones = dtmfTones};
                // Both return statements sit inside the using block, so the response is disposed
                // before either value is returned.
                using (var response = request.SendReceive(connectConfig))
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error performing transmit dtmf tones ({0}) on call {1} for user: {2}. Response:{3}.",
                                                                  dtmfTones,
                                                                  callID,
                                                                  userID, request.ResponseString()));
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error performing transmit dtmf tones {0} on call {1} for user: {2}. Error:{3}.",
                                                            dtmfTones, callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed form of the ringing-call request: addressOfRingingCall names the other user's call
        /// by address; returns true only on 200 OK.
        /// </summary>
        public static bool DirectOtherUsersCall(WebConnectConfig connectConfig, string userID, string addressOfRingingCall)
        {
            try
            {
                var request = new DirectOtherUsersCallRequest { UserID = userID, AddressOfRingingCall = addressOfRingingCall };
                using (var response = request.SendReceive(connectConfig))
                {
                    if (response.StatusCode != HttpStatusCode.OK)
                    {
                        BwLog.LogWarningMiddleLevel(string.Format("Error performing direct other users call for user: {0} from address: {1}. Response:{2}.",
                                                                  userID, addressOfRingingCall, request.ResponseString()));
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error performing direct other users call for user: {0} from address: {1}. Error:{2}.",
                                                            userID, addressOfRingingCall, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed mute transfer of callID to destinationPhoneNumber; same true-only-on-200-OK result
        /// and logging as BlindTranfer.
        /// </summary>
        public static bool MuteTranfer(WebConnectConfig connectConfig, string userID, string callID, string destinationPhoneNumber)
        {
            try
            {
                var request = new MuteTransferRequest {UserID = userID, CallID = callID, DestinationPhonenumber = destinationPhoneNumber};
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error mute transfering call {0} to {1} for user: {2}. Response:{3}.",
                                                              callID, destinationPhoneNumber,
                                                              userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error mute transfering call {0} to {1} for user: {2}. Error:{3}.",
                                                            callID, destinationPhoneNumber, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed recording start for the call; false on a non-OK status or exception, each logged
        /// with the call and user.
        /// </summary>
        public static bool StartRecording(WebConnectConfig connectConfig, string userID, string callID)
        {
            try
            {
                var request = new StartRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error starting recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error starting recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed recording pause; result and logging follow StartRecording.
        /// </summary>
        public static bool PauseRecording(WebConnectConfig connectConfig, string userID, string callID)
        {
            try
            {
                var request = new PauseRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error pausing recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error pausing recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed recording resume; result and logging follow StartRecording.
        /// </summary>
        public static bool ResumeRecording(WebConnectConfig connectConfig, string userID, string callID)
        {
            try
            {
                var request = new ResumeRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error resuming recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error resuming recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }

        /// <summary>
        /// Typed recording stop; result and logging follow StartRecording.
        /// </summary>
        public static bool StopRecording(WebConnectConfig connectConfig, string userID, string callID)
        {
            try
            {
                var request = new StopRecordingRequest { UserID = userID, CallID = callID };
                using (var response = request.SendReceive(connectConfig))
                if (response.StatusCode != HttpStatusCode.OK)
                {
                    BwLog.LogWarningMiddleLevel(string.Format("Error stopping recording, call {0} for user: {1}. Response:{2}.",
                                    callID, userID, request.ResponseString()));
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                BwLog.LogWarningMiddleLevel(string.Format("Error pausing recording, call {0} for user: {1}. Error:{2}.",
                                                            callID, userID, ex.Message));
            }
            return false;
        }
    }

    /// <summary>
    /// Argument bag for the single-object CallControl methods; each method reads only the members
    /// it needs, so which members must be set depends on the operation called.
    /// </summary>
    public class RequestData
    {
        /// <summary>
        /// Required by every single-object method as the connection config for SendReceive; if it
        /// is left unset, whatever SendReceive does with it decides the outcome, and any exception
        /// is caught and logged.
        /// </summary>
        public WebConnectConfig Config;
        public string User { get; set; }
        public string Destination { get; set; }
        /// <summary>
        /// Public field rather than a property; read as the dial number by Dial and as the
        /// destination by BlindTranfer.
        /// </summary>
        public string Number;
        public string CallId { get; set; }
        /// <summary>
        /// CallId1 and CallId2 are read only by ConsultTransfer, which uses them in place of
        /// CallId.
        /// </summary>
        public string CallId1 { get; set; }
        public string CallId2 { get; set; }
        public string Dtmf { get; set; }
        public bool Active { get; set; }
        public string OtherUser { get; set; }
        /// <summary>
        /// Copied into ReleaseRequest.ImmediatelyDecline by the single-object Release.
        /// </summary>
        public bool Decline { get; set; }
        /// <summary>
        /// Type comes from the presence namespace imported at the top of this file; CallControl
        /// itself never reads this member.
        /// </summary>
        public BroadWorksPresenceData.ForwardingLevel ForwardLevel { get; set; }
        public bool Ringsplash { get; set; }
    }
}
