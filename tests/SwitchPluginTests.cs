/*
 * Checks the switch plug-in's classes one job at a time. An in-memory `IConfigEntryHandler`
 * (Entries) and an owner handler that never finds an owner feed a `ConfiguratorController` built
 * by Settings. Each test hands that controller, the language texts from
 * `ZyDesk3Tests.WithLanguage` or the shared SqlServerFixture's database handler to the class under
 * test. Stored values are keyed by owner, level and numeric key in `Entries.Store`, so tests seed
 * values before building a class and read back what it saved. The ini tests write switch.ini into
 * the working directory and delete it in finally, and one test loads the plug-in in a separate
 * csharp process.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Text;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Data.Device;
using Brivevan.Cs.Mod.Switch.AgentOverview.ViewModels;
using Brivevan.Cs.Mod.Switch.QueueOverview.ViewModels;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.Switch.Components;
using Brivevan.Cs.Plugins.Switch.Config;
using Brivevan.Cs.Plugins.Zydesk.Switch.Components;
using Xunit;
using CallState = Brivevan.Cs.Mod.Switch.ActiveCallView.CallState;
using ICallStateTranslator = Brivevan.Cs.Mod.Switch.ActiveCallView.CallStateTranslator;
using FormatterConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;

namespace Zydesk.Tests
{
    /// <summary>
    /// The switch plug-in's (038, SwitchPlugin.dll) own job classes as its components join them:
    /// the contact-centre settings, the overview filters, the active call window's texts, the
    /// extension formatting and the switch.ini overrides. Loading the whole plug-in, and the state
    /// machine most of its components drive, builds WPF views, which Mono lacks.
    /// </summary>
    public class SwitchPluginTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The configurator in Settings is built for this user, so values seeded under this owner
        /// are the ones its components load.
        /// </summary>
        private const string UserId = "u1";
        private readonly SqlServerFixture fixture;

        /// <summary>
        /// xUnit builds one SqlServerFixture for the whole class through `IClassFixture` and passes
        /// the same instance to every test's constructor.
        /// </summary>
        public SwitchPluginTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>The central settings as the program keeps them: by owner, level and key number.</summary>
        private class Entries : IConfigEntryHandler<string, ConfigIDs>
        {
            /// <summary>
            /// Public so that tests can seed values before a component is built and inspect what a
            /// component saved.
            /// </summary>
            public readonly Dictionary<string, string> Store = new Dictionary<string, string>();

            /// <summary>
            /// Joins owner, level and the numeric value of the key with slashes; for example owner
            /// "u1", level 1 and a key whose value is 42 give "u1/1/42".
            /// </summary>
            public static string Key(string owner, int level, ConfigIDs id) => owner + "/" + level + "/" + (int)id;

            /// <summary>
            /// A missing key returns false and leaves value null; the tests show that flags with no
            /// stored entry then read as false.
            /// </summary>
            public bool Load(string ownerId, int authlevel, ConfigIDs configId, out string value) =>
                Store.TryGetValue(Key(ownerId, authlevel, configId), out value);

            /// <summary>
            /// Save overwrites any earlier value at the same owner, level and key, and ignores
            /// authLevelChanged.
            /// </summary>
            public void Save(string ownerId, int authlevel, ConfigIDs configId, string value, bool authLevelChanged) =>
                Store[Key(ownerId, authlevel, configId)] = value;

            /// <summary>
            /// Does nothing: Load reads the dictionary at the moment of the call, so a value
            /// changed in Store is seen on the next load.
            /// </summary>
            public void InvalidateConfig(string ownerId, int authlevel) { }
        }

        /// <summary>
        /// GetOwner finds no owner for any endpoint, so the configurator falls back to the default
        /// endpoint, built with owner 7 to match DefaultOwner.
        /// </summary>
        private class Owners : IEndpointHandler<ConfigEndpoint>
        {
            public bool GetOwner(ConfigEndpoint endpoint, out Endpoint<ConfigEndpoint> result) { result = null; return false; }
            public void SetOwner(Endpoint<ConfigEndpoint> endpoint) { }
            public void RemoveOwner(Endpoint<ConfigEndpoint> endpoint) { }
            public Endpoint<ConfigEndpoint> CreateDefaultEndpoint(ConfigEndpoint endpointid, AuthLevel authlevel) => new Endpoint<ConfigEndpoint>(endpointid, 7, authlevel);
            public string DefaultOwner => "7";
        }


        /// <summary>
        /// Each call builds a new controller for UserId at `AuthLevel.User`, with the texts of
        /// `ConfigurationTests.Lang`; two controllers over the same Entries see the same stored
        /// values.
        /// </summary>
        private static ConfiguratorController<ConfigEndpoint, ConfigIDs> Settings(Entries entries) =>
            new ConfiguratorController<ConfigEndpoint, ConfigIDs>(new Configurator<ConfigEndpoint>(UserId, AuthLevel.User, new Owners()), entries, new ConfigurationTests.Lang());


        [Fact]
        public void UnderMonoThePluginLoadsAsZyDeskLoadsItWithItsWpfComponentsLeftOut()
        {
            // In a process of its own (Mono's csharp, as start.sh uses it): trying the WPF-holding
            // classes leaves StateMachine unloadable for the rest of a process, as in the program.
            string script = Path.GetTempFileName() + ".cs";
            // The script prints the result of AddFromPath and the component count on one line,
            // then one line per component, prefixed "left out " for a `LeftOutComponent`.
            File.WriteAllText(script, "var c = new Brivevan.Cs.Lib.Controller.Controller();\n"
                + "Console.WriteLine(c.AddFromPath(\"SwitchPlugin.dll\") + \" \" + c.ComponentsCount);\n"
                + "foreach (var x in c.Components) Console.WriteLine((x is Brivevan.Cs.Lib.Controller.LeftOutComponent ? \"left out \" : \"\") + x);\n");
            try
            {
                // The reference makes the controller assembly available to the script; output is
                // redirected so that the test can read what the script prints.
                var start = new System.Diagnostics.ProcessStartInfo("csharp", "-r:Brivevan.Cs.Lib.Controller.dll " + script)
                    { UseShellExecute = false, RedirectStandardOutput = true };
                // `MONO_IOMAP=all` lets Mono resolve file paths written with Windows case and
                // separators.
                start.EnvironmentVariables["MONO_IOMAP"] = "all";
                // The program's folder is where the plug-in's references are found, as for ZyDesk.exe.
                start.EnvironmentVariables["MONO_PATH"] = Environment.CurrentDirectory;
                using (var process = System.Diagnostics.Process.Start(start))
                {
                    // Reading starts before waiting, so the child process is not blocked by a full
                    // output pipe while the test waits for it to exit.
                    var output = process.StandardOutput.ReadToEndAsync();
                    // The process gets up to 120000 ms, two minutes, to finish.
                    Assert.True(process.WaitForExit(120000), "csharp did not end");
                    // Trim removes any carriage return left at the end of a line by the split on
                    // '\n'.
                    string[] lines = output.Result.Split('\n').Select(l => l.Trim()).ToArray();
                    // The first printed line: AddFromPath returned True and 64 components were
                    // counted.
                    Assert.Contains("True 64", lines);
                    Assert.Contains("left out Brivevan.Cs.Mod.Switch.Supervisor.SupervisorMainWindow", lines);
                    // The assertion compares whole lines, so this passes only when `cSwitchConfig`
                    // is printed without the "left out " prefix.
                    Assert.Contains(typeof(cSwitchConfig).FullName, lines);
                }
            }
            finally
            {
                // The script is deleted even when an assertion fails.
                File.Delete(script);
            }
        }

        [Fact]
        public void ContactCentreSettingsAreReadFromTheProgramsKeysAndTheLookupChangeIsToldOnApply()
        {
            var entries = new Entries();
            // All four flags are seeded as the text "True" under the configurator's user at level
            // 1.
            foreach (var id in new[] { ConfigIDs.contactcenter_activate_on_call, ConfigIDs.contactcenter_autolookup,
                ConfigIDs.contactcenter_allqueues_filter, ConfigIDs.presence_ocs_sets_switch_status })
                entries.Store[Entries.Key(UserId, 1, id)] = "True";
            ZyDesk3Tests.WithLanguage(fixture, texts =>
            {
                var conf = Settings(entries);
                var contactcenter = new ContactCenter(conf, texts);
                var lookup = new Lookup(conf, texts);
                var filters = new ContactCenterFilters(conf, texts);
                var lync = new LyncConfig(conf, texts);

                // `DisableHelpOnControl`, `ShowSameQueuesOnly` and `SwitchSetOcsStatus` have no
                // stored entry and read as false.
                Assert.True(contactcenter.ActivateOnCall);
                Assert.False(contactcenter.DisableHelpOnControl);
                Assert.True(lookup.AutoLookup);
                Assert.True(filters.ShowAllQueuesFilter);
                Assert.False(filters.ShowSameQueuesOnly);
                Assert.True(lync.OcsSetSwitchStatus);
                Assert.False(lync.SwitchSetOcsStatus);

                int changed = 0;
                lookup.ConfigChanged += (s, e) => changed++;
                // The settings are read again (another level's values, an import): the change is
                // told once, when it is applied.
                entries.Store[Entries.Key(UserId, 1, ConfigIDs.contactcenter_autolookup)] = "False";
                // Load picks up the changed value but raises no ConfigChanged.
                conf.Configurator.Load();
                Assert.Equal(0, changed);
                conf.ExternalApply(EventArgs.Empty);
                // The second apply finds nothing new since the first, so the count stays at 1.
                conf.ExternalApply(EventArgs.Empty);
                Assert.Equal(1, changed);
                Assert.False(lookup.AutoLookup);
            });
        }

        [Fact]
        public void OverviewFiltersAreKeptPerUserUnderTheSwitchboardKeysWithoutAContactCentreModule()
        {
            var entries = new Entries();
            var conf = Settings(entries);
            // The stored filters belong to this user: the owner in their keys is the user's ID,
            // not UserId.
            var identifier = new ZydeskUserIdentifier(fixture.Handler(), false);
            identifier.ZydeskUser = new ZydeskUser("cn=agent", null, null, null, null, AuthLevel.User, null);
            string owner = identifier.ZydeskUser.ID.Value;
            var modules = new LicenseModuleMapProvider(fixture.Handler());

            var agents = new AgentOverviewFilterConfig(conf, identifier, modules);
            var queues = new QueueOverviewFilterConfig(conf, identifier, modules);
            // Nothing is stored yet, so Get returns null instead of a filter.
            Assert.Null(agents.Get());
            agents.Set(AgentOverviewFilter.Active);
            queues.Set(QueueOverviewFilter.AllOpenQueues);

            // Each filter is saved as the enum member's name, under the user's owner at the
            // `AuthLevel.User` level.
            Assert.Equal("Active", entries.Store[Entries.Key(owner, (int)AuthLevel.User, ConfigIDs.switch_agentoverview_filter)]);
            Assert.Equal("AllOpenQueues", entries.Store[Entries.Key(owner, (int)AuthLevel.User, ConfigIDs.switch_queueoverview_filter)]);
            // A new instance has no state of its own, so reading Active back proves that it came
            // from the store.
            Assert.Equal(AgentOverviewFilter.Active, new AgentOverviewFilterConfig(conf, identifier, modules).Get());
            // A stored name that is no longer a filter leaves the overview its own default.
            entries.Store[Entries.Key(owner, (int)AuthLevel.User, ConfigIDs.switch_queueoverview_filter)] = "Gone";
            Assert.Null(queues.Get());
        }

        [Fact]
        public void ActiveCallStatesReadTheirTextsListeningBeforeMuted()
        {
            ZyDesk3Tests.WithLanguage(fixture, texts =>
            {
                // The plug-in's translator is used through the call view's translator type.
                ICallStateTranslator translator = new Brivevan.Cs.Plugins.Zydesk.Switch.CallStateTranslator(texts);

                // Conferenced with both flags true reads "Listening"; with the second flag false
                // it reads "Muted".
                Assert.Equal("Listening", translator.GetString(CallState.Conferenced, true, true));
                Assert.Equal("Muted", translator.GetString(CallState.Conferenced, true, false));
                // The remaining two cases show that TransferPending maps to "Offering" and Idle to
                // "Accepted".
                Assert.Equal("Offering", translator.GetString(CallState.TransferPending, false, false));
                Assert.Equal("Accepted", translator.GetString(CallState.Idle, false, false));
            });
        }

        [Fact]
        public void TheQueueOverviewsHeaderIsItsOwnTextWhereTheAgentOverviewHasOne()
        {
            // The three statements run as one batch: both headers are removed and then set again
            // in English, so the result does not depend on earlier rows.
            fixture.Handler().Request(new Brivevan.Cs.Lib.Data.Sql.Statement(
                "DELETE FROM zydesk_language_items WHERE language_identifier IN ('AgentOverview_Header', 'QueueOverview_Header')\n" +
                "INSERT INTO zydesk_language_items (language_id, language_identifier, language_value) VALUES ('en', 'AgentOverview_Header', N'Agent overview')\n" +
                "INSERT INTO zydesk_language_items (language_id, language_identifier, language_value) VALUES ('en', 'QueueOverview_Header', N'Queue overview')"));
            // The queue overview must show its own header, "Queue overview", and not the agent
            // overview's text.
            ZyDesk3Tests.WithLanguage(fixture, texts => Assert.Equal("Queue overview", new QueueOverviewLanguage(texts).Header));
        }

        [Fact]
        public void ExtensionsAreStrippedByTheStoredScriptWithTheSwitchsCurrentPrefix()
        {
            var entries = new Entries();
            // The script is stored as Base64 of its ASCII text under the configurator's user at
            // level 1.
            entries.Store[Entries.Key(UserId, 1, ConfigIDs.stringformatter_switch_prepareextension)] =
                Convert.ToBase64String(Encoding.ASCII.GetBytes("replace begin @internalprefix with ''"));
            ZyDesk3Tests.WithLanguage(fixture, texts =>
            {
                var conf = Settings(entries);
                var structure = new ConfigurationStructure();
                structure.Set(conf, texts);
                // The second argument, "9", is the prefix that the script strips, as the
                // assertions below show.
                var formatting = new Brivevan.Cs.Plugins.Zydesk.Switch.Config.Stringformatting(conf, texts, "trunk-in", "9", "trunk-out", "0",
                    new FormatterConfig(conf, structure, texts, new ConfReader(fixture.Handler())));
                ITargetFormatter formatter = formatting;

                // "9123" begins with the prefix 9 and becomes "123"; "8123" does not begin with it
                // and is returned unchanged.
                Assert.Equal("123", formatter.SwitchStripExtension("9123"));
                Assert.Equal("8123", formatter.SwitchStripExtension("8123"));
                // The global settings are read again: the new prefix is stripped from then on.
                formatting.ReIntialize("trunk-in", "8", "trunk-out", "0");
                Assert.Equal("123", formatter.SwitchStripExtension("8123"));
            });
        }
    
        [Fact]
        public void SwitchIniOverridesAreReadPerSectionKeepingTheCaseOfXmppValues()
        {
            // The file has a comment line, an XMPP section with a value holding '=', keys in mixed
            // case, a value that is not a boolean and a key with no '='.
            File.WriteAllLines("switch.ini", new[] {
                "# overrides", "[XMPP]", "username = Agent7", "password = Se=cret", "Password = MiXed",
                "[QUEUED_CHANNEL_VIEW]", "notify_channel = true", "VISUALIZE_NOTIFYING_CHANNELS = maybe",
                "[TARGET_DEVICE]", "EXTENSION = 2001", "CALLERNUMBER" });
            try
            {
                var ini = new Brivevan.Cs.Plugins.Zydesk.Switch.Config.IniSettings();
                // ReadData reads switch.ini from the working directory, where the test has just
                // written it.
                ini.ReadData();

                // Keys match regardless of case ("Password" sets the password), while values keep
                // their case, as "Agent7" and "MiXed" show.
                Assert.Equal("Agent7", ini.XmppUsername);
                // A value holding '=' is skipped; the next line sets the password as written.
                Assert.Equal("MiXed", ini.XmppPassword);
                // "notify_channel = true" sets both the presence flag and the value.
                Assert.True(ini.HasNotifyIncommingChannel && ini.NotifyIncommingChannel);
                // "maybe" is not a boolean, so the setting counts as absent.
                Assert.False(ini.HasVisualizeNotifyingChannels);
                Assert.Equal("2001", ini.TargetdeviceExtension);
                // A key given without '=' counts as present, with an empty value.
                Assert.True(ini.HasCallerNumber);
                Assert.Equal("", ini.CallerNumber);
            }
            finally
            {
                // The file is removed so that other tests do not read it.
                File.Delete("switch.ini");
            }
        }

        [Fact]
        public void WithoutATrunkScriptAnExtensionIsDialledOnTheInternalTrunk()
        {
            ZyDesk3Tests.WithLanguage(fixture, texts =>
            {
                // An empty Entries has no trunk script stored.
                var conf = Settings(new Entries());
                var structure = new ConfigurationStructure();
                structure.Set(conf, texts);
                ITargetFormatter formatter = new Brivevan.Cs.Plugins.Zydesk.Switch.Config.Stringformatting(conf, texts, "trunk-in", "9", "trunk-out", "0",
                    new FormatterConfig(conf, structure, texts, new ConfReader(fixture.Handler())));

                var type = TargetDeviceType.Internal;
                string extension = "4711";
                // With no script, the Internal device gets the first trunk name, "trunk-in", keeps
                // its extension "4711" and comes back with type UA.
                formatter.SolveSiptrunkExtension(ref type, ref extension, out string trunk);
                Assert.Equal("trunk-in", trunk);
                Assert.Equal("4711", extension);
                Assert.Equal(TargetDeviceType.UA, type);
            });
        }

        [Fact]
        public void SoftphoneOverridesEndWhereTheNextSectionBegins()
        {
            // The XMPP section's username comes after the SOFTPHONE section's and must not
            // overwrite it.
            File.WriteAllLines("switch.ini", new[] { "[SOFTPHONE]", "username = phone7", "[XMPP]", "username = Agent7" });
            try
            {
                var ini = new Brivevan.Cs.Plugins.Zydesk.Switch.Config.switchIniSettingsSoftPhone();
                ini.ReadData();
                Assert.Equal("phone7", ini.SoftphoneUsername);
            }
            finally
            {
                File.Delete("switch.ini");
            }
        }
    }
}
