/*
 * Starts the Sametime DataProvider against a host with no server. The test checks that Connect
 * accepts the request, that the status text changes to a network error code and that Request then
 * gives no presence. Init must run before Connect, and Shutdown runs in finally so the provider is
 * shut down even when an assertion fails.
 */
using System;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Mod.Sametime;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Sametime presence (035 over 057 Sydelio and the ztc stand-in): the provider logs in through
    /// STClient; with no Sametime server the login fails and the grid gets no presence.
    /// </summary>
    public class SametimeTests
    {
        private class Texts : DataProvider.Language
        {
            public string Connected { get { return "connected"; } }
            public string Disconnected { get { return "disconnected"; } }
            public string JvmNotFound { get { return "no jvm"; } }
        }

        [Fact]
        public void LoginWithoutServerReportsNetworkErrorAndShowsNoPresence()
        {
            // The provider takes host, user name, password, an empty fourth argument and the
            // texts.
            var provider = new DataProvider("127.0.0.1", "operator", "secret", "", new Texts());
            IConnection connection = provider;
            try
            {
                provider.Init();
                Assert.Equal("disconnected", connection.ConnectionStatus);
                // Connect returns true straight away; the outcome is only seen later in
                // ConnectionStatus.
                Assert.True(connection.Connect(out bool connecting));

                // Polls for at most 50 × 100 ms, or 5 s, while the status still reads the
                // Disconnected text.
                for (int i = 0; i < 50 && connection.ConnectionStatus == "disconnected"; i++)
                    Thread.Sleep(100);
                // The status is "ST_NETWORK_ERROR(" followed by the code as a signed decimal int
                // and ")".
                Assert.Equal("ST_NETWORK_ERROR(" + unchecked((int)0x80000019) + ")", connection.ConnectionStatus);
                Assert.False(connection.Connected);
                // Without a connection, Request returns null for any user.
                Assert.Null(provider.Request(new Brivevan.Cs.Mod.User.User(1, "CN=Operator", "Operator")));
            }
            finally
            {
                provider.Shutdown();
            }
        }
    }
}
