using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Controller.Components;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Configuration.Components;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Gant.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Broadworks;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;
    using User = Brivevan.Cs.Mod.User.User;

    /// <summary>
    /// The call center users: every colleague of the directory, known to the PBX by his directory
    /// name, with his office and mobile number; rebuilt when the directory changes.
    /// </summary>
    public class cCallCenterUserProvider : FeatureComponent<CallCenterUserProvider>
    {
        public cCallCenterUserProvider()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out CallCenterUserProvider data)
        {
            UserBaseProvider users = GetArgument<UserBaseProvider>();
            CallCenterUserProvider provider = new CallCenterUserProvider(users.OwnUser.Dn);
            Action fill = () => provider.AllUsersCollection = users.Users
                .Select(u => new CallCenterUser(u.Dn, u.OfficePhonenumber ?? "", u.MobilePhonenumber ?? "", false) { Base = u })
                .ToArray();
            fill();
            users.UsersChanged += (s, e) => fill();
            data = provider;
        }
    }

    /// <summary>
    /// The operator's rights on colleagues' lines, from the GateKeeper security service.
    /// </summary>
    public class cSecurityProvider : FeatureComponent<ISecurityProvider>
    {
        public cSecurityProvider()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction, FeatureLicense.Time)
        {
            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
            RequireBackendComponent<UserBaseProvider, cUserBaseProvider>();
        }

        protected override void Init(out ISecurityProvider data)
        {
            data = new SecurityProvider(GetArgument<GateKeeper>(), GetArgument<UserBaseProvider>());
        }
    }

    /// <summary>
    /// The call center: call control for the operator over the generator's lines. It listens to
    /// the lines the subscription setting names: the users in the gantt (the default), or the
    /// custom list.
    /// </summary>
    public class cCallCenter : FeatureComponent<CallCenter>
    {
        public cCallCenter()
            : base(FeatureLicense.Operator, FeatureLicense.CallAction)
        {
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<ISecurityProvider, cSecurityProvider>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<BackgroundScheduler, cBackgroundScheduler>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireFeatureComponent<StringFormatter.Config.Config, StringFormatter.Components.cConfig>();
            RequireFeatureComponent<OperatorConfig, cOperatorConfig>();
            RequireFeatureComponent<IGant<User>, cGant>();
        }

        protected override void Init(out CallCenter data)
        {
            CallCenterUserProvider users = GetArgument<CallCenterUserProvider>();
            data = new CallCenter(users, GetArgument<OperatorGenerator>(), GetArgument<ISecurityProvider>(), new CallCenterLang(GetArgument<LanguageConfig>()),
                GetArgument<BackgroundScheduler>(), GetArgument<IZydeskForm>() as IWin32Window, GetArgument<StringFormatter.Config.Config>());
            CallCenter callcenter = data;
            OperatorConfig config = GetArgument<OperatorConfig>();
            IGant<User> gant = GetArgument<IGant<User>>();
            Action listen = () =>
            {
                IEnumerable<string> dns = config.Subscription.SubscriptionMode == SubscribeControl.Mode.Custom
                    ? config.Subscription.Selected.Select(u => u.Dn)
                    : gant.Source.Collection.Select(u => u.Dn);
                List<CallCenterUser> listening = new List<CallCenterUser>();
                foreach (string dn in dns)
                {
                    CallCenterUser cu;
                    if (users.SolveFromDn(dn, out cu) && !cu.IsEmpty)
                        listening.Add(cu);
                }
                if (!listening.Contains(users.OwnCallCenterUser) && !users.OwnCallCenterUser.IsEmpty)
                    listening.Add(users.OwnCallCenterUser);
                callcenter.ListeningCollectionSet(listening);
            };
            listen();
            config.Subscription.SelectedChanged += (s, e) => listen();
            gant.Grid.CollectionChanged += (s, e) => listen();
            users.AllUsersCollectionChanged += (s, e) => listen();
            data.Start();
        }
    }
}
