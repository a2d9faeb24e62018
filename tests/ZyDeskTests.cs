/*
 * These tests drive ZyDesk's own classes one job at a time. The local SQLite misc store gets its
 * own file for each test through WithMiscStore, and that file is deleted afterwards. Settings,
 * switch globals, mobile presence and language texts are read from the shared SQL Server fixture
 * with its ZYDB seed. ErrorsWhile listens on the global log only while a job runs, so a test can
 * assert that one named part logged no errors. The remaining tests cover skins, window layout,
 * intents, the Gantt refresh button and the minimized behaviour control, all in memory or on
 * throwaway forms.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Gant;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Presence;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Mod.ZydeskUser;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// The jobs of ZyDesk.exe's feature folders (041), each through the program's own classes;
    /// the database ones against the SQL Server stand-in with the ZYDB seed.
    /// </summary>
    public class ZyDeskTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Owner of the saved setting; using the same value for Save and Load is what ties the two
        /// together.
        /// </summary>
        private const string OperatorId = "0000000000000000000000000000000a";
        /// <summary>
        /// xUnit hands one fixture to every test in this class, so rows a test writes, such as the
        /// config entry or language items, stay in the database for the tests after it.
        /// </summary>
        private readonly SqlServerFixture fixture;

        public ZyDeskTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        // A local store of its own in the program's folder, removed afterwards.
        private static void WithMiscStore(Action<string> test)
        {
            SQLiteConnectionStrings.Init();
            // The "N" format gives 32 hex digits with no hyphens, so each call gets its own file
            // and runs never share a store.
            string name = "test-" + Guid.NewGuid().ToString("N") + ".sqlite";
            try
            {
                test(name);
            }
            finally
            {
                // System.Data.SQLite keeps closed connections in a pool that holds the file open,
                // so the delete could fail unless the pools are cleared first.
                SQLiteConnection.ClearAllPools();
                // File.Delete does not throw for a missing file, so cleanup also works when the
                // test never created the store.
                File.Delete(SQLiteConnectionStrings.Folder + name);
            }
        }

        [Fact]
        public void LoginDataRemembersTheCredentialsEncrypted()
        {
            WithMiscStore(name =>
            {
                var misc = new MiscData(name);
                // A new store reads an unset password as an empty string, not null.
                Assert.Equal("", misc.Unified_Login_Password);
                misc.Unified_Login_EmailAddress = "operator@zydesk.local";
                misc.Unified_Login_Password = "secret";

                // A second instance over the same file shows the values were written to the file
                // and not just held by the first object.
                var again = new MiscData(name);
                Assert.Equal("operator@zydesk.local", again.Unified_Login_EmailAddress);
                Assert.Equal("secret", again.Unified_Login_Password);

                using (var connection = new SQLiteConnection("Data Source=" + SQLiteConnectionStrings.Folder + name))
                {
                    connection.Open();
                    // Reads the raw row, bypassing MiscData, to see what is actually on disk.
                    var command = new SQLiteCommand("SELECT misc_value FROM misc WHERE misc_key = 'Unified_Login_Password'", connection);
                    string stored = (string)command.ExecuteScalar();
                    Assert.NotEqual("secret", stored);
                    Assert.DoesNotContain("secret", stored);
                }
            });
        }

        [Fact]
        public void ASettingIsStoredUnderTheNumberOfItsKeyAndReadBack()
        {
            var entries = new ConfigEntryHandler<ConfigIDs>(fixture.Handler(), new ConfigEntriesParser(), 1);
            entries.Save(OperatorId, (int)AuthLevel.User, ConfigIDs.main_title, "My desk", false);

            // A separate handler, so Load cannot be answered from anything the saving handler kept
            // in memory.
            var fresh = new ConfigEntryHandler<ConfigIDs>(fixture.Handler(), new ConfigEntriesParser(), 1);
            string value;
            Assert.True(fresh.Load(OperatorId, (int)AuthLevel.User, ConfigIDs.main_title, out value));
            Assert.Equal("My desk", value);
            // main_menu was never saved, so Load reports false.
            Assert.False(fresh.Load(OperatorId, (int)AuthLevel.User, ConfigIDs.main_menu, out value));

            // The key column holds the enum member's number. If main_title is member 7, the single
            // row found is "7"; Convert.ToInt32 accepts whatever numeric type the column returns.
            string[] keys = fixture.Handler().Request(new Statement("SELECT config_key FROM zydesk_config_entries WHERE config_value = N'My desk'"),
                r => Convert.ToInt32(r.GetValue(0)).ToString());
            Assert.Equal(new[] { ((int)ConfigIDs.main_title).ToString() }, keys);
        }

        // The errors one part (its log identifier) logs while a job runs.
        internal static List<string> ErrorsWhile(string part, Action job)
        {
            var errors = new List<string>();
            // Only entries at ERROR or above from the named identifier are kept; other parts and
            // lower levels are ignored.
            LogEventHandler seen = e => { if (e.LogMessage.LogType >= LogType.ERROR && e.LogMessage.Identifier == part) errors.Add(e.LogMessage.Message); };
            Log.LogMessage += seen;
            // Unsubscribing in finally detaches the handler even when the job throws, and the
            // exception still reaches the test.
            try { job(); } finally { Log.LogMessage -= seen; }
            return errors;
        }

        [Fact]
        public void TheSwitchGlobalsReadEveryColumnAsAFreshInstallationHoldsIt()
        {
            var user = new Brivevan.Cs.Mod.User.User(1, "CN=Operator,OU=Users,O=ZyDesk", "Operator");
            Globals globals = null;
            // globals is assigned inside the job, so the values can be checked once no errors have
            // been logged.
            Assert.Empty(ErrorsWhile("SQLGlobalSettings", () => globals = new SQLGlobalSettings(fixture.Handler(), user).Globals));
            Assert.Equal("127.0.0.1", globals.SoftPhoneServerIP);
            Assert.Equal(1, globals.SiptrunkModeID);
            Assert.Equal(-1, globals.MaxPostpones);
        }

        [Fact]
        public void MobilePresenceWritesNumbersWithTheConfiguredCountryCode()
        {
            // As cMobilePresenceProvider reads it: the Mobile configuration's country code, "+" as "00".
            string countryCode = new ConfReader(fixture.Handler()).GetMobileConfig()[Mobile.countryCode];
            MobilePresenceProvider mobile = null;
            // The country code is trimmed and "+" becomes "00", so "+45" becomes "0045"; a null or
            // empty code is passed on as null.
            Assert.Empty(ErrorsWhile("MobilePresenceProvider", () => mobile = new MobilePresenceProvider("+4512345678", "CN=Operator,OU=Users,O=ZyDesk", "Mobile", null,
                countryCode, string.IsNullOrEmpty(countryCode) ? null : countryCode.Trim().Replace("+", "00"))));
            // The spaces are dropped and the prefix is added, giving "004587654321" from "87 65 43
            // 21".
            Assert.Equal("004587654321", mobile.PreparePhonenumber("87 65 43 21"));
        }

        [Fact]
        public void TextsComeFromTheSelectedLanguageWithTheCallersDefaultAsFallback()
        {
            // Deleting "warning" first keeps a single English row for it, whatever earlier runs
            // left behind.
            fixture.Handler().Request(new Statement(
                "DELETE FROM zydesk_language_items WHERE language_identifier = 'warning'\n" +
                "INSERT INTO zydesk_language_items (language_id, language_identifier, language_value) VALUES ('en', 'warning', N'Careful')\n" +
                "INSERT INTO zydesk_language_items (language_id, language_identifier, language_value) VALUES ('en', 'error_startup_failed', N'/')"));
            WithMiscStore(name =>
            {
                var languages = new LanguageProvider(fixture.Handler(), new MiscData(name));
                Assert.Equal("Careful", languages.EntryString(LanguageIdentifiers.warning, "Warning"));
                // The stored "/" reads back as an empty string, not as the caller's default.
                Assert.Equal("", languages.EntryString(LanguageIdentifiers.error_startup_failed, "Startup failed"));
                // No row is inserted for this identifier here; the result matches the default
                // passed in.
                Assert.Equal("Release notes", languages.EntryString(LanguageIdentifiers.menu_help_releasenotes, "Release notes"));
            });
        }

        /// <summary>The program's skin provider: its setters can be registered once a process.</summary>
        internal static readonly Lazy<SkinProvider> Skins = new Lazy<SkinProvider>(() => new SkinProvider());

        [Fact]
        public void TheShippedDefaultSkinIsReadWholeWhereTheProgramLooksForIt()
        {
            // SkinConfig lists the skins in Data\Skins\ beside the program; cSkinProvider falls
            // back to Skins/Default.txt in the working folder (both bin/ when the program starts).
            Assert.True(File.Exists(Path.Combine("Data", "Skins", "Default.txt")));
            var errors = new List<string>();
            Brivevan.Cs.Lib.Windows.Forms.SkinProvider<SkinIdentifiers>.MessageEventHandler onError = (s, e) => errors.Add(e.Message);
            // The provider is shared across the process, so the handler is removed in finally to
            // keep later tests from collecting into this list.
            Skins.Value.ErrorMessage += onError;
            try
            {
                using (var form = new Brivevan.Cs.Mod.Form.MdiMainForm())
                {
                    // The form is registered before the read, so the skin's values are applied to
                    // it.
                    Skins.Value.Register(form);
                    // A relative path, resolved against the working folder.
                    Skins.Value.ReadSkin("Skins/Default.txt");
                    Assert.Empty(errors);
                    // The 12-point menu font comes from Default.txt.
                    Assert.Equal(12f, form.MainMenuStripFont.Size);
                }
            }
            finally
            {
                Skins.Value.ErrorMessage -= onError;
            }
        }

        [Fact]
        public void SkinValuesReadTheSameInEveryCulture()
        {
            // A comma and a point both parse to 0.5 in any culture; text that does not parse, like
            // "half", returns the default.
            Assert.Equal(0.5f, SkinProvider.FloatFromString("0,5", 1f));
            Assert.Equal(0.5f, SkinProvider.FloatFromString("0.5", 1f));
            Assert.Equal(1f, SkinProvider.FloatFromString("half", 1f));
            Assert.Equal(12, SkinProvider.IntFromString("x", 12));
            // Colours are "r;g;b". The comparison uses ToArgb because Color equality also compares
            // names.
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), SkinProvider.ColorFromString("255;0;0").ToArgb());
        }

        [Fact]
        public void TheMainWindowKeepsItsBoundsAndStateInTheLayout()
        {
            // Manual start position keeps Windows from moving the bounds that were set.
            using (var form = new Form { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(20, 30, 640, 480) })
            {
                var dimensions = new ZyDeskMainFormDimensions(form, "mainform");
                // The layout string is "x,y,width,height,state".
                Assert.Equal("20,30,640,480,Normal", dimensions.LayoutParam);

                var restored = new ZyDeskMainFormDimensions(form, "mainform");
                restored.LayoutParam = "40,50,700,500,Normal";
                // Update applies LayoutParam to the form's bounds.
                restored.Update();
                Assert.Equal(new Rectangle(40, 50, 700, 500), form.Bounds);
                // A malformed value changes nothing.
                restored.LayoutParam = "1,2,3";
                // Three fields are too few, so the earlier value is kept.
                Assert.Equal("40,50,700,500,Normal", restored.LayoutParam);
            }
        }

        /// <summary>
        /// Its identifier key_f5 is the left side of a stored binding; Fire raises Trigger as a key
        /// press would.
        /// </summary>
        private class KeyTrigger : IIntentTrigger
        {
            public string Description => "key";
            public string Identifier => "key_f5";
            public event EventHandler Trigger;
            public void Fire() => Trigger?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Counts its calls; its identifier refresh is the right side of a binding.
        /// </summary>
        private class RefreshHandler : IIntentHandler
        {
            public int Handled;
            public string Description => "refresh";
            public string Identifier => "refresh";
            public void Handle(object sender, EventArgs e) => Handled++;
        }

        [Fact]
        public void AnEventIntentRunsTheHandlerBoundToItsTrigger()
        {
            var intents = new IntentManager();
            var trigger = new KeyTrigger();
            var handler = new RefreshHandler();
            intents.Register(trigger);
            intents.Register(handler);

            trigger.Fire();
            // Registering both binds nothing on its own, so the trigger reaches no handler.
            Assert.Equal(0, handler.Handled);

            // The binding comes back from its stored form, as the event intent settings keep it.
            intents.Deserialize("key_f5=refresh;broken");
            // "broken" has no "=", so it is dropped and only the well-formed pair is kept.
            Assert.Equal("key_f5=refresh", intents.Serialize());
            trigger.Fire();
            Assert.Equal(1, handler.Handled);
        }

        [Fact]
        public void TheGanttRefreshButtonRefreshesOncePerPressAndSpringsBack()
        {
            var refresh = new Refresh("gant_refresh", "view", "Refresh");
            int refreshed = 0;
            refresh.RefreshPressed += (s, e) => refreshed++;

            // Setting Checked raises RefreshPressed once and resets Checked to false, so the
            // button springs back.
            refresh.Checked = true;
            Assert.Equal(1, refreshed);
            Assert.False(refresh.Checked);

            // OnRefresh raises the same event without touching Checked.
            refresh.OnRefresh();
            Assert.Equal(2, refreshed);
        }

        [Fact]
        public void TheMinimizedBehaviourIsLoadedAsItWasSaved()
        {
            // The saved value is "mode;flag", and setting it must read back unchanged.
            using (var control = new BehaviourControl { SelectedButton = "hideallways;True" })
                Assert.Equal("hideallways;True", control.SelectedButton);
        }

        [Fact]
        public void TheFocusBoxOfTheMinimizedBehaviourIsShownBesideTheModesAndSaved()
        {
            using (var form = new Form())
            using (var control = new BehaviourControl())
            {
                form.Controls.Add(control);
                // Showing the form makes Visible true and lays out the child controls, so their
                // bounds can be checked.
                form.Show();
                // Searching all levels finds the box even inside nested containers; Single
                // requires exactly one match.
                var focus = (CheckBox)Assert.Single(control.Controls.Find("focusCheckBox", true));
                Assert.True(focus.Visible && control.ClientRectangle.Contains(focus.Bounds));
                Assert.False(focus.Bounds.IntersectsWith(control.Controls.Find("minimizedGroupBox", true)[0].Bounds));

                focus.Checked = true;
                // With no mode set beforehand, ticking the box gives "showenqueued;True", so the
                // box's state is what follows the semicolon.
                Assert.Equal("showenqueued;True", control.SelectedButton);
            }
        }
    }
}
