/*
 * Escapes spaces as %20 and turns %20 back into spaces; no other character is touched.
 */
namespace Brivevan.Common.Multitenancy.Zygo
{
    public static class ZygoEncoding
    {
        public static string Encode(string value)
        {
            // Null and empty input pass through unchanged, while "a b" encodes to "a%20b".
            if (!string.IsNullOrEmpty(value))
            {
                return value.Replace(" ", "%20");
            }
            return value;
        }

        public static string Decode(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                return value.Replace("%20", " ");
            }
            return value;
        }
    }
}
