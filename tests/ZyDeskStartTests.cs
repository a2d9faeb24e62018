/*
 * Runs ZyDesk.exe under Mono as a child process and drives it from start to shutdown. The test
 * points the seeded configuration rows at GateKeeper and identity stub processes started for this
 * run, then writes an ini file and remembered login data into a private XDG config home. It starts
 * the program, polls its main.log until the licence refusal is logged, and then presses Return
 * through the XTest extension until the process exits. Both facts share RunTheStart, which differs
 * only in whether the licence messages are confirmed before or after the connection timeout
 * message.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using Brivevan.Cs.App.Zydesk;
using Brivevan.Cs.App.Zydesk.Misc;
using Brivevan.Cs.Lib.Data.Sql;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// ZyDesk.exe's start under Mono, as start.sh runs it: the restart arguments and the
    /// credentials a former login left in MiscData take it through the ini, the database, the
    /// login and the component initialisation to the GateKeeper licence check, which the
    /// stand-in refuses; after its licence message is confirmed the program shuts down.
    /// </summary>
    public class ZyDeskStartTests : IClassFixture<SqlServerFixture>
    {
        /// <summary>
        /// Shared SQL Server fixture: its Port builds the connection strings, and its Handler edits
        /// this run's configuration rows.
        /// </summary>
        private readonly SqlServerFixture fixture;

        public ZyDeskStartTests(SqlServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Native X11 and XTest entry points for injecting input into the display the program draws
        /// on; each helper opens and closes its own connection.
        /// </summary>
        [DllImport("libX11.so.6")] internal static extern IntPtr XOpenDisplay(string name);
        [DllImport("libX11.so.6")] internal static extern int XCloseDisplay(IntPtr display);
        [DllImport("libX11.so.6")] internal static extern int XFlush(IntPtr display);
        [DllImport("libX11.so.6")] internal static extern byte XKeysymToKeycode(IntPtr display, UIntPtr keysym);
        [DllImport("libXtst.so.6")] internal static extern int XTestFakeKeyEvent(IntPtr display, uint keycode, bool press, UIntPtr delay);
        [DllImport("libXtst.so.6")] internal static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        [DllImport("libXtst.so.6")] internal static extern int XTestFakeButtonEvent(IntPtr display, uint button, bool press, UIntPtr delay);

        // Clicks the left mouse button at a screen point, as a user would.
        internal static void Click(string displayName, int x, int y)
        {
            // XOpenDisplay returns zero when the display can't be reached; the assert stops the
            // test there instead of passing a zero handle on.
            IntPtr display = XOpenDisplay(displayName);
            Assert.NotEqual(IntPtr.Zero, display);
            // Screen -1 lets XTest use the current screen; the pointer moves first, so the press
            // and release that follow land at (x, y).
            XTestFakeMotionEvent(display, -1, x, y, UIntPtr.Zero);
            // Button 1 is the left button; the last argument is a delay in milliseconds before the
            // server handles the event, which keeps press and release apart.
            XTestFakeButtonEvent(display, 1, true, (UIntPtr)50);
            XTestFakeButtonEvent(display, 1, false, (UIntPtr)50);
            // XFlush sends the queued fake events to the server before the connection is closed;
            // without it they could be lost with the connection.
            XFlush(display);
            XCloseDisplay(display);
        }

        // Confirms the focused message box, as a user pressing Return.
        private static void PressReturn(string displayName)
        {
            IntPtr display = XOpenDisplay(displayName);
            Assert.NotEqual(IntPtr.Zero, display);
            // XTestFakeKeyEvent takes a keycode, so the keysym is first mapped through the
            // display's current keyboard map.
            uint code = XKeysymToKeycode(display, (UIntPtr)0xff0d);
            XTestFakeKeyEvent(display, code, true, UIntPtr.Zero);
            XTestFakeKeyEvent(display, code, false, UIntPtr.Zero);
            XFlush(display);
            XCloseDisplay(display);
        }

        private static string Port(List<string> lines)
        {
            string last = lines.Last();
            return last.Substring(last.LastIndexOf(':') + 1);
        }

        /// <summary>
        /// Polls every 200 ms until the condition holds or the time is up, then tries once more, so
        /// a condition that turns true during the last sleep still counts; with seconds = 120 that
        /// is about 600 tries.
        /// </summary>
        private static bool WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (clock.Elapsed.TotalSeconds < seconds)
            {
                if (condition()) return true;
                Thread.Sleep(200);
            }
            return condition();
        }

        [Fact]
        public void TheStartRunsToTheLicenceRefusalAndShutsDown()
        {
            RunTheStart(false);
        }

        // The licence check waits 15 s (a constant) for the GateKeeper; when the refusal's message
        // is still open then, the timeout's message follows it. Confirmed only after that, the
        // program still closes itself.
        [Fact]
        public void TheStartShutsDownWhenTheLicenceMessagesAreConfirmedLate()
        {
            RunTheStart(true);
        }

        private void RunTheStart(bool confirmLate)
        {
            // The test binaries sit one folder below the program's bin folder, which is also the
            // working directory ZyDesk.exe is started in.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            string display = Environment.GetEnvironmentVariable("DISPLAY");
            Assert.False(string.IsNullOrEmpty(display), "the test needs an X display (xvfb-run)");
            // A fresh config home for each run keeps the ini, Misc.sqlite and logs of separate
            // runs apart; the finally block deletes it.
            string config = Path.Combine(Path.GetTempPath(), "zydesk-start-" + Guid.NewGuid().ToString("N"));
            string connection = $"Data Source=127.0.0.1,{fixture.Port};Initial Catalog=ZYDB;User ID=zydesk;Password=zydesk";
            string key = Path.Combine(bin, "..", "stubs", "GateKeeper", "GateKeeperStub.key.xml");
            var gkLines = new List<string>();
            var idLines = new List<string>();
            Process zydesk = null;
            // Both stubs get 0 as their first argument and report their address through the given
            // lines list; the key file goes to the GateKeeper stub and the connection string to
            // the identity stub.
            using (Process gatekeeper = GateKeeperServerTests.StartStandIn("GateKeeperStub.exe", $"0 \"{key}\"", gkLines))
            using (Process identity = GateKeeperServerTests.StartStandIn("IdentityStub.exe", $"0 \"{connection}\"", idLines))
            {
                try
                {
                    // The seeded configuration names fixed ports; this run's stand-ins use free ones.
                    MsSqlHandler sql = fixture.Handler();
                    // The GateKeeper URL uses tcp and the identity address uses http, each with
                    // the port its stub reported.
                    sql.Request(new Statement($"UPDATE configuration SET conf_value = N'tcp://127.0.0.1:{Port(gkLines)}' WHERE conf_key = N'zyMoGatekeeperUrl'"));
                    sql.Request(new Statement($"UPDATE configuration SET conf_value = N'http://127.0.0.1:{Port(idLines)}' WHERE conf_key = N'identityServerAddress'"));

                    // The program's own folder (ini, local store, log) lives in this run's config home.
                    string folder = Path.Combine(config, "Brivevan", "Zydesk");
                    Directory.CreateDirectory(folder);
                    File.WriteAllLines(Path.Combine(folder, "Zydesk.ini"), new[] {
                        $"DB_Server=127.0.0.1,{fixture.Port}", "DB_UserID=zydesk", "DB_Password=zydesk", "DB_Catalog=ZYDB" });
                    // XDG_CONFIG_HOME is switched only while MiscData is written, so Misc.sqlite
                    // lands under this run's folder; the previous value is restored even if
                    // writing fails.
                    string previous = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                    try
                    {
                        SQLiteConnectionStrings.Init();
                        var misc = new MiscData("Misc.sqlite");
                        // The remembered address and profile 1 match the -username and -profileid
                        // arguments passed to the program below.
                        misc.Unified_Login_EmailAddress = "operator@zydesk.local";
                        misc.Unified_Login_Password = "operator";
                        misc.Login_Remember = true;
                        misc.Unified_Login_Selected_Profile_Id = 1;
                    }
                    finally
                    {
                        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", previous);
                    }

                    var start = new ProcessStartInfo("mono", "ZyDesk.exe -profileid 1 -username operator@zydesk.local -usersession 1 -authlevel 1")
                    {
                        WorkingDirectory = bin,
                        UseShellExecute = false,
                        RedirectStandardOutput = true,
                        RedirectStandardError = true,
                    };
                    // The child gets the config home directly. MONO_IOMAP=all makes Mono tolerate
                    // differences in case and backslashes in file paths.
                    start.EnvironmentVariables["XDG_CONFIG_HOME"] = config;
                    start.EnvironmentVariables["MONO_IOMAP"] = "all";
                    zydesk = Process.Start(start);
                    // Empty handlers with asynchronous reads keep stdout and stderr drained, so a
                    // full pipe can't block the program.
                    zydesk.OutputDataReceived += (s, e) => { };
                    zydesk.ErrorDataReceived += (s, e) => { };
                    zydesk.BeginOutputReadLine();
                    zydesk.BeginErrorReadLine();

                    // main.log is the only progress signal; text returns an empty string until the
                    // file exists.
                    string log = Path.Combine(folder, "Log", "main.log");
                    Func<string> text = () => File.Exists(log) ? File.ReadAllText(log) : "";
                    // Allows up to 120 s for the start to reach the refusal; the log content
                    // becomes the failure message.
                    Assert.True(WaitFor(() => text().Contains("NOT Verified by GateKeeper (LicenceExceeded)"), 120), text());
                    Assert.Contains("LoginUser. loginName = operator@zydesk.local", text());
                    Assert.Contains("Component initialized", text());

                    if (confirmLate)
                    {
                        // In the late case the test also waits for the timeout message to be
                        // logged before it presses Return.
                        Assert.True(WaitFor(() => text().Contains("NOT Verified by GateKeeper (Connection timeout)"), 30), text());
                        Thread.Sleep(2000);     // the timeout's message opens over the refusal's
                    }

                    // The licence message waits for its OK; then the program closes itself.
                    Assert.True(WaitFor(() => { PressReturn(display); return zydesk.WaitForExit(2000); }, 60), text());
                    // "Closing ZyDesk" in the log shows that the exit came from the program's own
                    // shutdown and not from the kill in the finally block.
                    Assert.Contains("Closing ZyDesk", text());
                }
                finally
                {
                    // Kills whatever is still running so that no process outlives the test; the
                    // config folder goes last, and an IOException from files still held open is
                    // ignored.
                    if (zydesk != null && !zydesk.HasExited) zydesk.Kill();
                    gatekeeper.Kill();
                    identity.Kill();
                    try { Directory.Delete(config, true); } catch (IOException) { }
                }
            }
        }
    }
}
