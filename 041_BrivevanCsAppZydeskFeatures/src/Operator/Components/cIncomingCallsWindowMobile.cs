/*
 * Adds a synthetic call for the own user's mobile phone to the incoming calls view, built from
 * mobile presence data. Init hooks two events. Each time the view rebuilds its call list,
 * AddRemoveCalls drops the previous synthetic entry and, if the own user's mobile status maps to a
 * phone state, appends a fresh one tagged "mobile". When mobile presence changes for the own
 * user's DN, the view's collection is reset.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Presence.MobilePresence;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cIncomingCallsWindowMobile : FeatureComponent<cIncomingCallsWindowMobile>
    {
        IncommingCallsWindow callsWindow;
        MobilePresenceProvider mobileProvider;
        UserProvider userProvider;
        UserBaseProvider userBaseProvider;
        CallCenter callCenter;

        public cIncomingCallsWindowMobile()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<IncommingCallsWindow, cIncommingCallsWindow>();
            RequireFeatureComponent<MobilePresenceProvider, cMobilePresenceProvider>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
            RequireFeatureComponent<CallCenter, cCallCenter>();
        }

        /// <summary>
        /// Initialization is skipped when the mobile presence provider or the calls window was
        /// aborted. The other required components are not checked here.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                return IsAborted<MobilePresenceProvider>() || IsAborted<IncommingCallsWindow>();
            }
        }

        protected override void Init(out cIncomingCallsWindowMobile data)
        {
            data = this;
            callsWindow = GetArgument<IncommingCallsWindow>();
            mobileProvider = GetArgument<MobilePresenceProvider>();
            userProvider = GetArgument<UserProvider>();
            userBaseProvider = GetArgument<UserBaseProvider>();
            callCenter = GetArgument<CallCenter>();


            mobileProvider.UserUpdated += new PresenceAggregator<Mod.User.User>.PresenceEventHandler(mobileProvider_UserUpdated);
            callsWindow.IncommingCallsView.AddRemoveCalls += new IncommingCallsView.AddRemoveCallsDelegate(IncommingCallsView_AddRemoveCalls);
        }

        void IncommingCallsView_AddRemoveCalls(SList<Phonecall> calls)
        {

            AddRemoveCalls(calls);
        }

        void mobileProvider_UserUpdated(string dn)
        {
            // Updates for other users are ignored, so only changes to the own user's mobile
            // refresh the view.
            if (userBaseProvider.OwnUser.Dn == dn)
                callsWindow.IncommingCallsView.SetCollection();
        }

        private void AddRemoveCalls(SList<Phonecall> calls)
        {
            // Clears the entry added on an earlier pass, so the list holds at most one mobile
            // call, and an unmapped status leaves none.
            calls.RemoveAll(c => c.CCMCallID == "mobile");

            Mod.User.User ownUser = userProvider.GetUserFromDn(userBaseProvider.OwnUser.Dn);

            MobileUser mUser = mobileProvider.Request(ownUser);

            // No entry is added when the presence provider returns no mobile user for the own
            // user.
            if (mUser != null)
            {
                UserPhoneState state;

                // Busy and CallBarged map to RingOut. Hold, Ringing, the
                // got-call-event-with-unknown-state case and Talking map to Talking. Any other
                // status returns without adding a call.
                switch (mUser.Status)
                {
                    case MobilePhoneState.Busy:
                        {
                            state = UserPhoneState.RingOut;

                        } break;
                    case MobilePhoneState.CallBarged:
                        {
                            state = UserPhoneState.RingOut;

                        } break;
                    case MobilePhoneState.Hold:
                        {
                            state = UserPhoneState.Talking;

                        } break;
                    case MobilePhoneState.Ringing:
                        {
                            state = UserPhoneState.Talking;

                        } break;
                    case MobilePhoneState.SenseGotCallEventButDontKnowAboutThePhoneState:
                        {
                            state = UserPhoneState.Talking;

                        } break;
                    case MobilePhoneState.Talking:
                        {
                            state = UserPhoneState.Talking;

                        } break;
                    default:
                        return;

                }

                // Strips every "tel:" from the remote party, so "tel:+4512" becomes "+4512".
                string from = mUser.TalkingTo.Replace("tel:", "");
                // The id "mobile" matches the RemoveAll filter above, which lets the next pass
                // replace this entry. The own mobile number fills the three number slots after the
                // remote party.
                Phonecall phonecall = new Phonecall("mobile", from, ownUser.MobilePhonenumber, ownUser.MobilePhonenumber, ownUser.MobilePhonenumber, state, callCenter.OwnTerminal, "");
                calls.Add(phonecall);
            }
        }
    }
}
