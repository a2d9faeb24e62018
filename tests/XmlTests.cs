/*
 * Checks SerializeManager's XML round trip of a small public-field class, with UTF-8 and a
 * non-ASCII value, and its reading under changed root element names. RootOverrides builds the
 * attribute overrides that rename Item's root element, and the second test alternates two of them.
 */
using System.Text;
using System.Xml.Serialization;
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
            string xml = SerializeManager.SerializeObject(new Item { Name = "Æble", Count = 3 }, typeof(Item), Encoding.UTF8);
            Item back = (Item)SerializeManager.DeserializeObject(xml, typeof(Item), Encoding.UTF8);
            Assert.Equal("Æble", back.Name);
            Assert.Equal(3, back.Count);
        }

        [Fact]
        public void SerializeManagerReadsEachRootOverrideWithItsOwnSerializer()
        {
            XmlAttributeOverrides first = RootOverrides("First"), second = RootOverrides("Second");
            // The `?.` turns a null result into a failed assertion rather than an exception.
            Assert.Equal("a", ((Item)SerializeManager.DeserializeObject("<First><Name>a</Name></First>", typeof(Item), Encoding.UTF8, first))?.Name);
            Assert.Equal("b", ((Item)SerializeManager.DeserializeObject("<Second><Name>b</Name></Second>", typeof(Item), Encoding.UTF8, second))?.Name);
            // Reading with the first override again, after the second was used, must still expect
            // the First root.
            Assert.Equal("c", ((Item)SerializeManager.DeserializeObject("<First><Name>c</Name></First>", typeof(Item), Encoding.UTF8, first))?.Name);
        }

        internal static XmlAttributeOverrides RootOverrides(string root)
        {
            var overrides = new XmlAttributeOverrides();
            overrides.Add(typeof(Item), new XmlAttributes { XmlRoot = new XmlRootAttribute(root) });
            return overrides;
        }
    }
}
