namespace Brivevan.Common.Utilities.Licensing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;

    using JetBrains.Annotations;

    /// <summary>
    /// Responsible for reading and parsing a license key.
    /// </summary>
    public static class LicenseKeyUtil
    {
        #region Public Methods and Operators

        /// <summary>
        /// Converts a license key string to a dictionary of key-value pairs.
        /// E.g: "key1=1234:key2=5678:key3=value" -> { {"key1","1234"},{"key2","5678"},{"key3","value"} }
        /// </summary>
        /// <param name="licenseKey">
        /// The license key.
        /// </param>
        /// <param name="lowerKey">
        /// Whether or not to lower-case the Keys. Values stay as they are.
        /// </param>
        /// <returns>
        /// A Key-Value dictionary corresponding to the license key.
        /// </returns>
        public static Dictionary<string, string> ConvertLicenseKeyToDictionary(
            [NotNull] string licenseKey,
            // ReSharper disable once FlagArgument
            bool lowerKey = true)
        {
            // A null key yields an empty dictionary rather than an exception.
            if (licenseKey == null)
            {
                return new Dictionary<string, string>();
            }

            // Segments without exactly one '=' are dropped, so "a=1:b:c=2=3" gives only {a:1}. A
            // key repeated after lower-casing makes ToDictionary throw ArgumentException. ToLower
            // uses the current culture. Values cannot contain ':' or '='.
            var keyValuePairs = licenseKey.Split(':')
                .Select(x => x.Split('='))
                .Where(x => x.Length == 2)
                .ToDictionary(
                    x => lowerKey ? x[0].ToLower() : x[0], x => x[1]);

            return keyValuePairs;
        }

        /// <summary>
        /// Checks the license host is equal to the SQL instance provided.
        /// </summary>
        /// <param name="licenseHost">
        /// The license host.
        /// </param>
        /// <param name="sqlAddress">
        /// The SQL address provided.
        /// </param>
        /// <exception cref="Exception">
        /// Throws an exception if the license host is not equal to the SQL instance.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the provided license host is <c>null</c>.
        /// </exception>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the provided SQL address is <c>null</c>.
        /// </exception>
        public static void IsHostMatchingOrThrowException(
            [NotNull] string licenseHost,
            [NotNull] string sqlAddress)
        {
            if (licenseHost == null)
            {
                throw new ArgumentNullException(nameof(licenseHost));
            }

            if (sqlAddress == null)
            {
                throw new ArgumentNullException(nameof(sqlAddress));
            }

            // Every failure inside the try, including the instance mismatch thrown below, comes
            // out wrapped as the inner exception of the "Failed to perform host matching"
            // exception.
            try
            {
                // For when one of the hosts is "mydb.mycompany.com\Sqlexpress" and the other is ".\SQLEXPRESS" or "."
                if (string.Equals(licenseHost, sqlAddress, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // "host\instance" gives both parts. "host,port" gives the host with a null
                // instance.
                var (licenseHostAddress, licenseHostInstance) = GetHostAndInstanceOrHost(licenseHost);
                var (sqlHostAddress, sqlHostInstance) = GetHostAndInstanceOrHost(sqlAddress);

                // Instances are compared only when both sides name one, so ".\SQLEXPRESS" against
                // "." falls through to the host comparison.
                if (!string.IsNullOrEmpty(licenseHostInstance)
                    && !string.IsNullOrEmpty(sqlHostInstance)
                    && !string.Equals(licenseHostInstance, sqlHostInstance, StringComparison.OrdinalIgnoreCase))
                {
                    throw new Exception($"Database instance names do not match ({licenseHostInstance} and {sqlHostInstance})");
                }

                if (string.Equals(licenseHostAddress, sqlHostAddress, StringComparison.OrdinalIgnoreCase))
                {
                    return;
                }

                // For when one of the hosts is an FQDN and the other one isn't (e.g. "localhost" and "127.0.0.1" or "mydb.mydomain.com" and "mydb")
                var licenseHostEntry = Dns.GetHostEntry(licenseHostAddress);
                var sqlHostEntry = Dns.GetHostEntry(sqlHostAddress);
                if (licenseHostEntry.AddressList.Any(x => sqlHostEntry.AddressList.Contains(x)))
                {
                    return;
                }
            }
            catch (Exception e)
            {
                throw new Exception("Failed to perform host matching for license check", e);
            }

            // Reached only when none of the comparisons above found a match.
            throw new Exception($"License hosts do not match ({licenseHost} and {sqlAddress})");
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Tries to split the given address string into an address and an instance host (if present)
        /// E.g. 127.0.0.1\SQLExpress or MyDb.MyDomain.com\SQLExpress
        /// E.g. dbserver.example,51599
        /// 
        /// Supports the following formats:
        /// https://www.mssqltips.com/sqlservertip/2400/specify-port-number-in-sql-server-connection-string/
        /// </summary>
        /// <param name="address">
        /// The address.
        /// </param>
        /// <exception cref="ArgumentNullException">
        /// Thrown if the address provided is <c>null</c>.
        /// </exception>
        private static Tuple<string, string> GetHostAndInstanceOrHost(string address)
        {
            if (address == null)
            {
                throw new ArgumentNullException(nameof(address));
            }

            // The backslash is checked before the comma, so "host\inst,1433" yields instance
            // "inst,1433" with the port still attached.
            var index = address.IndexOf(@"\", StringComparison.Ordinal);
            if (index != -1)
            {
                return new Tuple<string, string>(address.Substring(0, index), address.Substring(index + 1));
            }

            index = address.IndexOf(",", StringComparison.OrdinalIgnoreCase);
            if (index != -1)
            {
                // The port is discarded: "dbserver.example,51599" becomes ("dbserver.example",
                // null).
                return new Tuple<string, string>(address.Substring(0, index), null);
            }

            return new Tuple<string, string>(address, null);
        }
        #endregion
    }
}
