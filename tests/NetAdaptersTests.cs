using System.Linq;
using Xunit;

namespace SelraTia.Tests
{
    // The wired adapters NetAdapters collects, in the private network: veth0 and its peer veth1.
    public class NetAdaptersTests
    {
        [Fact]
        public void InitialCountsEachWiredAdapterOnceHoweverOftenItRuns()
        {
            var adapters = new NetAdapters();
            adapters.initial();
            adapters.initial();
            Assert.Equal(new[] { "veth0", "veth1" }, adapters.nw_if.Take(adapters.net_adapters_count).Select(nw => nw.Name).OrderBy(name => name));
        }
    }
}
