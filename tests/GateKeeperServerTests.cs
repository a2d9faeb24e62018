/*
 * Starts GateKeeperStub.exe under mono and connects the GateKeeper client with the key values and
 * endpoint that the process prints. The test then waits for the login to be refused through
 * LicenseExceeded. StartStandIn is also used by ServerStandInTests to launch other executables.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Brivevan.Cs.Lib.Net.GateKeeper;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// The program's GateKeeper client against the licence server stand-in (stubs/GateKeeper),
    /// started with its own start command.
    /// </summary>
    public class GateKeeperServerTests
    {
        /// <summary>
        /// Fixed connection texts are enough here, because the test only waits for an event.
        /// </summary>
        class Lang : GateKeeper.Lang
        {
            public string Connected => "connected";
            public string Disconnected => "disconnected";
        }

        // Starts bin/<exe> under mono and returns it with the lines it prints up to "listening on".
        internal static Process StartStandIn(string exe, string args, List<string> lines)
        {
            // The executables are looked up one directory above the test's base directory.
            string bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ".."));
            var process = Process.Start(new ProcessStartInfo("mono", $"\"{Path.Combine(bin, exe)}\" {args}") { UseShellExecute = false, RedirectStandardOutput = true });
            string line;
            // Reads stdout until a line containing "listening on" or until end of stream, so a
            // process that exits early returns with a partial list.
            while ((line = process.StandardOutput.ReadLine()) != null)
            {
                lines.Add(line);
                if (line.Contains("listening on")) break;
            }
            return process;
        }

        [Fact]
        public void LoginToTheStandInRaisesLicenseExceeded()
        {
            string key = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../stubs/GateKeeper/GateKeeperStub.key.xml"));
            var lines = new List<string>();
            using (var server = StartStandIn("GateKeeperStub.exe", $"0 \"{key}\"", lines))
            {
                try
                {
                    // publicKeyPublicExponent E, publicKeyModulus N, ... listening on 127.0.0.1:PORT
                    string Value(int i) => lines[i].Substring(lines[i].LastIndexOf(' ') + 1);
                    var gk = new GateKeeper(new Lang(), "tcp://" + Value(2), Value(0), Value(1), false, null, null);
                    var refused = new ManualResetEventSlim();
                    gk.LicenseExceeded += (s, e) => refused.Set();
                    // The out result is discarded. The refusal arrives asynchronously through
                    // LicenseExceeded, which the test waits on for up to 15 s.
                    gk.Connect("agent@example.com", "zydesk", "6.0", "en", new List<LicenseProfile> { LicenseProfile.Contact_Center }, 1, out _);
                    Assert.True(refused.Wait(15000));
                    gk.Disconnect();
                }
                finally
                {
                    // Killing the process in finally keeps it from outliving a failed assertion.
                    server.Kill();
                }
            }
        }
    }
}
