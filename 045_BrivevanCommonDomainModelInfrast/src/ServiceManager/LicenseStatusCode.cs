namespace Brivevan.Common.Domain.Model.Infrastructure.ServiceManager
{
    /// <summary>
    /// Status codes of licence responses, sent as their numbers; 0 is left for "no status code".
    /// </summary>
    public enum LicenseStatusCode
    {
        NoLicense = 1,
        CouldNotFindLicenseKey,
        InvalidExpirationDate,
        InvalidLicenseKey,
        LicenseExpired,
        LicenseFeatureNotFound,
        LicenseLimitExceeded,
        OfflinePeriodExceeded
    }
}
