using System;
using Brivevan.Common.Logging;

namespace Brivevan.Common.Multitenancy.Utils
{
    /// <summary>
    /// Class LogUtilities. We need to keep this class internal as there exists another class with the same name and extensions for this types
    /// </summary>
    internal static class LogUtilities
    {
        // ***** Message wrappers
        
        /// <summary>
        /// Helper method for logging an Ok message
        /// </summary>
        /// <param name="tenantIdentifier">TenantIdentifier identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        internal static void LogOk(this TenantResourceIdentifier tenantIdentifier, string logIdentifier, string message)
        {
            // The prefix is added only when the identifier is non-null and its Type is Master;
            // otherwise an empty prefix is used. The separating space is always added, so a
            // message "started" becomes " started" for non-master or null identifiers, and
            // "<Identifier> started" for master tenants. logIdentifier is not used here.
            Log.Write(LogSeverity.Info,
                (tenantIdentifier != null && tenantIdentifier.Type==TenantDatabaseType.Master ? tenantIdentifier.Identifier : string.Empty) + " " + message);
        }

        /// <summary>
        /// Helper method for logging an warning message
        /// </summary>
        /// <param name="tenantIdentifier">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        internal static void LogWarning(this TenantResourceIdentifier tenantIdentifier, string logIdentifier, string message)
        {
            // Same prefix rule as LogOk, written at Warning severity; a null identifier still logs
            // the message with a leading space.
            Log.Write(LogSeverity.Warning,
                (tenantIdentifier != null && tenantIdentifier.Type==TenantDatabaseType.Master ? tenantIdentifier.Identifier : string.Empty) + " " + message);
        }

        /// <summary>
        /// Helper method for logging an error message
        /// </summary>
        /// <param name="tenantIdentifier">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        internal static void LogError(this TenantResourceIdentifier tenantIdentifier, string logIdentifier, string message)
        {
            // Same prefix rule, written at Error severity. If message is null, string
            // concatenation treats it as empty, so only the prefix and space are logged.
            Log.Write(LogSeverity.Error,
                (tenantIdentifier != null && tenantIdentifier.Type==TenantDatabaseType.Master ? tenantIdentifier.Identifier : string.Empty) + " " + message);
        }

        /// <summary>
        /// Helper method for logging an error message
        /// </summary>
        /// <param name="tenantIdentifier">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        /// <param name="exception">Exception object to add</param>
        internal static void LogException(this TenantResourceIdentifier tenantIdentifier, string logIdentifier, string message, Exception exception)
        {
            // Same prefix rule, written at Error severity like LogError; the exception object goes
            // to Log.Write alongside the text. logIdentifier is accepted but never written.
            Log.Write(LogSeverity.Error,
                (tenantIdentifier != null && tenantIdentifier.Type==TenantDatabaseType.Master ? tenantIdentifier.Identifier : string.Empty) + " " + message, exception);
        }
        
        // ***** Message wrappers
        
        /// <summary>
        /// Helper method for logging an Ok message
        /// </summary>
        /// <param name="tenant">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        internal static void LogOk(this TenantResource tenant, string logIdentifier, string message)
        {
            // The null-conditional lets a null tenant still produce a log entry, without a tenant
            // prefix.
            LogOk(tenant?.ResourceIdentifierObject, logIdentifier, message);
        }

        /// <summary>
        /// Helper method for logging an warning message
        /// </summary>
        /// <param name="tenant">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        internal static void LogWarning(this TenantResource tenant, string logIdentifier, string message)
        {
            LogWarning(tenant?.ResourceIdentifierObject, logIdentifier, message);
        }

        /// <summary>
        /// Helper method for logging an error message
        /// </summary>
        /// <param name="tenant">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        internal static void LogError(this TenantResource tenant, string logIdentifier, string message)
        {
            LogError(tenant?.ResourceIdentifierObject, logIdentifier, message);
        }

        /// <summary>
        /// Helper method for logging an error message
        /// </summary>
        /// <param name="tenant">TenantResource identifying overall location for tenant</param>
        /// <param name="logIdentifier">from SharedLogIdentifiers</param>
        /// <param name="message">Message string</param>
        /// <param name="exception">Exception object to add</param>
        internal static void LogException(this TenantResource tenant, string logIdentifier, string message, Exception exception)
        {
            // The overloads taking a tenant resource only unwrap ResourceIdentifierObject and
            // delegate, so prefixing and severity are decided once, in the identifier overloads. A
            // null tenant is passed on as a null identifier rather than throwing.
            LogException(tenant?.ResourceIdentifierObject, logIdentifier, message, exception);
        }

    }
}
