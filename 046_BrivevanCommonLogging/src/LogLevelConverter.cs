/*
 * Converts in both directions between this library's LogSeverity and NLog's LogLevel, as extension
 * methods. AddTarget in Log uses ToLogLevel to build rule ranges that run from the chosen minimum
 * up to Fatal. Warning and Warn are the only pair whose names differ.
 */
using NLog;

namespace Brivevan.Common.Logging
{
    internal static class LogLevelConverter
    {
        public static LogLevel ToLogLevel(this LogSeverity severity)
        {
            var logLevel = LogLevel.Info;
            switch (severity)
            {
                case LogSeverity.Fatal:
                    logLevel = LogLevel.Fatal;
                    break;
                case LogSeverity.Error:
                    logLevel = LogLevel.Error;
                    break;
                case LogSeverity.Warning:
                    logLevel = LogLevel.Warn;
                    break;
                case LogSeverity.Info:
                    logLevel = LogLevel.Info;
                    break;
                case LogSeverity.Debug:
                    logLevel = LogLevel.Debug;
                    break;
                case LogSeverity.Trace:
                    logLevel = LogLevel.Trace;
                    break;
                // A value outside the enum, such as (LogSeverity)42, maps to Info.
                default:
                    logLevel = LogLevel.Info;
                    break;
            }

            return logLevel;
        }

        /// <summary>
        /// The checks use NLog's level equality, and any level not listed, such as Off, falls
        /// through to Info.
        /// </summary>
        public static LogSeverity ToLogSeverity(this LogLevel level)
        {
            var formatedLogLevel = LogSeverity.Info;
            if (level == LogLevel.Fatal)
            {
                formatedLogLevel = LogSeverity.Fatal;
            }
            else if (level == LogLevel.Error)
            {
                formatedLogLevel = LogSeverity.Error;
            }
            else if (level == LogLevel.Warn)
            {
                formatedLogLevel = LogSeverity.Warning;
            }
            else if (level == LogLevel.Info)
            {
                formatedLogLevel = LogSeverity.Info;
            }
            else if (level == LogLevel.Debug)
            {
                formatedLogLevel = LogSeverity.Debug;
            }
            else if (level == LogLevel.Trace)
            {
                formatedLogLevel = LogSeverity.Trace;
            }

            return formatedLogLevel;
        }

    }
}
