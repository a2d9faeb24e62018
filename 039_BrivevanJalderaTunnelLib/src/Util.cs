/*
 * Reads the link time stored in an assembly file's PE header and converts it to a chosen time
 * zone.
 */
using System;
using System.Drawing.Imaging;
using System.IO;
using System.Net.NetworkInformation;
using System.Security.Cryptography;

namespace Brivevan.Jaldera.TunnelLib
{
    internal static class Util
    {
        internal static DateTime GetLinkerTime(this System.Reflection.Assembly assembly, TimeZoneInfo target = null)
        {
            var filePath = assembly.Location;
            const int c_PeHeaderOffset = 60;
            const int c_LinkerTimestampOffset = 8;

            var buffer = new byte[2048];
            
            using (var stream = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                stream.Read(buffer, 0, 2048);

            // Byte 60 holds the offset of the PE signature, and the timestamp in seconds since
            // 1970 UTC sits 8 bytes past it; both must lie within the 2048 bytes read, or
            // BitConverter throws.
            var offset = BitConverter.ToInt32(buffer, c_PeHeaderOffset);
            var secondsSince1970 = BitConverter.ToInt32(buffer, offset + c_LinkerTimestampOffset);
            var epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

            var linkTimeUtc = epoch.AddSeconds(secondsSince1970);

            // Without a target zone the result is in the machine's local time.
            var tz = target ?? TimeZoneInfo.Local;
            var localTime = TimeZoneInfo.ConvertTimeFromUtc(linkTimeUtc, tz);

            return localTime;
        }
    }
}
