/*
 * Exercises the user module's classes directly against the SQL Server fixture. It covers login
 * through an identity stub process, automatic account creation, profiles with their licence
 * modules, batched user settings, languages read from and written to text lines, layout sets, the
 * licence module editor and the licence manager. Each fact builds its own handlers from
 * fixture.Handler() and mostly checks results through a fresh instance, so the asserts see what
 * reached the database. DismissMessageBoxes keeps modal message boxes from blocking the facts that
 * open them.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Xunit;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using Password = Brivevan.Cs.Mod.ZydeskUser.InnerTypes.Password;

namespace Zydesk.Tests
{
    /// <summary>
    /// Login, profiles, configuration, languages, layouts and licence modules of 056
    /// Mod.ZydeskUser against the SQL Server stand-in with the ZYDB seed.
    /// </summary>
    public class ZydeskUserTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Distinguished name of the seeded operator account; the login and profile facts compare
        /// against it.
        /// </summary>
        private const string OperatorDn = "CN=Operator,OU=Users,O=ZyDesk";
        private readonly SqlServerFixture fixture;

        public ZydeskUserTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Runs one raw SQL statement on the fixture database, here to insert a directory user that
        /// the code under test then reads.
        /// </summary>
        private void Run(string sql)
        {
            fixture.Handler().Request(new Statement(sql));
        }

        /// <summary>Closes the program's modal message boxes while the test waits on one.</summary>
        internal static Timer DismissMessageBoxes()
        {
            // A WinForms timer ticks through the UI message loop, so it keeps firing while a modal
            // box runs its own loop. Every 100 ms it sets OK on each open MdiMessageBoxDialog,
            // which closes the box; disposing the timer stops the ticks.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // The open forms are copied to a list first, because closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                    if (form is Brivevan.Cs.Mod.Form.MdiMessageBoxDialog) form.DialogResult = DialogResult.OK;
            };
            timer.Start();
            return timer;
        }

        [Fact]
        public void LoginThroughTheIdentityServerIdentifiesTheAccountOfTheAddress()
        {
            var lines = new List<string>();
            string connection = $"Data Source=127.0.0.1,{fixture.Port};Initial Catalog=ZYDB;User ID=zydesk;Password=zydesk";
            using (var server = GateKeeperServerTests.StartStandIn("IdentityStub.exe", $"0 \"{connection}\"", lines))
            {
                try
                {
                    string url = "http://" + lines.Last().Substring(lines.Last().LastIndexOf(' ') + 1);
                    // The second argument switches automatic account creation; it is off here, and
                    // the next fact turns it on.
                    var identifier = new ZydeskUserIdentifier(fixture.Handler(), false);

                    identifier.AuthenticateLogin(new SmtpAddress("operator@zydesk.local"), new Password("secret"), url, true);
                    Assert.Equal(OperatorDn, identifier.ZydeskUser.Dn);
                    Assert.Equal("0000000000000000000000000000000a", identifier.ZydeskUser.ID.Value);
                    Assert.True(identifier.ZydeskUser.Enabled.Value);

                    // Calling again on the same identifier with an unknown address clears
                    // ZydeskUser instead of keeping the earlier account.
                    identifier.AuthenticateLogin(new SmtpAddress("nobody@zydesk.local"), new Password("secret"), url, true);
                    Assert.Null(identifier.ZydeskUser);
                }
                finally
                {
                    // Disposing the Process object alone doesn't end the stub, so it is killed
                    // explicitly.
                    server.Kill();
                }
            }
        }

        [Fact]
        public void AnAccountIsCreatedForADirectoryUserOnlyWhenAutomaticCreationIsOn()
        {
            // A directory user with no ZyDesk account yet; CreateZydeskUser gets only the address,
            // so smtp_address is what links the call to this row.
            Run("INSERT INTO usr (dn, display_name, smtp_address, usr_type_name) VALUES (N'CN=New,O=ZyDesk', N'New', N'new@zydesk.local', 'Person')");
            var address = new SmtpAddress("new@zydesk.local");

            var off = new ZydeskUserIdentifier(fixture.Handler(), false);
            off.CreateZydeskUser(address);
            // With creation off no account is made, and ZydeskUser stays null.
            Assert.Null(off.ZydeskUser);

            var on = new ZydeskUserIdentifier(fixture.Handler(), true);
            on.CreateZydeskUser(address);
            Assert.Equal("CN=New,O=ZyDesk", on.ZydeskUser.Dn);
            // The new ID has 32 characters, the same length as the seeded operator's ID.
            Assert.Equal(32, on.ZydeskUser.ID.Value.Length);

            var again = new ZydeskUserIdentifier(fixture.Handler(), true);
            again.CreateZydeskUser(address);
            // A second creation for the same address yields the same ID, so the account from the
            // first call is reused.
            Assert.Equal(on.ZydeskUser.ID, again.ZydeskUser.ID);
        }

        [Fact]
        public void TheUsersProfileComesWithItsTargetModuleAndLicenceModules()
        {
            MsSqlHandler handler = fixture.Handler();
            var maps = new LicenseModuleMapProvider(handler);
            var provider = new ProfileProvider(handler, maps);

            // Single also asserts that the operator DN has exactly one accessible profile in the
            // seed.
            Profile profile = provider.GetAccessableProfiles(OperatorDn).Single();

            Assert.Equal("Operator", profile.ProfileDesc.Value);
            Assert.Equal("Operator_Target", profile.ModuleName);
            Assert.False(profile.HasCallAction);
            // The licence module map links the profile's module name to its licence, here
            // Operator_Target under Operator.
            Assert.Contains(maps.ProfileLicenseModuleMaps(profile), m => m.LicenseModule.Name == "Operator_Target" && m.LicenseModule.LicenseName == "Operator");
        }

        /// <summary>
        /// Identity key conversion, so ConfigEntryHandler can store plain int keys; 7 stays 7 in
        /// both directions.
        /// </summary>
        private class IntKeys : ConfigEntriesParser<int>
        {
            protected override int ToInt(int u) => u;
            protected override int ToU(int i) => i;
        }

        [Fact]
        public void UserSettingsAreSavedAtOnceOrAsOneBatchAndReadBack()
        {
            const string user = "0000000000000000000000000000000a";
            var entries = new ConfigEntryHandler<int>(fixture.Handler(), new IntKeys(), 1);
            entries.Save(user, (int)AuthLevel.Default, 7, "seven", false);

            entries.TransactionBegin();
            entries.Save(user, (int)AuthLevel.Default, 8, "eight", false);
            entries.Save(user, (int)AuthLevel.Default, 9, "nine", false);
            // A separate handler reading key 8 before the commit finds nothing, which shows that
            // saves made after TransactionBegin are held back until TransactionCommit.
            Assert.False(new ConfigEntryHandler<int>(fixture.Handler(), new IntKeys(), 1).Load(user, (int)AuthLevel.Default, 8, out _));
            entries.TransactionCommit();

            var fresh = new ConfigEntryHandler<int>(fixture.Handler(), new IntKeys(), 1);
            // A fresh handler reads all three back: key 7 was saved at once, and keys 8 and 9 came
            // in the batch. A missing key would show up as null in the sequence.
            Assert.Equal(new[] { "seven", "eight", "nine" }, new[] { 7, 8, 9 }.Select(k => fresh.Load(user, (int)AuthLevel.Default, k, out string s) ? s : null));
            // Entries are kept per auth level: the same user and key under Administrator are not
            // found.
            Assert.False(fresh.Load(user, (int)AuthLevel.Administrator, 7, out _));
        }

        /// <summary>
        /// The enum names double as the keys in language lines; None gets no line in the written
        /// file.
        /// </summary>
        public enum Texts { None, hello, goodbye }

        [Fact]
        public void ALanguageFileBecomesAStoredLanguageAndIsWrittenBackOut()
        {
            var languages = new LanguageHandler<Texts>(fixture.Handler());
            // The dismiss timer runs during FromLines so that any modal box it opens can't block
            // the test; the line unknown=x has no Texts value, and the file written at the end
            // leaves it out.
            using (DismissMessageBoxes())
                languages.FromLines(new[] { "name=Dansk", "hello=Hej", "unknown=x", "goodbye=Farvel" });

            var stored = new LanguageHandler<Texts>(fixture.Handler()).Languages.Single(l => l.LanguageName.Value == "Dansk");
            Assert.Equal("Hej", stored.EntryString(Texts.hello));
            Assert.Equal("Farvel", stored.EntryString(Texts.goodbye));

            // ToString writes a header line with the name and id, then one line per entry; empty
            // lines are dropped before comparing.
            string[] file = languages.ToString(stored).Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal("name=Dansk, id=" + stored.LanguageId.Value, file[0]);
            // Entry lines come back as "key = text" although they were read in as "key=text".
            Assert.Equal(new[] { "hello = Hej", "goodbye = Farvel" }, file.Skip(1));
        }

        private class Item : ILayoutItem
        {
            /// <summary>
            /// The fixed identifier is what lets a second LayoutHandler match its registered item
            /// to the stored layout parameter.
            /// </summary>
            public string LayoutIdentifier => "window";
            public string LayoutParam { get; set; }
            public LayoutFamily LayoutFamily => LayoutFamily.First;
            public void SetDefaultValues() => LayoutParam = "default";
            public void Update() { }
            public int CompareTo(ILayoutItem other) => 0;
        }

        [Fact]
        public void ALayoutSetIsStoredRenamedLoadedAndDeleted()
        {
            const string user = "0000000000000000000000000000000a";
            var layouts = new LayoutHandler(AuthLevel.User, fixture.Handler());
            var item = new Item { LayoutParam = "10,20,300,400" };
            layouts.Register(item);
            // Profile 1, the user's ID, User level, the name Mine and type Main; InsertNew creates
            // the row, and SaveState then stores the registered item's parameter.
            var set = new Layoutset(1, user, (int)AuthLevel.User, "Mine", 0, Layoutset.LayoutsetType.Main);
            Assert.True(layouts.InsertNew(set));
            Assert.True(layouts.SaveState(set));
            set.Name = "Renamed";
            // Rename writes the changed Name of the same set object; its LayoutID stays as it was,
            // as the later comparison confirms.
            Assert.True(layouts.Rename(set));

            var other = new LayoutHandler(AuthLevel.User, fixture.Handler());
            var reloaded = new Item();
            other.Register(reloaded);
            // Besides the profile's own set (seeded), the user's.
            Layoutset stored = other.GetSetsMS(1, user, Layoutset.LayoutsetType.Main, AuthLevel.User).Single(s => s.Owner == user);
            Assert.Equal(new object[] { set.LayoutID, "Renamed", user }, new object[] { stored.LayoutID, stored.Name, stored.Owner });
            // LoadState applies the stored parameters to the items registered on this handler, so
            // the fresh Item receives the saved string.
            Assert.True(other.LoadState(stored));
            Assert.Equal("10,20,300,400", reloaded.LayoutParam);

            Assert.True(other.Delete(stored));
            // After Delete the user's set no longer appears, while other sets of the profile may
            // still be listed.
            Assert.DoesNotContain(other.GetSetsMS(1, user, Layoutset.LayoutsetType.Main, AuthLevel.User), s => s.Owner == user);
        }

        [Fact]
        public void TheModuleEditorKeepsStoredLicencesAndStoresExactlyTheProgramsModules()
        {
            MsSqlHandler handler = fixture.Handler();
            // Each string is a name,licence pair; the given licence Op for Operator_Target differs
            // from the stored Operator, and LoadModules returns the stored one.
            var modules = new[] { LicenseModule.FromStringRepresentation("Operator_Target,Op"), LicenseModule.FromStringRepresentation("Time_Target,Time") };

            using (var editor = new LicenseModulesEditorForm(handler, modules))
            {
                List<LicenseModule> loaded = editor.LoadModules();
                Assert.Equal(new[] { "Operator_Target,Operator", "Time_Target,Time" }, loaded.Select(m => m.ToString()));
                // Saving the loaded list leaves the table holding exactly these two modules, as
                // the query below reads back.
                editor.SaveModules(loaded);
            }

            var parser = new LicenseModuleParser();
            Assert.Equal(new[] { "Operator_Target,Operator", "Time_Target,Time" },
                handler.Request(parser.SelectAllLicenseModules(), new DataParser<LicenseModule>(parser.ToLicenseModule)).Select(m => m.ToString()));
        }

        [Fact]
        public void TheLicenceManagerHoldsTheFeaturesItIsGivenAndReportsTheChange()
        {
            // Generic over the feature key, here plain strings.
            var manager = new LicenseManager<string>();
            int updates = 0;
            manager.FeatureUpdate += (s, e) => updates++;
            Assert.False(manager.HasFeatures);

            // Assigning the whole array raises FeatureUpdate once, as the count of 1 shows.
            manager.LicenseFeatures = new[] { new LicenseFeature<string>("Operator", LicenseFeatureStatus.Ok) };

            Assert.Equal(1, updates);
            Assert.True(manager.HasFeature("Operator"));
            Assert.Equal(LicenseFeatureStatus.Ok, manager.GetFeature("Operator").Status);
            // A feature that was never given reads as absent.
            Assert.False(manager.HasFeature("Switch"));
        }

        [Fact]
        public void ALanguageAddedAfterTheListWasReadIsWrittenOutEditedAndReadBackIn()
        {
            var languages = new LanguageHandler<Texts>(fixture.Handler());
            // The list is read before any import, so Norsk is added only after this handler has
            // already read it once.
            Assert.DoesNotContain(languages.LanguagesNoEntries, l => l.LanguageName.Value == "Norsk");
            using (DismissMessageBoxes())
            {
                languages.FromLines(new[] { "name=Norsk", "hello=Hei", "goodbye=Ha det" });
                Language<Texts> norsk = languages.Languages.Single(l => l.LanguageName.Value == "Norsk");
                // The written file is edited from Hei to Hallo and read in again; because only one
                // Norsk remains afterwards, the second import updates the language instead of
                // adding another.
                languages.FromLines(languages.ToString(norsk).Replace("Hei", "Hallo").Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            }

            var stored = new LanguageHandler<Texts>(fixture.Handler()).Languages.Single(l => l.LanguageName.Value == "Norsk");
            // A fresh handler sees the edited text for hello and the unchanged text for goodbye.
            Assert.Equal(new[] { "Hallo", "Ha det" }, new[] { stored.EntryString(Texts.hello), stored.EntryString(Texts.goodbye) });
        }
    }
}
