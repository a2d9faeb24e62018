/// <summary>
/// Extension that parses a string to long and returns null wherever long.TryParse rejects it.
/// </summary>
internal static class Ext
{
    public static long? ToLong(this string str)
    {
        long val;

        if (!long.TryParse(str, out val))
        {
            return null;
        }

        return val;
    }
}
