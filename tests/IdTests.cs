/*
 * Runs caller identification through CallIDProvider with an ExternalProvider built on the gk
 * connection inherited from GateKeeperLoopback. The test reads the outgoing request and writes a
 * reply on the same id, then checks that a second lookup of the same number is answered from the
 * cache without a new request. The second test checks CallInformation.Update on its own.
 */
using System.Threading;
using Brivevan.Cs.Mod.ID;
using Xunit;

namespace Zydesk.Tests
{
    /// <summary>
    /// Caller identification (027) through the GateKeeper's Id service, as cIDProvider joins it.
    /// </summary>
    public class IdTests : GateKeeperLoopback
    {
        /// <summary>
        /// Only ExternalIDEnabled is true, so the external provider is the only lookup source.
        /// </summary>
        class Config : IConfig
        {
            public bool QueueLookupEnabled => false;
            public bool InternalDBEnabled => false;
            public bool CentralDBEnabled => false;
            public bool ExternalIDEnabled => true;
            public bool ExternalIDSecure => false;
            public string DirectoryID => "";
            public string ExternalIDHost => "127.0.0.1";
        }

        [Fact]
        public void IdentifiesCallerOnceThenAnswersFromCache()
        {
            LogIn();
            int checkedResults = 0;
            // The first callback counts results; it reaches 2 because it runs for the answered
            // request and again for the cached one.
            var ids = new CallIDProvider(c => checkedResults++, new Config());
            ids.AddProvider(ProviderID.External, new ExternalProvider(new Config(), gk));

            CallInformation first = null;
            var done = new ManualResetEventSlim();
            ids.BeginRequest(new RequestKey("", "+4711"), c => { first = c; done.Set(); });
            // ReadRequest returns the JSON request that was sent and its id, which Write must echo
            // back.
            var request = ReadRequest(out var id);
            Assert.Equal("+4711", (string)request["get"][0]["phone_number"]);
            // The reply's id value holds newline-separated key=value pairs, which become
            // MatchFound and Name.
            Write(id, "{\"get\":[{\"id\":\"FoundMatch=1\\nName=Ada Lovelace\"}]}", true);
            Assert.True(done.Wait(10000));
            Assert.True(first.MatchFound);
            Assert.Equal("Ada Lovelace", first.Name);

            CallInformation second = null;
            done.Reset();
            // The first key part differs but the number is the same, and the identical
            // CallInformation instance comes back without a second read.
            ids.BeginRequest(new RequestKey("other", "+4711"), c => { second = c; done.Set(); });
            Assert.True(done.Wait(10000));
            Assert.Same(first, second);
            Assert.Equal(2, checkedResults);
        }

        [Fact]
        public void ANumberUpdatedWithANameHasMetaData()
        {
            var info = new CallInformation("4711");
            // One "Name=Anna" pair split on '=' is enough to set HasMetaData.
            info.Update(new[] { "Name=Anna" }, '=');
            Assert.True(info.HasMetaData);
        }
    }
}
