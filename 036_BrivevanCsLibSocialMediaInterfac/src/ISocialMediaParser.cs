/*
 * Declares XML and JSON conversion in both directions, taking and returning plain objects.
 */
namespace Brivevan.Cs.Lib.SocialMediaInterface
{
    public interface ISocialMediaParser
    {
        object SerializeXml(object xml);
        object DeserializeXml(object xml);
        object SerializeJson(object json);
        object DeserializeJson(object json);
    }
}
