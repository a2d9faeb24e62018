/*
 * Keeps the message form's caller templates in step with the call state. Init fills the templates
 * with "NA" placeholders and the own user's details, then subscribes to state changes. Each change
 * restarts a one-shot timer. When the timer fires, it is discarded, the talking call is turned
 * into a payload and, where there is one, passed to the form along with the own details cached at
 * Init. The timer field is shared by the event thread and the timer thread and is guarded by
 * syncRoot. Failures while resolving or filling are logged, not thrown.
 */
using System;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.User;
using StateMachine.StateMachineEvents;

namespace Brivevan.Cs.App.Zydesk.Features.MailSend.Components
{
    /// <summary>
    /// Fills the message form's templates with the talking inbound caller's details, waiting
    /// 200 ms after a state change so a burst of changes gives one update. The state machine comes
    /// from the Switch plug-in (its cNewStateMachine); it is required by its data type only, since
    /// this assembly cannot name the plug-in's component.
    /// </summary>
    public class cMessageTemplateAutoFill : FeatureComponent<cMessageTemplateAutoFill>
    {
        private const string logId = "MessageTemplateAutoFill";

        /// <summary>
        /// Caller details for one update; ToString lays them out for the log line.
        /// </summary>
        private sealed class TemplatePayload
        {
            public string Name, Company, Phone, Email, Mobile, Title, Info, Priority, CustId, CustSegName;

            public override string ToString()
            {
                return $"Name: {Name}, Company: {Company}, Phone: {Phone}, Email: {Email}, Mobile: {Mobile}, Title: {Title}, Info: {Info}, Priority: {Priority}, CustomerId: {CustId} & CustomerInfo: {CustSegName}";
            }
        }

        private readonly object syncRoot = new object();
        /// <summary>
        /// This is the quiet period in milliseconds. With changes at 0, 150 and 300 ms, the timer
        /// fires once, at 500 ms.
        /// </summary>
        private const int waitms = 200;

        private MessageForm messageForm;
        private global::StateMachine.StateMachine stateMachine;
        private UserBaseProvider userBaseProvider;
        private System.Timers.Timer delayTimer;

        /// <summary>
        /// The own user's details are read once in Init and sent with every update.
        /// </summary>
        private string ownName = "", ownDepartment = "", ownEmail = "", ownCompany = "";

        public cMessageTemplateAutoFill() : base(FeatureLicense.Switch)
        {
            RequireFeatureComponent<MessageForm, cMessageForm>();
            // Any component whose data is the state machine satisfies this (the plug-in's).
            RequireFeatureComponent<global::StateMachine.StateMachine, FeatureComponent<global::StateMachine.StateMachine>>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out cMessageTemplateAutoFill data)
        {
            data = this;
            messageForm = GetArgument<MessageForm>();
            stateMachine = GetArgument<global::StateMachine.StateMachine>();
            userBaseProvider = GetArgument<UserBaseProvider>();
            stateMachine.StateChanged += StateMachine_StateChanged;

            UserBase own = userBaseProvider.OwnUser;
            ownName = own.DisplayName;
            ownDepartment = own.Department;
            ownEmail = own.Smtp;
            ownCompany = own.Company;

            // Until a call is talking, every caller field reads "NA".
            messageForm.SetTemplate("NA", "NA", "NA", "NA", "NA", "NA", "NA", "NA", "NA", "NA", ownName, ownCompany, ownDepartment, ownEmail);
        }

        private void StateMachine_StateChanged(object sender, StateChangedEventArgs e)
        {
            lock (syncRoot)
            {
                // The timer is created on first need and fires once (AutoReset false). Elapsed
                // disposes it and clears the field, so the first change after an update builds a
                // new one.
                if (delayTimer == null)
                {
                    delayTimer = new System.Timers.Timer { Interval = waitms, AutoReset = false };
                    delayTimer.Elapsed += DelayTimer_Elapsed;
                }
                // Stop and Start restart the full wait.
                delayTimer.Stop();
                delayTimer.Start();
            }
        }

        private void DelayTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            lock (syncRoot)
            {
                if (delayTimer != null)
                {
                    // The field is cleared under the lock, so a state change that arrives during
                    // the update starts a fresh timer instead of restarting this disposed one.
                    delayTimer.Elapsed -= DelayTimer_Elapsed;
                    delayTimer.Dispose();
                    delayTimer = null;
                }
            }
            // This runs outside the lock, so state changes are not held up while the payload is
            // resolved and the form is filled.
            try
            {
                TemplatePayload p = ResolveTemplatePayload();
                // Without a talking inbound call the form keeps what it has.
                if (p == null)
                    return;
                Log.LogOkLowLevel(logId, "Message template resolved: " + p);
                // The arguments follow SetTemplate's parameter order, not the payload's field
                // order: mobile comes before email, and the customer id and segment name come
                // before priority.
                messageForm.SetTemplate(p.Name, p.Company, p.Phone, p.Mobile, p.Email, p.Title, p.Info, p.CustId, p.CustSegName, p.Priority, ownName, ownCompany, ownDepartment, ownEmail);
            }
            catch (Exception ex)
            {
                Log.LogExceptionLowLevel(logId, "Exception while setting message template", ex);
            }
        }

        /// <summary>
        /// Returns null when no call is talking, when the talking call is outgoing or when its
        /// channel info is missing. Otherwise every field starts empty and is filled from what the
        /// channel has.
        /// </summary>
        private TemplatePayload ResolveTemplatePayload()
        {
            if (!stateMachine.HasCallTalking)
                return null;
            var call = stateMachine.CurrentTalkingCall;
            if (call == null || call.IsOutgoing)
                return null;
            var info = call.GetFullChannelInfo();
            if (info == null)
                return null;

            TemplatePayload p = new TemplatePayload
            {
                Name = "", Company = "", Email = "", Mobile = "", Title = "", Info = "", Priority = "", CustId = "", CustSegName = ""
            };
            // A callback call uses the stored callback number, else the extension.
            p.Phone = call.IsCallbackCall ? stateMachine.CallbackData?.PhoneNumber : call.Extension;
            // The extension is also used for a callback call without callback data or with an
            // empty stored number.
            if (string.IsNullOrEmpty(p.Phone))
                p.Phone = call.Extension;

            // The directory is looked up only when the channel gives a Dn. It supplies the mobile
            // number, and the e-mail when the channel has none.
            UserBase directory = info.HasDn ? userBaseProvider.GetUserBaseFromDn(info.Dn) : null;
            if (directory != null)
                p.Mobile = directory.MobilePhonenumber;
            if (info.HasName) p.Name = info.Name;
            // The channel's e-mail wins over the directory's.
            if (info.HasEmail) p.Email = info.Email;
            else if (directory != null) p.Email = directory.Smtp;
            if (info.HasCompany) p.Company = info.Company;
            if (info.HasTitle) p.Title = info.Title;
            if (info.HasInfo) p.Info = info.Info;
            if (info.HasPriority) p.Priority = info.Priority;
            if (info.HasCustomerId) p.CustId = info.CustomerId;
            if (info.HasCustomerSegmentName) p.CustSegName = info.CustomerSegmentName;
            return p;
        }
    }
}
