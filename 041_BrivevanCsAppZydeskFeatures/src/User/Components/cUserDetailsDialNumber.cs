/*
 * Turns dial requests from the user details display into calls. Init subscribes to the display's
 * dialEvent and caches which target modules are licensed. When a contact center or service center
 * module is licensed, each request is re-raised as the Dial or DialLync event. Otherwise it goes
 * straight to the call center's Dial, but only when the operator module is licensed and the own
 * terminal is in a dialable state.
 */
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;

namespace Brivevan.Cs.App.Zydesk.Features.User.Components
{
    using CallCenter = Brivevan.Cs.App.Zydesk.Features.Operator.CallCenter;
    public class cUserDetailsDialNumber : FeatureComponent<cUserDetailsDialNumber>
    {
        public event DialEventHandler Dial;
        public event DialEventHandler DialLync;
        public delegate void DialEventHandler(object sender, string e);

        private CallCenter callCenter;

        private bool isOperator = false;
        private bool isAcScCc = false;
        public cUserDetailsDialNumber()
            : base(new FeatureLicense[] { FeatureLicense.Operator })
        {
            this.RequireFeatureComponent<UserDetailsDisplay, cUserDetailsDisplay>();
            this.RequireFeatureComponent<CallCenter, cCallCenter>();
            this.RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        /// <summary>
        /// Returns true only when none of the operator, contact center and service center target
        /// modules is licensed. Any one of them makes it false.
        /// </summary>
        protected override bool AbortInit
        {
            get
            {
                LicenseModuleMapProvider lmmp = this.GetArgument<LicenseModuleMapProvider>();
                return 
                   !lmmp.HasModule(FeatureModule.Operator_Target)
                && !lmmp.HasModule(FeatureModule.ContactCenter_Target)
                && !lmmp.HasModule(FeatureModule.ServiceCenter_Target);
            }
        }

        private LicenseModuleMapProvider licenses;

        protected override void Init(out cUserDetailsDialNumber data)
        {
            callCenter = this.GetArgument<CallCenter>();
            this.GetArgument<UserDetailsDisplay>().dialEvent += new DetailsDoubleClickEventHandler(cUserDetailsDialNumber_dialEvent);
            licenses = this.GetArgument<LicenseModuleMapProvider>();
            isOperator = licenses
                .HasModule(FeatureModule.Operator_Target);
            // Both flags can be true at once. The handler checks isAcScCc first, so the event path
            // then takes precedence over dialing through the call center.
            isAcScCc = licenses
                .HasModule(FeatureModule.ContactCenter_Target) ||
                licenses.HasModule(FeatureModule.ServiceCenter_Target);
            data = this;
        }

        /// <summary>
        /// Raises Dial only when something has subscribed. With no subscribers the number is
        /// dropped without a log entry.
        /// </summary>
        private void OnDial(string number)
        {
            if (Dial != null)
            {
                Log.LogOkLowLevel("UserDetailsDialNumber", "OnDial. number = " + number);
                Dial(this, number);
            }
        }

        /// <summary>
        /// Same as OnDial but for the DialLync event, chosen when the request reports IsLync.
        /// </summary>
        private void OnDialLync(string number)
        {
            if (DialLync != null)
            {
                Log.LogOkLowLevel("UserDetailsDialNumber", "OnDialLync. number = " + number);
                DialLync(this, number);
            }
        }

        void cUserDetailsDialNumber_dialEvent(object sender, DetailsDoubleClickEventArgs e)
        {
            var pc = e.Tag;
            // The Tag is cast directly, so a non-string Tag throws here and a null Tag gives a
            // null number.
            string formattedPhoneNumber = (string)pc;
            Log.LogOkLowLevel("UserDetailsDialNumber", string.Format("cUserDetailsDialNumber_dialEvent. pc = {0}, isAcScCc = {1}, isOperator = {2}, IsLync = {3}", formattedPhoneNumber, isAcScCc, isOperator, e.IsLync));
            if (isAcScCc)
            {
                if (e.IsLync)
                {
                    this.OnDialLync(formattedPhoneNumber);
                }
                else
                {
                    this.OnDial(formattedPhoneNumber);
                }
            }
            else
            {
                // Proceeds only if the own terminal exists and is either registered and idle, or
                // not registered while the Tag is a non-null string. For example, a NotRegistered
                // terminal with Tag "123" passes, while any other state fails.
                if (callCenter.OwnTerminal != null &&
                    ((pc is string && callCenter.OwnTerminal.State == UserPhoneState.NotRegistered) ||
                    callCenter.OwnTerminal.State == UserPhoneState.registeredAndIdle))
                {
                    // Even when the terminal check passes, nothing is dialed without the operator
                    // module.
                    if (isOperator)
                    {
                        callCenter.Dial((string)pc);
                    }
                }
            }
        }
    }
}
