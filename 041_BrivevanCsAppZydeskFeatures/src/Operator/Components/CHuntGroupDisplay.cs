using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;

using Brivevan.Cs.App.Zydesk.Components;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.License;
using Brivevan.Cs.App.Zydesk.Features.License.Components;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.Lib.Net.GateKeeper.services.Data;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using GateKeeper = Brivevan.Cs.Lib.Net.GateKeeper.GateKeeper;

namespace Brivevan.Cs.App.Zydesk.Features.Operator.Components
{
    /// <summary>
    /// The hunt group window: the hunt groups the GateKeeper knows (the own ones or all), kept up
    /// to date by its hunt group events.
    /// </summary>
    public class CHuntGroupDisplay : FeatureComponent<CHuntGroupDisplay>
    {
        private GateKeeper gatekeeper;
        private HuntGroupMain main;
        private string ownDn;

        public CHuntGroupDisplay()
            : base(FeatureLicense.Operator)
        {
            RequireBackendComponent<GateKeeper, cGateKeeperPersistent>();
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireFeatureComponent<OperatorGenerator, cOperatorGenerator>();
            RequireFeatureComponent<CallCenterUserProvider, cCallCenterUserProvider>();
            RequireFeatureComponent<ISecurityProvider, cSecurityProvider>();
            RequireBackendComponent<UserBaseProvider, User.Components.cUserBaseProvider>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<IZydeskForm, cIZydeskForm>();
            RequireBackendComponent<LicenseModuleMapProvider, cLicenseModuleMapProvider>();
        }

        protected override bool AbortInit
        {
            get { return !GetArgument<LicenseModuleMapProvider>().HasModule(FeatureModule.Operator_Huntgroups); }
        }

        protected override void Init(out CHuntGroupDisplay data)
        {
            gatekeeper = GetArgument<GateKeeper>();
            LanguageConfig lang = GetArgument<LanguageConfig>();
            ownDn = GetArgument<UserBaseProvider>().OwnUser.Dn;
            HuntGroupControl.OwnerDn = ownDn;
            HuntGroupControl.You_Are_Active = lang.EntryString(LanguageIdentifiers.huntgroups_StatusLabel_You_are_active, HuntGroupControl.You_Are_Active);
            HuntGroupControl.You_Are_Inactive = lang.EntryString(LanguageIdentifiers.huntgroups_StatusLabel_You_are_inactive, HuntGroupControl.You_Are_Inactive);
            HuntGroupControl.Not_A_Member = lang.EntryString(LanguageIdentifiers.huntgroups_StatusLabel_not_a_member, HuntGroupControl.Not_A_Member);
            HuntGroupControl.Active = lang.EntryString(LanguageIdentifiers.huntgroups_active, HuntGroupControl.Active);
            main = new HuntGroupMain
            {
                My_HuntGroups = lang.EntryString(LanguageIdentifiers.huntgroups_my_huntgroups, "My hunt groups"),
                All_HuntGroups = lang.EntryString(LanguageIdentifiers.huntgroups_all_huntgroups, "All hunt groups"),
            };
            main.Init(GetArgument<CallCenter>(), GetArgument<OperatorGenerator>().CallController, GetArgument<CallCenterUserProvider>(), GetArgument<ISecurityProvider>());

            MdiChildForm window = new MdiChildForm("HuntGroups") { Text = lang.EntryString(LanguageIdentifiers.huntgroups, "Hunt groups") };
            window.Controls.Add(new ElementHost { Dock = DockStyle.Fill, Child = main });
            ((ZydeskForm)GetArgument<IZydeskForm>()).RegisterMdiChildForm(window, "operator_huntgroups");

            gatekeeper.HuntGroup.HuntGroupEvents.HuntGroupMembershipChanged += (s, e) => { HuntGroupMain.UpdateHuntGroupMembership(e.HuntGroupData); main.UpdateHuntGroupTypeList(); };
            gatekeeper.HuntGroup.HuntGroupEvents.HuntGroupMemberChanged += (s, e) => HuntGroupMain.UpdateHuntGroupMember(e.HuntGroupSubscriptionData);
            gatekeeper.ConnectionChanged += (s, e) => Load();
            Load();
            data = this;
        }

        /// <summary>Reads all hunt groups; each marks whether it is one of the console user's.</summary>
        private void Load()
        {
            gatekeeper.HuntGroup.GetHuntGroups(ownDn, (result, groups) =>
            {
                HuntGroupMain.ClearHuntGroup();
                foreach (HuntGroupData group in groups)
                    HuntGroupMain.AddHuntGroup(new HuntGroup(group));
                main.UpdateHuntGroupTypeList();
            });
        }
    }
}
