/*
 * Gives each license status code the fixed text reported with it. The LicenseResponse and Response
 * constructors test the code with ContainsKey, then read the text through the indexer.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    /// <summary>
    /// Holds only static state shared by every caller. Codes that are not listed in ResponseMessage
    /// have no text, and the constructors that read it then leave Message null.
    /// </summary>
    public static class LicenseResponseStatus
    {
        /// <summary>
        /// The messages reported for the different status codes in license responses.
        /// </summary>
        public static readonly Dictionary<LicenseStatusCode, string> ResponseMessage =
            new Dictionary<LicenseStatusCode, string>
                {
                    {LicenseStatusCode.CouldNotFindLicenseKey, "Could not find license key for the specified database"},
                    {LicenseStatusCode.NoLicense, "No license found"},
                    {LicenseStatusCode.LicenseLimitExceeded, "License limit exceeded"},
                    {LicenseStatusCode.InvalidExpirationDate, "Invalid expiration date received from license"},
                    {LicenseStatusCode.LicenseExpired, "License has expired"},
                    {LicenseStatusCode.LicenseFeatureNotFound, "License feature was not found"},
                    {LicenseStatusCode.InvalidLicenseKey, "Invalid license key"},
                    {
                        LicenseStatusCode.OfflinePeriodExceeded,
                        "The Service Manager has been without contact to the CloudSM for too long"
                    },
                };
    }
}
