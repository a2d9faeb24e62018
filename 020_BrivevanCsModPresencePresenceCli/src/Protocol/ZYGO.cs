/*
 * Shared protocol constants, namely the line ending, delimiters, header names and version strings,
 * plus a helper that extracts the version from a request line.
 */
using System;
using Brivevan.Cs.Mod.Presence.PresenceClient.Protocol.Version.ZYGO_0_1;

namespace Brivevan.Cs.Mod.Presence.PresenceClient.Protocol
{
    public static class ZYGO
    {
        public static string lineEnd = "\n";
        public static string headerDelimiter = ": ";
        public static string requestDelimiter = " ";

        public static string GetZYGOMessageVersion(String requestLine)
        {
            String[] segments = requestLine.Split(requestDelimiter.ToCharArray());

            // Only a three-part line yields a version: "NOTIFY /a ZYGO/0.1" returns "ZYGO/0.1",
            // while extra spaces or fewer parts return "unsupported".
            return (segments.Length == 3) 
                ? segments[2] 
                : SupportedVersion.unsupported;
        }

        public static class Headers
        {
            public const string ContentLength = "Content-Length";
            public const string Duration = "Duration";
        }
        public static class SupportedVersion
        {
            public const string unsupported = "unsupported";
            public const string version_0_1 = "ZYGO/0.1";
        }
    }
}
