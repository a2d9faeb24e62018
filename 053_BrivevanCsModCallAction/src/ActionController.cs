/*
 * Builds a call manager and a map from call event to actions out of the configuration tree. It
 * then runs a worker thread that takes events from EventQueue and handles them one at a time. A
 * BrowserManager, started and stopped along with the worker, serves the requests that local
 * browser actions post to a shared queue. Stop wakes a blocked worker by queuing a null event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.Mod.CallAction.action;
using Brivevan.Cs.Mod.CallAction.configuration;
using Brivevan.Cs.Mod.CallAction.device.events;
using Brivevan.Cs.Mod.CallAction.modifiers;
using Brivevan.Cs.Mod.CallAction.Queue;
using Brivevan.Cs.Mod.CallAction.web;
using CustomUIControls;

namespace Brivevan.Cs.Mod.CallAction
{
    /// <summary>
    /// Takes the phone's call events from EventQueue on a thread of its own, passes each through
    /// the call manager (call type, number rules, blacklist, caller lookup) and runs the actions
    /// configured for that event.
    /// </summary>
    public class ActionController
    {
        private readonly CallManager callManager = new CallManager();
        /// <summary>
        /// This queue is shared with BrowserManager and with every UrlLocalBrowserAction, which
        /// posts its requests here.
        /// </summary>
        private readonly BlockingQueue<BrowserRequestMessage> browserRequests = new BlockingQueue<BrowserRequestMessage>();
        private readonly BrowserManager browserManager;
        /// <summary>
        /// InitializeModules replaces the whole map rather than changing it in place, so a reader
        /// sees either the old map or the new one.
        /// </summary>
        private Dictionary<DeviceEventMessage.EventID, List<BaseAction>> actions = new Dictionary<DeviceEventMessage.EventID, List<BaseAction>>();
        private TaskbarNotifier notifier;
        private Thread worker;
        private volatile bool running;

        public BlockingQueue<DeviceEventMessage> EventQueue { get; } = new BlockingQueue<DeviceEventMessage>();

        public ActionController()
        {
            browserManager = new BrowserManager(browserRequests);
        }

        /// <summary>
        /// Reads the rules and the actions of every call event from the configuration nodes.
        /// </summary>
        public void InitializeModules(TreeNodeCollection configuration, TaskbarNotifier taskbarNotifier, CallActionConfiguration callActionConfiguration)
        {
            notifier = taskbarNotifier;
            // The whole tree is flattened depth first, so rule and event nodes are found at any
            // depth.
            List<JaldeRaTreeNode> nodes = All(configuration).ToList();
            // For each rule kind the first matching node is used, or an empty default node when
            // the tree has none. For number translation the node type must also match.
            callManager.InitializeCallManager(nodes.OfType<NumberTranslationTreeNode>().FirstOrDefault(n => n.Type == JaldeRaTreeNodeType.NumberTranslation) ?? new NumberTranslationTreeNode(),
                nodes.OfType<BlackListTreeNode>().FirstOrDefault() ?? new BlackListTreeNode(),
                nodes.OfType<NumberOriginTreeNode>().FirstOrDefault() ?? new NumberOriginTreeNode(),
                nodes.OfType<CallerLookupTreeNode>().FirstOrDefault() ?? new CallerLookupTreeNode());

            var configured = new Dictionary<DeviceEventMessage.EventID, List<BaseAction>>();
            foreach (EventTreeNode eventNode in nodes.OfType<EventTreeNode>())
            {
                List<BaseAction> list = eventNode.Nodes.OfType<ActionTreeNode>().Select(n => n.CreateAction()).ToList();
                foreach (BaseAction action in list)
                {
                    if (action is UrlLocalBrowserAction local)
                        local.Requests = browserRequests;
                    if (action is BalloonAction balloon)
                        balloon.Show = ShowBalloon;
                    // Every action asks for confirmation through a Yes/No message box, and only
                    // Yes counts as confirmed.
                    action.Confirm = message => MessageBox.Show(message, "CallAction", MessageBoxButtons.YesNo) == DialogResult.Yes;
                }
                // A later event node with the same EventID replaces the actions of an earlier one.
                configured[eventNode.EventID] = list;
            }
            actions = configured;
        }

        private static IEnumerable<JaldeRaTreeNode> All(TreeNodeCollection nodes)
        {
            foreach (JaldeRaTreeNode node in nodes.OfType<JaldeRaTreeNode>())
            {
                yield return node;
                foreach (JaldeRaTreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        /// <summary>
        /// The actions configured for a call event.
        /// </summary>
        public IEnumerable<BaseAction> ActionsFor(DeviceEventMessage.EventID eventID)
        {
            // An event with no configured actions gives an empty sequence instead of failing.
            return actions.TryGetValue(eventID, out List<BaseAction> list) ? list : Enumerable.Empty<BaseAction>();
        }

        public void Start()
        {
            // Calling Start again while the controller is already running does nothing.
            if (running)
                return;
            running = true;
            browserManager.Start();
            worker = new Thread(Work) { IsBackground = true, Name = "CallActionController" };
            worker.Start();
        }

        public bool isRunning()
        {
            return running && worker != null && worker.IsAlive;
        }

        public void Stop()
        {
            if (!running)
                return;
            running = false;
            // The null wakes a worker blocked in Dequeue so that it can see that running is false.
            EventQueue.Enqueue(null);
            // Stop waits at most 2 s. A worker still busy inside an action goes on in the
            // background after Stop returns.
            worker?.Join(2000);
            browserManager.Stop();
        }

        private void Work()
        {
            while (running)
            {
                DeviceEventMessage message = EventQueue.Dequeue();
                // The loop ends on the null sentinel, and an event taken after Stop is dropped.
                if (!running || message == null)
                    break;
                try
                {
                    Process(message);
                }
                catch (Exception e)
                {
                    // A failing event is logged and the worker moves on to the next one.
                    Logger.WriteToLog("Error processing event " + message.ID + ": " + e.Message, Logger.LogLevel.Warning);
                }
            }
        }

        /// <summary>
        /// Runs the actions of one event; returns how many ran.
        /// </summary>
        public int Process(DeviceEventMessage message)
        {
            ActionData actionData = new ActionData(message);
            // When the call manager returns false, no action runs and the result is 0.
            if (!callManager.ManageCall(actionData, message.OwnPhoneNumber))
                return 0;
            int ran = 0;
            foreach (BaseAction action in ActionsFor(actionData.EventID))
            {
                try
                {
                    // Only actions that return true are counted. One that throws is logged and the
                    // remaining actions still run.
                    if (action.Execute(actionData))
                        ran++;
                }
                catch (Exception e)
                {
                    Logger.WriteToLog("Action failed on " + actionData.EventID + ": " + e.Message, Logger.LogLevel.Warning);
                }
            }
            return ran;
        }

        private void ShowBalloon(string text)
        {
            if (notifier == null)
                return;
            // This can be called from an action's thread, so it re-calls itself on the notifier's
            // UI thread through BeginInvoke.
            if (notifier.InvokeRequired)
                notifier.BeginInvoke(new Action<string>(ShowBalloon), text);
            else
                notifier.Show(CallActionConfiguration.GetLanguageEntry(CallActionConfiguration.LanguageTokens.L_CALL_ACTION), text, 500, 5000, 500);
        }
    }
}
