/*
 * Creates the operator phone number column for the Gantt view and wires its clicks to dialing. The
 * column is built from a clone of the operator data provider, the phone number painter, the
 * language settings, a PBX-dependent name and the Cisco override partition. It is then registered
 * with the Gantt and with the layout handler under its text id. Clicking a phone call in the
 * column dials the operator user's number through the call center.
 */
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    public class cOperatorPhoneNumberColumn : FeatureComponent<OperatorPhoneNumberColumn>
    {
        OperatorPhoneNumberPainter phonenumberPainter;
        CallCenter callcenter;

        public cOperatorPhoneNumberColumn()
            : base(FeatureLicense.Operator)
        {
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
            RequireFeatureComponent<OperatorDataProvider, cOperatorDataProvider>();
            RequireFeatureComponent<IGant<Mod.User.User>, Gant.Components.cGant>();
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireFeatureComponent<OperatorPhoneNumberPainter, cOperatorPhoneNumberPainter>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<Mod.ZydeskUser.LayoutHandler, cLayoutHandler>();
            RequireBackendComponent<ConfReader, cConfReader>();
            RequireBackendComponent<UserPbxProvider, cUserPbxProvider>();
        }

        protected override bool AbortInit
        {
            get
            {
                // The column is created only when the license includes the Gantt phone status
                // column module.
                return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Gantt_Phone_Status_Column);
            }
        }

        protected override void Init(out OperatorPhoneNumberColumn data)
        {
            // The column receives the object returned by Clone, not the provider the other
            // components share.
            IGridColumnDataProvider<Mod.User.User, OperatorUser> opUserprovider = GetArgument<OperatorDataProvider>().Clone();
            phonenumberPainter = GetArgument<OperatorPhoneNumberPainter>();
            LanguageConfig l = GetArgument<LanguageConfig>();
            var proxy_conf = GetArgument<ConfReader>().GetCiscoUserProxyConfig();
            string overridepartition = proxy_conf[CiscoUserProxy.overridePartition];

            string lpname;
            // Only BroadWorks, Cisco and OfficeCenter get a name. CiscoExpress, C9 and every other
            // PBX fall through to the default and pass an empty string.
            switch (GetArgument<UserPbxProvider>().Pbx)
            {
                case Pbx.BroadWorks:
                    lpname = "broadworks.presence";
                    break;
                case Pbx.Cisco:
                    lpname = "cucm.address";
                    break;
                case Pbx.OfficeCenter:
                    lpname = "office.presence";
                    break;
                default:
                    lpname = "";
                    break;
            }

            callcenter = GetArgument<CallCenter>();
            data = new OperatorPhoneNumberColumn(opUserprovider, phonenumberPainter, l, lpname, overridepartition);
            data.PhonecallClicked += new TagEventHandler<OperatorPhoneNumberColumn, OperatorUser, Phonecall>(data_PhonecallClicked);

            IGant<Mod.User.User> m_gant = GetArgument<IGant<Mod.User.User>>();
            Mod.ZydeskUser.LayoutHandler layoutManager = GetArgument<Mod.ZydeskUser.LayoutHandler>();

            // The text id is set before registration because the layout handler takes data.TextId
            // as its key at that point.
            data.TextId = "gantphonenumbercolumnoperator";
            m_gant.RegisterColumn(data);
            layoutManager.Register(new GridColumnLayoutHandler<Mod.User.User>(data, data.TextId, LayoutFamily.Gantt));  
        }

        void data_PhonecallClicked(OperatorPhoneNumberColumn sender, TagEventArgs<OperatorUser, Phonecall> e)
        {
            // Dials only when the call center allows dialing and the clicked operator user has a
            // number; otherwise the click does nothing. The number comes from the operator user,
            // not from the clicked Phonecall.
            if (callcenter.CanDial() && e.Taga0.HasPhonenumber)
                callcenter.Dial(e.Taga0.PhoneNumber);
        }
    }
}
