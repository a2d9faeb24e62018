/*
 * Fills the message form's template with details of the caller the agent is talking to, plus the
 * agent's own name, company, department and email. Init reads the own-user fields once, subscribes
 * to state changes and sets a placeholder template. Each state change restarts a one-shot 200 ms
 * timer, so a burst of changes produces a single update after the last one. When the timer fires
 * on a thread-pool thread, it clears itself under the lock and then resolves a payload from the
 * current incoming talking call. With no such call, or no channel info, the form is left as it
 * was.
 */
using System;
using System.Timers;
using StateMachine;
using StateMachine.StateMachineEvents;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.MailSend;
using Brivevan.Cs.App.Zydesk.Features.MailSend.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Agent.Data;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Plugins.Switch.Components;

namespace Brivevan.Cs.Plugins.Zydesk.Switch.Components
{
    public class cMessageTemplateAutoFill : FeatureComponent<cMessageTemplateAutoFill>
    {
        /// <summary>
        /// Immutable holder for the caller fields resolved from one call; ToString serves the log
        /// line in UpdateTemplate.
        /// </summary>
        private class TemplatePayload
        {
            public string Name { get; }

            public string Company { get; }

            public string Phone { get; }

            public string Email { get; }

            public string Mobile { get; }

            public string Title { get; }

            public string Info { get; }

            public string Priority { get; }

            public string CustId { get; }

            public string CustSegName { get; }

            public TemplatePayload(string name, string company, string phone, string email, string mobile, string title, string info, string priority, string custId, string custSegName)
            {
                Name = name;
                Company = company;
                Phone = phone;
                Email = email;
                Mobile = mobile;
                Title = title;
                Info = info;
                Priority = priority;
                CustId = custId;
                CustSegName = custSegName;
            }

            public override string ToString()
            {
                return $"Name: {Name}, Company: {Company}, Phone: {Phone}, Email: {Email}, Mobile: {Mobile}, Title: {Title}, Info: {Info}, Priority: {Priority}, CustomerId: {CustId} & CustomerInfo: {CustSegName}";
            }
        }

        /// <summary>
        /// Guards delayUpdateTemplateTimer, which state-change events touch and the timer's Elapsed
        /// callback also touches from another thread.
        /// </summary>
        private readonly object _syncRoot = new object();

        private MessageForm messageForm;
        private StateMachine.StateMachine newStateMachine;
        private UserBaseProvider userBaseProvider;
        private Timer delayUpdateTemplateTimer;

        private string ownName = "";
        private string ownDepartment = "";
        private string ownEmail = "";
        private string ownCompany = "";
        /// <summary>
        /// Debounce interval: events that arrive closer together than this collapse into one
        /// template update.
        /// </summary>
        private int waitms = 200;  // millisecond wait time

        public cMessageTemplateAutoFill() : base(FeatureLicense.Switch)
        {
            RequireFeatureComponent<MessageForm, cMessageForm>();
            RequireFeatureComponent<StateMachine.StateMachine, cNewStateMachine>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out cMessageTemplateAutoFill data)
        {
            data = this;
            messageForm = GetArgument<MessageForm>();
            newStateMachine = GetArgument<StateMachine.StateMachine>();
            newStateMachine.StateChanged += NewStateMachine_StateChanged;
            userBaseProvider = GetArgument<UserBaseProvider>();

            // Own-user values are captured once at Init, so later changes to the own user do not
            // reach the template.
            ownName = userBaseProvider.OwnUser.DisplayName;
            ownDepartment = userBaseProvider.OwnUser.Department;
            ownEmail = userBaseProvider.OwnUser.Smtp;
            ownCompany = userBaseProvider.OwnUser.Company;

            // initial setting of template (even if state machine state unknown and empty)
            messageForm.SetTemplate("NA", "NA", "NA", "NA", "NA", "NA", "NA", "NA", "NA", "NA", ownName, ownCompany, ownDepartment, ownEmail);
        }

        private void NewStateMachine_StateChanged(object sender, StateChangedEventArgs e)
        {
            Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "StateMachine event received, start delayed update...");
            DelayedTemplateUpdate();
        }

        /// <summary>
        /// Handles three cases. With no timer, it creates a fresh one-shot timer. A running timer
        /// is stopped and started again, which restarts its full interval. A timer that exists but
        /// is not enabled, as after it fired and before its handler took the lock, is detached and
        /// dropped, and the method recurses to create a new one. Example: events at 0, 50 and 120
        /// ms give one update near 320 ms. The recursion inside the lock works because Monitor
        /// locks are reentrant for the same thread.
        /// </summary>
        private void DelayedTemplateUpdate()
        {
            lock (_syncRoot)
            {
                if (delayUpdateTemplateTimer != null)
                {
                    if (delayUpdateTemplateTimer.Enabled)
                    {
                        delayUpdateTemplateTimer.Stop();
                        Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), $"Resetting update timer delay: {waitms}ms");
                    }
                    else
                    {
                        Log.LogWarningLowLevel(nameof(cMessageTemplateAutoFill), "Update timer set but NOT running!");

                        delayUpdateTemplateTimer.Elapsed -= OnTemplateUpdateDelayElapsed;
                        delayUpdateTemplateTimer = null;

                        //recurse
                        DelayedTemplateUpdate();
                    }
                }
                else
                {
                    Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), $"Starting new update timer with delay: {waitms}ms");

                    delayUpdateTemplateTimer = new Timer
                    {
                        Interval = waitms,
                        AutoReset = false
                    };

                    delayUpdateTemplateTimer.Elapsed += OnTemplateUpdateDelayElapsed;
                }

                delayUpdateTemplateTimer.Start();
            }
        }

        private void OnTemplateUpdateDelayElapsed(object sender, ElapsedEventArgs e)
        {
            Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), $"Template update delay elapsed.");

            lock (_syncRoot)
            {
                // The timer is cleared before the update runs, so a state change that arrives
                // during the update starts a fresh timer instead of restarting this finished one.
                delayUpdateTemplateTimer.Elapsed -= OnTemplateUpdateDelayElapsed;
                delayUpdateTemplateTimer = null;
            }

            // The update runs outside the lock, so new events can queue a timer meanwhile.
            // Exceptions are caught and logged here rather than escaping the timer callback.
            try
            {
                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Set message template -> Enter");

                UpdateTemplate();

                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Set message template <- Exit");
            }
            catch (Exception exc)
            {
                Log.LogExceptionLowLevel(nameof(cMessageTemplateAutoFill), "Exception while setting message template", exc);
            }
        }

        private void UpdateTemplate()
        {
            var p = ResolveTemplatePayload();
            if (p != null)
            {
                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Message auto fill template resolved: " + p.ToString());
                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "MessageForm.SetTemplate -> Enter");

                // SetTemplate's parameter order differs from the payload's: mobile comes before
                // email, and priority comes after the customer id and segment name.
                messageForm.SetTemplate(p.Name, p.Company, p.Phone, p.Mobile, p.Email, p.Title, p.Info, p.CustId, p.CustSegName, p.Priority, ownName, ownCompany, ownDepartment, ownEmail);

                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "MessageForm.SetTemplate <- Exit");
            }
            else
            {
                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Not setting message form, no autofill template payload resolved.");
            }
        }

        /// <summary>
        /// Returns null unless there is a talking call that is not outgoing and has full channel
        /// info. Each caller field defaults to an empty string when the channel info lacks it.
        /// </summary>
        private TemplatePayload ResolveTemplatePayload()
        {
            Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Resolving template payload");

            if (newStateMachine.HasCallTalking)
            {
                var talkingCall = newStateMachine.CurrentTalkingCall;

                if (talkingCall != null && !talkingCall.IsOutgoing)
                {
                    var callInfo = talkingCall?.GetFullChannelInfo();

                    if (callInfo != null)
                    {
                        string name = "", company = "";
                        string phone;
                        string email = "", mobile = "";
                        string title = "", info = "", priority = "";
                        string custId = "", custSegName = "";

                        // Example: for a callback call whose CallbackData phone is empty or
                        // missing, the number falls back to the call's Extension, which
                        // non-callback calls use directly.
                        if (talkingCall.IsCallbackCall) // callback calls use the callback phone number
                        {
                            phone = newStateMachine.CallbackData?.PhoneNumber;
                            if (string.IsNullOrEmpty(phone))
                                phone = talkingCall.Extension;
                        }
                        else
                            phone = talkingCall.Extension;

                        // Mobile comes only from the user base entry for the channel's Dn, never
                        // from the channel info.
                        if (callInfo.HasDn)
                        {
                            var userInfo = userBaseProvider.GetUserBaseFromDn(callInfo.Dn);
                            if (userInfo != null)
                                mobile = userInfo.MobilePhonenumber;
                        }

                        if (callInfo.HasName)
                            name = callInfo.Name;

                        // Email prefers the channel info and falls back to the user base Smtp for
                        // the Dn, which is looked up a second time here.
                        if (callInfo.HasEmail)
                            email = callInfo.Email;
                        else
                        {
                            if (callInfo.HasDn)
                            {
                                var userInfo = userBaseProvider.GetUserBaseFromDn(callInfo.Dn);
                                if (userInfo != null)
                                    email = userInfo.Smtp;
                            }
                        }

                        if (callInfo.HasCompany)
                            company = callInfo.Company;

                        if (callInfo.HasTitle)
                            title = callInfo.Title;
                        if (callInfo.HasInfo)
                            info = callInfo.Info;
                        if (callInfo.HasPriority)
                            priority = callInfo.Priority;
                        if (callInfo.HasCustomerId)
                            custId = callInfo.CustomerId;
                        if (callInfo.HasCustomerSegmentName)
                            custSegName = callInfo.CustomerSegmentName;

                        return new TemplatePayload(name, company, phone, email, mobile, title, info, priority, custId, custSegName);
                    }
                    else
                        Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Channel information missing. No template payload resolved");
                }
                else
                    Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Unable to resolve agents current talking call. No template payload resolved");
            }
            else
                Log.LogOkLowLevel(nameof(cMessageTemplateAutoFill), "Agent HasCallTaking = false. No template payload to resolve.");

            return null;
        }
    }
}
