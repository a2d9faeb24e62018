/*
 * Loads the two presence plug-ins into the program's controller from the plug-in folder and checks
 * what their components add to the program. Host builds the program's own parts over the fixture's
 * SQL handler, wraps each in Given<T>, and deletes its SQLite file on dispose. Each feature test
 * follows the same order: seed rows or settings, load the plug-in DLL, add the host's parts, run
 * Load, and only then inspect the grid columns, tooltips, destinations and connections. The first
 * test only checks which components the folder yields and in what order.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Presence.Components;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Mod.ZydeskUser.InnerTypes;
using Xunit;
using Controller = Brivevan.Cs.App.Zydesk.Controller.Controller;
using DataProvider = Brivevan.Cs.Mod.Ocs.DataProvider;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;

namespace Zydesk.Tests
{
    /// <summary>
    /// The Sametime (001) and OCS/Lync (034) plug-ins as ZyDesk.exe joins them: its controller
    /// loads them from bin/PlugIns, and their components get the program's own parts, made here
    /// against the SQL Server stand-in with the ZYDB seed in place of the components that sit
    /// behind the licence check.
    /// </summary>
    public class PresencePluginTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// One operator id is used both for the configurator and for every settings entry the tests
        /// save.
        /// </summary>
        private const string OperatorId = "0000000000000000000000000000000a";
        private const string OperatorDn = "CN=Operator,OU=Users,O=ZyDesk";
        /// <summary>
        /// Bin is the parent of the test's base directory, where the program's PlugIns folder is
        /// expected.
        /// </summary>
        private static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
        private readonly SqlServerFixture fixture;

        public PresencePluginTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }



        /// <summary>The program's start: the plug-in folder is read from the working directory bin/.</summary>
        private static void AddPlugIns(Brivevan.Cs.Lib.Controller.Controller controller, string file = null)
        {
            // Plug-in paths are relative to the working directory, so it is switched to Bin and
            // restored in finally, even when the assert throws. The working directory is
            // process-wide state.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = Bin;
            try
            {
                // A null file loads the whole folder; a named file must load on its own, or the
                // test fails.
                if (file == null)
                    controller.AddFromDirectory("PlugIns");
                else
                    Assert.True(controller.AddFromPath("PlugIns\\" + file));
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }

        private static void Load(Controller controller)
        {
            // After the shared load, every component must report itself initialized; a failure
            // shows the controller's ErrorMsg.
            ControllerTests.Load(controller);
            Assert.True(controller.AllInitialized, controller.ErrorMsg);
        }

        private sealed class Host : IDisposable
        {
            public readonly IGant<User> Gant;
            public readonly ConnectionStatus Connections = new ConnectionStatus();
            public readonly Controller App = new Controller();
            public readonly ZUserSource Users;
            public readonly LanguageConfig Language;
            public readonly ConfigEntryHandler<ConfigIDs> Entries;
            /// <summary>
            /// A fresh file name per host keeps one test's misc data from reaching another; Dispose
            /// deletes the file.
            /// </summary>
            private readonly string misc = "test-" + Guid.NewGuid().ToString("N") + ".sqlite";
            public readonly List<RootComponent> Parts = new List<RootComponent>();

            public Host(MsSqlHandler sql)
            {
                // Init runs before MiscData is made, and its Folder is where Dispose later looks
                // for the file.
                SQLiteConnectionStrings.Init();
                var miscData = new MiscData(misc);
                var language = Language = new LanguageConfig(new LanguageProvider(sql, miscData));
                Entries = new ConfigEntryHandler<ConfigIDs>(sql, new ConfigEntriesParser(), 1);
                var endpoints = new ConfigEndpointHandler<ConfigEndpoint>(sql, new ConfigEndpointParser(), new ProfileId(1), AuthLevel.User);
                var config = new ConfiguratorController<ConfigEndpoint, ConfigIDs>(new Configurator<ConfigEndpoint>(OperatorId, AuthLevel.User, endpoints), Entries, new ConfigurationTests.Lang());
                var structure = new ConfigurationStructure();
                structure.Set(config, language);
                // The program's grid window (cGant makes it behind the licence check).
                Gant = (IGant<User>)Activator.CreateInstance(typeof(cPresenceConfig).Assembly.GetType("Brivevan.Cs.App.Zydesk.Features.Gant.Gant"), language);
                var userProvider = new UserProvider(sql, null);
                Users = new ZUserSource(userProvider, new ZydeskUser(OperatorDn, null, null, null, null, AuthLevel.User, null));

                // The tests add every Given part to the controller before Load, so the plug-in's
                // components load against these instances rather than ones made behind the licence
                // check.
                Parts.Add(new Given<MsSqlHandler>(sql));
                Parts.Add(new Given<MiscData>(miscData));
                Parts.Add(new Given<LanguageConfig>(language));
                Parts.Add(new Given<ConfiguratorController<ConfigEndpoint, ConfigIDs>>(config));
                Parts.Add(new Given<ConfigurationStructure>(structure));
                Parts.Add(new Given<ConfReader>(new ConfReader(sql)));
                Parts.Add(new Given<IGant<User>>(Gant));
                Parts.Add(new Given<LayoutHandler>(new LayoutHandler(AuthLevel.User, sql)));
                Parts.Add(new Given<ConnectionStatus>(Connections));
                Parts.Add(new Given<ZUserSource>(Users));
                // This user provider is built from the logged-in user of Users and the same
                // UserProvider that Users uses.
                Parts.Add(new Given<UserBaseProvider>(new UserBaseProvider(Users.LoggedIn, userProvider)));
                Parts.Add(new Given<Controller>(App));
                // cPresenceConfig is added as a real component, not wrapped in Given.
                Parts.Add(new cPresenceConfig());
            }

            public void Dispose()
            {
                // The program's close: the plug-ins shut their providers down.
                App.CloseApplication();
                // CloseApplication runs first so the plug-ins shut down their providers before the
                // connections close. Clearing the pools lets go of pooled SQLite connections,
                // which may still hold the file open, before it is deleted.
                Connections.Close();
                SQLiteConnection.ClearAllPools();
                File.Delete(SQLiteConnectionStrings.Folder + misc);
            }
        }

        [Fact]
        public void BothPlugInsJoinFromThePlugInsFolderWithTheirComponentsInTheOrderTheyNeed()
        {
            // Program.Main's AddFromDirectory is the base controller's.
            var controller = new Brivevan.Cs.Lib.Controller.Controller();
            AddPlugIns(controller);
            // Names keep the controller's component order, and filtering by prefix checks each
            // plug-in's own order without depending on the other components.
            var names = controller.Components.Select(c => c.GetType().Name).ToList();
            Assert.Equal(new[] { "cSametimeConfig", "cSametimeItemColumn" }, names.Where(n => n.StartsWith("cSametime")));
            Assert.Equal(new[] { "cOcsConfig", "cOcsDataprovider", "cOcsItemColumn" }, names.Where(n => n.StartsWith("cOcs")));
        }

        [Fact]
        public void SametimeColumnJoinsTheGridAndTheConnectionsAndTakesADoubleClickForAChat()
        {
            // Delete then insert leaves exactly one row for this identifier, however often the
            // test runs against the shared fixture database.
            fixture.Handler().Request(new Statement(
                "DELETE FROM zydesk_language_items WHERE language_identifier = 'gantcolumnSametimePresence'\n" +
                "INSERT INTO zydesk_language_items (language_id, language_identifier, language_value) VALUES ('en', 'gantcolumnSametimePresence', N'Sametime presence')"));
            using (var host = new Host(fixture.Handler()))
            {
                // The settings page's switch, stored under 041's name for the plug-in's stm_enabled.
                host.Entries.Save(OperatorId, (int)AuthLevel.User, ConfigIDs.presence_sametime_enabled, "True", false);
                var controller = new Controller();
                // Only this plug-in's DLL is loaded, so the single connection and the column found
                // below can only come from it.
                AddPlugIns(controller, "SametimePlugin.dll");
                host.Parts.ForEach(controller.AddComponent);
                Load(controller);

                // The column is found by its text id. The cast fails if the plug-in registers a
                // column of another type, and its text comes from the row seeded above.
                var column = (GridColumn<User, Brivevan.Cs.Mod.Sametime.SametimeUser>)host.Gant.Grid.RegisteredGridColumns.Single(c => c.TextId == "gantcolumnSametimePresence");
                Assert.Equal("Sametime presence", column.Text);
                // Single asserts that the plug-in registered exactly one connection.
                IConnection connection = host.Connections.Connections.Single();
                Assert.Equal("Sametime", connection.ConnectionDescription);
                // A double-click on the logged-in user's cell has to report that it was handled.
                Assert.True(column.ColumnDoubleClick(host.Users.LoggedIn, false, 0));

                // The cell's tooltip names the user's status: away reads the away text, idle the idle text.
                var tips = new List<string>();
                // Each registered tooltip's caption is collected. Painting each status is expected
                // to register exactly one tooltip.
                host.Gant.Grid.ToolTipHandler.ToolTipRegistered += (s, e) => tips.Add(e.Item.Caption);
                using (var graphics = Graphics.FromImage(new Bitmap(20, 20)))
                    foreach (var status in new[] { Brivevan.Cs.Mod.Sametime.Status.Away, Brivevan.Cs.Mod.Sametime.Status.Idle })
                    {
                        var user = new Brivevan.Cs.Mod.Sametime.SametimeUser("ann");
                        // SetStatus is not public, so reflection sets the status without any
                        // server connection.
                        user.GetType().GetMethod("SetStatus", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(user, new object[] { status });
                        column.Painter.Paint(user, new GridPaintEventArgs<User>(host.Gant.Grid, host.Users.LoggedIn, graphics, new Rectangle(0, 0, 20, 20), column, false, 0, false, Color.White, 0, false, false, false, SystemFonts.DefaultFont));
                    }
                // Away comes before idle, and each caption ends in ": " with nothing after it,
                // because the user's status is set without any other data.
                Assert.Equal(new[] { "Presence away: ", "Presence idle: " }, tips);
            }
        }

        [Fact]
        public void OcsSettingsTakeTheOwnSipUriAndTheLyncColumnDialsTheIpPhone()
        {
            var sql = fixture.Handler();
            // The inserted ocs_usr row gives user 1 a SIP URI and the IP phone number that the
            // destination check below expects.
            sql.Request(new Statement("INSERT INTO ocs_usr (usr_id, sip_uri, ip_phonenumber) VALUES (1, N'sip:Operator@zydesk.local', N'4711')"));
            using (var host = new Host(sql))
            {
                host.Entries.Save(OperatorId, (int)AuthLevel.User, ConfigIDs.presence_ocs_enabled, "True", false);
                var controller = new Controller();
                AddPlugIns(controller, "OcsPlugin.dll");
                host.Parts.ForEach(controller.AddComponent);
                // The provider is given: cOcsDataprovider needs the presence aggregation settings,
                // which are built from the licence's module map.
                var provider = new DataProvider(new OcsTests.Texts(), false, "Lync");
                controller.AddComponent(new Given<DataProvider>(provider));
                // The user column is given so the plug-in can register its destinations on it; the
                // test then looks one up by the name lyncphone.
                var userColumn = new ZUserColumn(host.Gant.Grid, null, new ZUserColumnPainter(host.Gant.Grid.ToolTipHandler, null), host.Language);
                controller.AddComponent(new Given<ZUserColumn>(userColumn));
                object config = null;
                // The settings object is taken when cOcsConfig finishes loading, read by
                // reflection from its TData property.
                controller.ComponentLoaded += (s, e) => { if (e.Component.GetType().Name == "cOcsConfig") config = e.Component.GetType().GetProperty("TData").GetValue(e.Component); };
                Load(controller);

                // The expected user name keeps the capital O of the stored SIP URI.
                Assert.Equal("Operator", config.GetType().GetProperty("Username").GetValue(config));
                var lync = userColumn.GetDestination("lyncphone");
                // The destination's number is the seeded IP phone number 4711, typed as a SIP URI
                // target.
                Assert.True(lync.GetDestination(host.Users.LoggedIn, out string number, out TargetDeviceType type, out string camp));
                Assert.Equal("4711", number);
                Assert.Equal(TargetDeviceType.SipUri, type);
                // The target URI is the stored one lowercased, with the ocs.presence scheme in
                // place of sip.
                Assert.True(lync.GetTargetUri(host.Users.LoggedIn, number, number, out string uri));
                Assert.Equal("ocs.presence:operator@zydesk.local", uri);
                // Assert.Same shows that the plug-in registers the given provider itself as the
                // only connection, not a copy or a new one.
                Assert.Same(provider, host.Connections.Connections.Single());
            }
        }
    }
}
