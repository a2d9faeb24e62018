/*
 * Connects to a running Lync client and embeds its conversation windows into panels supplied by a
 * host UI, keyed by the conversation id string. The constructor tries to connect at once on a
 * worker thread, and a one-shot 20 second timer repeats the attempt until the client is signed in.
 * Once connected, conversations that are added or become Active are stored in a shared
 * id-to-Conversation map and announced through NewConversationEvent. The host then passes a panel
 * handle to DockWindowPanelHandle, which docks at once or waits for the window to become visible.
 * Incoming messages, window attention and size requests, removals and client loss or recovery are
 * forwarded as events, while InsertMessage, EndChat, RedockConversation and IsDocked work on the
 * same map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Lync.Model;
using Microsoft.Lync.Model.Conversation;
using Microsoft.Lync.Model.Extensibility;
using System.Timers;
using System.Threading;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.SwitchChat
{
    /// <summary>
    /// Every public method finds its conversation in myNewConversation by the value of
    /// ConversationProperty.Id, so a conversation must have been announced through
    /// NewConversationEvent before it can be docked, messaged or ended.
    /// </summary>
    class ChatLyncDockHandler
    {
        /// <summary>
        /// Assigned by GetLyncClient on its worker thread and read by IsConnected. EndChat sets it
        /// to null before reconnecting.
        /// </summary>
        private LyncClient myLyncClient;
        /// <summary>
        /// Taken from LyncClient.GetAutomation in InitLyncEvents and used to find the
        /// ConversationWindow of a conversation. It stays null until the first successful connect.
        /// </summary>
        private Automation myAutomation;
        /// <summary>
        /// Writing this public field directly skips the LastMessageUpdated notification that the
        /// property raises.
        /// </summary>
        public DateTime lastmessagereceived = DateTime.MinValue;
        /// <summary>
        /// Filled by ConversationManager_ConversationAdded and Conversation_StateChanged, and
        /// pruned by ConversationManager_ConversationRemoved and EndChat. A reconnect does not
        /// clear it.
        /// </summary>
        private Dictionary<string, Conversation> myNewConversation = new Dictionary<string, Conversation>();
        /// <summary>
        /// The setter raises LastMessageUpdated on every assignment, even when the new time equals
        /// the old one.
        /// </summary>
        public DateTime LastMessageReceived
        {
            get { return lastmessagereceived; }
            set 
            { 
                lastmessagereceived = value; 
                    if (LastMessageUpdated != null)
                {
                    LastMessageUpdated(this, EventArgs.Empty);
                }
            }
        }


        /// <summary>
        /// The self argument is the IsSelf flag of the participant whose modality raised the
        /// message, so it is true for the local user's own messages.
        /// </summary>
        public delegate void MessageReceivedDelegate(string conversationId,bool self);
        public event MessageReceivedDelegate MessageReceivedEvent;
        public delegate void NewConversationDelegate(string conversationId);
        public event NewConversationDelegate NewConversationEvent;
        public delegate void ConversationWindowNeedsAttentionDelegate(string conversationId);
        public event ConversationWindowNeedsAttentionDelegate ConversationWindowNeedsAttentionEvent;
        /// <summary>
        /// The height and width are the minimum window size that Lync reports for the docked
        /// window.
        /// </summary>
        public delegate void ConversationWindowNeedsSizeChangeDelegate(string conversationId, float height, float width);
        public event ConversationWindowNeedsSizeChangeDelegate ConversationWindowNeedsSizeChangedEvent;
        public delegate void ConversationRemovedDelegate(string conversationId);
        public event ConversationRemovedDelegate ConversationRemoveEvent;
        public event EventHandler LastMessageUpdated;
        /// <summary>
        /// Raised after a dock request has been handled, whether immediate or deferred, and the
        /// instant message modality has been accepted.
        /// </summary>
        public event NewConversationDelegate NewConversationDockedEvent;

        public event EventHandler LyncClientLost;
        public event EventHandler LyncClientFound;
        /// <summary>
        /// Affects only logging: a failed client lookup is logged as a warning when Lync is
        /// reported as installed.
        /// </summary>
        private bool lyncInstalled = false;

        /// <summary>
        /// Holds panel handles by conversation id so Win_StateChanged can finish a deferred dock.
        /// Only EndChat removes entries.
        /// </summary>
        private Dictionary<string, IntPtr> conversationWindowDockHandlesMap = new Dictionary<string, IntPtr>();

        /// <summary>
        /// This is the deferred half of DockWindowPanelHandle. Any state other than Visible is
        /// ignored and the handler stays attached; on Visible it docks to the stored handle, then
        /// detaches so that a later hide and show does not redock.
        /// </summary>
        private void Win_StateChanged(object sender, ConversationWindowStateChangedEventArgs e)
        {
            bool needsDocking = e.NewState == ConversationWindowState.Visible;

            if (needsDocking)
            {
                var win = ((ConversationWindow)sender);

                // The id is null when the window has no conversation or the property is absent. In
                // that case the map lookup is skipped and the error branch logs the failure.
                string conversationId = win.Conversation?.Properties[ConversationProperty.Id]?.ToString();
                IntPtr panelHandle = IntPtr.Zero;
                bool ok = conversationId != null
                    ? conversationWindowDockHandlesMap.TryGetValue(conversationId, out panelHandle)
                    : false;

                if (ok)
                {
                    win.Dock(panelHandle);
                    Log.LogOkLowLevel("ChatLyncDocHandler", $"Win_StateChanged, conversation window on {win.Handle} getting docked to panelhandle: {panelHandle}");
                }
                else
                {
                    Log.LogErrorLowLevel("ChatLyncDocHandler", $"Win_StateChanged, Failed to find panelHandle for conversation window on {win.Handle}");
                }

                //Unsubscribe (event is added according to need in e.g Dockwindowpanelhandle)
                win.StateChanged -= Win_StateChanged;
            }
        }
    

        /// <summary>
        /// Needs the id to be in myNewConversation already; an unknown id is logged and nothing
        /// else happens. It attaches the attention and size handlers, records the handle, docks now
        /// or waits for visibility, accepts the instant message modality and raises
        /// NewConversationDockedEvent. A LyncClientException at any step is logged and skips the
        /// remaining steps.
        /// </summary>
        public void DockWindowPanelHandle(string ConversationId, IntPtr PanelHandle)
        {
            if (!myNewConversation.TryGetValue(ConversationId, out var conversation))
            { 
                Log.LogErrorLowLevel("ChatLyncDocHandler", $"DockWindowPanelHandle Failed to dock the chat window! Conversation: {ConversationId} Parent: {PanelHandle.ToString()}");
                return;
            }

            try
            {
                var win = myAutomation.GetConversationWindow(conversation);
                win.NeedsAttention += cw_NeedsAttention;
                win.NeedsSizeChange += cw_NeedsSizeChange;
                Log.LogOkLowLevel("ChatLyncDocHandler", $"DockWindowPanelHandle, about to dock lync conversation with ID:{ConversationId} on panelhandle: {PanelHandle.ToString()}");

                // A window that is not visible yet is not docked here. Its handle is stored, and
                // Win_StateChanged docks it once the window turns Visible.
                if (win.State != ConversationWindowState.Visible)
                {
                    Log.LogOkLowLevel("ChatLyncDocHandler", $"DockWindowPanelHandle, conversation with ID:{ConversationId} on panelhandle: {PanelHandle.ToString()} not in right state to dock yet subscribing to state event for {win.Handle}");
                    conversationWindowDockHandlesMap[ConversationId] = PanelHandle;
                    win.StateChanged -= Win_StateChanged; //Make sure we don't add it twice
                    win.StateChanged += Win_StateChanged;
                }

                else
                {
                    conversationWindowDockHandlesMap[ConversationId] = PanelHandle;
                    Log.LogOkLowLevel("ChatLyncDocHandler", $"DockWindowPanelHandle, conversation window on {win.Handle} getting docked to panelhandle: {PanelHandle}");
                    win.Dock(PanelHandle);
                }
                
                // Runs in both branches, so the chat is accepted even while the actual dock still
                // waits for the window to show.
                conversation.Modalities[ModalityTypes.InstantMessage].Accept();

                if (NewConversationDockedEvent != null)
                {
                    NewConversationDockedEvent(ConversationId);
                }
            }
            catch (LyncClientException ex)
            {
                Log.LogExceptionLowLevel("ChatLyncDocHandler", $"DockWindowPanelHandle failed to dock the lync conversation", ex);
            }
        }

        /// <summary>
        /// Detaches the window handlers and undocks the window for a known id; an unknown id does
        /// nothing. Both maps keep their entries, so DockWindowPanelHandle can dock the
        /// conversation again.
        /// </summary>
        public void UndockWindowPanelHandle(string ConversationId, IntPtr PanelHandle)
        {
            if (myNewConversation.TryGetValue(ConversationId, out var conv))
            {
                var win = myAutomation.GetConversationWindow(conv);
                win.NeedsAttention -= cw_NeedsAttention;
                win.NeedsSizeChange -= cw_NeedsSizeChange;
                win.Undock();
            }
        }

        /// <summary>
        /// Forwards Lync's minimum size request to the host together with the conversation id.
        /// Without a subscriber, nothing is logged or forwarded.
        /// </summary>
        private void cw_NeedsSizeChange(object sender, ConversationWindowNeedsSizeChangeEventArgs e)
        {
            if (ConversationWindowNeedsSizeChangedEvent != null)
            {
                System.Console.WriteLine($"IMPORTANT: cw_NeedsSizeChange, Height = {e.MinimumWindowHeight}, width = {e.MinimumWindowWidth}, ParentWindow = {(sender as ConversationWindow).ParentWindow}");
                Log.LogOkLowLevel("ChatLyncDocHandler", $"Conversation with ID: {((ConversationWindow)sender).Conversation.Properties[ConversationProperty.Id].ToString()} requested a NeedsSizeChange with MinimumWindowHeight: {e.MinimumWindowHeight} and MinimumWindowWidth: {e.MinimumWindowWidth}");

                ConversationWindowNeedsSizeChangedEvent(((ConversationWindow)sender).Conversation.Properties[ConversationProperty.Id].ToString(), e.MinimumWindowHeight, e.MinimumWindowWidth);
            }
        }

        /// <summary>
        /// Forwards a flash or attention request from the docked window to the host as a
        /// conversation id.
        /// </summary>
        private void cw_NeedsAttention(object sender, ConversationWindowNeedsAttentionEventArgs e)
        {
            if (ConversationWindowNeedsAttentionEvent != null)
            {
                ConversationWindowNeedsAttentionEvent(((ConversationWindow)sender).Conversation.Properties[ConversationProperty.Id].ToString());
                Log.LogOkLowLevel("ChatLyncDocHandler", $"cw_NeedsAttention. id = {ConversationProperty.Id}");
            }
        }

        /// <summary>
        /// The whole handler is skipped when ConversationRemoveEvent has no subscriber, so the map
        /// is then not pruned. Exceptions during the lookup or in the subscriber are logged and
        /// swallowed.
        /// </summary>
        private void ConversationManager_ConversationRemoved(object sender, ConversationManagerEventArgs e)
        {
            if (ConversationRemoveEvent != null)
            {
                try
                {
                    int rmv = -100;
                    string id = "";
                    // The removed conversation is looked up in the manager's current collection.
                    // If it is no longer there, the id is taken from the conversation map instead.
                    rmv = ((ConversationManager)sender).Conversations.IndexOf(e.Conversation);
                    // IndexOf returns -1 when the conversation is no longer listed, so the id
                    // stays empty and the fallback runs.
                    if (rmv != -100 && rmv != -1)
                    {
                        id = ((ConversationManager)sender).Conversations[rmv].Properties[ConversationProperty.Id].ToString();
                    }
                    if (id == "")
                    {
                        // FirstOrDefault on a dictionary with no match yields a default pair whose
                        // Key is null, which the ?? turns into an empty string.
                        id = myNewConversation.FirstOrDefault(kv => kv.Value == e.Conversation).Key ?? "";
                    }
                    if (id != "")
                    {
                        myNewConversation.Remove(id);
                        Log.LogOkLowLevel("ChatLyncDocHandler", $"Conversation with ID: {id} removed");
                    }

                    // Raised even when neither lookup found the id, in which case subscribers
                    // receive an empty string.
                    ConversationRemoveEvent(id);
                }

                catch (Exception e1)
                {
                    Log.LogExceptionLowLevel("ChatLyncDocHandler", "ConversationRemoved error", e1);
                }
            }
        }

        /// <summary>
        /// Runs only when NewConversationEvent has a subscriber; otherwise the conversation is
        /// neither stored nor wired. For a stored conversation it adds a message hook for each
        /// participant added later, and hooks the conversation's state changes so a reactivation is
        /// announced again.
        /// </summary>
        private void ConversationManager_ConversationAdded(object sender, ConversationManagerEventArgs e)
        {
            if (NewConversationEvent != null)
            {
                string idSender = e.Conversation.Properties[ConversationProperty.StartedByUri]?.ToString();
                string id = e.Conversation.Properties[ConversationProperty.Id]?.ToString();

                if (id != "")
                {
                    Log.LogOkLowLevel("ChatLyncDocHandler", $"New Conversation added from: {idSender} With ID: {id}");
                    myNewConversation[id] = e.Conversation;
                    NewConversationEvent(id);

                    e.Conversation.ParticipantAdded += new EventHandler<ParticipantCollectionChangedEventArgs>((pSender, pEventArgs) =>
                    {
                        Modality imm = null;
                        // When the participant or its modalities are null, or it has no instant
                        // message modality, imm stays null and no message handler is attached.
                        pEventArgs?.Participant?.Modalities?.TryGetValue(ModalityTypes.InstantMessage, out imm);
                        if (imm != null)
                        {
                            ((InstantMessageModality)imm).InstantMessageReceived += imm_InstantMessageReceived;
                        }
                    });

                    e.Conversation.StateChanged += Conversation_StateChanged;
                }
            }
        }

        /// <summary>
        /// Fires only on a transition into Active, so repeated Active notifications do not repeat
        /// it. Because ConversationAdded has usually announced the id already, the host can receive
        /// NewConversationEvent more than once for the same id.
        /// </summary>
        private void Conversation_StateChanged(object sender, ConversationStateChangedEventArgs e)
        {
            // Check for conversation state change to active
            if (e.OldState != ConversationState.Active && e.NewState == ConversationState.Active)
            {
                var conv = sender as Conversation; 
                if (NewConversationEvent != null)
                {
                    string idSender = conv.Properties[ConversationProperty.StartedByUri].ToString();
                    string id = conv.Properties[ConversationProperty.Id].ToString();

                    if (id != "")
                    {
                        Log.LogOkLowLevel("ChatLyncDocHandler", $"Conversation state changed for id = {id}, from: {e.OldState} to: {e.NewState}");
                        myNewConversation[id] = conv;
                        NewConversationEvent(id);
                    }
                }
            }
        }

        /// <summary>
        /// Every received message, including the local user's own, updates LastMessageReceived with
        /// local time before the message is forwarded.
        /// </summary>
        private void imm_InstantMessageReceived(object sender, MessageSentEventArgs e)
        {
            InstantMessageModality imm = sender as InstantMessageModality;
            LastMessageReceived = DateTime.Now;

            if (MessageReceivedEvent != null)
            {
                MessageReceivedEvent(imm.Conversation.Properties[ConversationProperty.Id].ToString(), imm.Participant.IsSelf);
            }
        }

        private void imm_InstantMessagePropertyChanged(object sender, ModalityPropertyChangedEventArgs e)
        {
        }
    
        /// <summary>
        /// InitLync runs inside the constructor and blocks until the worker thread finishes. Any
        /// LyncClientFound or LyncClientLost raised during that first attempt reaches no one,
        /// because no caller can subscribe before the constructor returns.
        /// </summary>
        public ChatLyncDockHandler()
        {
            SystemUtil sysutil = new SystemUtil();
            lyncInstalled = !string.IsNullOrEmpty(sysutil.LyncInstalled());
            LyncConnectionTimer = new System.Timers.Timer();
            LyncConnectionTimer.Interval = 20000;
            // With AutoReset off the timer fires once per Start. InitLync restarts it after each
            // failed attempt, so retries stay 20 seconds apart and stop after success.
            LyncConnectionTimer.AutoReset = false;
            LyncConnectionTimer.Elapsed += new ElapsedEventHandler(LyncConnectionTimer_Elapsed);
            InitLync();
        }

        //Retry getting the Lync client connection
        System.Timers.Timer LyncConnectionTimer;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so retries and their events
        /// run off the caller's thread.
        /// </summary>
        private void LyncConnectionTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            InitLync();
        }
        
        /// <summary>
        /// Each attempt raises either LyncClientFound or LyncClientLost, so LyncClientLost repeats
        /// about every 20 seconds while no signed-in client is found.
        /// </summary>
        void InitLync()
        {
            // Each successful call to InitLync runs InitLyncEvents again, which attaches the
            // manager and client handlers once. The conversation map is kept, so conversation
            // ids tracked before the reconnect stay known.
            if (GetLyncClient())
            {
                InitLyncEvents();
                LyncClientFound?.Invoke(this, EventArgs.Empty);
            }
            else
            {
                LyncConnectionTimer.Start();
                LyncClientLost?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Reads the current client state only and never starts a reconnect.
        /// </summary>
        public bool IsConnected()
        {
            if (myLyncClient != null)
            {
                return myLyncClient.State == ClientState.SignedIn;
            }
            return false;
        }
        
        /// <summary>
        /// LyncClient.GetClient(false) runs on a dedicated named thread, and Join makes the call
        /// synchronous for the caller. It returns true only for a client in the SignedIn state. If
        /// GetClient throws, myLyncClient keeps its earlier value, which is why EndChat clears it
        /// beforehand.
        /// </summary>
        bool GetLyncClient()
        {
            var res = false;
            try
            {
                Thread lyncMsgThread = new Thread(new ThreadStart(() =>
                {
                    try
                    {
                        myLyncClient = LyncClient.GetClient(false);
                    }
                    catch
                    {
                        // Lync not found. This is normal if Lync is not running (only logged when Lync is installed)
                        if (lyncInstalled)
                            Log.LogWarningLowLevel("ChatLyncDocHandler", $"Lync client not found");
                    }
                }));

                lyncMsgThread.Name = "GetLyncClient";
                Log.LogOkLowLevel("ChatLyncDocHandler", $"GetLyncClient. Threadid = {lyncMsgThread.ManagedThreadId}, Thread Name = {lyncMsgThread.Name}");

                lyncMsgThread.Start();
                lyncMsgThread.Join();

                // A client that exists but is not signed in yields false, so InitLync schedules
                // another attempt.
                if (myLyncClient != null)
                {
                    if (myLyncClient.State == ClientState.SignedIn)
                    {
                        res = true;
                        Log.LogOkLowLevel("ChatLyncDocHandler", $"Lync Signed In");

                    }
                    else
                    {
                        Log.LogWarningLowLevel("ChatLyncDocHandler", $"Lync not Signed In");
                    }
                }

            }
            catch (Exception e)
            {
                // Exceptions outside the worker thread, such as a failure to start it, are logged
                // only when extended logging is on, and the result stays false.
                if (Log.EnableExtendedLog) Log.LogExceptionLowLevel("ChatLyncDocHandler", $"GetLyncClient. failed, error: ", e);
            }
            return res;
        }

        private void InitLyncEvents()
        {
            Log.LogOkLowLevel("ChatLyncDocHandler", $"InitLyncEvents. creating myNewConversation");
            // A map is created here only if none exists yet. Ids from an earlier client session
            // stay known to DockWindowPanelHandle, InsertMessage and EndChat.
            if (myNewConversation == null)
                myNewConversation = new Dictionary<string, Conversation>();
            myAutomation = LyncClient.GetAutomation();
            myLyncClient.ConversationManager.ConversationAdded -= ConversationManager_ConversationAdded;
            myLyncClient.ConversationManager.ConversationRemoved -= ConversationManager_ConversationRemoved;
            myLyncClient.ClientDisconnected -= myLyncClient_ClientDisconnected;
            myLyncClient.StateChanged -= myLyncClient_StateChanged;
            myLyncClient.ConversationManager.ConversationAdded += ConversationManager_ConversationAdded;
            myLyncClient.ConversationManager.ConversationRemoved += ConversationManager_ConversationRemoved;
            myLyncClient.ClientDisconnected += myLyncClient_ClientDisconnected;
            myLyncClient.StateChanged += myLyncClient_StateChanged;
        }

        /// <summary>
        /// ShuttingDown, SigningOut and SignedOut map to LyncClientLost, SignedIn maps to
        /// LyncClientFound, and other states are ignored. The retry timer is not started here, so
        /// recovery depends on this client object reporting SignedIn again or on a later EndChat.
        /// </summary>
        private void myLyncClient_StateChanged(object sender, ClientStateChangedEventArgs e)
        {
            if ((e.NewState == ClientState.ShuttingDown)     // The client is shutting down.
            || (e.NewState == ClientState.SigningOut)     // The client is in the process of logging off.
            || (e.NewState == ClientState.SignedOut)) // The client is signed out.
            {
                Log.LogOkLowLevel("ChatLyncDocHandler", $"Lync Client no longer active");
                if (LyncClientLost != null)
                {
                    LyncClientLost(this, EventArgs.Empty);
                }
            }
            else if (e.NewState == ClientState.SignedIn)
            {
                if (LyncClientFound != null)
                {
                    LyncClientFound(this, EventArgs.Empty);
                }
                Log.LogErrorLowLevel("ChatLyncDocHandler", $"Chatstate set to enabled as Lync client is running again");
            }
        }

        /// <summary>
        /// Reports the loss only. No retry timer is started, so reconnecting after a disconnect
        /// happens through EndChat.
        /// </summary>
        private void myLyncClient_ClientDisconnected(object sender, EventArgs e)
        {
            Log.LogOkLowLevel("ChatLyncDocHandler", $"Lost connection to Lync Client");
            if (LyncClientLost != null)
            {
                LyncClientLost(this, EventArgs.Empty);
            }
        }
        


        /// <summary>
        /// Acts only when the conversation is known, not Terminated, has a window, and that window
        /// is already docked; undocked windows need DockWindowPanelHandle. Removing each handler
        /// before adding it keeps exactly one subscription. The new handle is not written to
        /// conversationWindowDockHandlesMap.
        /// </summary>
        public void RedockConversation(string conversationId, IntPtr panelHandle)
        {

            myNewConversation.TryGetValue(conversationId, out var conversation);
            if (conversation != null && conversation.State != ConversationState.Terminated)
            {

                var win = myAutomation.GetConversationWindow(conversation);
                if (win != null)
                {
                    if (win.IsDocked)
                    {
                        try
                        {
                            win.NeedsAttention -= cw_NeedsAttention;
                            win.NeedsSizeChange -= cw_NeedsSizeChange;
                            win.NeedsAttention += cw_NeedsAttention;
                            win.NeedsSizeChange += cw_NeedsSizeChange;

                            win.Dock(panelHandle);
                        }
                        catch (LyncClientException ex)
                        {
                            Log.LogExceptionLowLevel("ChatLyncDocHandler", $"Redocking conversation failed: ", ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns false for an unknown id or when the automation object returns no window.
        /// </summary>
        public bool IsDocked(string conversationId)
        {

            if (myNewConversation.TryGetValue(conversationId, out var conversation))
            {
                var win = myAutomation.GetConversationWindow(conversation);
                return win?.IsDocked ?? false;
            }
            else
            {
                return false;
            }
        }
   
        /// <summary>
        /// Sends text through the conversation's instant message modality with BeginSendMessage and
        /// returns without waiting for the send. Each missing piece is logged with its own error. A
        /// null text throws at the first log call, which is outside the try.
        /// </summary>
        public void InsertMessage(String text, String id)
        {
            InstantMessageModality imModality = null;
            Log.LogOkLowLevel("ChatLyncDocHandler", $"InsertMessage. textlength = {text.Length}, id = {id}.");

            try
            {
                if (myNewConversation.TryGetValue(id, out var conv))
                {
                    if (conv != null)
                    {
                        if (conv.Modalities.Count > 0)
                        {
                            if (conv.Modalities.TryGetValue(ModalityTypes.InstantMessage, out var res))
                            {
                                if (res != null)
                                {
                                    imModality = res as InstantMessageModality;
                                    imModality.BeginSendMessage(text,
                                        delegate (IAsyncResult ar)
                                        {
                                            Action action = new Action(() =>
                                            {
                                            });
                                        }, null);
                                }
                                else
                                {
                                    Log.LogErrorLowLevel("ChatLyncDocHandler", $"InsertMessage. modality = null!!");
                                }
                            }
                            else
                            {
                                Log.LogErrorLowLevel("ChatLyncDocHandler", $"InsertMessage. Could not get InstantMessageModality!!");
                            }
                        }
                        else
                        {
                            Log.LogErrorLowLevel("ChatLyncDocHandler", $"InsertMessage. modalities count = {conv.Modalities.Count}!!");
                        }
                    }
                    else
                    {
                        Log.LogErrorLowLevel("ChatLyncDocHandler", $"InsertMessage. conversation = null!!");
                    }
                }
                else
                {
                    Log.LogErrorLowLevel("ChatLyncDocHandler", $"InsertMessage. Could not get Conversation!!");
                }
            }
            catch (Exception e)
            {
                Log.LogExceptionLowLevel("ChatLyncDocHandler", "InsertMessage failed inserting text = " + text + ", id = " + id + ". Error: ", e);
            }
        }

        /// <summary>
        /// Returns true whenever a stored, non-null conversation is found, even if ending it
        /// failed, and false otherwise. A conversation that is already Terminated or Invalid, or an
        /// InvalidStateException, is taken as a sign of a stale client, so the client is cleared
        /// and InitLync reconnects.
        /// </summary>
        public bool EndChat(string id)
        {
            if (myNewConversation.TryGetValue(id, out var conv) && conv != null)
            {
                bool res = true;

                Log.LogOkLowLevel("ChatLyncDocHandler", $"Ending conversation with ID: {id}");
                try
                {

                    if ((conv.State != ConversationState.Terminated) && (conv.State != ConversationState.Invalid))
                    {
                        conv.End();
                    }
                    else
                    {
                        Log.LogWarningLowLevel("ChatLyncDocHandler", $"EndChat. Could not end chat: Conversation = {conv.State}");

                        // Clearing the client first makes GetLyncClient's check depend on a fresh
                        // GetClient result, not on the old object.
                        myLyncClient = null;
                        InitLync();
                    }
                }
                catch (InvalidStateException ex)
                {
                    Log.LogExceptionLowLevel("ChatLyncDocHandler", $"EndChat failed (Exception thrown when the endpoint is not signed in): ", ex);
                    try
                    {
                        Log.LogWarningLowLevel("ChatLyncDocHandler", $"Reinitializing Lync because of InvalidStateException");

                        myLyncClient = null;
                        InitLync();
                    }
                    catch (Exception ex2)
                    {
                        Log.LogExceptionLowLevel("ChatLyncDocHandler", $"Reinitializing Lync failed: ", ex2);
                    }
                }
                catch (LyncClientException ex)
                {
                    Log.LogExceptionLowLevel("ChatLyncDocHandler", $"Ending conversation failed: ", ex);
                }
                finally
                {

                    // The finally block drops the id from both maps on every path, including an
                    // exception that neither catch handles.
                    myNewConversation.Remove(id);
                    conversationWindowDockHandlesMap.Remove(id);
                }
                return res;
            }
            else
            {
                // An unknown id, or one mapped to null, still gets both map entries purged so that
                // no stale id remains.
                Log.LogErrorLowLevel("ChatLyncDocHandler", $"Failed to end conversation with ID: {id}. (Removed from chat view)");
                myNewConversation.Remove(id);
                conversationWindowDockHandlesMap.Remove(id);
                return false;
            }
        }
    }
}
