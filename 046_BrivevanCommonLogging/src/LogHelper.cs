/*
 * Formats one log entry and writes it to the given NLog logger, under a single lock shared by all
 * callers. It swaps platform newlines for a caller-supplied marker, reduces a ".cs" caller path to
 * its bare file name, and stores the caller's file, member, identifier and line number as
 * configuration variables that layouts read through ${var:...}. It then maps the severity to an
 * NLog level and, when an exception is given, flattens its inner-exception chain into indented
 * text before making the single Log call.
 */
using NLog;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brivevan.Common.Utilities;

namespace Brivevan.Common.Logging
{
    [SuppressMessage("ReSharper", "SuggestBaseTypeForParameter")]
    internal static class LogHelper
    {
        private static readonly object _rootLock = new object();

        public static void InternalWriteLog(NLog.Logger instance, LogSeverity severity, string message, Exception exception, string fileName, string member, int? lineNumber, string newLineString = null, bool includeInfo = true)
        {
            // The configuration variables are global, so the lock keeps each call's variable
            // writes and its Log call together, and concurrent calls through this method cannot
            // interleave between them.
            lock (_rootLock)
            {
                if (instance != null)
                {
                    // The replacement is skipped when the marker is null, empty or already the
                    // platform newline. Only the Environment.NewLine sequence is matched: on
                    // Windows "a\r\nb" with "[nl]" becomes "a[nl]b", but a lone "\n" is left as it
                    // is.
                    if (!string.IsNullOrEmpty(newLineString) && newLineString != Environment.NewLine)
                    {
                        if (message != null) message = message.Replace(Environment.NewLine, newLineString);
                    }

                    var currentLogConfiguration = LogManager.Configuration;

                    if (string.IsNullOrEmpty(fileName))
                    {
                        // The named-logger overloads pass a null file name, so the entry assembly
                        // name stands in for the caller.
                        fileName = BrivevanEnvironment.EntryAssembly.GetName().Name;
                    }

                    var logFileName = fileName;
                    // For example, "C:\src\Worker.cs" gives the name "Worker.cs" and the extension
                    // ".cs", so cutting three characters leaves "Worker". Other names, such as the
                    // assembly name, are kept unchanged.
                    if (logFileName.EndsWith(".cs", StringComparison.OrdinalIgnoreCase))
                    {
                        var logFileInfo = new FileInfo(logFileName);
                        logFileName = logFileInfo.Name.Substring(0, logFileInfo.Name.Length - logFileInfo.Extension.Length); // Do not include extension.
                    }

                    if (currentLogConfiguration != null)
                    {
                        // With member "Run", the identifier becomes "Worker.Run", and a null line
                        // number is stored as an empty string.
                        if (includeInfo)
                        {
                            currentLogConfiguration.Variables["filename"] = logFileName;
                            currentLogConfiguration.Variables["member"] = member;
                            currentLogConfiguration.Variables["identifier"] = logFileName + "." + member;
                            currentLogConfiguration.Variables["linenumber"] = (lineNumber == null) ? "" : lineNumber.Value.ToString();
                        }
                        else
                        {
                            // The four variables are cleared rather than left alone, so a layout
                            // does not show the caller details from an earlier entry.
                            currentLogConfiguration.Variables["filename"] = "";
                            currentLogConfiguration.Variables["member"] = "";
                            currentLogConfiguration.Variables["identifier"] = "";
                            currentLogConfiguration.Variables["linenumber"] = "";
                        }
                    }

                    // This follows the same mapping as LogLevelConverter.ToLogLevel, and any value
                    // outside the enum falls back to Info.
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
                        default:
                            logLevel = LogLevel.Info;
                            break;
                    }

                    if (exception != null)
                    {
                        var exceptionMessage = "";
                        var skip = "\t";
                        var header = "Exception";
                        Exception innerException = exception;
                        while (innerException != null)
                        {
                            // Each level of the chain adds one more leading tab, so the first
                            // exception is indented once and its inner exception twice. The stack
                            // trace is written only when includeInfo is set.
                            exceptionMessage += skip + header + ": " + innerException.Message + Environment.NewLine;
                            if (includeInfo)
                            {
                                exceptionMessage += skip + "Stack trace: " +
                                                    innerException.StackTrace?.Trim();
                            }

                            innerException = innerException.InnerException;
                            skip += "\t";
                            header = "Inner Exception";
                            if (innerException != null) exceptionMessage += Environment.NewLine;
                        }

                        if (!string.IsNullOrEmpty(message))
                        {
                            exceptionMessage = message + Environment.NewLine + exceptionMessage;
                        }

                        // The replacement runs again because stack traces and the line breaks
                        // between levels bring in new newline sequences.
                        if (!string.IsNullOrEmpty(newLineString) && newLineString != Environment.NewLine)
                        {
                            exceptionMessage = exceptionMessage.Replace(Environment.NewLine, newLineString);
                        }

                        instance.Log(logLevel, exceptionMessage);
                    }
                    else
                    {
                        instance.Log(logLevel, message);
                    }
                }

            }
        }
    }
}
