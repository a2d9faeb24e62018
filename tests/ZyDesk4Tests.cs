/*
 * Integration tests that drive the program's own feature classes against the SQL database of the
 * shared fixture and a throwaway SQLite store named per test instance. Run, Central and Setting
 * write rows first, so that objects built afterwards read them in their constructors. WithSettings
 * builds the local store, the language, the settings controller and the settings tree, then
 * deletes the store file. WithMainWindow adds the main form and the layout components loaded
 * through a controller, and AtAFirstStart adds the grid window and applies the profile's layout
 * set. The remaining tests cover the log window, the feedback client against a loopback TCP
 * listener, and calendar presence polling.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.ID.Config;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.Layout;
using Brivevan.Cs.App.Zydesk.Features.Layout.Config;
using Brivevan.Cs.App.Zydesk.Features.LinkCollection.Config;
using Brivevan.Cs.App.Zydesk.Features.Location.Config;
using Brivevan.Cs.App.Zydesk.Features.Logging;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.MainForm.Components;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.Time;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Calendar;
using Brivevan.Cs.Mod.Form;
using Brivevan.Cs.Mod.ID;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Xunit;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using MainFormConfig = Brivevan.Cs.App.Zydesk.Features.MainForm.Config.Config;
using NumberConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;

namespace Zydesk.Tests
{
    /// <summary>
    /// More jobs of ZyDesk.exe's feature folders (041): caller id, number formatting, layouts, link
    /// collection, location, log window and feedback, each through the program's own classes; the
    /// settings are those of the operator (a plain user of profile 1) in the SQL Server stand-in.
    /// </summary>
    public class ZyDesk4Tests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// User id under which every per-user setting and layout set in these tests is saved and
        /// looked up.
        /// </summary>
        private const string OperatorId = "0000000000000000000000000000000a";
        /// <summary>
        /// Directory name of the same operator, used to find the user row and to fill the
        /// identifier's current user.
        /// </summary>
        private const string OperatorDn = "CN=Operator,OU=Users,O=ZyDesk";
        private readonly SqlServerFixture fixture;
        /// <summary>
        /// xUnit makes a new class instance for each test, so each test gets its own SQLite file
        /// name; WithSettings deletes that file when it finishes.
        /// </summary>
        private readonly string store = "test-" + Guid.NewGuid().ToString("N") + ".sqlite";

        /// <summary>
        /// xUnit injects the class fixture, and one instance is shared by every test in this class;
        /// rows these tests insert are not removed here.
        /// </summary>
        public ZyDesk4Tests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Executes a statement through the fixture's SQL handler and reads no result.
        /// </summary>
        private void Run(string sql) => fixture.Handler().Request(new Statement(sql));

        /// <summary>
        /// Inserts a top-level central configuration row: no parent section, and a section name
        /// equal to the configuration name. The arguments are spliced into the text as N'' Unicode
        /// literals.
        /// </summary>
        private void Central(string config, string key, string value) =>
            Run($"INSERT INTO configuration (conf_name, parent_section_name, section_name, conf_key, conf_value) VALUES (N'{config}', NULL, N'{config}', N'{key}', N'{value}')");

        /// <summary>
        /// Saves a per-user setting for OperatorId at User level in profile 1. It must run before
        /// WithSettings, because the controller built there reads the stored entries.
        /// </summary>
        private void Setting(ConfigIDs key, string value) =>
            new ConfigEntryHandler<ConfigIDs>(fixture.Handler(), new ConfigEntriesParser(), 1).Save(OperatorId, (int)AuthLevel.User, key, value, false);


        // The local store, the language and the settings tree as cMiscData, cLanguageConfig,
        // cConfiguration and cConfigurationStructure build them for the operator.
        private void WithSettings(Action<MiscData, LanguageConfig, ConfiguratorController<ConfigEndpoint, ConfigIDs>, ConfigurationStructure> test)
        {
            // The finally block deletes SQLiteConnectionStrings.Folder plus the store name, which
            // is where the local store is expected to live.
            SQLiteConnectionStrings.Init();
            try
            {
                MsSqlHandler sql = fixture.Handler();
                // Each object depends on the one before it: the language provider reads through
                // the local store, the controller pairs profile 1's endpoints with the entry
                // handler, and the structure is filled from both.
                var misc = new MiscData(store);
                var lang = new LanguageConfig(new LanguageProvider(sql, misc));
                var endpoints = new ConfigEndpointHandler<ConfigEndpoint>(sql, new ConfigEndpointParser(), new ProfileId(1), AuthLevel.User);
                var settings = new ConfiguratorController<ConfigEndpoint, ConfigIDs>(new Configurator<ConfigEndpoint>(OperatorId, AuthLevel.User, endpoints),
                    new ConfigEntryHandler<ConfigIDs>(sql, new ConfigEntriesParser(), 1), new ConfigurationTests.Lang());
                // Set must run before the tree is handed to a test, because IDConfig, NumberConfig
                // and LocationConfig take the filled structure.
                var structure = new ConfigurationStructure();
                structure.Set(settings, lang);
                test(misc, lang, settings, structure);
            }
            finally
            {
                // Pooled SQLite connections keep the file open. Clearing them first lets
                // File.Delete succeed on Windows instead of failing with the file in use.
                SQLiteConnection.ClearAllPools();
                // File.Delete does not throw when the file is absent, so a test that never created
                // the store still cleans up without error.
                File.Delete(SQLiteConnectionStrings.Folder + store);
            }
        }

        [Fact]
        public void ACallersNumberIsResolvedToTheColleagueWhileTheInternalDirectoryIsAnIdSource()
        {
            // User provider for profile 1, acting as the operator without admin rights;
            // UserNumberProvider resolves numbers through it.
            var users = new UserProvider(fixture.Handler(), null);
            users.SetProfileId(1);
            users.SetUsrDnAndIsAdmin(OperatorDn, false);
            // Builds the caller-id chain for a given config and waits synchronously for the
            // asynchronous answer. found is written before done.Set, so it is visible once Wait
            // returns.
            Func<Brivevan.Cs.Mod.ID.IConfig, CallInformation> lookup = config =>
            {
                // As cIDProvider and cUserNumberProvider join them.
                var ids = new CallIDProvider(null, config);
                ids.AddProvider(ProviderID.cti_cache, new UserNumberProvider(users, config));
                var done = new ManualResetEventSlim();
                CallInformation found = null;
                // Number 100 is looked up. The first assert shows the fixture's user data gives
                // the operator this number.
                ids.BeginRequest(new RequestKey("test", "100"), r => { found = r; done.Set(); });
                // Ten seconds at most. A callback that never comes fails here instead of hanging
                // the test run.
                Assert.True(done.Wait(10000));
                return found;
            };
            // Written before any IDConfig is built, so the config reads this interfaces row
            // through ConfReader.
            Central("interfaces", "idUrl", "");
            WithSettings((misc, lang, settings, structure) =>
            {
                var config = new IDConfig(new ConfReader(fixture.Handler()), structure, settings, lang);
                // Nothing stored: the internal directory is on, and no external host is set.
                Assert.Equal("", ((Brivevan.Cs.Mod.ID.IConfig)config).ExternalIDHost);
                Assert.Equal(OperatorDn, lookup(config).Dn);
            });

            // Stored as bool.ToString, that is "False". A fresh WithSettings is needed because the
            // controller reads entries only when it is built.
            Setting(ConfigIDs.idlookup_internaldb_enabled, false.ToString());
            WithSettings((misc, lang, settings, structure) =>
            {
                var config = new IDConfig(new ConfReader(fixture.Handler()), structure, settings, lang);
                CallInformation none = lookup(config);
                // With the internal directory off, no source can answer, and the callback gets
                // null or an empty result.
                Assert.True(none == null || none.IsEmpty);
            });
        }

        [Fact]
        public void NumbersAreFormattedByTheStoredScriptsWithTheNumberingPlan()
        {
            // Numbering plan: country code 45 with prefix "+", and internal numbers of three
            // digits.
            Central("numberplan", "countrycode", "45");
            Central("numberplan", "countrycodePrefix", "+");
            Central("numberplan", "shortnumberLength", "3");
            // Trace: "+45 1234 5678" loses its spaces to become "+4512345678". Then the leading
            // @landcode_prefix @landcode, "+45", is replaced by nothing, giving "12345678". "47
            // 11" only loses its space, because it does not start with "+45".
            string script = "remove all ' '" + Environment.NewLine + "replace begin concat @landcode_prefix @landcode with ''";
            // Scripts are stored Base64-encoded over their ASCII bytes, in the form the formatter
            // config reads them.
            Setting(ConfigIDs.stringformatter_db_phonenumber, Convert.ToBase64String(Encoding.ASCII.GetBytes(script)));
            // Outgoing rule: numbers longer than @internal_length get a leading '0'. The asserts
            // below match that length being shortnumberLength, 3.
            Setting(ConfigIDs.stringformatter_outgoingprefix, Convert.ToBase64String(Encoding.ASCII.GetBytes("if length greater than @internal_length" + Environment.NewLine + "{" + Environment.NewLine + "prefix '0'" + Environment.NewLine + "}")));

            WithSettings((misc, lang, settings, structure) =>
            {
                var numbers = new NumberConfig(settings, structure, lang, new ConfReader(fixture.Handler()));
                Assert.Equal("12345678", numbers.PhonenumberDBFormatter.FormatString("+45 1234 5678"));
                Assert.Equal("4711", numbers.PhonenumberDBFormatter.FormatString("47 11"));
                // An unset script leaves the number as it is.
                Assert.Equal("+45 1234 5678", numbers.PhonenumberGridFormatter.FormatString("+45 1234 5678"));

                IPhonenumberFormatter dialling = numbers;
                // "100" has three digits, the internal length; "1000" has four and counts as
                // external.
                Assert.True(dialling.IsInternal("100"));
                Assert.False(dialling.IsInternal("1000"));
                // "12345678" has 8 digits, which is more than 3, so it gets '0'; "100" is not
                // longer than 3 and is left as it is.
                Assert.Equal("012345678", dialling.PrefixNumber("12345678"));
                Assert.Equal("100", dialling.PrefixNumber("100"));
            });
        }

        [Fact]
        public void TheLayoutSetUsedLastIsTheOneOpenedAtTheNextStart()
        {
            // Makes StartupExit open whichever set was recorded last instead of a fixed one.
            Setting(ConfigIDs.window_startup_startuplayout, StartupExitControl.USE_LAST_LAYOUT_SET);
            var profile = new Profile(new ProfileId(1), new ProfileDesc("Reception"), 0);
            // The operator's own copy of the profile's shared set, as the layout handler saves it.
            var copy = new Layoutset(1, OperatorId, (int)AuthLevel.User, "Reception", 0, Layoutset.LayoutsetType.Main, "shared-set");
            WithSettings((misc, lang, settings, structure) =>
            {
                // The null argument and the profile are passed as StartupExit takes them. Its
                // constructor reads the startup setting saved above.
                var startup = new StartupExit(settings, new StartupExitControl(lang), null, profile);
                Assert.True(startup.AutoSaveLayout);
                Assert.Equal("", startup.StartLayoutId);
                // On closing.
                startup.SetLastLayout(copy);
            });
            // The first block's store file was deleted in its finally, so this new StartupExit can
            // only find "shared-set", the copy's layout id, through the database settings.
            WithSettings((misc, lang, settings, structure) =>
                Assert.Equal("shared-set", new StartupExit(settings, new StartupExitControl(lang), null, profile).StartLayoutId));
        }

        // The main window with its views and layout items, as cIZydeskForm, cMainFormLayout and
        // cMdiViews make them in Program's order, and the operator's layout handler.
        private void WithMainWindow(Action<ZydeskForm, LayoutHandler, LanguageConfig> test)
        {
            // Main window and layout handler for the operator, built inside WithSettings so they
            // share its language and settings.
            WithSettings((misc, lang, settings, structure) =>
            {
                MsSqlHandler sql = fixture.Handler();
                var endpoints = new ConfigEndpointHandler<ConfigEndpoint>(sql, new ConfigEndpointParser(), new ProfileId(1), AuthLevel.User);
                // The identifier is given the operator at User level directly, so no login lookup
                // is needed.
                var identifier = new ZydeskUserIdentifier(sql, false) { ZydeskUser = new ZydeskUser(OperatorDn, null, null, null, null, AuthLevel.User, null) };
                var layouts = new LayoutHandler(AuthLevel.User, sql);
                using (var form = new ZydeskForm(lang, "ZyDesk", false, new MainFormConfig(settings, structure, identifier, lang, endpoints)))
                {
                    var controller = new Brivevan.Cs.Lib.Controller.Controller();
                    // Given wrappers hand the form, layout handler, language and skins to the
                    // controller. cMainFormLayout and cWindowsToolStrip are made by reflection
                    // from cMdiViews' assembly and namespace. The controller initializes the
                    // components when it loads.
                    foreach (RootComponent part in new RootComponent[] { new Given<IZydeskForm>(form), new Given<LayoutHandler>(layouts),
                        new Given<LanguageConfig>(lang), new Given<SkinProvider>(ZyDeskTests.Skins.Value),
                        (RootComponent)Activator.CreateInstance(typeof(cMdiViews).Assembly.GetType(typeof(cMdiViews).Namespace + ".cMainFormLayout")),
                        (RootComponent)Activator.CreateInstance(typeof(cMdiViews).Assembly.GetType(typeof(cMdiViews).Namespace + ".cWindowsToolStrip")), new cMdiViews() })
                        controller.AddComponent(part);
                    ControllerTests.Load(controller);
                    // AllInitialized shows every component came up; ErrorMsg becomes the failure
                    // message when one did not.
                    Assert.True(controller.AllInitialized, controller.ErrorMsg);
                    test(form, layouts, lang);
                }
            });
        }

        [Fact]
        public void TheMainWindowsLayoutIsCreatedLoadedAndDeleted()
        {
            WithMainWindow((form, layouts, lang) =>
            {
                // The main window gets a known size before saving, so the later load can be
                // checked against it.
                form.Bounds = new System.Drawing.Rectangle(10, 20, 900, 500);
                // As Layouts -> Create does: a new set, saved at once with the current layout.
                var set = new Layoutset(1, OperatorId, (int)AuthLevel.User, "New Layout", 0, Layoutset.LayoutsetType.LAYOUT);
                // The set row must exist before SaveState writes its layout items.
                Assert.True(layouts.InsertNew(set));
                Assert.True(layouts.SaveState(set));
                // Reads back the item identifiers saved for the set. The three asserted names are
                // the layout items registered by the main view and the windows tool strip.
                string[] stored = fixture.Handler().Request(new Statement("SELECT layout_identifier FROM zydesk_layout_items WHERE layout_id = '" + set.LayoutID + "'"),
                    r => r.GetString(0));
                Assert.Contains("mdimainformview", stored);
                Assert.Contains("mdiview1", stored);
                Assert.Contains("toolstripwindows", stored);

                // Loading it (Layouts -> its name) gives the window its size back.
                Layoutset listed = layouts.GetSetsMS(1, OperatorId, Layoutset.LayoutsetType.LAYOUT, AuthLevel.User).Single(s => s.LayoutID == set.LayoutID);
                form.Bounds = new System.Drawing.Rectangle(50, 60, 700, 400);
                Assert.True(layouts.LoadState(listed));
                // Only the size is compared: 900 by 500, as saved, not the 700 by 400 set just
                // before loading.
                Assert.Equal(new System.Drawing.Size(900, 500), form.Size);

                // Layouts -> Delete.
                Assert.True(layouts.Delete(listed));
                // After Delete, the operator's list no longer contains the set's id.
                Assert.DoesNotContain(layouts.GetSetsMS(1, OperatorId, Layoutset.LayoutsetType.LAYOUT, AuthLevel.User), s => s.LayoutID == set.LayoutID);
            });
        }

        [Fact]
        public void AtAFirstStartTheProfilesLayoutDocksTheMainViews()
        {
            WithMainWindow((form, layouts, lang) =>
            {
                // The grid window, registered as cGant registers it.
                var gant = (MdiChildForm)Activator.CreateInstance(typeof(ZydeskForm).Assembly.GetType("Brivevan.Cs.App.Zydesk.Features.Gant.Gant"), lang);
                // Registered under the menu id "gant_gant" and the layout id "mdichildgant"; the
                // layout set refers to its windows by that second id.
                layouts.Register(new MdiChildLayoutHandler(form.RegisterMdiChildForm(gant, "gant_gant"), gant, form, "mdichildgant"));
                // Its user column, registered as cZUserColumn registers it.
                var grid = ((IGant<User>)gant).Grid;
                // The users column goes through the grid's tooltip handler and is registered both
                // with the grid and with the layout handler, so the set can switch it on.
                var users = new ZUserColumn(grid, null, new ZUserColumnPainter(grid.ToolTipHandler, null), lang) { TextId = "gantcolumnusers" };
                ((IGant<User>)gant).RegisterColumn(users);
                layouts.Register(new GridColumnLayoutHandler<User>(users, "gantcolumnusers", LayoutFamily.Gant));
                // Show and DoEvents let the form create its handles and finish pending layout
                // before the set is applied.
                form.Show();
                Application.DoEvents();
                // Nothing of the operator's own is stored, so the layout handler loads the
                // profile's first set (one made above the operator's level).
                Layoutset profileSet = layouts.GetSetsMS(1, OperatorId, Layoutset.LayoutsetType.LAYOUT, AuthLevel.User)
                    .First(s => s.AuthLevel > (int)AuthLevel.User || s.IsDeducted);
                Assert.True(layouts.LoadState(profileSet));
                Application.DoEvents();

                // Docked means an MDI child and visible.
                Assert.True(gant.IsMdiChild && gant.Visible);
                Assert.Contains(gant, ((MdiView)form.View).Forms);
                // Wider than a third of the MDI area, so the set really gave the grid its docked
                // place rather than a default small size.
                Assert.True(gant.Width > form.MdiChildrenControl.Width / 3, "the grid is " + gant.Width + " px wide");
                Assert.True(users.Enabled, "the grid shows no user column");
                // The grid form is disposed here at the end of the test.
                gant.Dispose();
            });
        }

        // A first start: the grid window registered as cGant registers it and the windows that
        // register adds, then the profile's first set loaded.
        private void AtAFirstStart(Action<ZydeskForm, LayoutHandler, LanguageConfig> register, Action<ZydeskForm, LayoutHandler, LanguageConfig, MdiChildForm> test)
        {
            // Shared start for the docking tests. register runs after the grid's registration and
            // before Show, so the extra windows are known when the set is applied.
            WithMainWindow((form, layouts, lang) =>
            {
                var gant = (MdiChildForm)Activator.CreateInstance(typeof(ZydeskForm).Assembly.GetType("Brivevan.Cs.App.Zydesk.Features.Gant.Gant"), lang);
                layouts.Register(new MdiChildLayoutHandler(form.RegisterMdiChildForm(gant, "gant_gant"), gant, form, "mdichildgant"));
                register(form, layouts, lang);
                form.Show();
                Application.DoEvents();
                // The profile's set is loaded once, as at a first start, before the test compares
                // sizes.
                Assert.True(layouts.LoadState(ProfileSet(layouts)));
                Application.DoEvents();
                test(form, layouts, lang, gant);
                gant.Dispose();
            });
        }

        /// <summary>
        /// First throws InvalidOperationException when the operator's list holds no set above User
        /// level or marked IsDeducted, which fails the test at its start.
        /// </summary>
        private static Layoutset ProfileSet(LayoutHandler layouts)
        {
            return layouts.GetSetsMS(1, OperatorId, Layoutset.LayoutsetType.LAYOUT, AuthLevel.User).First(s => s.AuthLevel > (int)AuthLevel.User || s.IsDeducted);
        }

        [Fact]
        public void TheSetLoadedAgainLetsTheGridFillItsColumn()
        {
            AtAFirstStart((form, layouts, lang) => { }, (form, layouts, lang, gant) =>
            {
                // Height after the first load; a second load of the same set must give the grid
                // the same height, not shrink or stretch it.
                int height = gant.Height;
                // Layouts -> Operator: the set gives the docked grid its own size (790 px high)
                // before the main view's splitter positions.
                Assert.True(layouts.LoadState(ProfileSet(layouts)));
                Application.DoEvents();
                Assert.Equal(height, gant.Height);
            });
        }

        [Fact]
        public void TheMessageFormOpensAsAWindowOfItsOwnAndLeavesTheGridItsHeight()
        {
            // Both are filled inside the register lambda and used by the test lambda, so they live
            // outside either.
            Brivevan.Cs.App.Zydesk.Features.MailSend.MessageForm message = null;
            ToolStripItemProvider item = null;
            AtAFirstStart((form, layouts, lang) =>
            {
                // As cMessageForm makes it; the set has no entry for it.
                message = new Brivevan.Cs.App.Zydesk.Features.MailSend.MessageForm(lang, null) { Owner = form };
                // The returned item is the menu entry whose Click shows the window.
                item = form.RegisterMdiChildForm(message, "mailsendmessageform");
                layouts.Register(new MdiChildLayoutHandler(item, message, form, "mailsendmessageform"));
            }, (form, layouts, lang, gant) =>
            {
                int height = gant.Height;
                // Components -> Messagebox send message.
                item.Click();
                Application.DoEvents();
                // The form opens as an owned window of its own, not as a docked MDI child.
                Assert.True(message.Visible && !message.IsMdiChild);
                Assert.True(message.Width >= 600 && message.Height >= 480, "the message form is " + message.Size);
                // Opening a separate window must not change the docked grid's height.
                Assert.Equal(height, gant.Height);
                message.Dispose();
            });
        }

        [Fact]
        public void TheCalendarDocksUnderTheGridAndGivesItsHeightBackWhenClosed()
        {
            Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar calendar = null;
            ToolStripItemProvider item = null;
            AtAFirstStart((form, layouts, lang) =>
            {
                // As cCalendar registers it; the set has no entry for it.
                calendar = new Brivevan.Cs.App.Zydesk.Features.Calendar.Calendar(lang);
                item = form.RegisterMdiChildForm(calendar, "calendar_calendar");
                layouts.Register(new MdiChildLayoutHandler(item, calendar, form, "mdichildformcalendar"));
            }, (form, layouts, lang, gant) =>
            {
                int height = gant.Height;
                // Components -> Calendar, on and off.
                item.Click();
                Application.DoEvents();
                Assert.True(calendar.IsMdiChild && calendar.Visible);
                Assert.True(gant.Height > height / 2 && calendar.Height > 100, "the grid is " + gant.Height + " px high, the calendar " + calendar.Height + " px");
                // The second click closes it again, and the grid must get back exactly the height
                // it had before.
                item.Click();
                Application.DoEvents();
                Assert.Equal(height, gant.Height);
                calendar.Dispose();
            });
        }

        [Fact]
        public void GridType2AndBackShowsTheFirstViewsWindowsAsBefore()
        {
            // Filled in register and read in the test lambda, in the order search, group display,
            // incoming calls.
            var windows = new System.Collections.Generic.List<MdiChildForm>();
            AtAFirstStart((form, layouts, lang) =>
            {
                // Windows in the set's places: search and groups on the left, calls on the right.
                foreach (string id in new[] { "mdichildformsearch", "mdichildformgroupdisplay", "mdichildformincommingcalls" })
                {
                    // Plain MDI child forms under the layout ids the set uses. Text is set to the
                    // id so failure messages name the window.
                    windows.Add(new MdiChildForm(id) { Text = id });
                    layouts.Register(new MdiChildLayoutHandler(form.RegisterMdiChildForm(windows.Last(), id), windows.Last(), form, id));
                }
            }, (form, layouts, lang, gant) =>
            {
                // The grid's bounds before switching, to compare with after switching there and
                // back.
                System.Drawing.Rectangle grid = gant.Bounds;
                // Grids -> Grid type 2, then Grids -> Grid type 1.
                foreach (string view in new[] { " 2", " 1" })
                {
                    // The menu text is the language entry for the grid type plus " 2" or " 1".
                    // ClickMenu returns false if no item matches, which fails the assert.
                    Assert.True(ClickMenu(form.MenuStrip.Items, lang.EntryString(LanguageIdentifiers.grid_type) + view));
                    Application.DoEvents();
                }
                Assert.All(windows, w => Assert.True(w.IsMdiChild && w.Visible && w.Width > 100, w.Text + " is " + w.Width + " px wide"));
                Assert.True(windows[0].Left < windows[1].Left, "the search is left of the group display");
                // A 5 px margin either side: after returning to grid type 1, the grid must sit
                // where it did.
                Assert.InRange(gant.Left, grid.Left - 5, grid.Left + 5);
                Assert.InRange(gant.Width, grid.Width - 5, grid.Width + 5);
                windows.ForEach(w => w.Dispose());
            });
        }

        private static bool ClickMenu(ToolStripItemCollection items, string text)
        {
            // Depth-first over menu items only, so separators and other item kinds are skipped.
            // The first item whose text matches exactly is clicked, and the search stops.
            foreach (ToolStripMenuItem item in items.OfType<ToolStripMenuItem>())
            {
                if (item.Text == text)
                {
                    item.PerformClick();
                    return true;
                }
                // Searches the item's submenu before moving on to its next sibling.
                if (ClickMenu(item.DropDownItems, text))
                    return true;
            }
            return false;
        }

        [Fact]
        public void TheLinkCollectionListsTheConfiguredLinksOfItsThreeSlots()
        {
            // Slots 1 and 3 are set and slot 2 is left unset, so the test checks that the slots
            // are read separately and in order.
            Setting(ConfigIDs.linkcollection_label1, "Intranet");
            Setting(ConfigIDs.linkcollection_url1, "http://127.0.0.1/intranet");
            Setting(ConfigIDs.linkcollection_label3, "Wiki");
            Setting(ConfigIDs.linkcollection_url3, "http://127.0.0.1/wiki");
            WithSettings((misc, lang, settings, structure) =>
            {
                var links = new LinksConfig(settings, lang);
                Assert.Equal(new[] { "Intranet", "http://127.0.0.1/intranet", "", "", "Wiki", "http://127.0.0.1/wiki" },
                    new[] { links.linklabel1, links.linkurl1, links.linklabel2, links.linkurl2, links.linklabel3, links.linkurl3 });
            });
        }

        [Fact]
        public void TheStartupLoginChoicesOfTheSettingsPageAreKeptForTheNextStart()
        {
            WithSettings((misc, lang, settings, structure) =>
            {
                // The operator is set on the identifier before the settings page is built, so the
                // page and LocationConfig see a logged-in user.
                var identifier = new ZydeskUserIdentifier(fixture.Handler(), false);
                identifier.ZydeskUser = new ZydeskUser(OperatorDn, null, null, null, null, AuthLevel.User, null);
                var location = new LocationConfig(settings, structure, lang, identifier, misc);
                var page = new LocationSettingsControl(AuthLevel.User, lang, identifier, location);
                // The page has exactly one direct CheckBox, the show-login option. Single throws
                // if that count changes.
                CheckBox showLogin = page.Controls.OfType<CheckBox>().Single();

                // Changing the controls writes through at once: a fresh MiscData over the same
                // file reads the new values with no save call.
                showLogin.Checked = true;
                // Index 0 of the level list maps to AlwaysShow, and index 1 maps to
                // SkipWhenPossible, as the two asserts show.
                page.LevelComboBox.SelectedIndex = 0;
                var next = new MiscData(store);
                Assert.True(next.Startup_PromptLocationForm);
                Assert.Equal(AuthLevelConfig.AlwaysShow, next.Environment_AuthLevelConfig);

                showLogin.Checked = false;
                page.LevelComboBox.SelectedIndex = 1;
                next = new MiscData(store);
                Assert.False(next.Startup_PromptLocationForm);
                Assert.Equal(AuthLevelConfig.SkipWhenPossible, next.Environment_AuthLevelConfig);
            });
        }

        [Fact]
        public void TheLogWindowShowsTheEntriesAsTheyAreLogged()
        {
            // The window is created before anything is logged. The finally shows it listens to
            // Log's static LogMessage delegate.
            var window = new LogForm();
            try
            {
                Log.LogOkLowLevel("ZyDesk4Tests", "first entry");
                Log.LogWarningLowLevel("ZyDesk4Tests", "second entry");
                // The log text box sits somewhere in the window's control tree, so all descendants
                // are searched, and there must be exactly one.
                TextBox text = Descendants(window).OfType<TextBox>().Single();
                string[] lines = text.Text.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
                // The last two non-empty lines must be the two entries in logging order; earlier
                // lines may hold older log output.
                Assert.Contains("first entry", lines[lines.Length - 2]);
                Assert.Contains("second entry", lines[lines.Length - 1]);
            }
            finally
            {
                // The program keeps its one log window; this one leaves the log's listeners.
                FieldInfo field = typeof(Log).GetField("LogMessage", BindingFlags.Static | BindingFlags.NonPublic);
                // Log keeps its listeners in a non-public static delegate field, so they are
                // removed by reflection.
                var listeners = (Delegate)field.GetValue(null);
                foreach (Delegate d in listeners.GetInvocationList().Where(d => d.Target == window))
                    field.SetValue(null, Delegate.Remove((Delegate)field.GetValue(null), d));
                window.Dispose();
            }
        }

        /// <summary>
        /// Pre-order walk: each child comes before its own descendants, and the sequence is built
        /// lazily as it is enumerated.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> Descendants(Control control) =>
            control.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));

        // Hands the requests for the feedback server's address to a listener on this machine.
        private class ToLoopback : IWebRequestCreate
        {
            /// <summary>
            /// Port of the local listener that receives the rewritten requests.
            /// </summary>
            private readonly int port;
            public ToLoopback(int port) { this.port = port; }
            /// <summary>
            /// Keeps the path and query and replaces scheme, host and port with plain HTTP on the
            /// loopback port, so no TLS is involved.
            /// </summary>
            public WebRequest Create(Uri uri) => WebRequest.Create("http://127.0.0.1:" + port + uri.PathAndQuery);
        }

        [Fact]
        public void FeedbackIsSentWithTheUsersRatingAndComment()
        {
            // Port 0 lets the system choose a free port, which is read back from LocalEndpoint
            // after Start.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                // Every WebRequest created for an address under this prefix now goes through
                // ToLoopback.
                WebRequest.RegisterPrefix("https://autoconf.feedback.example:8451/", new ToLoopback(((IPEndPoint)listener.LocalEndpoint).Port));
                Type clientType = typeof(LogForm).Assembly.GetType("Brivevan.Cs.App.Zydesk.Features.FeedbackForm.FeedbackRestClient");
                // The true argument allows a non-public parameterless constructor.
                object client = Activator.CreateInstance(clientType, true);
                var sent = new ManualResetEventSlim();
                // The success event sets the handle, so the test can wait for the client to
                // finish.
                clientType.GetEvent("FeedbackSubmissionSuccess").AddEventHandler(client, (EventHandler)((s, e) => sent.Set()));
                MethodInfo submit = clientType.GetMethod("SubmitFeedback");
                // The rating enum is taken from the type of SubmitFeedback's fourth parameter.
                // "Happy" appears as rating=1 in the expected request.
                object happy = Enum.Parse(submit.GetParameters()[3].ParameterType, "Happy");
                submit.Invoke(client, new object[] { "operator@zydesk.local", "ZyDesk", "6.0", happy, "works well" });

                // Blocks until the client connects. The submit above must therefore start the
                // request without waiting for its answer.
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    var reader = new StreamReader(peer.GetStream(), Encoding.ASCII);
                    string request = reader.ReadLine();
                    // Reads header lines until the blank line that ends them, so the reply is
                    // written only after the whole request head has arrived.
                    while (reader.ReadLine().Length > 0) { }
                    // Empty 200 reply with Connection: close, so the client sees a complete
                    // response and raises its success event.
                    byte[] ok = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 0\r\nConnection: close\r\n\r\n");
                    peer.GetStream().Write(ok, 0, ok.Length);
                    // In the query, '@' appears as %40 and the space in the comment as '+'.
                    Assert.Equal("GET /Autoconf/feedback?aspect=Feedback&username=operator%40zydesk.local&system=Zydesk&application=ZyDesk&version=6.0&rating=1&freehand=works+well HTTP/1.1", request);
                    Assert.True(sent.Wait(10000));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void AColleagueIsAvailableAgainSoonAfterAMeetingEndsWhileTheGridKeepsAsking()
        {
            var users = new UserProvider(fixture.Handler(), null);
            users.SetProfileId(1);
            users.SetUsrDnAndIsAdmin(OperatorDn, false);
            // UserBaseProvider is built from the operator's own user record and the provider
            // before the operator is fetched for the test.
            users.UserBaseProvider = new UserBaseProvider(users.GetUserFromDn(OperatorDn), users);
            var user = users.GetUserFromDn(OperatorDn);
            // A meeting that ends two seconds from now.
            DateTime from = new[] { DateTime.Now.AddMinutes(-5), DateTime.Today }.Max().ToUniversalTime();
            // Two statements in one batch: the entry, then its span, with SCOPE_IDENTITY giving
            // the new entry's id. bookfreetime is 1, and both times use the yyyy-MM-dd HH:mm:ss
            // form.
            Run(string.Format("INSERT INTO entry (usr_id, subject, source, bookfreetime) VALUES ({0}, N'Briefing', '', 1) " +
                "INSERT INTO entry_span (entry_id, startdatetime, enddatetime) VALUES (SCOPE_IDENTITY(), '{1:yyyy-MM-dd HH:mm:ss}', '{2:yyyy-MM-dd HH:mm:ss}')",
                user.Id, from, DateTime.UtcNow.AddSeconds(2)));

            // As cCalendarItemDataProvider builds it; the periods it asks for are read at once (cReplicator queues them).
            var items = new CalendarItemProvider(fixture.Handler(), null, new CalendarItemParser());
            // Each requested period is read at once and stored for the calendar user, so GetStatus
            // finds data without a queue.
            items.PeriodsRequested += (s, e) => CalendarUser.FromUserID(user.Id).Set(items.TryMsRequest(e.Periods, e.UserIDs));
            // The painter's colors come through ConfReader with the language "en"; the column is
            // named "Calendar".
            var column = new CalendarItemDataProvider(items, new CalendarItemPainter(new CalendarItemColorProvider(new ConfReader(fixture.Handler()), "en")), "Calendar");
            try
            {
                // Another test's calendar for this user may still be cached: dropped as Refresh does.
                column.ClearAll();
                // Right after the insert the meeting is still running, so the operator is away.
                Assert.Equal(PresenceInfo.PresenceStatus.away, column.GetStatus(user).Status);
                // The grid asks every second; the away status holds 15 seconds past the meeting.
                var status = PresenceInfo.PresenceStatus.away;
                // Polls once a second for up to 25 seconds and stops as soon as the status is no
                // longer away. The meeting ends after about 2 seconds and away holds 15 seconds
                // more, so available is expected around 17 seconds.
                for (int i = 0; i < 25 && status == PresenceInfo.PresenceStatus.away; i++)
                {
                    Thread.Sleep(1000);
                    status = column.GetStatus(user).Status;
                }
                Assert.Equal(PresenceInfo.PresenceStatus.available, status);
            }
            finally
            {
                // The cache is cleared again so later tests do not read this meeting.
                column.ClearAll();
            }
        }
    }
}
