/*
 * Builds the Touch feature from its required group, user, form, call center, language and skin
 * components. Init creates the Touch from the call center and language settings, registers it as
 * an MDI child and with the skin provider, then fills its group list. SetGroups must run on the
 * main form's thread, so it re-posts itself there when needed. It makes one DenseGroup per public
 * group with that group's users, and one per private root group with all users found recursively
 * below it.
 */
using System.Collections.Generic;
using Brivevan.Cs.App.Zydesk.Controller;
using Brivevan.Cs.App.Zydesk.Features.Language.Components;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Skins.Components;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Mod.User;

namespace Brivevan.Cs.App.Zydesk.Features.TouchToDial.Components
{
    public class cTouch : FeatureComponent<Touch>
    {
        private GroupProvider groupProvider;
        private UserProvider userProvider;

        public cTouch()
            : base(FeatureLicense.Touch)
        {
            RequireLoginComponent<GroupProvider, cZGroupProvider>();
            RequireBackendComponent<UserProvider, cZUserProvider>();
            RequireFeatureComponent<IZydeskForm, MainForm.Components.cIZydeskForm>();
            RequireFeatureComponent<CallCenter, cCallCenter>();
            RequireBackendComponent<LanguageConfig, cLanguageConfig>();
            RequireFeatureComponent<SkinProvider, cSkinProvider>();
        }

        protected override void Init(out Touch data)
        {
            // The providers are kept in fields because SetGroups, which may be re-posted to the UI
            // thread, runs after Init and needs them.
            groupProvider = GetArgument<GroupProvider>();
            userProvider = GetArgument<UserProvider>();

            Mod.Operator.CallCenter callCenter = GetArgument<CallCenter>();
            LanguageConfig langConfig = GetArgument<LanguageConfig>();
            data = new Touch(callCenter, langConfig);
            GetArgument<IZydeskForm>().RegisterMdiChildForm(data, "touch_mainform");
            GetArgument<SkinProvider>().Register(data);

            SetGroups();
        }

        private void SetGroups()
        {
            // The cast requires the registered IZydeskForm to be the concrete ZydeskForm; any
            // other implementation throws here.
            MainForm.ZydeskForm zydeskForm = (MainForm.ZydeskForm)GetArgument<IZydeskForm>();

            if (zydeskForm.InvokeRequired)
            {
                // The re-post is asynchronous, so when called off the UI thread, TData.Groups is
                // set only later, after Init has returned.
                zydeskForm.BeginInvoke(new System.Windows.Forms.MethodInvoker(SetGroups));
            }
            else
            {
                IEnumerable<Brivevan.Cs.Mod.User.Group> publics = groupProvider.PublicGroups();
                IEnumerable<Brivevan.Cs.Mod.User.Group> privates = groupProvider.PrivateRootGroups();

                List<DenseGroup> groups = new List<DenseGroup>();
                foreach (Brivevan.Cs.Mod.User.Group g in publics)
                {
                    IEnumerable<Brivevan.Cs.Mod.User.User> users = userProvider.GetUsersFromPublicGroupDns(new[] { g.Dn });
                    groups.Add(new DenseGroup(g.Dn, g.Name, users));
                }
                foreach (Brivevan.Cs.Mod.User.Group g in privates)
                {
                    IEnumerable<Brivevan.Cs.Mod.User.User> users = groupProvider.PrivateGroupUsersRecursive(g.Dn);
                    groups.Add(new DenseGroup(g.Dn, g.Name, users));
                }

                // Public groups come first, then private ones, each in the order the provider
                // returned them, assigned as one list.
                TData.Groups = groups;
            }
        }

        private IEnumerable<string> GetDns(IEnumerable<GroupMember> members)
        {
            foreach (GroupMember gm in members)
                yield return gm.MemberDn;
        }
    }
}
