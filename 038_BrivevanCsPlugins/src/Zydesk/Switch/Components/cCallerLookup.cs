/*
 * Runs caller lookups for calls reported by the state machine, either at once or, for click-action
 * lookups, later when ClickLookup is called for the channel. Waiting lookups sit in a concurrent
 * map keyed by call tag, and channel removal and state changes prune it. Each lookup runs on its
 * own thread, where DoLookup picks by type between a DDE command, a late-bound COM call, a started
 * process or URL, or a Zendesk flow that finds or creates the caller and creates a voice ticket.
 * Init must run before any event arrives, because it wires the dependencies declared in the
 * constructor and attaches the handlers.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Reflection;
using System.Net;
using Microsoft.Win32;
using System.Diagnostics;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Threading;
using System.Net.Mail;
using System.Linq;

using Newtonsoft.Json.Linq;

using NDde;
using NDde.Client;

using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Net.GateKeeper.services;
using Brivevan.Cs.Mod.Switch;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Events;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components {
    /// <summary>
    /// The component is used to handle CallerLookups.
    /// </summary>
    public class cCallerLookup : FeatureComponent<cCallerLookup>, ICallerLookup {
        /// <summary>
        /// Log source tag passed to every log call in this component.
        /// </summary>
        private const string logId = "CallerLookup";
        /// <summary>
        /// Switch settings; the only value read here is IConfig.AutoLookup, which decides whether
        /// lookups run without a click.
        /// </summary>
        private Config.SwitchConfig config;
        private StateMachine.StateMachine newStateMachine;
        private App.Zydesk.Features.Language.Config.LanguageConfig langconf;
        private UserBaseProvider userbaseprovider;
        /// <summary>
        /// Lookups waiting for a click, keyed by call tag (ZyTag, or CallbackZytag for callback
        /// calls). Lookup threads write to it while state machine handlers and ClickLookup read or
        /// remove entries, which is why it is a concurrent dictionary. A newer lookup for the same
        /// tag replaces the older one.
        /// </summary>
        private ConcurrentDictionary<string, LookupData> ClickActionMap;
        private Brivevan.Cs.Lib.Data.Device.ITargetFormatter formatter = null;
        private ZydeskForm mainform;
        /// <summary>
        /// Zendesk user id of the own user, looked up once by email. It stays null until a search
        /// succeeds, so a failed search is retried on the next Zendesk lookup.
        /// </summary>
        private string zenDeskAgentId;
        /// <summary>
        /// Ticket URL produced for the channel named in zenDeskLastZyTag; null when creation failed
        /// or was skipped.
        /// </summary>
        private string lastTicketUrl;
        /// <summary>
        /// Tag of the channel the last Zendesk lookup handled; a repeated lookup for the same tag
        /// reuses lastTicketUrl instead of creating another ticket.
        /// </summary>
        private string zenDeskLastZyTag;
        /// <summary>
        /// Tag of a callback whose waiting lookup OnStateChanged removes once the state no longer
        /// handles a callback; empty means there is nothing to remove.
        /// </summary>
        private string callbackZyTag = "";

        /// Constructor
        public cCallerLookup()
            : base(FeatureLicense.CallerLookup) {
            // Declares the backend and feature components this one depends on; Init fetches them
            // back by the same types through GetArgument, so every type read there must be
            // declared here.
            RequireBackendComponent<App.Zydesk.Features.Language.Config.LanguageConfig, App.Zydesk.Features.Language.Components.cLanguageConfig>();
            RequireBackendComponent<UserBaseProvider, App.Zydesk.Features.User.Components.cUserBaseProvider>();
            RequireFeatureComponent<StateMachine.StateMachine, Plugins.Switch.Components.cNewStateMachine>();
            RequireFeatureComponent<Config.SwitchConfig, cSwitchConfig>();
            RequireFeatureComponent<cCallerLookupBlacklist, cCallerLookupBlacklist>();
            RequireFeatureComponent<Config.Stringformatting, cStringformatting>();
            RequireFeatureComponent<IZydeskForm, App.Zydesk.Features.MainForm.Components.cIZydeskForm>();
        }

        /// <inheritdoc/>
        protected override void Init(out cCallerLookup data) {
            // The component is its own data object.
            data = this;
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            config = GetArgument<Config.SwitchConfig>();
            userbaseprovider = GetArgument<UserBaseProvider>();
            langconf = GetArgument<App.Zydesk.Features.Language.Config.LanguageConfig>();
            formatter = GetArgument<Config.Stringformatting>();
            // The as cast yields null when the form is not a ZydeskForm; the form is used only as
            // the DDE client's synchronizing object.
            mainform = GetArgument<IZydeskForm>() as ZydeskForm;

            // The map is created before the handlers are attached, so no event can reach a null
            // map.
            ClickActionMap = new ConcurrentDictionary<string, LookupData>();
            newStateMachine.RequestLookup += OnRequestLookup;
            newStateMachine.ChannelsChanged += OnChannelsChanged;
            newStateMachine.StateChanged += OnStateChanged;
        }

        private void OnStateChanged(object sender, StateMachine.StateMachineEvents.StateChangedEventArgs e)
        {
            // Acts only when the new state handles no callback and a callback tag was remembered;
            // the tag is cleared only if an entry was actually removed, so a missing entry leaves
            // it for the next state change.
            if (string.IsNullOrEmpty(e.State.HandlingCallback) && !string.IsNullOrEmpty(callbackZyTag))
            {
                LookupData data;
                if (ClickActionMap.TryRemove(callbackZyTag, out data))
                {
                    callbackZyTag = "";
                }
            }
        }

        private void OnRequestLookup(object sender, LookupEventsArgs e)
        {
            // The data is copied to a local before the thread starts, so the lambda holds this
            // lookup and not the event arguments.
            LookupData data = e.LookupData;
            // The lookup moves to a named thread, so slow DDE, COM, process or HTTP work does not
            // run on the thread that raised the event.
            Thread t = new Thread(() => DoLookup(data));
            t.Name = "LookupRequest";
            t.Start();
        }

        /// <summary>
        /// Dispatches one lookup by its Type, with the same rule for each type: a click-action
        /// lookup that was not clicked is parked in ClickActionMap under its ZyTag; otherwise it
        /// runs when clicked is true or AutoLookup is on. Example: ClickAction false and AutoLookup
        /// false with clicked false does nothing, while clicked true runs it. Null data, an unknown
        /// type, or a Type whose object is of another class does nothing.
        /// </summary>
        private void DoLookup(LookupData lookupData, bool clicked = false)
        {
            if (lookupData != null)
            {
                switch (lookupData.Type)
                {
                    case LookupType.DDE_BASED_LOOKUP:
                        DdeLookupData ddeLookup = lookupData as DdeLookupData;

                        if (ddeLookup != null)
                        {
                            if (ddeLookup.ClickAction && !clicked)
                            {
                                // The update delegate returns the new lookup, so a later request
                                // for the same tag replaces the waiting one.
                                ClickActionMap.AddOrUpdate(ddeLookup.ZyTag, ddeLookup, (key, value) => ddeLookup);
                            }
                            else if (clicked || config.IConfig.AutoLookup)
                            {
                                // Reached for a click on a parked lookup, or for a lookup without
                                // ClickAction when AutoLookup is on.
                                RunDDERequest(ddeLookup);
                            }
                        }
                        break;
                    case LookupType.DLL_BASED_LOOKUP:
                        DllLookupData dllLookup = lookupData as DllLookupData;

                        if (dllLookup != null)
                        {
                            if (dllLookup.ClickAction && !clicked)
                            {
                                ClickActionMap.AddOrUpdate(dllLookup.ZyTag, dllLookup, (key, value) => dllLookup);
                            }
                            else if (clicked || config.IConfig.AutoLookup)
                            {
                                RunDllLookup(dllLookup);
                            }
                        }
                        break;
                    case LookupType.CMD_BASED_LOOKUP:
                        CmdLookupData cmdLookup = lookupData as CmdLookupData;

                        if (cmdLookup != null)
                        {
                            if (cmdLookup.ClickAction && !clicked)
                            {
                                ClickActionMap.AddOrUpdate(cmdLookup.ZyTag, cmdLookup, (key, value) => cmdLookup);
                            }
                            else
                            {
                                if (clicked || config.IConfig.AutoLookup)
                                {
                                    RunCommand(cmdLookup);
                                }
                            }
                        }
                        break;
                    case LookupType.URL_BASED_LOOKUP:
                        UrlLookupData urlLookup = lookupData as UrlLookupData;

                        if (urlLookup != null)
                        {
                            if (urlLookup.ClickAction && !clicked)
                            {
                                ClickActionMap.AddOrUpdate(urlLookup.ZyTag, urlLookup, (key, value) => urlLookup);
                            }
                            else if (clicked || config.IConfig.AutoLookup)
                            {
                                OpenUrl(urlLookup);
                            }
                        }
                        break;

                    case LookupType.ZENDESK_LOOKUP:
                        ZendeskLookupData zendeskLookup = lookupData as ZendeskLookupData;

                        if(zendeskLookup != null)
                        {
                            if(zendeskLookup.ClickAction && !clicked)
                            {
                                ClickActionMap.AddOrUpdate(zendeskLookup.ZyTag, zendeskLookup, (key, value) => zendeskLookup);
                            }
                            else 
                            { 
                                if(clicked || config.IConfig.AutoLookup)
                                {
                                    ZenDeskLookup(zendeskLookup);
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Do a lookup based on the channel data, used e.g when clicking on an agent from the AgentMonitor
        /// </summary>
        /// <param name="channelData"></param>
        public void ClickLookup(ChannelData channelData)
        {
            LookupData lookupData;
            // A found lookup runs whatever its ClickAction flag and AutoLookup say, on its own
            // thread like requested ones. The entry is read, not removed, so clicking again runs
            // the lookup again.
            if(HasLookup(out lookupData, channelData))
            {
                Thread t = new Thread(() => DoLookup(lookupData, true));
                t.Name = "LookupRequest";
                t.Start();
            }
            else
            {
                Log.LogWarningLowLevel(logId, "Unable to find LookupData");
            }
        }
        /// <summary>
        /// For a callback call, the lookup stored under the callback tag wins; otherwise, or when
        /// nothing is stored there, the call's own ZyTag is tried. A null channel gives false with
        /// a null result.
        /// </summary>
        public bool HasLookup(out LookupData lookupDataOut, ChannelData channel)
        {
            if (channel != null)
            {
                LookupData lookupData;
                if(channel.IsCallbackCall)
                {
                    if (ClickActionMap.TryGetValue(channel.CallbackZytag, out lookupData))
                    {
                        lookupDataOut = lookupData;
                        return true;
                    }
                }
                Log.LogOkLowLevel(logId, $"HasLookup. channel.QueueDigits = {channel.QueueDigits}");
                if (ClickActionMap.TryGetValue(channel.ZyTag, out lookupData))
                {
                    lookupDataOut = lookupData;
                    return true;
                }
            }

            lookupDataOut = null;
            return false;
        }
        /// <summary>
        /// Same search as the overload above, without returning the data or logging.
        /// </summary>
        public bool HasLookup(ChannelData channel)
        {
            if (channel != null)
            {
                LookupData lookupData;
                if (channel.IsCallbackCall)
                {
                    if (ClickActionMap.TryGetValue(channel.CallbackZytag, out lookupData))
                    {
                        return true;
                    }
                }

                if (ClickActionMap.TryGetValue(channel.ZyTag, out lookupData))
                {
                    return true;
                }
            }

            return false;
        }

        private void OnChannelsChanged(object sender, global::StateMachine.StateMachineEvents.ChannelsChangedEventArgs e)
        {
            // Only Removed events are handled, and only for channels this client owns; other event
            // types leave the map untouched.
            switch (e.EventType)
            {
                case global::StateMachine.StateMachineEvents.ChannelEventType.Removed:
                    foreach (ChannelData channel in e.Channels)
                    {
                        if (channel.IsOwner)
                        {
                            LookupData lookupData;
                            if (!channel.IsCallbackCall)
                            {
                                ClickActionMap.TryRemove(channel.ZyTag, out lookupData);
                            }
                            else
                            {
                                // The channel's own entry is dropped in both branches. For a
                                // callback call, the entry under the callback tag is dropped only
                                // when the state machine is no longer handling a callback, so a
                                // running callback keeps its click lookup.
                                ClickActionMap.TryRemove(channel.ZyTag, out lookupData);
                                if (string.IsNullOrEmpty(newStateMachine.CurrentState.HandlingCallback))
                                {
                                    ClickActionMap.TryRemove(channel.CallbackZytag, out lookupData);
                                }
                            }
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Creates at most one ticket for consecutive lookups on the same channel. Credentials come
        /// from the lookup's Url and the channel from the state machine by ZyTag. If the tag
        /// matches the last one handled, the stored URL is reused. Otherwise the own agent id is
        /// found if not yet known, the requester is found or created from the caller number, and a
        /// voice ticket is created and assigned to the agent. Nothing happens when the credentials
        /// cannot be parsed or the channel is gone.
        /// </summary>
        private void ZenDeskLookup(ZendeskLookupData lookupData)
        {
            if(lookupData != null)
            {
                string username;
                string token;
                string baseUrl;

                if(ExtractZenDeskCredentials(lookupData.Url, out username, out token, out baseUrl))
                {
                    ChannelData channel;
                    if(newStateMachine.GetChannel(lookupData.ZyTag, out channel))
                    {
                        string ticketUrl = null;

                        if(zenDeskLastZyTag == channel.ZyTag)
                        {
                            ticketUrl = lastTicketUrl;
                        }
                        else
                        {
                            // The tag is recorded before any request, so a failed attempt is not
                            // repeated for the same channel; lastTicketUrl then holds null.
                            zenDeskLastZyTag = channel.ZyTag;
                            
                            if(zenDeskAgentId == null)
                            {
                                // Searching for own user id which is stored as a member
                                string me = userbaseprovider.OwnUser.Smtp;
                                // Searches Zendesk users by the own user's email address.
                                zenDeskAgentId = FindZenDeskUserId(baseUrl, username, me, token);
                            }

                            string requesterID = null;

                            // Without an agent id no ticket is created and lastTicketUrl becomes
                            // null.
                            if (!string.IsNullOrEmpty(zenDeskAgentId))
                            {
                                // An anonymous caller, compared without regard to case, gets a
                                // ticket with no requester search or creation.
                                if (channel.Extension.ToLower() == "anonymous")
                                {
                                    ticketUrl = CreateTicket(zenDeskAgentId, baseUrl, username, token, null, null, channel.ToExtension, channel.CallTime, 
                                        userbaseprovider.OwnUser.DisplayName);
                                }
                                else
                                {
                                    // Find or Create requester for caller number
                                    requesterID = GetRequester(baseUrl, username, token, channel.Extension);
                                    // Create ticket
                                    if (requesterID != null)
                                    {
                                        ticketUrl = CreateTicket(zenDeskAgentId, baseUrl, username, token, requesterID, channel.Extension, channel.ToExtension, channel.CallTime,
                                            userbaseprovider.OwnUser.DisplayName);
                                    }
                                }
                            }

                            lastTicketUrl = ticketUrl;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Since we can't send url parameters when launching the Zendesk URL, we're passing the credentials as a part of a bogus url and extract them here
        /// url = "zendesk:(base64EncodedUsername):(base64EncodedToken)@companyname.zendesk.com";
        /// baseUrl = $"https://{companyname}.zendesk.com/api/v2/";
        /// </summary>
        /// <param name="url"></param>
        /// <param name="username"></param>
        /// <param name="token"></param>
        /// <param name="baseUrl"></param>
        /// <returns></returns>
        private bool ExtractZenDeskCredentials(string url, out string username, out string token, out string baseUrl)
        {
            try
            {
                int zenDeskStringIndex = url.IndexOf(":", 6);
                if (zenDeskStringIndex < 0)
                {
                    Log.LogWarningLowLevel(logId, $"No ZenDesk username given: {url}");
                    token = username = baseUrl = null;
                    return false;
                }

                int atStringIndex = url.IndexOf("@", zenDeskStringIndex);
                if (atStringIndex < 0)
                {
                    Log.LogWarningLowLevel(logId, $"Malformed ZenDesk url: {url}");
                    token = username = baseUrl = null;
                    return false;
                }
                

                username = url.Substring(6, zenDeskStringIndex - 6);
                token = url.Substring(zenDeskStringIndex+1, atStringIndex - zenDeskStringIndex - 1);
                baseUrl = "https://" + url.Substring(atStringIndex+1);

                // Both parts are decoded from Base64 as UTF-8. Invalid Base64 or a null url
                // throws, and the catch turns that into false with all three outputs null.
                username = Encoding.UTF8.GetString(Convert.FromBase64String(username));
                token = Encoding.UTF8.GetString(Convert.FromBase64String(token));
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, $"Could not extract username and token from url ({url})", e);
                token = username = baseUrl = null;
                return false;

            }
            return true;
        }

        /// <summary>
        /// Shows the creted ticket URL in Chrome if installed, otherwise uses default browser
        /// </summary>
        private void ShowZenDeskTicket(string url)
        {
            try
            {
                Process zendeskProcess = new Process();
                // If a path is registered for chrome.exe, the URL opens through it with --app;
                // otherwise the URL itself is started as the process. Start failures are logged,
                // not thrown.
                string chromePath = GetChromePath();


                if (chromePath == null)
                {
                    zendeskProcess.StartInfo = new ProcessStartInfo(url);
                }
                else
                {
                    zendeskProcess.StartInfo = new ProcessStartInfo(chromePath, $"--app={url}");
                }
                zendeskProcess.Start();

            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, $"LookupRequest. Could not connect with url ({url})", e);
            }
        }



        /// <summary>
        /// Checks the Chrome installation path in the registry
        /// </summary>
        /// <remarks>
        /// http://stackoverflow.com/a/16384396
        /// </remarks>
        private string GetChromePath()
        {
            // Reads the default value of the App Paths key for chrome.exe, which by Windows
            // convention holds the executable's full path; a missing key yields null.
            RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\chrome.exe");
            if (rk == null)
                return null;
            return rk.GetValue(null).ToString();
        }

        /// <summary>
        /// Gets the Zendesk id given an agents email
        /// </summary>
        /// <param name="lookupName"></param>
        /// <returns></returns>
        private string FindZenDeskUserId(string baseUrl, string username, string lookupName, string token)
        {
            // Used both for the agent's email and for a caller number, which are placed into the
            // search query as given.
            string url = $"{baseUrl}/api/v2/users/search.json?query={lookupName}";
            WebRequest findUserRequest = WebRequest.Create(url);
            findUserRequest.Method = "GET";

            // Setting the credentials (email + "/token", api token)
            findUserRequest.Credentials = new NetworkCredential(username + "/token", token);

            // get response
            try
            {
                HttpWebResponse response = (HttpWebResponse)findUserRequest.GetResponse();
                string jsonResponse = (new StreamReader(response.GetResponseStream())).ReadToEnd();
                JObject searchResult = JObject.Parse(jsonResponse);

                // Returns null when the reply lacks a users array or the array is empty; with
                // several matches the first one is used.
                JArray users = searchResult["users"] as JArray;
                if (users == null || users.Count == 0)
                {
                    Log.LogWarningLowLevel(logId, $"Could not find ZenDesk user. Response was: {jsonResponse}");
                    return null;
                }

                if (users.Count > 1)
                {
                    Log.LogWarningLowLevel(logId, $"{users.Count} users found, returning first.");
                }

                JObject firstUser = users[0] as JObject;

                // The numeric id is returned as text. A network error, an HTTP error status
                // (GetResponse throws WebException) or a parse failure lands in the catch and
                // gives null.
                string idAsString = firstUser.GetValue("id").ToString();

                return idAsString;
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, $"Could not find ZenDesk user. Tried to contact {url}", e);
            }
            return null;
        }

        /// <summary>
        /// Tries to find a caller number, if none is found, a new user is created.
        /// </summary>
        private string GetRequester(string baseUrl, string username, string token, string callerNumber)
        {
            // A failed search and an empty result both return null, so either case leads to
            // creating a new user; the result is null only if creation fails too.
            string requesterID = FindZenDeskUserId(baseUrl, username, callerNumber, token);

            if(requesterID == null)
            {
                Log.LogOkLowLevel(logId, $"No user found for {callerNumber}, creating new user");
                requesterID = CreateRequester(baseUrl, username, token, callerNumber);
            }
            else
            {
                Log.LogOkLowLevel(logId, $"Existing user found for {callerNumber}: {requesterID}");
            }

            return requesterID;
        }

        /// <summary>
        /// Creates a new user with caller number as both name and phone
        /// </summary>
        /// <param name="callerNumber"></param>
        /// <returns></returns>
        private string CreateRequester(string baseUrl, string username, string token, string callerNumber)
        {
            // Posts {"user":{"name":number,"primary":true,"phone":number,"verified":true}} to the
            // users endpoint and returns the new id as text, or null on any failure.
            string url = $"{baseUrl}/api/v2/users.json";
            var newRequesterRequest = (HttpWebRequest)WebRequest.Create(url);
            newRequesterRequest.Method = "POST";
            newRequesterRequest.ContentType = "application/json";
            newRequesterRequest.Credentials = new NetworkCredential(username + "/token", token);
            newRequesterRequest.Accept = "application/json";

            JObject userObject = new JObject();
            JObject userData = new JObject();

            userData.Add("name", callerNumber);
            userData.Add("primary", true);
            userData.Add("phone", callerNumber);
            userData.Add("verified", true);

            userObject.Add("user", userData);

            // Line breaks of the indented JSON are removed. ContentLength is set from the encoded
            // bytes before the body is written, and the written body must be exactly that long.
            string json = userObject.ToString().Replace("\r\n", "");
            byte[] data = Encoding.ASCII.GetBytes(json);
            newRequesterRequest.ContentLength = data.Length;

            // Write the data to the request stream.
            try
            {
                using (Stream newRequesterStream = newRequesterRequest.GetRequestStream())
                {
                    newRequesterStream.Write(data, 0, data.Length);
                    newRequesterStream.Flush();
                }

                HttpWebResponse newRequesterResponse = (HttpWebResponse)newRequesterRequest.GetResponse();
                string jsonResponse = (new StreamReader(newRequesterResponse.GetResponseStream())).ReadToEnd();
                JObject newCaller = JObject.Parse(jsonResponse);

                // A reply without a user object makes GetValue throw on null, which ends in the
                // catch with a null result.
                JObject userResponse = newCaller["user"] as JObject;
                string idAsString = userResponse.GetValue("id").ToString();

                return idAsString;
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, $"Could not create ZenDesk ticket. Tried to contact {url} with data:{Environment.NewLine}{userObject}", e);
            }
            return null;
        }

                /// <summary>
        /// Creates a ticket from a given number to a number.
        /// Assigns the ticket to a user and adds a comment.
        /// Returns a url to the ticket.
        /// </summary>
        /// <param name="agentId"></param>
        /// <param name="baseUrl"></param>
        /// <param name="username"></param>
        /// <param name="token"></param>
        /// <param name="callerNumber"></param>
        /// <param name="calledNumber"></param>
        /// <param name="callTime"></param>
        /// <param name="agentName"></param>
        /// <returns></returns>
        private string CreateTicket(string agentId, string baseUrl, string username, string token, string requesterID, string callerNumber, string calledNumber, DateTime callTime, string agentName)
        {
            // Posts to the voice channel tickets endpoint with the same token credentials as the
            // user calls; the ticket is assigned to agentId.
            string url = $"{baseUrl}/api/v2/channels/voice/tickets.json";
            var newTicketRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
            newTicketRequest.Method = "POST";
            newTicketRequest.ContentType = "application/json";
            newTicketRequest.Credentials = new NetworkCredential(username + "/token", token);
            newTicketRequest.Accept = "application/json";

            JObject requestObject = new JObject();
            JObject ticketObject = new JObject();

            ticketObject.Add("via_id", 45);
            ticketObject.Add("assignee_id", agentId);
            
            // A null requesterID marks an anonymous call: the ticket carries an inline requester
            // named Anonymous and has no from or to. Otherwise the subject names the caller, from
            // and to are set, and the existing requester id is linked.
            if (requesterID == null)
            {
                ticketObject.Add("subject", "Inbound call from: Anonymous");
                JObject requester = new JObject();
                requester.Add("name", "Anonymous");
                ticketObject.Add("requester", requester);
            }
            else
            {
                ticketObject.Add("subject", "Inbound call from: " + callerNumber);
                ticketObject.Add("from", callerNumber);
                ticketObject.Add("to", calledNumber);
                ticketObject.Add("requester_id", requesterID);
            }

            // Comment
            JObject commentObject = new JObject();
            // Private comment listing caller, called number, the local time when the ticket is
            // built (formatted dd-MM-yyyy HH:mm:ss) and the agent's display name.
            commentObject.Add("body", $"Incoming call from: {callerNumber}\r\nIncoming call to: {calledNumber}" +
                $"\r\nDate and time: {DateTime.Now.ToString("dd-MM-yyyy HH:mm:ss")}\r\nAgent: {agentName}");
            commentObject.Add("public", false);
            ticketObject.Add("comment", commentObject);

            requestObject.Add("ticket", ticketObject);

            //https://developer.zendesk.com/rest_api/docs/core/ticket_sharing_agreements
            requestObject.Add("display_to_agent", agentId);

            // Serialize
            string json = requestObject.ToString().Replace("\r\n", "");

            // Write the data to the request stream.
            Byte[] data = Encoding.UTF8.GetBytes(json);
            // The body is UTF-8 encoded, and ContentLength must equal the byte count written
            // below.
            newTicketRequest.ContentLength = data.Length;

            try
            {
                using (Stream newTicketStream = newTicketRequest.GetRequestStream())
                {
                    newTicketStream.Write(data, 0, data.Length);
                    newTicketStream.Flush();
                }

                HttpWebResponse newTicketResponse = (HttpWebResponse)newTicketRequest.GetResponse();
                string jsonResponse = (new StreamReader(newTicketResponse.GetResponseStream())).ReadToEnd();
                JObject newTicket = JObject.Parse(jsonResponse);

                JObject ticketResponse = newTicket["ticket"] as JObject;
                // The result is the agent view of the new ticket, e.g. id 123 gives
                // baseUrl/agent/tickets/123. A reply without a ticket object throws on null and is
                // logged, returning null.
                string idAsString = ticketResponse.GetValue("id")?.ToString();

                string ticketUrl = $"{baseUrl}/agent/tickets/{idAsString}";
                return ticketUrl;
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, $"Could not create ZenDesk ticket. Tried to contact {url} with data:{Environment.NewLine}{requestObject}", e);            
            }

            return null;
        }

        /// <summary>
        /// Open an url
        /// </summary>
        private void OpenUrl(UrlLookupData lookup)
        {
            // The URL is started as a process file name. A null lookup gives an empty string,
            // whose start throws and is logged.
            var url = lookup?.Url ?? "";

            Log.LogOkTopLevel(logId, "LookupRequest. Starting process: " + url);
            try
            {
                Process urlProcess = new Process();
                urlProcess.StartInfo = new ProcessStartInfo(url);
                urlProcess.Start();
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, "LookupRequest. Could not connect with url (" + url + ")", e);
            }
        }

        /// <summary>
        /// Splits the command line into directory, file name and arguments. A leading quote marks a
        /// quoted path, e.g. "C:\Tools\find.exe" 123 gives directory C:\Tools, file find.exe and
        /// argument 123. Unquoted, the first space separates path from arguments; with no space,
        /// the whole text is the file and no directory is set.
        /// </summary>
        private void RunCommand(CmdLookupData cmdLookup)
        {
            var Cmd = cmdLookup?.Command ?? "";
            Cmd = Cmd.Trim();
            int idx = 0;
            var CmdFile = Cmd;
            string CmdPath = "";
            string CmdParam = "";

            if(Cmd.Length > 0 && Cmd[0]== '\"')
            {
                // The search for the closing quote starts at index 2, so the quoted path holds at
                // least one character; a missing closing quote aborts with an error log.
                idx = Cmd.IndexOf('\"', 2);
                if(idx < 0)
                {
                    Log.LogErrorLowLevel(logId, string.Format("LookupRequest. Error in command (missing end quote): {0}", Cmd));
                    return;
                }
                string path = Cmd.Substring(1, idx-1);
                CmdFile = System.IO.Path.GetFileName(path);
                CmdPath = System.IO.Path.GetDirectoryName(path);
                if(Cmd.Length > idx+1)
                {                
                    CmdParam = Cmd.Substring(idx+1, Cmd.Length-(idx+1)).Trim();
                }
            }
            else
            {
                // A space at index 0 cannot occur after Trim, so idx > 0 means a space was found.
                idx = Cmd.IndexOf(" ", 0);
                if (idx > 0)
                {
                    string path = Cmd.Substring(0, idx);
                    CmdFile = System.IO.Path.GetFileName(path);
                    CmdPath = System.IO.Path.GetDirectoryName(path);
                    CmdParam = Cmd.Substring(idx + 1, Cmd.Length - (idx + 1));
                }
            }
            if (CmdParam.Length>0)
            {
                // All quote characters at either end of the arguments are stripped, e.g. "a b"
                // becomes a b.
                CmdParam = CmdParam.Trim( '\"');
            }


            Log.LogOkTopLevel(logId, string.Format("LookupRequest. cmd path = {0}, cmd = {1}, arg = {2}", CmdPath, CmdFile, CmdParam));

            try
            {
                ProcessStartInfo info = new ProcessStartInfo();
                info.FileName = CmdFile;
                // The file name is started with the split-off directory as its working directory
                // instead of as part of the file name.
                info.WorkingDirectory = CmdPath;
                info.Arguments = CmdParam;

                Process.Start(info);
            }
            catch (Exception e)
            {
                Log.LogExceptionTopLevel(logId, string.Format("LookupRequest. Could not excecute: cmd path = {0}, cmd = {1}, arg = {2}", CmdPath, CmdFile, CmdParam), e);
            }
        }

        /// <summary>
        /// run a ddê lookup request
        /// </summary>
        /// <param name="lookup"></param>
        private void RunDDERequest(DdeLookupData lookup)
        {
            // Opens a DDE conversation with the lookup's application and topic, sends each
            // '&'-separated part of Message, then disconnects. Without a DdeObject each part is
            // run as an Execute command; with one, each part is poked into that item. Parts are
            // sent null-terminated, e.g. "A&B" sends A and then B, each followed by a null
            // character.
            if (lookup != null)
            {
                string LookupString = lookup.Message ?? "";

                if (!string.IsNullOrEmpty(LookupString))
                { 
                    try
                    {
                        // The main form is passed as the client's synchronizing object, and each
                        // lookup opens its own conversation.
                        DdeClient dde = new DdeClient(lookup.DdeApplication, lookup.DdeTopic, mainform);
                        dde.Connect();

                        string Object = lookup.DdeObject;
                        string[] Commands = LookupString.Split('&'); // more than one command could be separated by &
                        foreach (string LookupReq in Commands)
                        {
                            if (string.IsNullOrEmpty(Object))
                            {
                                Log.LogOkTopLevel(logId, string.Format("LookupRequest. Execute DDE command: {0}", LookupReq));
                                dde.Execute(LookupReq + "\0", 4000); //"4000": used by excel etc to wake up and start the ddeServer process 
                            }
                            else
                            {
                                Log.LogOkTopLevel(logId, string.Format("LookupRequest. Poke DDE DDEobject: {0}, command: {1}", Object, LookupReq));
                                dde.Poke(Object, LookupReq + "\0", 4000); //"4000": used by excel etc to wake up and start the ddeServer process 
                            }
                        }
                        dde.Disconnect();
                    }
                    catch (DdeException dde_ex)
                    {
                        // DDE-specific failures are caught first and logged apart from other
                        // failures; neither is rethrown.
                        Log.LogExceptionTopLevel(logId, $"LookupRequest. Dde error:", dde_ex);
                    }
                    catch (Exception e)
                    {
                        Log.LogExceptionTopLevel(logId, $"LookupRequest. Could not connect with dde!", e);
                    }
                }
                else
                {
                    Log.LogWarningLowLevel(logId, string.Format("LookupRequest. Lookup request aborted - lookup string empty. LookupType = {0}", "DDE Lookup."));
                }
            }
            else
            {
                Log.LogWarningLowLevel(logId, "LookupRequest. Lookup request aborted - invalid lookup data. LookupType = DDE");
            }
        }

        private void RunDllLookup(DllLookupData lookupData)
        {
            // The single argument passed to the COM Send method.
            object[] parameter = new object[1];
            parameter[0] = lookupData.DllParameter;

            try
            {
                // Resolves the COM class registered under DllName as a ProgID; throwOnError is
                // true, so an unregistered name throws instead of returning null.
                Type Type = Type.GetTypeFromProgID(lookupData.DllName, true);
                Object Obj = Activator.CreateInstance(Type);

                // Calls Send late-bound on the new instance, with DllParameter as the only
                // argument.
                Type.InvokeMember("Send", BindingFlags.InvokeMethod, null, Obj, parameter);

                Log.LogOkTopLevel(logId, $"LookupRequest. Execute: dllName = {lookupData.DllName}, request = {parameter[0]}");
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // A COM failure is also shown to the user in a message box, with texts from the
                // language configuration; other failures are only logged.
                langconf.EntryString(LanguageIdentifiers.Dll_Import_Error_COM);
                MdiMessageBox.Show(langconf.EntryString(LanguageIdentifiers.Dll_Import_Error_COM), langconf.EntryString(LanguageIdentifiers.DLLBasedLookup));
                Log.LogExceptionLowLevel(logId, $"LookupRequest (COMException), dllName = {lookupData.DllName}, request = {parameter[0]}", e);
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel(logId, $"LookupRequest, dllName = {lookupData.DllName}, request = {parameter[0]}", e);
            }
        }
    }
}
