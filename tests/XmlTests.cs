using System.Text;
using Brivevan.Cs.Lib.Xml;
using Xunit;

namespace Zydesk.Tests
{
    public class XmlTests
    {
        public class Item
        {
            public string Name;
            public int Count;
        }

        [Fact]
        public void SerializeManagerRoundTripsADocument()
        {
            // A non-ASCII name checks that the encoding survives the round trip.
            string xml = SerializeManager.SerializeObject(new Item { Name = "Æble", Count = 3 }, typeof(Item), Encoding.UTF8);
            Item back = (Item)SerializeManager.DeserializeObject(xml, typeof(Item), Encoding.UTF8);
            Assert.Equal("Æble", back.Name);
            Assert.Equal(3, back.Count);
        }
    }
}
