/*
 * Attaches caller identification data to phone calls whenever their from, original-to or to number
 * changes. Init subscribes to the type-level Phonecall change events. Each handler formats the
 * changed number with the phone number database formatter and starts a request on the call ID
 * provider. The request's callback stores the result on the matching property of the same call.
 */
using System;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config;
using Brivevan.Cs.App.Zydesk.Features.ID.Components;
using Brivevan.Cs.App.Zydesk.Features.StringFormatter.Components;


namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cPhoneCallIdProvider : FeatureComponent<cPhoneCallIdProvider>
    {
        private CallIDProvider idprovider;
        private Lib.Data.StringFormatter formatter;

        public cPhoneCallIdProvider()
            : base(FeatureLicense.Operator)
        {
            RequireFeatureComponent<CallIDProvider, cIDProvider>();
            RequireFeatureComponent<StringFormatter.Config.Config, cConfig>();
        }

        protected override void Init(out cPhoneCallIdProvider data)
        {
            data = this;
            formatter = GetArgument<StringFormatter.Config.Config>().PhonenumberDBFormatter;
            idprovider = GetArgument<CallIDProvider>();

            Phonecall.FromValueChanged += Phonecall_FromValueChanged;
            Phonecall.OrgToValueChanged += Phonecall_OrgToValueChanged;
            Phonecall.ToValueChanged += Phonecall_ToValueChanged;
        }

        private void Phonecall_ToValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
        {
            // Empty or null numbers start no request. The formatted number goes in the middle slot
            // of the key, and the other two slots stay empty.
            if (!String.IsNullOrEmpty(e.Phonecall.To))
                idprovider.BeginRequest(new RequestKey("", formatter.FormatString(e.Phonecall.To), ""), c => HandleToCallInformation(e.Phonecall, c));
        }

        private void Phonecall_OrgToValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Phonecall.OriginalTo))
                idprovider.BeginRequest(new RequestKey("", formatter.FormatString(e.Phonecall.OriginalTo), ""), c => HandleOrgToCallInformation(e.Phonecall, c));
        }

        private void Phonecall_FromValueChanged(object sender, Phonecall.PhoneCallEventArgs e)
        {
            if (!String.IsNullOrEmpty(e.Phonecall.From))
                idprovider.BeginRequest(new RequestKey("", formatter.FormatString(e.Phonecall.From), ""), c => HandleFromCallInformation(e.Phonecall, c));
        }

        void HandleToCallInformation(Phonecall call, CallInformation info)
        {
            // Results without metadata are dropped, so the call keeps whatever information it had.
            // The number written into the info is the call's raw To as it stands when the callback
            // runs, not the formatted lookup value. If To changed in between, the newer value is
            // used.
            if (info.HasMetaData)
            {
                info.UpdateNumber(call.To);
                call.ToCallInformation = info;
            }
        }

        void HandleOrgToCallInformation(Phonecall call, CallInformation info)
        {
            // Same rule as for To, applied to OriginalTo.
            if (info.HasMetaData)
            {
                info.UpdateNumber(call.OriginalTo);
                call.OrgToCallInformation = info;
            }
        }

        void HandleFromCallInformation(Phonecall call, CallInformation info)
        {
            // Same rule as for To, applied to From.
            if (info.HasMetaData)
            {
                info.UpdateNumber(call.From);
                call.FromCallInformation = info;
            }
        }

    }
}
