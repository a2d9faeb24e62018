using System;
using System.Collections.Generic;
using System.Linq;
using Brivevan.Cs.Mod.CallAction.configuration.controls;
using Brivevan.Cs.Mod.CallAction.device.events;
using Brivevan.Cs.Mod.CallAction.modifiers;

namespace Brivevan.Cs.Mod.CallAction.action
{
    /// <summary>
    /// Which calls an action runs for. AllAllowed is the same choice as AllCallTypes.
    /// </summary>
    public enum CallTypeAllowed
    {
        AllCallTypes,
        IncomingCall,
        OutgoingCall,
        AllAllowed = AllCallTypes
    }

    /// <summary>
    /// The values of one call event that the modifiers rewrite and the actions use; a missing
    /// value reads as "".
    /// </summary>
    public class ActionData
    {
        public enum ParameterID
        {
            CCMCallID,
            UserID,
            UserNumber,
            CallFromNumber,
            CallToNumber,
            OrgCallToNumber,
            CallType,
            PhoneNumberOrigin,
            CallerLookup,
            CallStart,
            CallEnd,
            CallDuration
        }

        public DeviceEventMessage.EventID EventID { get; set; }

        public Dictionary<ParameterID, string> ParameterIDToValueMap { get; } = new Dictionary<ParameterID, string>();

        public ActionData(DeviceEventMessage message)
        {
            EventID = message.ID;
            this[ParameterID.CCMCallID] = message.CallID;
            this[ParameterID.UserID] = message.OwnUserID;
            this[ParameterID.UserNumber] = message.OwnPhoneNumber;
            this[ParameterID.CallFromNumber] = message.FromPhoneNumber;
            this[ParameterID.CallToNumber] = message.ToPhoneNumber;
            this[ParameterID.OrgCallToNumber] = message.OriginalToPhoneNumber;
        }

        public string this[ParameterID id]
        {
            get { return ParameterIDToValueMap.TryGetValue(id, out string value) ? value : ""; }
            set { ParameterIDToValueMap[id] = value ?? ""; }
        }

        /// <summary>
        /// Replaces every #Name# of the text by that value, for example #CallFromNumber#.
        /// </summary>
        public string Fill(string text)
        {
            foreach (KeyValuePair<ParameterID, string> pair in ParameterIDToValueMap)
                text = text.Replace("#" + pair.Key + "#", pair.Value);
            return text;
        }
    }

    /// <summary>
    /// An action configured for one call event: it runs when the call's type and origin are the
    /// allowed ones (and, if asked, only when the caller was found in the lookup file), after an
    /// optional confirmation.
    /// </summary>
    public abstract class BaseAction
    {
        /// <summary>
        /// The settings the action's control stored, keyed by the control tags.
        /// </summary>
        public Dictionary<string, string> Settings { get; set; } = new Dictionary<string, string>();

        /// <summary>
        /// Asks the agent before the action runs; the answer is true to go on.
        /// </summary>
        public Func<string, bool> Confirm { get; set; } = message => true;

        protected BaseAction()
        {
        }

        protected string Setting(string key)
        {
            return Settings.TryGetValue(key, out string value) ? value : "";
        }

        public bool IsAllowed(ActionData actionData)
        {
            string callType = Setting(ActionUserControlTags.AllowedCallType.ToString());
            if (callType == CallTypeAllowed.IncomingCall.ToString() && actionData[ActionData.ParameterID.CallType] != CallStateInfo.CallTypeInfo.IncommingCall.ToString())
                return false;
            if (callType == CallTypeAllowed.OutgoingCall.ToString() && actionData[ActionData.ParameterID.CallType] != CallStateInfo.CallTypeInfo.OutgoingCall.ToString())
                return false;

            string origin = Setting(ActionUserControlTags.AllowedCallOrigin.ToString());
            if (origin != "" && origin != NumberOriginManager.PhoneNumberOrigin.AllOrigins.ToString() && origin != actionData[ActionData.ParameterID.PhoneNumberOrigin])
                return false;

            if (bool.TryParse(Setting(ActionUserControlTags.OnlyMatchedCallerLookups.ToString()), out bool onlyMatched) && onlyMatched && actionData[ActionData.ParameterID.CallerLookup] == "")
                return false;
            return true;
        }

        /// <summary>
        /// Runs the action when it is allowed for this call and, if it asks, the agent confirms.
        /// </summary>
        public bool Execute(ActionData actionData)
        {
            if (!IsAllowed(actionData))
                return false;
            if (bool.TryParse(Setting(runProcessControlTags.requireConfirmation.ToString()), out bool ask) && ask
                && !Confirm(actionData.Fill(Setting(runProcessControlTags.confirmMessage.ToString()))))
                return false;
            Process(actionData);
            return true;
        }

        protected abstract void Process(ActionData actionData);
    }

    /// <summary>
    /// Opens the configured address, filled with the call's values, in the default browser.
    /// </summary>
    public class UrlDefaultBrowserAction : BaseAction
    {
        public Action<string> Open { get; set; } = target => System.Diagnostics.Process.Start(target);

        protected override void Process(ActionData actionData)
        {
            string url = actionData.Fill(Setting(urlDefaultBrowserControlTags.URL.ToString()));
            Logger.WriteToLog("Opening " + url, Logger.LogLevel.Info);
            Open(Uri.EscapeUriString(url));
        }
    }

    /// <summary>
    /// Starts the configured command line, filled with the call's values.
    /// </summary>
    public class RunProcessAction : BaseAction
    {
        public Func<string, string, System.Diagnostics.Process> Start { get; set; } = System.Diagnostics.Process.Start;

        protected override void Process(ActionData actionData)
        {
            string command = actionData.Fill(Setting(runProcessControlTags.command.ToString())).Trim();
            string arguments = "";
            if (command.StartsWith("\""))
            {
                int end = command.IndexOf('"', 1);
                if (end > 0)
                {
                    arguments = command.Substring(end + 1).Trim();
                    command = command.Substring(1, end - 1);
                }
            }
            else if (command.Contains(" "))
            {
                arguments = command.Substring(command.IndexOf(' ') + 1);
                command = command.Substring(0, command.IndexOf(' '));
            }
            Logger.WriteToLog("Starting " + command + " " + arguments, Logger.LogLevel.Info);
            Start(command, arguments);
        }
    }

    /// <summary>
    /// Opens the configured address in the application's own browser window.
    /// </summary>
    public class UrlLocalBrowserAction : BaseAction
    {
        public Queue.BlockingQueue<web.BrowserRequestMessage> Requests { get; set; }

        protected override void Process(ActionData actionData)
        {
            string url = actionData.Fill(Setting(urlLocalBrowserControlTags.URL.ToString()));
            bool.TryParse(Setting(urlLocalBrowserControlTags.HideBrowser.ToString()), out bool hide);
            bool.TryParse(Setting(urlLocalBrowserControlTags.ReuseBrowser.ToString()), out bool reuse);
            Requests?.Enqueue(new web.BrowserRequestMessage(url, actionData[ActionData.ParameterID.CCMCallID], reuse, hide));
        }
    }

    /// <summary>
    /// Shows the configured text, filled with the call's values, in the notifier popup.
    /// </summary>
    public class BalloonAction : BaseAction
    {
        public Action<string> Show { get; set; }

        protected override void Process(ActionData actionData)
        {
            Show?.Invoke(actionData.Fill(Setting(balloonControlTags.BalloonMessage.ToString())));
        }
    }
}
