using System.Collections.Generic;
using Tardis.Network;
using Xunit;

namespace Tardis.Tests
{
    public class SessionTests : Harness
    {
        [Fact]
        public void ConnectAndAuthenticate()
        {
            Authenticated();
            Assert.Equal("alice", session.GetAccountId());
            List<string> channels = null;
            session.GetChannelList("svc", (s, result, ids) => channels = ids);
            Pump(() => channels != null);
            Assert.Equal(new[] { "channel-1", "channel-2" }, channels);
        }
    }
}
