/*
 * Routes BroadWorks module messages to the shared Log class under three fixed channel identifiers,
 * so callers choose only severity (ok, warning, exception, error, debug) and level (top, middle,
 * low). All methods use the general channel except LogOkdebugLowLevel and LogOkcomLowLevel, which
 * use the debug and communication channels. Each method passes the optional tenantId through
 * unchanged, defaulting to null.
 */
using System;
using Brivevan.Cs.Lib.Data;

namespace Brivevan.Cs.Mod.BroadWorks
{
    public class BwLog
    {
        /// <summary>
        /// General channel identifier, used by every method in this class except the two low-level
        /// debug and communication variants.
        /// </summary>
        protected static string BroadworksLogId { get { return "BroadWorks"; } }
        protected static string BroadworksDebugLogId { get { return "BroadWorksDEBUG"; } }
        protected static string BroadworksComLogId { get { return "BroadWorksCom"; } }

        /// <summary>
        /// Low-level ok message on the debug channel, so it can be filtered apart from the general
        /// BroadWorks log.
        /// </summary>
        public static void LogOkdebugLowLevel(string msg, string tenantId = null)
        {
            Log.LogOkLowLevel(BroadworksDebugLogId, msg, tenantId);
        }

        /// <summary>
        /// Low-level ok message on the communication channel, kept apart from the general channel.
        /// </summary>
        public static void LogOkcomLowLevel(string msg, string tenantId = null)
        {
            Log.LogOkLowLevel(BroadworksComLogId, msg, tenantId);
        }

        public static void LogOkTopLevel(string msg, string tenantId = null)
        {
            Log.LogOkTopLevel(BroadworksLogId, msg, tenantId);
        }

        public static void LogOkMiddleLevel(string msg, string tenantId = null)
        {
            Log.LogOkMiddleLevel(BroadworksLogId, msg, tenantId);
        }

        public static void LogOkLowLevel(string msg, string tenantId = null)
        {
            Log.LogOkLowLevel(BroadworksLogId, msg, tenantId);
        }


        public static void LogWarningTopLevel(string msg, string tenantId = null)
        {
            Log.LogWarningTopLevel(BroadworksLogId, msg, tenantId);
        }

        public static void LogWarningMiddleLevel(string msg, string tenantId = null)
        {
            Log.LogWarningMiddleLevel(BroadworksLogId, msg, tenantId);
        }

        public static void LogWarningLowLevel(string msg, string tenantId = null)
        {
            Log.LogWarningLowLevel(BroadworksLogId, msg, tenantId);
        }


        /// <summary>
        /// The exception object goes to Log along with the text, so Log rather than the caller
        /// decides how it is rendered.
        /// </summary>
        public static void LogExceptionTopLevel(string msg, Exception exception, string tenantId = null)
        {
            Log.LogExceptionTopLevel(BroadworksLogId, msg, exception, tenantId);
        }

        public static void LogExceptionMiddleLevel(string msg, Exception exception, string tenantId = null)
        {
            Log.LogExceptionMiddleLevel(BroadworksLogId, msg, exception, tenantId);
        }

        public static void LogExceptionLowLevel(string msg, Exception exception, string tenantId = null)
        {
            Log.LogExceptionLowLevel(BroadworksLogId, msg, exception, tenantId);
        }


        public static void LogErrorTopLevel(string msg, string tenantId = null)
        {
            Log.LogErrorTopLevel(BroadworksLogId, msg, tenantId);
        }

        public static void LogErrorMiddleLevel(string msg, string tenantId = null)
        {
            Log.LogErrorMiddleLevel(BroadworksLogId, msg, tenantId);
        }

        public static void LogErrorLowLevel(string msg, string tenantId = null)
        {
            Log.LogErrorLowLevel(BroadworksLogId, msg, tenantId);
        }

        /// <summary>
        /// Writes under the general channel, not BroadworksDebugLogId; both the exception and the
        /// tenant default to null.
        /// </summary>
        public static void LogDEBUG(string msg, Exception e = null, string tenantId = null)
        {
            Log.LogDEBUG(BroadworksLogId, msg, e, tenantId);
        }
    }
}
