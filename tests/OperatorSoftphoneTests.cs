/*
 * Loads the operator softphone plug-in into the application's controller next to ready-made
 * instances of the components it depends on. The loader runs on its own UI thread, and the test
 * then drives the device menu, the docked softphone view, the dial pad, the shortcut keys and the
 * call-state refresh through that thread. Separate tests use the SIP operator and the softphone
 * controller directly, and the call recorder, which zips an ended call's wave file and then shows
 * a form asking the operator about it. Work on controls is marshalled with Invoke onto the thread
 * that owns them. The tests wait on events, or poll Application.OpenForms, with timeouts.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Features.Configuration;
using Brivevan.Cs.App.Zydesk.Features.Language;
using Brivevan.Cs.App.Zydesk.Features.Language.Config;
using Brivevan.Cs.App.Zydesk.Features.MainForm;
using Brivevan.Cs.App.Zydesk.Features.Operator;
using Brivevan.Cs.App.Zydesk.Features.Operator.Config;
using Brivevan.Cs.App.Zydesk.Features.Skins;
using Brivevan.Cs.App.Zydesk.Features.User;
using Brivevan.Cs.App.Zydesk.Ini;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Configuration;
using Brivevan.Cs.Lib.Controller;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Data.Sql;
using Brivevan.Cs.Lib.Net.Mail;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Devices;
using Brivevan.Cs.Mod.Devices.Jabra40;
using Brivevan.Cs.Mod.Operator;
using Brivevan.Cs.Mod.Operator.PBX.Broadworks;
using Brivevan.Cs.Mod.Operator.SoftphoneCenter;
using Brivevan.Cs.Mod.SipekSoftphone;
using Brivevan.Cs.Mod.User;
using Brivevan.Cs.Mod.ZydeskUser;
using Brivevan.Cs.Plugins.OperatorSoftphone;
using JabraSDK;
using Xunit;
using Controller = Brivevan.Cs.App.Zydesk.Controller.Controller;
using FormatterConfig = Brivevan.Cs.App.Zydesk.Features.StringFormatter.Config.Config;
using LayoutHandler = Brivevan.Cs.Mod.ZydeskUser.LayoutHandler;
using LicenseModuleMapProvider = Brivevan.Cs.App.Zydesk.Features.License.LicenseModuleMapProvider;
using MainFormConfig = Brivevan.Cs.App.Zydesk.Features.MainForm.Config.Config;

namespace Zydesk.Tests
{
    /// <summary>
    /// The operator softphone plug-in (023) as ZyDesk.exe's cOperatorSoftphoneIntegration loads it
    /// into the controller, its components given the program's parts (SQL Server stand-in with the
    /// ZYDB seed); and the SIP phone over the pjsip stand-in (a machine without SIP transport) and
    /// the call recorder through their own classes.
    /// </summary>
    public class OperatorSoftphoneTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// The owner id for both the saved config entries and the configurator. They must match so
        /// the configurator finds the saved shortcuts.
        /// </summary>
        private const string OperatorId = "0000000000000000000000000000000a";
        private readonly SqlServerFixture fixture;

        public OperatorSoftphoneTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }



        /// <summary>
        /// Flattens a control tree depth-first: each control is followed by all of its descendants.
        /// </summary>
        private static IEnumerable<Control> Controls(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(Controls(x)));

        /// <summary>
        /// Flattens tool strip items the same way, descending into the items of every drop-down.
        /// </summary>
        private static IEnumerable<ToolStripItem> Items(IEnumerable<ToolStripItem> items) =>
            items.SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem d ? Items(d.DropDownItems.Cast<ToolStripItem>()) : new ToolStripItem[0]));

        /// <summary>
        /// Fixed tab captions for SoftphoneTabs.Init.
        /// </summary>
        private sealed class TabTexts : SoftphoneTabs.ILanguage
        {
            public string MissedCalls => "Missed calls";
            public string Phone => "Phone";
        }

        /// <summary>A headset as the Jabra SDK hands it to the driver.</summary>
        private sealed class Headset : IDevice
        {
            public string Name => "Jabra Evolve 40";
            /// <summary>
            /// The device calls do nothing, so the adaptor can lock, ring or mute this headset
            /// without hardware.
            /// </summary>
            public void Lock() { }
            public void Unlock() { }
            public void SetHookState(bool offHook) { }
            public void SetRinger(bool ringing) { }
            public void SetMicrophoneMuted(bool muted) { }
        }

        [Fact]
        public void PluginLoadedAsZyDeskLoadsItJoinsCallControlHeadsetsAndDialPad()
        {
            var controller = new Controller();
            // AddFromPath loads the plug-in assembly. The next assert expects it to contribute
            // exactly these ten components, in this order.
            Assert.True(controller.AddFromPath("Brivevan.Cs.Plugins.OperatorSoftphone.dll"));
            Assert.Equal(new[] { "cSoftphoneSound", "cSoftPhoneCallRecorder", "cSoftphoneController", "cSoftphoneCenter", "cSoftphoneCenterForm",
                "cSoftphoneCenterView", "cSoftphoneDevicesManager", "cSoftphoneJabraDriver", "cSoftphonePlantronicsDriver", "cSoftphoneSennheiserDriver" },
                controller.Components.Select(c => c.GetType().Name));

            // The program's parts that the components require, made here in place of the program's
            // components behind the licence check; the SIP account comes from the ini file.
            SQLiteConnectionStrings.Init();
            // The SQLite file name is unique per run. The temporary ini file supplies the
            // softphone server, proxy, user and password keys.
            string misc = "test-" + Guid.NewGuid().ToString("N") + ".sqlite", ini = Path.GetTempFileName();
            File.WriteAllLines(ini, new[] { "SoftphoneServerhost=127.0.0.1", "SoftphoneServerproxy=127.0.0.1", "SoftphoneUsername=operator", "SoftphonePassword=secret" });
            var iniData = new IniData(ini);
            // The ini file must be read before IniSettingsSoftPhone is built over iniData.
            Assert.True(iniData.ReadFromFile(ini, out _));
            MsSqlHandler sql = fixture.Handler();
            var user = new Brivevan.Cs.Mod.User.User(1, "CN=Operator,OU=Users,O=ZyDesk", "Operator");
            var miscData = new MiscData(misc);
            var language = new LanguageConfig(new LanguageProvider(sql, miscData));
            var entries = new ConfigEntryHandler<ConfigIDs>(sql, new ConfigEntriesParser(), 1);
            entries.Save(OperatorId, (int)AuthLevel.User, ConfigIDs.main_menu, "", false);   // no menu item hidden
            // The operator's shortcuts, as the settings page stores them.
            var keys = new Dictionary<ConfigIDs, string> { { ConfigIDs.operator_shortcut_dialnumber, "F5" }, { ConfigIDs.operator_shortcut_end, "F6" },
                { ConfigIDs.operator_shortcut_hold, "F7" }, { ConfigIDs.operator_shortcut_pickown, "F8" }, { ConfigIDs.operator_shortcut_resume, "F9" },
                { ConfigIDs.operator_softphone_cleardialfield, "F10" }, { ConfigIDs.operator_shortcut_toggle_button_layout, "F11" } };
            // Each shortcut is saved for the operator at user level. F5 and F10 are read back
            // further down.
            foreach (var key in keys)
                entries.Save(OperatorId, (int)AuthLevel.User, key.Key, key.Value, false);
            // The endpoint handler and the configurator use the same auth level as the saved
            // entries.
            var endpoints = new ConfigEndpointHandler<ConfigEndpoint>(sql, new ConfigEndpointParser(), new Brivevan.Cs.Mod.ZydeskUser.InnerTypes.ProfileId(1), AuthLevel.User);
            var config = new ConfiguratorController<ConfigEndpoint, ConfigIDs>(new Configurator<ConfigEndpoint>(OperatorId, AuthLevel.User, endpoints), entries, new ConfigurationTests.Lang());
            var structure = new ConfigurationStructure();
            structure.Set(config, language);
            var phoneSettings = new SQLPhoneSettings(sql, user);
            var softphoneIni = new IniSettingsSoftPhone(iniData);
            // The generator starts with a CallControllerViaBtbc. After loading, the test expects
            // the plug-in to have replaced it with SoftphoneController.
            var generator = new OperatorGenerator(null, null, null, null, null, new CallControllerViaBtbc(null, null), "");
            var texts = new Texts();
            var modules = new LicenseModuleMapProvider(sql);
            var users = new UserProvider(sql, null);
            var identifier = new ZydeskUserIdentifier(sql, false) { ZydeskUser = new ZydeskUser(user.Dn, null, null, null, null, AuthLevel.User, null) };
            // Gant is created by reflection from the main form's assembly and given the language
            // config.
            var gant = (IGant<Brivevan.Cs.Mod.User.User>)Activator.CreateInstance(typeof(ZydeskForm).Assembly.GetType("Brivevan.Cs.App.Zydesk.Features.Gant.Gant"), language);
            var mainForm = new ZydeskForm(language, "ZyDesk", false, new MainFormConfig(config, structure, identifier, language, endpoints));
            // These are declared outside the try so that finally can stop and join the UI thread.
            Control pump = null;
            var stop = new ManualResetEventSlim();
            Thread ui = null;
            var connections = new ConnectionStatus();
            // Each Given wraps a ready instance as a root component. Adding them before loading
            // means the plug-in's components can find every dependency of these types when they
            // initialize.
            var parts = new RootComponent[]
            {
                new Given<Controller>(controller), new Given<LanguageConfig>(language), new Given<OperatorGenerator>(generator),
                new Given<SQLGlobalSettings>(new SQLGlobalSettings(sql, user)), new Given<SQLPhoneSettings>(phoneSettings),
                new Given<IniSettingsSoftPhone>(softphoneIni), new Given<BackgroundScheduler>(new BackgroundScheduler(texts)),
                new Given<MailClient>(new MailClient("op@example.org", "", MailsClients.None)),
                new Given<AudioConfig>(new AudioConfig(config, language, structure, structure.Node_Audio, softphoneIni,
                    modules, new Version(7, 1), miscData, phoneSettings)),
                // The main window and the operator's parts, for the softphone centre and the headsets.
                new Given<IZydeskForm>(mainForm),
                new Given<FormatterConfig>(new FormatterConfig(config, structure, language, new ConfReader(sql))),
                new Given<PhoneActionTargetHandler>(new PhoneActionTargetHandler(gant, new ZUserColumn(gant.Grid, null, new ZUserColumnPainter(gant.Grid.ToolTipHandler, null), language))),
                new Given<LayoutHandler>(new LayoutHandler(AuthLevel.User, sql)), new Given<LicenseModuleMapProvider>(modules),
                new Given<SkinProvider>(ZyDeskTests.Skins.Value), new Given<ConfReader>(new ConfReader(sql)), new Given<MsSqlHandler>(sql),
                new Given<ZydeskUserIdentifier>(identifier), new Given<UserProvider>(users),
                new Given<ConfiguratorController<ConfigEndpoint, ConfigIDs>>(config), new Given<ConnectionStatus>(connections),
                new Given<OperatorConfig>(new OperatorConfig(config, structure, language, null, null, modules, new UserBaseProvider(user, users), false)),
            };
            try
            {
                var loaded = new List<string>();
                RootComponent centre = null;
                controller.ComponentLoaded += (s, e) =>
                {
                    // The type name is recorded with " aborted" appended when the component did
                    // not initialize. The softphone centre is kept for the reflective calls below.
                    loaded.Add(e.Component.GetType().Name + (e.Component.Initialized ? "" : " aborted"));
                    if (e.Component.GetType().Name == "cSoftphoneCenter") centre = e.Component;
                };
                DevicesAdaptor adaptor = null;
                // The adaptor is captured once its loader reports it initialized. Devices are
                // added through it later.
                controller.GetLoader<DevicesAdaptor>().Initialized += (s, e) => adaptor = e.Data;
                foreach (RootComponent part in parts)
                    controller.AddComponent(part);
                // The program's UI thread: the splash screen loads the components, then the thread
                // serves the windows made there.
                Exception error = null;
                var done = new ManualResetEventSlim();
                // Application.Run returns once the loader form closes, and any exception from it
                // is kept for the assert. The thread then keeps pumping messages with DoEvents
                // until stop is set. As a background thread it cannot keep the process alive.
                ui = new Thread(() =>
                {
                    try { Application.Run(new Loader(controller)); }
                    catch (Exception ex) { error = ex; }
                    done.Set();
                    while (!stop.IsSet)
                    {
                        Application.DoEvents();
                        Thread.Sleep(10);
                    }
                });
                ui.IsBackground = true;
                ui.Start();
                // Thirty seconds is allowed for the loader to finish loading every component.
                Assert.True(done.Wait(30000), "loader did not finish");
                Assert.Null(error);

                // The softphone windows stay behind the profile's licence modules (none here).
                Assert.Equal(new[] { "cSoftphoneSound", "cSoftPhoneCallRecorder", "cSoftphoneController", "cSoftphoneCenter", "cSoftphoneCenterForm aborted",
                    "cSoftphoneCenterView aborted", "cSoftphoneDevicesManager", "cSoftphoneJabraDriver", "cSoftphonePlantronicsDriver", "cSoftphoneSennheiserDriver" },
                    loaded.Where(n => n.StartsWith("cSoft")));
                // (The controller's copy of the plug-in is another assembly than the tests' one.)
                Assert.Equal("SoftphoneController", generator.CallController.GetType().Name);

                // The user's actions menu lists the headsets; the first one found is taken.
                var devices = Items(Controls(mainForm).OfType<ToolStrip>().SelectMany(t => t.Items.Cast<ToolStripItem>()))
                    .OfType<ExtendedToolStripMenuItem>().Single(i => i.ItemID == "actions_devices_list");
                // Before any device is added, the list holds a single placeholder item.
                Assert.Equal(new[] { "No device found" }, devices.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                var jabra = new DeviceJabra40 { ID = Guid.NewGuid(), Name = "Jabra Evolve 40", Device = new Headset() };
                // The drop-down is owned by the UI thread, so Invoke on it runs code there.
                pump = devices.DropDown;
                adaptor.AddDevice(jabra);   // as the driver reports it, off the UI thread
                // Invoke is synchronous and the UI thread handles its messages in order, so this
                // empty call returns only after the update queued by AddDevice has run.
                pump.Invoke((MethodInvoker)(() => { }));
                var listed = devices.DropDownItems.OfType<ToolStripMenuItem>().Single();
                Assert.Equal("Jabra Evolve 40", listed.Text);
                // The only listed device is checked, and the device itself reports Idle.
                Assert.True(listed.Checked);
                Assert.Equal(DeviceStatusEnum.Idle, jabra.Status);

                // The docked softphone as cSoftphoneCenterView sets it up behind its licence modules.
                SoftphoneCenterView view = null;
                pump.Invoke((MethodInvoker)(() =>
                {
                    view = new SoftphoneCenterView(true);
                    view.SoftphoneTabs.Init(new TabTexts());
                    // InitSoftphoneCenter is public on the centre but reached by reflection. It
                    // gets the tab control, the dial pad and the call history from the view,
                    // followed by true.
                    centre.GetType().GetMethod("InitSoftphoneCenter").Invoke(centre, new object[] { view.SoftphoneTabs.TabControl, view.SoftphoneCenter, view.SoftphoneTabs.History, true });
                }));
                // It joins the connections, still registering, and its dial pad looks the number up.
                Assert.False(connections.Connections.Single().Connected);
                SoftphoneCenter dialpad = view.SoftphoneCenter;
                // Setting the dial text on the UI thread enables dialling, and the lookup fills
                // the info box with the matching user's name in parentheses.
                pump.Invoke((MethodInvoker)(() => dialpad.TextBoxDial.Text = "100"));
                Assert.True(dialpad.DialEnabled);
                Assert.Equal("(Operator)", dialpad.TextBoxDialUserInfo.Text);
                // The operator's shortcuts are taken from the settings; with no ZyDesk window
                // active a shortcut key is left to others.
                Assert.Equal("F5", dialpad.DialShortcut);
                // The key actions are registered in a static provider. ClearDialField carries the
                // F10 key saved for the operator above.
                var clear = KeyActionProvider.KeyActions.Values.Single(k => k.Id == "ClearDialField");
                Assert.Equal("F10", clear.Collection.ToString());
                Assert.False(clear.Handler(null, EventArgs.Empty));
                // The dial text is unchanged, so the handler did nothing.
                Assert.Equal("100", dialpad.GetTextBoxTextBoxDial());

                // A call-state change from the phone refreshes the shown panel on the UI thread.
                var refreshed = new ManualResetEventSlim();
                Thread refresher = null;
                // The event is private to the test's view of the type, so it is subscribed by
                // reflection. The handler records the thread it runs on.
                centre.GetType().GetEvent("softphoneRingingStopped").AddEventHandler(centre, (EventHandler)((s, e) => { refresher = Thread.CurrentThread; refreshed.Set(); }));
                pump.Invoke((MethodInvoker)(() => view.Show()));
                // The non-public handler is invoked from the test thread with a null sender.
                centre.GetType().GetMethod("softphoneController_callStateChanged", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(centre, new object[] { null, EventArgs.Empty });
                Assert.True(refreshed.Wait(5000));
                // The refresh must come from the UI thread even though the change was raised on
                // the test thread.
                Assert.Same(ui, refresher);
            }
            finally
            {
                // Ends the UI thread's loop: left running, it takes X events other tests wait for.
                stop.Set();
                // The join is limited to ten seconds, and the controller is closed afterwards.
                ui?.Join(10000);
                controller.CloseApplication();
                // Clearing the SQLite pools closes pooled connections, so the database file can be
                // deleted.
                SQLiteConnection.ClearAllPools();
                // The SQLite file lives under the connection strings' folder, not the working
                // directory.
                File.Delete(SQLiteConnectionStrings.Folder + misc);
                File.Delete(ini);
            }
        }

        [Fact]
        public void SoftphoneCallsWaitForTheRegistrationThatThisMachineCannotGet()
        {
            // Host, user, password, port and UDP transport for the SIP account.
            var op = new Operator("127.0.0.1", "operator", "secret", ":5060", SoftphoneTransport.UDP);
            var phone = new SoftphoneController(op);
            // The softphone controller is given a call controller before it is opened.
            phone.Inject(new CallControllerViaBtbc(null, null));

            int refused = 0, failed = 0;
            // Each action that is refused for lack of a connection raises this event once. The
            // failure event carries a code in Info.
            phone.softphoneNotConntected += (s, e) => refused++;
            op.PjsipCallFailed += (s, e) => failed = ((Operator.ErrorEventArgs)e).Info;
            try
            {
                phone.Open();
                // Registering: the stack takes the account, its REGISTER is never answered.
                Assert.Equal(100, op.AccountState);
                Assert.False(phone.IsConnected);

                // Dial, Pick and Hold are each refused once, which makes three events.
                phone.Dial("", "4711");
                phone.Pick("", "", "", "");
                phone.Hold("", "");
                Assert.Equal(3, refused);

                // The stack itself refuses the call: the account is there, the transport is not.
                op.Dial("4711");
                Assert.Equal(70002, failed);
                Assert.Empty(phone.GetCallStates());
                Assert.False(op.CanHold);
            }
            finally
            {
                // Unregistering in finally runs even when an assert failed. After it, the account
                // state reads zero.
                phone.ForceUnregister();
            }
            Assert.Equal(0, op.AccountState);
        }

        /// <summary>
        /// One class supplies both the recorder's texts and the scheduler's texts. Done and Failed
        /// are empty.
        /// </summary>
        class Texts : SoftphoneCallRecorder.LanguageConfig, BackgroundScheduler.LanguageConfig
        {
            public string MessageRecorded => "Recorded";
            public string WhyWasMessageRecorded => "Why?";
            public string DiscardRecording => "Discard";
            public string Save => "Send";
            public string MailSubject => "Recorded call";
            public string SendingRecording => "Sending";
            public string Receptionist => "Receptionist";
            public string Callback => "Callback";
            public string Done => "";
            public string Failed => "";
        }

        [Fact]
        public void EndedRecordedCallIsZippedAndTheOperatorAskedWhyBeforeTheNextCall()
        {
            var texts = new Texts();
            var recorder = new SoftphoneCallRecorder(new InternalMailClient("http://127.0.0.1:1/", "cn=op", "op@example.org", "Operator"), new BackgroundScheduler(texts), texts);
            // An Operator's WaveFile gives the path where the stack writes a call's recording, and
            // the recorder watches that location.
            string wave = new Operator("127.0.0.1", "operator", "", ":5060", SoftphoneTransport.UDP).WaveFile;
            recorder.SetWaveFileLocation(wave);
            // Any old zip is deleted, so the later check reads the one made in this run.
            string zip = SoftphoneCallRecorder.GetTempZipFile();
            File.Delete(zip);

            recorder.Record("4711");
            // The call info passed to Record is the key used by every later call for the same
            // call.
            Assert.True(recorder.IsRecording("4711"));
            File.WriteAllText(wave, "RIFF");   // what the stack records of the call
            // The call ends, as the softphone centre sees it: the recording is terminated.
            recorder.RecordingStopped("4711");
            recorder.TerminateRecording("4711");
            Form ask = null;
            // The loop polls up to 100 times, sleeping 100 ms in the increment step, for about ten
            // seconds in all.
            for (int i = 0; i < 100 && ask == null; i++, Thread.Sleep(100))
                ask = Application.OpenForms.OfType<CallRecorderUserMessageForm>().FirstOrDefault();
            Assert.NotNull(ask);
            // While the form is open, no new recording can start.
            Assert.False(recorder.ReadyForRecording());
            // Zip archives store entry names uncompressed, so reading the archive as text finds
            // the wave entry's name.
            Assert.Contains("part_0_4711.wav", File.ReadAllText(zip));

            // Under Mono the dialog's buttons do not close it (MdiChildForm cancels the close as a
            // user's one); it is dropped instead, which discards the recording.
            bool ready = false;
            // The subscription is made before the form is disposed, so the change that follows is
            // seen.
            recorder.RecorderFormShownChanged += (s, e) => ready = recorder.ReadyForRecording();
            // Dispose runs on the form's own thread through Invoke.
            ask.Invoke((MethodInvoker)ask.Dispose);
            for (int i = 0; i < 50 && !ready; i++) Thread.Sleep(100);
            Assert.True(ready);
            // Backslashes are turned into slashes so GetDirectoryName finds the folder on a Unix
            // file system. The folder must then be empty.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(wave.Replace('\\', '/'))));
        }

        [Fact]
        public void ACallInfoWithACommaAndAWaveWrittenLateAreStillSent()
        {
            var texts = new Texts();
            var recorder = new SoftphoneCallRecorder(new InternalMailClient("http://127.0.0.1:1/", "cn=op", "op@example.org", "Operator"), new BackgroundScheduler(texts), texts);
            string wave = new Operator("127.0.0.1", "operator", "", ":5060", SoftphoneTransport.UDP).WaveFile;
            recorder.SetWaveFileLocation(wave);

            // The call info contains a comma and a closing parenthesis, and the same string is the
            // key for all three calls.
            recorder.Record("Anna, 4712)");
            recorder.RecordingStopped("Anna, 4712)");
            recorder.TerminateRecording("Anna, 4712)");
            // The wave is written 300 ms after termination, so the recorder must still pick up a
            // file that appears late.
            Thread.Sleep(300);
            File.WriteAllText(wave, "RIFF");   // the stack writes the wave shortly after the stop
            Form ask = null;
            // The loop polls up to 50 times at 100 ms each for the question form.
            for (int i = 0; i < 50 && ask == null; i++, Thread.Sleep(100))
                ask = Application.OpenForms.OfType<CallRecorderUserMessageForm>().FirstOrDefault();
            Assert.NotNull(ask);

            bool ready = false;
            recorder.RecorderFormShownChanged += (s, e) => ready = recorder.ReadyForRecording();
            ask.Invoke((MethodInvoker)ask.Dispose);
            for (int i = 0; i < 50 && !ready; i++) Thread.Sleep(100);
            // An empty wave folder shows that the late file was taken by the recorder.
            Assert.Empty(Directory.GetFiles(Path.GetDirectoryName(wave.Replace('\\', '/'))));
        }
    }
}
