/*
 * Turns call-control requests into JSON messages and sends them over the shared gatekeeper
 * connection. The requests cover dialling, answering, redirecting, hold and resume, forwarding,
 * do-not-disturb, transfers, DTMF, bridging, breakthrough, huntgroup login and free seating. Every
 * public request first checks gatekeeper.Connected; when it is false, the caller's callback runs
 * at once with a NotConnected result and nothing is sent. Otherwise a private builder produces the
 * message text, and gatekeeper.SendMessage receives a handler that turns the reply into a
 * GateKeeperResult, mostly through ParseSet, before passing it on. Most builders wrap one command
 * object in a one-element array under "set"; disabling breakthrough uses "remove", and fetching
 * free seats uses "get", whose reply is turned into FreeSeatingData entries here.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;

namespace Brivevan.Cs.Lib.Net.GateKeeper.services
{
    /// <summary>
    /// Takes the gatekeeper field and the ParseSet, ParseRemove and ParseResultElement helpers used
    /// below from Service; the class declares no fields of its own.
    /// </summary>
    public class CallController : Service
    {        
        /// <summary>
        /// Used as the log source when the free-seating reply cannot be parsed.
        /// </summary>
        protected override string ServiceName
        {
            get { return "CallController"; }
        }

        /// <summary>
        /// Hands the shared gatekeeper connection to the base class; every request method reads its
        /// Connected flag and calls SendMessage on it.
        /// </summary>
        public CallController(GateKeeper gatekeeper) : base(gatekeeper)
        {
        }
        
        /// <summary>
        /// Makes an outgoing call to a specific phone number
        /// </summary>
        public void Dial(string number, SetRequestHandler callback)
        {
            // Every request method repeats this check. When it is false the callback runs
            // synchronously, on the caller's thread, before the method returns, and no message is
            // built.
            if (gatekeeper.Connected)
            {
                // The lambda runs when reply text arrives, and ParseSet turns that text into the
                // result the caller receives. Dial returns void, so the outcome of the request is
                // known only inside the callback.
                gatekeeper.SendMessage(CreateDialString(number), message => callback(ParseSet(message)));
            }
            else
            {
                // NotConnected and server-side results both arrive through the same callback, so
                // callers must handle both there.
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Answers an incoming call
        /// </summary>
        public void Answer(string callId, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Only the call id is sent here. RedirectAnswer sends the same "answer" key and
                // adds the user's DN as user_id.
                gatekeeper.SendMessage(CreateAnswerString(callId), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Redirects an incoming call to another end user
        /// </summary>
        public void Redirect(string userDn, string callId, string redirectNumber, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // The message carries user_id, call_id and redirect_to under the "redirect" key;
                // all three strings are passed through without any checks.
                gatekeeper.SendMessage(CreateRedirectString(userDn, callId, redirectNumber), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Answers an incoming call for an end user
        /// </summary>
        public void RedirectAnswer(string userDn, string callId, string redirectNumber, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Builds the "answer" command used by Answer, extended with the DN as user_id.
                gatekeeper.SendMessage(CreateRedirectAnswerString(userDn, callId), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Puts a call on hold
        /// </summary>
        public void Hold(SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // The hold command carries only tag_type and key, with no call id, so this method
                // does not itself choose which call is held.
                gatekeeper.SendMessage(CreateHoldString(), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Resumes a call that has been put on hold
        /// </summary>
        public void Resume(string callId, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Unlike Hold, Resume names the call it acts on through call_id.
                gatekeeper.SendMessage(CreateResumeString(callId), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }
        
        /// <summary>
        /// Forwards a single <c>ForwardLevel</c> for a <c>user</c> to a destination
        /// </summary>
        public void Forward(string userDn, string destination, ForwardLevel forwardLevel, bool active, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // ParseForwardType turns forwardLevel into its text form. Active goes out as a
                // JSON boolean, so this one method both sets and clears the forward for that
                // level.
                gatekeeper.SendMessage(CreateForwardString(userDn, destination, forwardLevel, active), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Enables or disables do-not-disturb for a user.
        /// </summary>
        public void DND(string userDn, bool active, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Do-not-disturb uses key "do_not_disturb" and carries the flag in a "value"
                // field, not in "active" as forwarding does.
                gatekeeper.SendMessage(CreateDNDString(userDn, active), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Hangs up an active call
        /// </summary>
        public void End(SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // As with Hold, the end command carries no call id.
                gatekeeper.SendMessage(CreateEndString(), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Performs a blind transfer of an active call to a destination
        /// </summary>
        public void Transfer(string destination, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // A blind transfer sends key "transfer" with phone_number. TransferToVoicemail
                // sends the same key and adds "to_voicemail": true, which is the only difference
                // between the two messages.
                gatekeeper.SendMessage(CreateTransferString(destination), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Transfers an active call directly to the corresponding voicemail of a phone number
        /// </summary>
        public void TransferToVoicemail(string number, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // The number goes into phone_number just as in a normal transfer; only the
                // voicemail flag added by the builder changes the request.
                gatekeeper.SendMessage(CreateTransferToVoicemailString(number), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Sends DTMF tones to the gateway of an active call
        /// </summary>
        public void Dtmf(string digits, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // The digits are sent as a single string in the "dtmf" field, exactly as given,
                // without being split or checked.
                gatekeeper.SendMessage(CreatDtmfString(digits), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }
        
        /// <summary>
        /// Creates a direct call between two end users
        /// selecting multiple <c>End users</c> and invoking the Bridge will create a small conference between all participants
        /// </summary>
        public void Bridge(SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // The bridge command names no participants; it holds only tag_type and key.
                gatekeeper.SendMessage(CreateBridgeString(), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Makes an incomming call to ringing while user is connected to an active call. 
        /// </summary>
        public void EnableBreakthrough(string dn, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Sends breakthrough_forward for the DN under "set". DisableBreakthrough sends the
                // same command object under "remove".
                gatekeeper.SendMessage(CreateSetBreakthroughString(dn), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
            
        }

        /// <summary>
        /// Makes incomming call do not ring while user is connected to an active call. 
        /// </summary>
        public void DisableBreakthrough(string dn, SetRequestHandler callback)
        {
            // Logs entry at low level, including the connection state seen at this moment.
            Log.LogOkLowLevel("CallController", $"DisableBreakthrough. dn = {dn}, gatekeeper.Connected = {gatekeeper.Connected}");
            if (gatekeeper.Connected)
            {
                // The reply is parsed with ParseRemove, matching the "remove" root of this
                // request; every other request in the class uses ParseSet.
                gatekeeper.SendMessage(CreateRemoveBreakthroughString(dn), message => callback(ParseRemove(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
            // Written once SendMessage returns or the NotConnected callback finishes, so it marks
            // the end of this method, not necessarily the handling of the reply.
            Log.LogOkLowLevel("CallController", $"DisableBreakthrough. dn = {dn}, done");

        }

        /// <summary>
        /// Updates login status for an <c>end user</c> in a Huntgroup
        /// </summary>
        /// <param name="userDn">Dn for the user where huntgroup should have its login state changed</param>
        /// <param name="huntgroupId">Huntgroup ID which login state should be changed</param>
        /// <param name="loggedIn">New login state</param>
        public void HuntgroupLogin(string userDn, string huntgroupId, bool loggedIn, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Huntgroup commands use tag_type "huntgroup" with no "key" field. The group is
                // chosen by "id", and logged_in carries the new state.
                gatekeeper.SendMessage(CreateHuntgroupString(userDn, huntgroupId, loggedIn), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
        }

        /// <summary>
        /// Gets available free-seating host for the supplied DN
        /// </summary>
        /// <param name="userDn">the DN the get-freseats should be fetched for</param>
        public void GetFreeSeats(string userDn, FreeSeatingCallback callback)
        {
            if (gatekeeper.Connected)
            {
                // The reply handler gets back both a result and a list from ParseFreeSeats and
                // hands them to the callback together.
                gatekeeper.SendMessage(CreateGetFreeSeatingString(userDn), message =>
                {
                    GateKeeperResult result = ParseFreeSeats(message, out List<FreeSeatingData> freeSeats);
                    callback(result, freeSeats);                    
                });                
            }
            else
            {
                // On disconnection the callback receives an empty list rather than null.
                // ParseFreeSeats also always sets a list, so callers never need a null check.
                callback(new GateKeeperResult(Result.NotConnected), new List<FreeSeatingData>());
            }
        }

        /// <summary>
        /// Parses the freeseats-string into list of DN which supports freeseating
        /// </summary>
        private GateKeeperResult ParseFreeSeats(string message, out List<FreeSeatingData> freeSeats)
        {
            // Expects a reply shaped like {"get":[{"result":{...},"free_seating_hosts":[...]}]}. A
            // "result" object in the first element of "get" gives a fallback result, and the first
            // element holding a "free_seating_hosts" array gives the list and an Ok result.
            try
            {
                // The list is assigned before parsing starts, so the out parameter already holds a
                // list whichever return below is taken.
                freeSeats = new List<FreeSeatingData>();
                // JObject.Parse throws when the text is not a JSON object; the exception lands in
                // the catch below and yields ParseError.
                var reply = JObject.Parse(message);
                GateKeeperResult parseResult = null;
                if (reply != null)
                {
                    // MissingMemberHandling.Ignore lets a host entry contain JSON properties that
                    // FreeSeatingData lacks without failing the conversion.
                    var settings = new JsonSerializerSettings { MissingMemberHandling = MissingMemberHandling.Ignore };
                    // A reply without a "get" array skips straight to the fallback checks below.
                    if (reply["get"] is JArray getArray)
                    {
                        // Only the first element's "result" is read; a "result" in a later element
                        // is ignored.
                        if (getArray.FirstOrDefault() is JObject firstGet)
                        {
                            if (firstGet.TryGetValue("result", out var result))
                            {
                                if (result is JObject resultElement)
                                {
                                    // Kept only as a fallback; it is returned only when no element
                                    // carries a free_seating_hosts array.
                                    parseResult = ParseResultElement(resultElement);
                                }
                            }
                        }

                        // Scans every element of "get", including the first, for the hosts array.
                        foreach (var resultElement in getArray)
                        {
                            if (resultElement is JObject resultElementObject)
                            {
                                if (resultElementObject.TryGetValue("free_seating_hosts", out var freeSeat))
                                {
                                    if (freeSeat is JArray freeSeatArray)
                                    {
                                        foreach (var freeSeatElement in freeSeatArray)
                                        {
                                            // Each host entry is converted to FreeSeatingData. A
                                            // conversion failure throws into the catch, which
                                            // replaces any entries already added with an empty
                                            // list.
                                            freeSeats.Add(freeSeatElement.ToObject<FreeSeatingData>(JsonSerializer.Create(settings)));
                                        }

                                        // Returns Ok as soon as the first hosts array has been
                                        // converted, whatever the first element's result said, and
                                        // arrays in later elements are not read. For example,
                                        // {"get":[{"free_seating_hosts":[{...},{...}]}]} gives Ok
                                        // with two entries, and an empty hosts array still gives
                                        // Ok with none.
                                        return new GateKeeperResult(Result.Ok);
                                    }
                                }
                            }

                        }

                    }
                }

                // Reached only when no hosts array was found. For example,
                // {"get":[{"result":{...}}]} returns whatever ParseResultElement made of that
                // result, while {"get":[]} leaves parseResult null and falls through to
                // ParseError.
                if (parseResult != null)
                {
                    return parseResult;
                }
                // The raw reply text is attached to the ParseError result.
                return new GateKeeperResult(Result.ParseError, message);
            }
            catch (Exception e)
            {
                // Resets the out list so entries added before the failure are not returned
                // together with a ParseError.
                freeSeats = new List<FreeSeatingData>();
                // The exception is logged under ServiceName and then swallowed; the callback gets
                // a ParseError result instead of an exception.
                Log.LogExceptionLowLevel(ServiceName, "Unable to parse freeseats, CallControlViaGatekeeper", e);
                return new GateKeeperResult(Result.ParseError, message);
            }
        }

        /// <summary>
        /// Does all work needed when the end user has to use a free-seating computer. Can also "lock" the free-seating as being used by the end user.
        /// </summary>
        /// <param name="isOccupied">Set to <c>true</c>if it is needed for a DN to "lock" the phone as being used</param>
        public void FreeSeating(string userDn, bool active, string host, bool isOccupied, bool? remember, SetRequestHandler callback)
        {
            if (gatekeeper.Connected)
            {
                // Only userDn and active are always sent. Host, isOccupied and remember each add a
                // field only under the conditions checked in CreateFreeSeatingString.
                gatekeeper.SendMessage(CreateFreeSeatingString(userDn, active, host, isOccupied, remember), message => callback(ParseSet(message)));
            }
            else
            {
                callback(new GateKeeperResult(Result.NotConnected));
            }
            
        }
        

        /// <summary>
        /// Each builder below follows the same pattern: one command JObject inside a one-element
        /// JArray, stored under a single root key and returned through JObject.ToString(), which in
        /// Json.NET produces indented JSON.
        /// </summary>
        private string CreateDialString(string number)
        {
            //{"set":[{"tag_type":"phone","key":"call","phone_number":"<number>"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();
            
            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "call");
            // The number is placed into the message as given; nothing normalises or validates it
            // first.
            command.Add("phone_number", number);
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateAnswerString(string callId)
        {
            //{"set":[{"tag_type":"call","key":"answer","call_id": "3f81e160-dfa8-10ea-9cb1-0025906929e5"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "answer");
            // The call id string is copied into call_id unchanged.
            command.Add("call_id", callId);
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateRedirectString(string userDn, string callId, string redirectNumber)
        {
            //{"set":[{ "tag_type": "call", "key": "redirect", "user_id": "<dn>", "call_id": "ec37422d-dfa3-10ea-9c90-0025906929e5", "redirect_to": "<number>" }]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "redirect");
            command.Add("user_id", userDn);
            command.Add("call_id", callId);
            command.Add("redirect_to", redirectNumber);
            
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateRedirectAnswerString(string userDn, string callId)
        {
            //{"set":[{ "tag_type": "call", "key": "answer", "user_id": "<dn>", "call_id": "5949829a-dfa1-10ea-9c90-0025906929e5"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "answer");
            // This user_id field is the only difference from the command built by
            // CreateAnswerString.
            command.Add("user_id", userDn);
            command.Add("call_id", callId);

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        /// <summary>
        /// The hold, end and bridge builders produce commands with only tag_type and key.
        /// </summary>
        private string CreateHoldString()
        {
            //{"set": [{"tag_type": "call","key": "hold"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "hold");
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateResumeString(string callId)
        {
            //{"set":[{ "tag_type": "call", "key": "resume", "call_id": "3f81e160-dfa8-10ea-9cb1-0025906929e5"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "resume");
            // Resume carries the call id, unlike the hold command it undoes.
            command.Add("call_id", callId);

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateForwardString(string userDn, string destination, ForwardLevel forwardLevel, bool active)
        {
            //{"set":[{ "tag_type": "phone", "key": "forward", "user_id": "<dn>","target": "<number>","type": "normal","active": true}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "forward");
            command.Add("user_id", userDn);
            command.Add("target", destination);
            // ParseForwardType maps the enum to text; any level other than Normal, Calendar or
            // Permanent is sent as "unknown".
            command.Add("type", ParseForwardType(forwardLevel));
            // Added as a JSON boolean, not as a string.
            command.Add("active", active);
            
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateDNDString(string userDn, bool active)
        {
            //{"set":[{ "tag_type": "phone", "key": "do_not_disturb", "user_id": "<dn>","value": true}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "do_not_disturb");
            command.Add("user_id", userDn);
            // The state goes into "value": true turns do-not-disturb on and false turns it off.
            command.Add("value", active);
            
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateEndString()
        {
            //{ "set": [{ "tag_type": "call", "key": "end" }]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "end");

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateTransferString(string destination)
        {
            //{"set":[{ "tag_type": "call", "key": "transfer", "phone_number": "<number>"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "transfer");
            // The destination string goes into phone_number unchanged.
            command.Add("phone_number", destination);
            
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateTransferToVoicemailString(string number)
        {
            //{"set":[{ "tag_type": "call", "key": "transfer", "phone_number": "<number>", "to_voicemail": true }]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "transfer");
            command.Add("phone_number", number);
            // This field is the only one that differs from the command built by
            // CreateTransferString.
            command.Add("to_voicemail", true);

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreatDtmfString(string digits)
        {
            //{"set":[{ "tag_type": "call", "key": "dtmf", "dtmf": "<digits>" }]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            command.Add("key", "dtmf");
            // The digits string is stored whole under the "dtmf" field.
            command.Add("dtmf", digits);

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }
        
        private string CreateBridgeString()
        {
            //{"set":[{ "tag_type": "call", "key": "bridge" }]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "call");
            // No participants or call ids are added; the command is just tag_type and key.
            command.Add("key", "bridge");

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        /// <summary>
        /// Uses a "forward" element to create/update a "Break through" property on a on da telephone adress with the same DN
        /// </summary>
        private string CreateSetBreakthroughString(string dn)
        {
            // {"set":[{ "tag_type": "phone", "key": "breakthrough_forward", "user_id": "<dn>"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "breakthrough_forward");
            // The command carries only the DN; unlike CreateForwardString, it has no target, type
            // or active field.
            command.Add("user_id", dn);
            
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        /// <summary>
        /// Uses a "forward" element to set a "Break through" property to false on a telephone adress with the same DN
        /// </summary>
        private string CreateRemoveBreakthroughString(string dn)
        {
            // { "remove": [{ "tag_type": "phone", "key": "breakthrough_forward", "user_id": "<dn>"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "breakthrough_forward");
            command.Add("user_id", dn);

            callArray.Add(command);

            // The root key is "remove" instead of "set". The command object matches the one in
            // CreateSetBreakthroughString, so the root key alone decides between enabling and
            // disabling.
            setObject.Add("remove", callArray);

            return setObject.ToString();
        }

        private string CreateHuntgroupString(string userDn, string huntgroupId, bool loggedIn)
        {
            //{"set":[{ "tag_type": "huntgroup", "user_id": "<dn>", "id": "<huntgroup id>", "logged_in": false}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            // This command has no "key" field, unlike the phone and call commands.
            command.Add("tag_type", "huntgroup");
            command.Add("user_id", userDn);
            command.Add("id", huntgroupId);
            command.Add("logged_in", loggedIn);
            
            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        private string CreateFreeSeatingString(string userDn, bool active, string host, bool isOccupied, bool? remember)
        {
            //{"set":[{ "tag_type": "phone", "key": "free_seating_guest", "user_id": "<dn>", "active": false}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "free_seating_guest");
            command.Add("user_id", userDn);
            command.Add("active", active);
            // Host is left out when it is null or empty.
            if (!String.IsNullOrEmpty(host))
            {
                command.Add("host", host);
            }
            // has_guest is only ever sent as true; when isOccupied is false the field is left out
            // rather than sent as false.
            if (isOccupied)
            {
                command.Add("has_guest", true);
            }
            // Remember has three states: null leaves the field out, while true or false sends that
            // boolean. For example, ("100", true, null, false, null) yields only tag_type, key,
            // user_id and active, while host "h1", isOccupied true and remember false also add
            // "host":"h1", "has_guest":true and "free_seating_remember_host":false.
            if (remember.HasValue)
            {
                command.Add("free_seating_remember_host", remember);
            }

            callArray.Add(command);

            setObject.Add("set", callArray);

            return setObject.ToString();
        }

        /// <summary>
        /// Get available free seats
        /// </summary>
        public string CreateGetFreeSeatingString(string userDn)
        {
            //{"get":[{"tag_type":"phone","key":"free_seating_hosts","user_id":"<dn>"}]}
            JObject setObject = new JObject();
            JArray callArray = new JArray();

            JObject command = new JObject();
            command.Add("tag_type", "phone");
            command.Add("key", "free_seating_hosts");
            command.Add("user_id", userDn);

            callArray.Add(command);

            // This is the only builder using the "get" root, and it is public, unlike the others.
            // Its reply is read by ParseFreeSeats.
            setObject.Add("get", callArray);

            return setObject.ToString();
        }

        private string ParseForwardType(ForwardLevel forwardLevel)
        {            
            // Maps each known ForwardLevel to the lowercase text placed in the forward command's
            // "type" field; for example, ForwardLevel.Calendar becomes "calendar".
            switch (forwardLevel)
            {
                case ForwardLevel.Normal : return "normal";
                case ForwardLevel.Calendar : return "calendar";
                case ForwardLevel.Permanent : return "permanent";
                // Any other value, including an integer cast to ForwardLevel that is outside the
                // enum, becomes "unknown" instead of throwing.
                default: return "unknown";
            }
        }

        /// <summary>
        /// Callback shape for GetFreeSeats. On every path through GetFreeSeats and ParseFreeSeats
        /// the list is non-null, and it is empty whenever the result is not Ok.
        /// </summary>
        public delegate void FreeSeatingCallback(GateKeeperResult result, List<FreeSeatingData> freeSeats);
    }
}
