/*
 * Tests ZyDesk's user and search features by building them by hand over the fixture's database.
 * Importer returns a ZydeskUsrImporter acting for a given owner DN. Search registers a UserSearch
 * with a SearchHandler and waits for SearchPerformed. GroupDisplay builds the group window with
 * its public section. The tests cover the import and export round trip, which custom users each
 * owner can see and delete, how search splits words, loading groups through a Controller,
 * restoring the group window's selection on the next start, and a subscription choice kept when
 * the user list is set again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.Search;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Features.User.Components;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Xunit;
using Controller = Brivevan.Cs.App.Zydesk.Controller.Controller;
using SearchHandler = Brivevan.Cs.App.Zydesk.Features.Search.SearchHandler;

namespace Zydesk.Tests
{
    /// <summary>
    /// The directory jobs of ZyDesk.exe's user and search features against the SQL Server
    /// stand-in with the ZYDB seed (colleague "Operator", company ZyDesk, department Reception):
    /// the custom users a desk user keeps (zydesk_usr), the search over the directory, the groups
    /// of the login and the group window (the seed's public groups: Reception with the operator,
    /// Contact Centre with the agent).
    /// </summary>
    public class ZyDeskDirectoryTests : IClassFixture<SqlServerFixture>
    {
        private const string OperatorDn = "CN=Operator,OU=Users,O=ZyDesk";
        private const string OperatorId = "0000000000000000000000000000000a";
        private const string Reception = "CN=Reception,OU=Groups,O=ZyDesk";
        private readonly SqlServerFixture fixture;

        public ZyDeskDirectoryTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        private ZydeskUsrImporter Importer(string ownerDn)
        {
            // The identifier holds the acting user; the importer reads the owner DN from it.
            var identifier = new ZydeskUserIdentifier(fixture.Handler(), false);
            // The owner is created with AuthLevel.AUTHORIZED; all other fields are null.
            identifier.ZydeskUser = new ZydeskUser(ownerDn, null, null, null, null, AuthLevel.AUTHORIZED, null);
            return new ZydeskUsrImporter(fixture.Handler(), identifier);
        }

        private class Options : ISearchConfig
        {
            /// <summary>
            /// With UseAndOr off, the text is a single term unless ":aoe" is given.
            /// </summary>
            public bool UseAndOr => false;
            public bool ShowAllWhenEmpty => false;
            public bool HideFavoritesWhenSearch => false;
            /// <summary>
            /// Whitespace splits the text into words; soundex matching is off.
            /// </summary>
            public bool UseWhitespaceAsWordDelimiter => true;
            public bool UseSoundex => false;
        }

        private static List<string> Search(MsSqlHandler sql, string text)
        {
            var handler = new SearchHandler(new Options());
            handler.Register(new UserSearch(sql, handler, null, null, false));
            var done = new ManualResetEventSlim();
            List<string> found = null;
            // Records the OwnerId of each result, which for these users is the DN.
            handler.SearchPerformed += (s, e) => { found = e.ResultSet.Select(i => i.OwnerId).ToList(); done.Set(); };
            handler.BeginSearch(text, false);
            // Fails with the search text if no result arrives within ten seconds.
            Assert.True(done.Wait(10000), "no search result for " + text);
            return found;
        }

        [Fact]
        public void CustomUsersImportedFromTextAreStoredForTheirOwnerAndExportedInTheSameForm()
        {
            string owner = "CN=ImportOwner,OU=Users,O=ZyDesk";
            ZydeskUsrImporter importer = Importer(owner);
            List<ZydeskUsr> read = importer.ImportFromLines(new[]
            {
                "company\tDisplayName\tnickname\tdn",
                "Brivevan\tAnna Andersen\tann\tCN=anna,OU=Custom",
                "Brivevan\t\tnobody\t",
                "Acme\tBo Berg\t\t"
            });

            // The row without a display name is skipped, an unknown column ignored, a missing dn made.
            Assert.Equal(new[] { "Anna Andersen", "Bo Berg" }, read.Select(u => u.DisplayName));
            // A given dn is kept as it is.
            Assert.Equal("CN=anna,OU=Custom", read[0].Dn);
            // A row without a dn gets a generated DN starting "CN=".
            Assert.StartsWith("CN=", read[1].Dn);
            // The indexer reads a column by its header name.
            Assert.Equal("Acme", read[1]["company"]);

            importer.SetUsrs(read);
            string exported = importer.ExportUsrsToString();
            // The export is split on Environment.NewLine so its lines go back through
            // ImportFromLines.
            List<ZydeskUsr> again = importer.ImportFromLines(exported.Split(new[] { Environment.NewLine }, StringSplitOptions.None));
            // The round trip must keep each user's dn, name and company, in the same order.
            Assert.Equal(read.Select(u => u.Dn + "|" + u.DisplayName + "|" + u["company"]),
                again.Select(u => u.Dn + "|" + u.DisplayName + "|" + u["company"]));

            // Replacing the owned users drops those not given again.
            importer.SetUsrs(again.Take(1));
            // Returns true and fills the list with the owner's stored users.
            Assert.True(importer.GetUsrsOwned(out List<ZydeskUsr> owned));
            Assert.Equal(new[] { "Anna Andersen" }, owned.Select(u => u.DisplayName));
        }

        [Fact]
        public void OthersSeeOnlyTheCustomUsersTheirOwnerLeftPublic()
        {
            ZydeskUsrImporter owner = Importer("CN=Sharer,OU=Users,O=ZyDesk");
            // CreateNew returns the DN of the new user; other users cannot see it.
            string privateDn = owner.CreateNew("Private Contact");
            // showforme 0 makes this user visible to other owners.
            List<ZydeskUsr> users = owner.ImportFromLines(new[] { "displayname\tshowforme", "Public Contact\t0" });
            Assert.True(owner.GetUsrsOwned(out List<ZydeskUsr> existing));
            // The existing users are passed in again, because SetUsrs drops any user not given.
            owner.SetUsrs(existing.Concat(users));

            string[] seenByOwner = owner.AllVisibleUsers().Select(u => u.DisplayName).ToArray();
            Assert.Contains("Private Contact", seenByOwner);
            Assert.Contains("Public Contact", seenByOwner);

            ZydeskUsrImporter other = Importer("CN=Other,OU=Users,O=ZyDesk");
            string[] seenByOther = other.AllVisibleUsers().Select(u => u.DisplayName).ToArray();
            Assert.Contains("Public Contact", seenByOther);
            Assert.DoesNotContain("Private Contact", seenByOther);

            // Only the owner can delete.
            other.Delete(privateDn);
            // Deleting as a different owner leaves the user in place.
            Assert.Contains("Private Contact", owner.AllVisibleUsers().Select(u => u.DisplayName));
            owner.Delete(privateDn);
            Assert.DoesNotContain("Private Contact", owner.AllVisibleUsers().Select(u => u.DisplayName));
        }

        [Fact]
        public void SearchFindsColleaguesAndCustomUsersByTheWordsOfTheText()
        {
            MsSqlHandler sql = fixture.Handler();
            ZydeskUsrImporter importer = Importer("CN=Searcher,OU=Users,O=ZyDesk");
            // Carl's company ZyDesk and department Sales drive the search cases below.
            importer.SetUsrs(importer.ImportFromLines(new[] { "dn\tdisplayname\tcompany\tdepartment", "CN=carl,OU=Custom\tCarl Custom\tZyDesk\tSales" }));

            // A word matches a part of a default field: department, company ...
            Assert.Contains(OperatorDn, Search(sql, "recep"));
            List<string> company = Search(sql, "zydesk");
            Assert.Contains(OperatorDn, company);
            Assert.Contains("CN=carl,OU=Custom", company);

            // Without AND/OR the text is one term whose words must all be found.
            Assert.Equal(new[] { "CN=carl,OU=Custom" }, Search(sql, "zydesk sales"));
            // No user has both reception and sales, so the result is empty.
            Assert.Empty(Search(sql, "reception sales"));

            // ":aoe" turns AND/OR on: groups separated by ',' must all match, the words of a group any.
            Assert.Equal(new[] { "CN=carl,OU=Custom" }, Search(sql, "zydesk, sales :aoe"));
            // "nowhere" matches no one, so its group fails and so does the whole search.
            Assert.Empty(Search(sql, ":aoe zydesk, nowhere"));
            // With a single group, matching either word is enough, so both users appear.
            List<string> either = Search(sql, ":aoe reception sales");
            Assert.Contains(OperatorDn, either);
            Assert.Contains("CN=carl,OU=Custom", either);
        }

        [Fact]
        public void TheLoginsGroupProviderListsTheMembersOfTheOperatorsGroups()
        {
            MsSqlHandler sql = fixture.Handler();
            // The operator logs in with AuthLevel.User.
            var identifier = new ZydeskUserIdentifier(sql, false) { ZydeskUser = new ZydeskUser(OperatorDn, null, null, null, null, AuthLevel.User, null) };
            var controller = new Controller();
            GroupProvider groups = null;
            // Captures the GroupProvider once its loader reports it is initialized.
            controller.GetLoader<GroupProvider>().Initialized += (s, e) => groups = e.Data;
            // Given wraps a ready-made object as a component; cZGroupProvider builds the provider
            // from them.
            foreach (RootComponent part in new RootComponent[] { new Given<MsSqlHandler>(sql), new Given<ZydeskUserIdentifier>(identifier),
                new Given<GroupParser>(new GroupParser(1)), new Given<Controller>(controller), new Given<ConfReader>(new ConfReader(sql)), new cZGroupProvider() })
                controller.AddComponent(part);
            ControllerTests.Load(controller);
            // ErrorMsg is shown as the failure message if any component did not initialize.
            Assert.True(controller.AllInitialized, controller.ErrorMsg);

            Assert.Equal(new[] { OperatorDn }, groups.GroupMembers(Reception).Select(m => m.MemberDn));
            // Both public groups, Reception and Contact Centre, have members.
            Assert.Equal(new[] { true, true }, groups.GroupsHasMembers(groups.PublicGroups()).Values);
        }

        // The group window as cZGroupDisplay makes it for the operator (its public section), shown;
        // each selection's users are added to shown.
        private ZGroupDisplay GroupDisplay(List<string[]> shown)
        {
            MsSqlHandler sql = fixture.Handler();
            var users = new UserProvider(sql, null);
            users.SetProfileId(1);
            users.SetUsrDnAndIsAdmin(OperatorDn, false);
            // The same steps as the login directory: the operator's User first, then the base
            // entries of profile 1.
            var bases = new UserBaseProvider(users.GetUserFromDn(OperatorDn), users);
            users.UserBaseProvider = bases;
            bases.Set(users.GetUserBaseEntriesFromProfile().ToList());
            // Endpoints and entries for profile 1 back the settings controller the window needs.
            var endpoints = new ConfigEndpointHandler<ConfigEndpoint>(sql, new ConfigEndpointParser(), new ProfileId(1), AuthLevel.User);
            var settings = new ConfiguratorController<ConfigEndpoint, ConfigIDs>(new Configurator<ConfigEndpoint>(OperatorId, AuthLevel.User, endpoints),
                new ConfigEntryHandler<ConfigIDs>(sql, new ConfigEntriesParser(), 1), new ConfigurationTests.Lang());
            var display = new ZGroupDisplay(bases, settings, null);
            display.GroupTree.Register(new GroupTreePublicSectionProvider(display.GroupTree, new GroupProvider(sql, OperatorId, new GroupParser(1), ""), users,
                new GroupTreeUserMenuItem(bases, null, "", "", "", false, false, false), "Public"));
            // DNs are sorted so the comparison does not depend on the order members come back in.
            display.GroupSelected += (s, e) => shown.Add(e.UserDNs.OrderBy(dn => dn).ToArray());
            display.Show();
            return display;
        }

        [Fact]
        public void TheGroupWindowShowsTheSelectedGroupsMembersAndSelectsItAgainAtTheNextStart()
        {
            // Node id built from length-prefixed parts; "provider_public" has 15 characters, and
            // Reception's DN has 31, giving "31:CN=Reception,OU=Groups,O=ZyDesk" at the end.
            string reception = "15:provider_public9:CN=PUBLIC" + Reception.Length + ":" + Reception;
            var shown = new List<string[]>();
            using (ZGroupDisplay display = GroupDisplay(shown))
            {
                // The start's layout selects the first node; then the operator clicks Reception.
                display.GroupTree.IDataTree.SelectedNodeIdentifier = "";
                Application.DoEvents();
                display.GroupTree.IDataTree.SelectedNodeIdentifier = reception;
                // Selecting Reception reports its sorted members: only the operator.
                Assert.Equal(new[] { OperatorDn }, shown.Last());
                Assert.Equal("Reception", display.GroupTree.CurrentNodeText);
            }
            // The second window is built fresh; only the choice made in the first remains.
            shown.Clear();
            using (ZGroupDisplay display = GroupDisplay(shown))
            {
                // Nothing selects Reception here, so the expected result rests on the selection
                // saved from the first window.
                display.GroupTree.IDataTree.SelectedNodeIdentifier = "";
                Application.DoEvents();
                Assert.Equal(new[] { OperatorDn }, shown.Last());
                Assert.Equal("Reception", display.GroupTree.CurrentNodeText);
            }
        }

        [Fact]
        public void AnAppliedSubscriptionChoiceStaysWhenTheUserListIsLoadedAgain()
        {
            ZyDesk3Tests.WithLanguage(fixture, lang =>
            {
                MsSqlHandler sql = fixture.Handler();
                // Two entries, op and col; col is at index 1.
                var list = new List<UserBase> { OperatorTests.Directory(1, "op", "Operator", "100"), OperatorTests.Directory(2, "col", "Colleague", "200") };
                // The base provider's own user is op.
                var users = new UserBaseProvider(new Brivevan.Cs.Mod.User.User(1, "op", "Operator"), new UserProvider(sql, null));
                users.Set(list);
                var endpoints = new ConfigEndpointHandler<ConfigEndpoint>(sql, new ConfigEndpointParser(), new ProfileId(1), AuthLevel.User);
                var settings = new ConfiguratorController<ConfigEndpoint, ConfigIDs>(new Configurator<ConfigEndpoint>(OperatorId, AuthLevel.User, endpoints),
                    new ConfigEntryHandler<ConfigIDs>(sql, new ConfigEntriesParser(), 1), new ConfigurationTests.Lang());
                // As OperatorConfig makes it; the operator picks the colleague on the settings page and applies.
                TreeNode operatorNode = settings.RegisterBaseNode("Operator");
                // The subscription page is registered under the Operator node.
                var subscription = new Subscription(settings, operatorNode, lang, users);
                using (var form = new Form())
                {
                    form.Controls.Add(settings);
                    form.Show();
                    // Selects the first page under the node so its controls are created.
                    operatorNode.TreeView.SelectedNode = operatorNode.Nodes[0];
                    Func<Control, IEnumerable<Control>> all = null;
                    // Flattens the control tree recursively, each control followed by its
                    // descendants.
                    all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                    // The third RadioButton in control order is checked; the later assertion
                    // expects Mode.Custom.
                    all(settings).OfType<RadioButton>().ElementAt(2).Checked = true;
                    // Checks item 1, the colleague col.
                    all(settings).OfType<CheckedListBox>().Single().SetItemChecked(1, true);
                    settings.ExternalApply(EventArgs.Empty);
                }

                // The same list is set again; the applied choice must survive the reload.
                users.Set(list);
                Assert.Equal(SubscribeControl.Mode.Custom, subscription.SubscriptionMode);
                Assert.Equal(new[] { "col" }, subscription.Selected.Select(u => u.Dn));
            });
        }
    }
}
