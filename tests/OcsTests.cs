/*
 * Builds the presence DataProvider with fixed texts and a grid column, then checks three things. A
 * manual sign-in to a host with no server reports a transport error through
 * ConnectionStatusChanged. Without a sign-in, no presence is returned and an empty password stops
 * the login. Directory rows loaded into OcsDbUsrs map a DN to a phone number and a phone number to
 * a SIP URI.
 */
using System.Collections.Generic;
using System.Threading;
using Brivevan.Cs.Lib.Data;
using Brivevan.Cs.Lib.Windows.Forms;
using Brivevan.Cs.Mod.Ocs;
using Brivevan.Cs.Mod.User;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Lync/OCS presence (031 over 058 EvnoVo and the UCC API stand-in): sign-in, the presence the
    /// column asks for, and the ocs_usr mapping the column dials with.
    /// </summary>
    public class OcsTests
    {
        /// <summary>
        /// Fixed strings; the status assertions are built from "Disconnected" and "No server".
        /// </summary>
        internal class Texts : DataProvider.Language
        {
            public string Connected { get { return "Connected"; } }
            public string Connecting { get { return "Connecting"; } }
            public string Disconnected { get { return "Disconnected"; } }
            public string Disconnecting { get { return "Disconnecting"; } }
            public string Unknown { get { return "Unknown"; } }
            public string NoAccountFound { get { return "No account"; } }
            public string NoServerConfigured { get { return "No server"; } }
            public string CannotParseURINoAtFound { get { return "No @"; } }
            public string CannotParseURINoColonFound { get { return "No :"; } }
        }

        private class Painter : IGridColumnPainter<OcsUser>
        {
            /// <summary>
            /// Painting is not under test, so Paint does nothing.
            /// </summary>
            public void Paint(OcsUser u, IGridPaintEventArgs e) { }
        }

        private static DataProvider Provider()
        {
            var provider = new DataProvider(new Texts(), false, "Lync");
            // Init needs a column bound to User and OcsUser before any request is made.
            provider.Init(new GridColumn<User, OcsUser>(provider, new Painter()));
            return provider;
        }

        [Fact]
        public void ManualLoginWithoutServerFailsWithTheTransportError()
        {
            DataProvider provider = Provider();
            ConnectionStatusEventArgs status = null;
            var done = new ManualResetEvent(false);
            // The status arrives on the event, so the test waits for it for up to 5 s.
            provider.ConnectionStatusChanged += e => { status = e; done.Set(); };

            provider.LoginManual("127.0.0.1", DataProvider.SipUriLocation.Username, "", "operator@zydesk.local", "secret", new User(1, "CN=Operator", "Operator"), false);

            Assert.True(done.WaitOne(5000));
            Assert.Equal(ConnectionStatus.Disconnected, status.Status);
            // The error code is compared as a signed int, hence the unchecked cast.
            Assert.Equal(unchecked((int)0x80EE0067), status.ErrorCode);
            // The status text is the Disconnected text, " - " and the error's message.
            Assert.Equal("Disconnected - Fails to make a TCP connection.", ((IConnection)provider).ConnectionStatus);
            Assert.False(provider.LoggedIn);
        }

        [Fact]
        public void WithoutSignInTheColumnGetsNoPresenceAndLoginNeedsAPassword()
        {
            DataProvider provider = Provider();
            var user = new User(2, "CN=Ann", "Ann");
            // The directory row's URI and number carry extra spaces and mixed case on purpose.
            provider.OcsDbUsrs = new[] { new OCS.OcsDbUser("CN=Ann", "sip:Ann@zydesk.local ", " 4711 ") };

            // When not signed in, Request returns the shared OcsUser.Empty instance.
            Assert.Same(OcsUser.Empty, provider.Request(user));

            provider.LoginManual("127.0.0.1", DataProvider.SipUriLocation.Ad, "", "ann", "", user, false);
            // With an empty password the status reads "Disconnected - No server", taken from the
            // NoServerConfigured text, and not a transport error.
            Assert.Equal("Disconnected - No server", ((IConnection)provider).ConnectionStatus);
        }

        [Fact]
        public void DirectoryRowsMapDnToPhoneAndPhoneToSipUri()
        {
            DataProvider provider = Provider();
            provider.OcsDbUsrs = new List<OCS.OcsDbUser> { new OCS.OcsDbUser("CN=Ann", "sip:Ann@zydesk.local ", " 4711 ") };

            Assert.Equal("4711", provider.GetIpPhonenumber("CN=Ann"));
            // The lookup key " 4711" is trimmed as well before it is matched.
            Assert.Equal("sip:ann@zydesk.local", provider.GetSipUriFromPhonenumber(" 4711"));
            Assert.Equal("", provider.GetIpPhonenumber("CN=Bob"));
            Assert.True(provider.GetUri(new User(2, "CN=Ann", "Ann"), out string uri));
            Assert.Equal("sip:ann@zydesk.local", uri);
        }
    }
}
