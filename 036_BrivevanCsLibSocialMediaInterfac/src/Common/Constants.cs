/*
 * Names the social networks a message can come from, held by SocialMediaEntity.SocialType.
 */
namespace Brivevan.Cs.Lib.SocialMediaInterface.Common
{
    public static class Constants
    {
        public enum SocialMediaTypes
        {
            Facebook,
            Twitter,
            LinkedIn,
            GooglePlus,
            Flickr,
            Tumblr,
            Instagram
        }
    }
}
