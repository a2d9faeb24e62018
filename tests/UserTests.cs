/*
 * Runs the user directory, number lookup, private group, organisation group and
 * alternative-contact code against the database from SqlServerFixture. Most tests build their own
 * objects from fixture.Handler(). Directory() sets the profile and the logged-in operator, then
 * attaches a UserBaseProvider filled from that profile's entries, which later assertions read
 * through users.UserBaseProvider. Tests that need extra rows add them with Run or a SqlCommand
 * before building the provider that reads them. The assertions compare whole sequences, so they
 * also pin down the order results come back in.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms.DataTree;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.User;
using Xunit;
using User = Brivevan.Cs.Mod.User.User;

namespace Zydesk.Tests
{
    /// <summary>
    /// The user directory of 055 Mod.User against the SQL Server stand-in with the ZYDB seed: the
    /// operator (office number 100) is a member of the directory group Reception, the agent of Contact Centre.
    /// </summary>
    public class UserTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The operator's DN sets the logged-in user and is also the Dn the assertions expect back.
        /// </summary>
        private const string OperatorDn = "CN=Operator,OU=Users,O=ZyDesk";
        /// <summary>
        /// Owner id passed to the group handlers and providers; the ownership check in the private
        /// group test compares it with a different id.
        /// </summary>
        private const string OperatorId = "0000000000000000000000000000000a";
        /// <summary>
        /// With IClassFixture, xUnit creates one fixture and hands it to every test in this class.
        /// </summary>
        private readonly SqlServerFixture fixture;

        public UserTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        private void Run(string sql)
        {
            // Each call takes a handler from the fixture and sends one raw SQL statement, so rows
            // exist before a provider reads them.
            fixture.Handler().Request(new Statement(sql));
        }

        /// <summary>The directory as the program loads it for the logged-in operator.</summary>
        private UserProvider Directory()
        {
            // The second argument is null here and in the other directory tests.
            var users = new UserProvider(fixture.Handler(), null);
            // Profile 1 selects which profile's directory entries GetUserBaseEntriesFromProfile
            // returns.
            users.SetProfileId(1);
            users.SetUsrDnAndIsAdmin(OperatorDn, false);
            // The base provider needs the operator's own User, so users must already know the
            // operator DN from the step above.
            var bases = new UserBaseProvider(users.GetUserFromDn(OperatorDn), users);
            // Attached before Set, so the provider is already reachable from users when it is
            // filled.
            users.UserBaseProvider = bases;
            // ToList materialises the profile entries before they are handed to Set.
            bases.Set(users.GetUserBaseEntriesFromProfile().ToList());
            return users;
        }

        /// <summary>
        /// Only InternalDBEnabled is true; every other flag is false and both strings are empty.
        /// </summary>
        private class IdConfig : Brivevan.Cs.Mod.ID.IConfig
        {
            public bool QueueLookupEnabled => false;
            public bool InternalDBEnabled => true;
            public bool CentralDBEnabled => false;
            public bool ExternalIDEnabled => false;
            public bool ExternalIDSecure => false;
            public string DirectoryID => "";
            public string ExternalIDHost => "";
        }

        [Fact]
        public void TheProfilesDirectoryHoldsTheOperatorWithDetails()
        {
            UserProvider users = Directory();

            UserBase me = users.UserBaseProvider.GetUserBaseFromDn(OperatorDn);
            // The seed gives the operator display name "Operator" and office number "100", read
            // here from the base entry.
            Assert.Equal(new[] { "Operator", "100" }, new[] { me.DisplayName, me.OfficePhonenumber });
            // The same name must come back from the User object that GetUserFromDn returns.
            Assert.Equal("Operator", users.GetUserFromDn(OperatorDn).DisplayName);
        }

        [Fact]
        public void APhoneNumberIdentifiesTheColleagueAfterStrippingAndFromTheMap()
        {
            UserProvider users = Directory();
            var numbers = new UserNumberProvider(users, new IdConfig());
            // The handler removes spaces, so "+45 1234 5678" is looked up as "+4512345678"; the
            // next assertion expects that to match the operator's mobile number.
            numbers.StripNumber += (s, e) => e.Number = e.Number.Replace(" ", "");

            Assert.True(numbers.RequestInformation(new RequestKey("test", "+45 1234 5678"), out CallInformation mobile));
            Assert.Equal(new[] { OperatorDn, "Operator", "mobile_phonenumber" }, new[] { mobile.Dn, mobile.Name, mobile.PhoneType });
            // "999" belongs to nobody, so RequestInformation returns false.
            Assert.False(numbers.RequestInformation(new RequestKey("test", "999"), out _));

            // The call-information map is keyed by number; the office number "100" resolves to the
            // operator with type office_phonenumber.
            UserCallInfoMap map = users.GetAllCallinformation();
            Assert.True(map.GetCallInfomation("100", out CallInformation office));
            Assert.Equal(new[] { OperatorDn, "office_phonenumber" }, new[] { office.Dn, office.PhoneType });
            Assert.False(map.GetCallInfomation("999", out _));
        }

        [Fact]
        public void PrivateGroupsAreCreatedRenamedFilledAndRemovedWithTheirSubgroups()
        {
            // A second person, later placed only in the subgroup.
            Run("INSERT INTO usr (dn, display_name, usr_type_name) VALUES (N'CN=Other,O=ZyDesk', N'Other', 'Person')");
            var groups = new GroupHandler(fixture.Handler(), OperatorId, new GroupParser(1));
            // A null parent makes Team a top-level group; its returned id becomes Sub's parent in
            // the next call.
            string team = groups.CreateNewGroup("Team", null);
            string sub = groups.CreateNewGroup("Sub", team);
            Assert.True(groups.AddMember(team, OperatorDn));
            Assert.True(groups.AddMember(sub, "CN=Other,O=ZyDesk"));
            // RenameGroup changes only the name; the same id is used below to read the group back.
            Assert.True(groups.RenameGroup(team, "Renamed"));

            // A separate provider reads the groups after the changes, with the operator DN set
            // first.
            var provider = new GroupProvider(fixture.Handler(), OperatorId, new GroupParser(1), "");
            provider.SetUsrDn(OperatorDn);
            Assert.Equal("Renamed", provider.PrivateGroup(team).Name);
            // Recursive listing collects Operator from Team and Other from its subgroup Sub, in
            // that order.
            Assert.Equal(new[] { "Operator", "Other" }, provider.PrivateGroupUsersRecursive(team).Select(u => u.DisplayName));

            Assert.True(groups.RemoveGroup(sub));
            // Once Sub is removed, Other no longer appears under Team.
            Assert.Equal(new[] { "Operator" }, provider.PrivateGroupUsersRecursive(team).Select(u => u.DisplayName));
            // The same group id read for a different owner id yields no users.
            Assert.Empty(new GroupProvider(fixture.Handler(), "someone else", new GroupParser(1), "").PrivateGroupUsersRecursive(team));
        }

        [Fact]
        public void ThePublicSectionHoldsTheMembersOfTheProfilesDirectoryGroups()
        {
            // Members of the profile's public directory groups come back in this order: the agent,
            // then the operator.
            Assert.Equal(new[] { "CN=Agent,OU=Users,O=ZyDesk", OperatorDn }, Directory().GetUsersFromPublicGroups().Select(u => u.Dn));
        }

        [Fact]
        public void OrganisationGroupsFormATreeWithTheirMembers()
        {
            // Two organisation groups are added as usr rows with type OrganizationGroup.
            Run("INSERT INTO usr (dn, display_name, usr_type_name) VALUES (N'OU=Sales,O=ZyDesk', N'Sales', 'OrganizationGroup')");
            Run("INSERT INTO usr (dn, display_name, usr_type_name) VALUES (N'OU=North,OU=Sales,O=ZyDesk', N'North', 'OrganizationGroup')");
            // A cross join matched by display name makes North a member of Sales.
            Run("INSERT INTO member (usr_id, group_id) SELECT c.usr_id, p.usr_id FROM usr c, usr p WHERE c.display_name = 'North' AND p.display_name = 'Sales'");
            // The operator becomes a member of North, so the operator sits two levels below Sales.
            Run("INSERT INTO member (usr_id, group_id) SELECT c.usr_id, p.usr_id FROM usr c, usr p WHERE c.display_name = 'Operator' AND p.display_name = 'North'");
            const string north = "OU=North,OU=Sales,O=ZyDesk";

            var orgs = new OrganizationGroupProvider(fixture.Handler(), OperatorId, new OrganizationGroupParser(1));
            List<OrganizationGroup> groups = orgs.FindOrganizationGroupMemberships();
            // Membership holds the parent group's DN; Sales has none, so its entry ends with ":".
            Assert.Equal(new[] { "North:OU=Sales,O=ZyDesk", "Sales:" }, groups.Select(g => g.Name + ":" + g.Membership));
            Assert.Equal(2, orgs.PublicGroupsCount());
            // Every group has a member: North has the operator, and Sales has North.
            Assert.True(orgs.OrganizationGroupsHasMembers(groups).Values.All(has => has));
            // Only direct user memberships are listed; North inside Sales is not one.
            Assert.Equal(new[] { OperatorDn + ">" + north }, orgs.OrganizationGroupMemberUsers().Select(m => m.MemberDn + ">" + m.GroupDn));

            UserProvider users = Directory();
            Assert.Equal(new[] { OperatorDn }, users.GetUsersFromOrganizationGroupDn(north).Select(u => u.Dn));
            var tree = new DataTree<User>();
            // Creates the control's window handle before any selection is made.
            tree.CreateControl();
            tree.RestoredAfterPowerup = true;
            User[] shown = null;
            // The handler records the users of the last selection.
            tree.DataSelected += (s, e) => shown = e.DataCollection;
            var section = new GroupTreeOrganizationGroupProvider(tree, orgs, users, new GroupTreeUserMenuItem(users.UserBaseProvider, null, "", "", "", false, false, false), "Organization");
            tree.Register(section);
            // DoEvents processes queued window messages; the assertion expects DataSelected to
            // have fired by the time it returns.
            section.ClickRoot();
            System.Windows.Forms.Application.DoEvents();
            Assert.Equal(new[] { OperatorDn }, shown.Select(u => u.Dn));

            var paths = new UserOrganizationProvider(fixture.Handler(), users.UserBaseProvider);
            // The full path includes the group itself, led by the root label passed in.
            paths.FindFullExpandOrganizationPath(north, out List<string> full, "Organization");
            // The path above stops at the group's parent, so North is left out.
            paths.FindAboveExpandOrganizationPath(north, out List<string> above, "Organization");
            Assert.Equal(new[] { "Organization", "Sales", "North" }, full);
            Assert.Equal(new[] { "Organization", "Sales" }, above);
        }

        [Fact]
        public void TheAlternativeContactOfAUserIsReadWithItsDetails()
        {
            // Parameters carry the DN and a two-line keyword text stored in reverse alphabetical
            // order.
            var insert = new SqlCommand("INSERT INTO zydesk_usr_alternative (usr_dn, atext, akeywords, ausr_dn) VALUES (@dn, N'Ask reception', @keywords, N'CN=Reception,OU=Groups,O=ZyDesk')");
            insert.Parameters.AddWithValue("@dn", OperatorDn);
            insert.Parameters.AddWithValue("@keywords", "zeta\r\nalpha");
            fixture.Handler().Request(insert);

            // The alternative is read through the directory the operator loads.
            UserAlt alternative = Directory().GetUserProxyValues(OperatorDn).UserAlt;

            Assert.Equal("Ask reception", alternative.Text);
            Assert.True(alternative.HasADn);
            // Sorting puts alpha before zeta; Replace makes the result CRLF-based whatever
            // Environment.NewLine is.
            Assert.Equal("alpha\r\nzeta", alternative.GetSortedKeywords().Replace(System.Environment.NewLine, "\r\n"));
        }

        [Fact]
        public void AnAlternativeContactSetOnAUserNotYetLoadedIsNotShownForOtherUsers()
        {
            Run("INSERT INTO usr (dn, display_name, usr_type_name) VALUES (N'CN=Anna,O=ZyDesk', N'Anna', 'Person')");
            Run("INSERT INTO usr (dn, display_name, usr_type_name) VALUES (N'CN=Bo,O=ZyDesk', N'Bo', 'Person')");
            UserProvider users = Directory();

            // The alternative is set on Anna's User object only; it names the operator as the
            // other DN.
            users.GetUserFromDn("CN=Anna,O=ZyDesk").UserAlt = new UserAlt("CN=Anna,O=ZyDesk", "Ask reception", "", OperatorDn, "", "", "");

            // Bo's alternative must have no DN, so the value set on Anna did not reach Bo.
            Assert.False(users.GetUserFromDn("CN=Bo,O=ZyDesk").UserAlt.HasADn);
        }
    }
}
