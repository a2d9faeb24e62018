using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using Brivevan.Common.Utilities;

namespace Brivevan.Common.Logging
{
    // static wrapper and methods for easy logging
    public partial class Log
    {
        // Fields and static properties
        #region statics
        private static SortedDictionary<string, NLog.Logger> namedLogs = new SortedDictionary<string, NLog.Logger>();
        /// <summary>
        /// Layout constants provide NLog tages for layouts and environmental settings tags for reading a layout from an envirionmental settings.
        /// </summary>
        public static class LayoutConstants
        {
            /// <summary>
            /// A layout for logging time stamp with date information.
            /// </summary>
            public const string LongDate = "${longdate}";
            /// <summary>
            /// A layout for logging the severity or level of the logging statement.
            /// </summary>
            public const string LogLevel = "${uppercase:${level}}";
            /// <summary>
            /// A layout for logging product name (default filename prefix for log file.)
            /// </summary>
            public const string ProductName = "${logger}";
            /// <summary>
            /// A layout for logging the calling context.
            /// </summary>
            public const string CallingIdentifier = "${var:identifier}";
            /// <summary>
            /// A layout for logging the calling filename in code.
            /// </summary>
            public const string CallingFileName = "${var:filename}";
            /// <summary>
            /// A layout for logging the calling member (class).
            /// </summary>
            public const string CallingMethodName = "${var:member}";
            /// <summary>
            /// A layout for logging the calling method.
            /// </summary>
            public const string CallingMethodLineNumber = "${var:linenumber}";
            /// <summary>
            /// A layout for logging the message contents.
            /// </summary>
            public const string Message = "${message}";
            /// <summary>
            /// A layout for logging a tab character.
            /// </summary>
            public const string Tab = "\t";
            /// <summary>
            /// A layout for logging a new line character.
            /// </summary>
            public const string NewLine = "\n";
            /// <summary>
            /// Gets a string for logging machine name.
            /// </summary>
            public const string MachineName = "${machinename}";
            /// <summary>
            /// Gets a string for logging thread id.
            /// </summary>
            public const string ThreadId = "${threadid}";
            /// <summary>
            /// Gets the string for the logging the logger name.
            /// </summary>
            public const string LoggerName = "${logger}";
            /// <summary>
            /// Gets the string for logging the exception.
            /// </summary>
            public const string Exception = "${exception}";
            /// <summary>
            /// Gets the string for logging the host name.
            /// </summary>
            public const string HostName = "${hostname}";
            /// <summary>
            /// Gets a string for logging the assembly version.
            /// </summary>
            public const string AssemblyVersion = "${assembly-version}";

            /// <summary>
            /// Gets the name of custom log field environment variable name.
            /// </summary>
            public static string CustomLogFieldName { get { return Environment.GetEnvironmentVariable("CustomLogFieldName"); } }
            /// <summary>
            /// Gets the custom log field environment variable value.
            /// </summary>
            public static string CustomLogFieldValue { get { return Environment.GetEnvironmentVariable("CustomLogFieldValue"); } }
        }

        /// <summary>
        /// This is reset by Init and set by Shutdown or the finalizer, so that NLog is shut down
        /// only once per instance.
        /// </summary>
        private static bool shutdownCalled = false;
        private static Log current = null;

        /// <summary>
        /// The first access creates the default instance, which throws FileNotFoundException when
        /// the configuration file is missing.
        /// </summary>
        private static Log Current
        {
            get
            {
                // The check and the creation are not locked, so two threads reaching this first at
                // the same time could both construct an instance.
                if (current == null)
                {
                    Init(null);
                }
                return current;
            }

        }

        /// <summary>
        /// Sets the log layout composition for the default log target.
        /// </summary>
        /// <param name="layout">The log layout composition string including NLog tags for inline information.</param>
        /// <example>
        /// SetLogLayout("${longdate} | ${uppercase:${level}} | ${logger} | ${var:identifier} | ${message}");
        /// This will output:    2016-10-30 12:01:02.3260 | INFO  | DemoUp | UpAssemblyInfo.cs.AssemblyInfo | This assembly contains metadata about the DemoUp utility.
        /// </example>
        /// <remarks>
        /// When using automatic inline attribute generation the following NLog tags make useful log layout values.
        ///     ${longdate}                     // long date and time
        ///     ${uppercase:${level}}           // Logging severrity such as INFO, ERROR, DEBUG
        ///     ${logger}                       // Product name
        ///     ${var:filename}                 // This is where filename of the code point is stored
        ///     ${var:member}                   // The method in the code where the log was written to
        ///     ${var:linenumber}               // The line number in the code composing the log.
        ///     ${message}                      // The message sent to the log.
        /// 
        /// When not using inline attribute generation the following NLog tags are additino;al options:
        ///     ${var:identifier}               // identifier combines the inline filename and member variables
        /// </remarks>
        public static void SetLogLayout(string value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => current?.InternalSetLogLayout(value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the maximum number of log files to retain in archive.  
        /// </summary>
        /// <param name="value">The maximum number of log files to retain. Min value: 0, Max value: MaxValue</param>
        public static void SetMaxLogFiles(int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => current?.InternalSetMaxLogFiles(value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the Maximum log file size in MB before it is archved. 
        /// </summary>
        /// <param name="value">The Maximum log file size in MB before it is archved.</param>
        public static void SetMaxLogFileSizeMB(int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => current?.InternalSetMaxLogFileSizeMB(value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the log layout composition for a named log target.
        /// </summary>
        /// <param name="name">The name of the log or target name to set the </param>
        /// <param name="layout">The log layout composition string including NLog tags for inline information.</param>
        /// <example>
        /// SetLogLayout("${longdate} | ${uppercase:${level}} | ${logger} | ${var:identifier} | ${message}");
        /// This will output:    2016-10-30 12:01:02.3260 | INFO  | DemoUp | UpAssemblyInfo.cs.AssemblyInfo | This assembly contains metadata about the DemoUp utility.
        /// </example>
        /// <remarks>
        /// When using automatic inline attribute generation the following NLog tags make useful log layout values.
        ///     ${longdate}                     // long date and time
        ///     ${uppercase:${level}}           // Logging severrity such as INFO, ERROR, DEBUG
        ///     ${logger}                       // Product name
        ///     ${var:filename}                 // This is where filename of the code point is stored
        ///     ${var:member}                   // The method in the code where the log was written to
        ///     ${var:linenumber}               // The line number in the code composing the log.
        ///     ${message}                      // The message sent to the log.
        /// 
        /// When not using inline attribute generation the following NLog tags are additino;al options:
        ///     ${var:identifier}               // identifier combines the inline filename and member variables
        /// </remarks>
        public static void SetLogLayout(string name, string value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => current?.InternalSetLogLayout(name, value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the maximum number of log files to retain in archive.  
        /// </summary>
        /// <param name="name">The target name of the NLog FileTarget.</param>
        /// <param name="value">The maximum number of log files to retain. Min value: 0, Max value: MaxValue</param>
        public static void SetMaxLogFiles(string name, int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => current?.InternalSetMaxLogFiles(name, value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the Maximum log file size in MB before it is archved. 
        /// </summary>
        /// <param name="name">The target name of the NLog FileTarget.</param>
        /// <param name="value">The Maximum log file size in MB before it is archved.</param>
        public static void SetMaxLogFileSizeMB(string name, int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => current?.InternalSetMaxLogFileSizeMB(name, value, fileName, member, lineNumber);

        /// <summary>
        /// Writes the message.
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="message">The message.</param>
        public static void WriteMessage(LogSeverity severity, string message)
            => Current?.WriteLog(severity, message, includeInfo: false);

        /// <summary>
        /// Writes Exception information including message and stack trace
        /// </summary>
        /// <param name="severity">The severity.</param>
        /// <param name="message">Additional information</param>
        /// <param name="exception">The exception.</param>
        public static void WriteMessage(LogSeverity severity, string message, Exception exception)
            => Current?.WriteLog(severity, message, exception, includeInfo: false);

        /// <summary>
        /// Writes the message.
        /// </summary>
        /// <param name="name">The name of the logger. This is a filename or CurrentClientName or similar.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="message">The message.</param>
        public static void WriteMessage(string name, LogSeverity severity, string message)
        {
            // Named writes reach only loggers registered through the named AddFileTarget. Unknown
            // names are dropped without notice, and a null name throws from the dictionary.
            if (namedLogs.TryGetValue(name, out var instance))
            {
                // Named writes use current directly rather than Current, so they never start
                // initialization; with no instance the newline string is null and newlines are
                // kept.
                LogHelper.InternalWriteLog(instance, severity, message, null, null, null, null, current?.NewLineForLogMessages, false);
            }
        }

        /// <summary>
        /// Writes Exception information including message and stack trace
        /// </summary>
        /// <param name="name">The name of the logger. This is a filename or CurrentClientName or similar.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="message">Additional information</param>
        /// <param name="exception">The exception.</param>
        public static void WriteMessage(string name, LogSeverity severity, string message, Exception exception)
        {
            if (namedLogs.TryGetValue(name, out var instance))
            {
                LogHelper.InternalWriteLog(instance, severity, message, exception, null, null, null, current?.NewLineForLogMessages, false);
            }
        }

        /// <summary>
        /// Writes the logs to the current log provider.
        /// </summary>
        /// <param name="severity">The message severity</param>
        /// <param name="message">The message</param>
        public static void Write(LogSeverity severity, string message, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => Current?.WriteLog(severity, message, fileName, member, lineNumber, true);

        /// <summary>
        /// Writes the logs to the current log provider.
        /// </summary>
        /// <param name="severity">The message severity</param>
        /// <param name="message">The message</param>
        /// <param name="exception">The Exception object</param>
        public static void Write(LogSeverity severity, string message, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => Current?.WriteLog(severity, message, exception, fileName, member, lineNumber, true);

        /// <summary>
        /// Writes the logs to the current log provider.
        /// </summary>
        /// <param name="severity">The message severity</param>
        /// <param name="exception">The Exception object</param>
        public static void Write(LogSeverity severity, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => Current?.WriteLog(severity, exception, fileName, member, lineNumber, true);

        /// <summary>
        /// Writes the message.
        /// </summary>
        /// <param name="name">The name of the logger. This is a filename or CurrentClientName or similar.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="message">The message.</param>
        public static void Write(string name, LogSeverity severity, string message, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            // Caller file, member and line are passed here so the named log can fill in the
            // calling information variables.
            if (namedLogs.TryGetValue(name, out var instance))
            {
                LogHelper.InternalWriteLog(instance, severity, message, null, fileName, member, lineNumber, current?.NewLineForLogMessages, true);
            }
        }

        /// <summary>
        /// Writes Exception information including message and stack trace
        /// </summary>
        /// <param name="name">The name of the logger. This is a filename or CurrentClientName or similar.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="message">Additional information</param>
        /// <param name="exception">The exception.</param>
        public static void Write(string name, LogSeverity severity, string message, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            if (namedLogs.TryGetValue(name, out var instance))
            {
                LogHelper.InternalWriteLog(instance, severity, message, exception, fileName, member, lineNumber, current?.NewLineForLogMessages, true);
            }
        }

        /// <summary>
        /// Writes Exception information including message and stack trace
        /// </summary>
        /// <param name="name">The name of the logger. This is a filename or CurrentClientName or similar.</param>
        /// <param name="severity">The severity.</param>
        /// <param name="exception">The exception.</param>
        public static void Write(string name, LogSeverity severity, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            if (namedLogs.TryGetValue(name, out var instance))
            {
                LogHelper.InternalWriteLog(instance, severity, null, exception, fileName, member, lineNumber, current?.NewLineForLogMessages, true);
            }
        }

        /// <summary>
        /// Adds the console target to the logging targets.
        /// </summary>
        /// <param name="name">The name of the logging target</param>
        /// <param name="async">The log are asynchronous.</param>
        /// <param name="layout">The log layout string composition.</param>
        public static void AddConsoleTarget(string name, bool? async = null, string layout = null, LogSeverity? severityLevel = null, bool useColoredConsole = true)
        {
            // Both console choices turn off console detection, so the target writes even when no
            // console is attached.
            Target consoleTarget;
            if (useColoredConsole)
            {
                // A null layout falls back to the "defaultloglayout" variable, so the
                // configuration must define it or the indexer throws.
                consoleTarget = new ColoredConsoleTarget(name)
                {
                    Layout = layout == null ? LogManager.Configuration.Variables["defaultloglayout"] : new SimpleLayout(layout),
                    DetectConsoleAvailable = false
                };
            }
            else
            {
                consoleTarget = new ConsoleTarget(name)
                {
                    Layout = layout == null ? LogManager.Configuration.Variables["defaultloglayout"] : new SimpleLayout(layout),
                    DetectConsoleAvailable = false
                };
            }

            // Targets added without a name get a rule for every logger ("*"), from the given level
            // up to Fatal, with Info and asynchronous writing as defaults.
            AddTarget(async ?? true, severityLevel ?? LogSeverity.Info, consoleTarget);

            LogManager.ReconfigExistingLoggers();
        }

        /// <summary>
        /// Adds the debugger target to the logging framework.
        /// </summary>
        /// <param name="name">The name of the logging target</param>
        /// <param name="async">The log are asynchronous.</param>
        /// <param name="layout">The log layout string composition.</param>
        public static void AddDebuggerTarget(string name, bool? async = null, string layout = null, LogSeverity? severityLevel = null)
        {
            // This takes the same layout fallback as the console target, so "defaultloglayout"
            // must be defined here as well.
            var debuggerTarget = new DebuggerTarget(name)
            {
                Layout = layout == null ? LogManager.Configuration.Variables["defaultloglayout"] : new SimpleLayout(layout)
            };

            AddTarget(async ?? true, severityLevel ?? LogSeverity.Info, debuggerTarget);

            LogManager.ReconfigExistingLoggers();
        }

        /// <summary>
        /// Adds the specified filename to the targets that the logging framework will use.
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="fileName">Full path and filename where log files should be written to.</param>
        /// <param name="async"><c>true</c>Logging is asynchronous, do not block main thread for logging writes, <c>false</c> block until log is written.</param>
        /// <param name="layout">A log layout string composition. Use Log.LayoutConstants to create your own layout composition. Uses default if not provided.</param>
        /// <param name="severityLevel">Minimum severity level to be writtwen to the target.</param>
        /// <param name="maxLogFiles">Maximum number of log history files to retain.</param>
        /// <param name="maxLogFileSizeMB">Maximum size of a log file before it is archived.</param>
        /// <param name="useArchive">Archive a log file when maximum size is reached.</param>
        /// <param name="archiveOldFileOnStartup">Archive log file when logging framework is initializing.</param>
        public static void AddFileTarget(string filePath, string fileName, bool? async = null, string layout = null, LogSeverity? severityLevel = null, int? maxLogFiles = null, int? maxLogFileSizeMB = null, bool useArchive = false, bool archiveOldFileOnStartup = true)
        {
            // Path.Combine throws on a null part, so the empty check on the next line only catches
            // the case where both parts are empty.
            fileName = Path.Combine(filePath, fileName);
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");
            var logFileInfo = new FileInfo(fileName);
            // The target is named after the file name alone, so two files with the same name in
            // different folders get the same target name.
            var target = new FileTarget(logFileInfo.Name)
            {
                FileName = fileName,
                Layout = layout == null ? LogManager.Configuration.Variables["defaultloglayout"] : new SimpleLayout(layout)
            };

            if (maxLogFiles.HasValue)
            {
                target.MaxArchiveFiles = maxLogFiles.Value;
            }
            else
            {
                // Without a value, 20 archive files are kept.
                target.MaxArchiveFiles = 20;
            }

            if (maxLogFileSizeMB.HasValue)
            {
                target.ArchiveAboveSize = maxLogFileSizeMB.Value.MbToB();
            }
            else
            {
                // Without a value, the limit is 20 MB, which is 20,971,520 bytes.
                target.ArchiveAboveSize = 20.MbToB();
            }

            // The archive settings apply only when useArchive is true; otherwise
            // archiveOldFileOnStartup is ignored.
            if (useArchive)
            {
                target.ArchiveOldFileOnStartup = archiveOldFileOnStartup;
                target.ArchiveNumbering = ArchiveNumberingMode.Date;
                // Archives go to an "Archives" folder next to the log file, as compressed files
                // numbered by date.
                target.ArchiveFileName = Path.Combine(logFileInfo.DirectoryName, "Archives", "log-{#}.zip");
                target.ArchiveDateFormat = "yyyy-MM-dd HH_mm_ss";
                target.EnableArchiveFileCompression = true;
            }

            // The rule is added before the reconfigure, so existing loggers pick up the new
            // target.
            AddTarget(async ?? true, severityLevel ?? LogSeverity.Info, target);

            LogManager.ReconfigExistingLoggers();

            // This initialized message goes through the default logger and so may start the
            // default initialization.
            Write(LogSeverity.Info, "\nLogger for " + fileName + " initialized\n");
        }


        /// <summary>
        /// Adds the specified filename to the targets that the logging framework will use.
        /// </summary>
        /// <param name="name">Name of log file target</param>
        /// <param name="filePath"></param>
        /// <param name="fileName">Full path and filename where log files should be written to.</param>
        /// <param name="async"><c>true</c>Logging is asynchronous, do not block main thread for logging writes, <c>false</c> block until log is written.</param>
        /// <param name="layout">A log layout string composition. Use Log.LayoutConstants to create your own layout composition. Uses default if not provided.</param>
        /// <param name="severityLevel">Minimum severity level to be writtwen to the target.</param>
        /// <param name="maxLogFiles">Maximum number of log history files to retain.</param>
        /// <param name="maxLogFileSizeMB">Maximum size of a log file before it is archived.</param>
        /// <param name="useArchive">Archive a log file when maximum size is reached.</param>
        /// <param name="archiveOldFileOnStartup">Archive log file when logging framework is initializing.</param>
        public static void AddFileTarget(string name, string filePath, string fileName, bool? async = null, string layout = null, LogSeverity? severityLevel = null, int? maxLogFiles = null, int? maxLogFileSizeMB = null, bool useArchive = false, bool archiveOldFileOnStartup = true)
        {
            // This overload registers a named logger; the name is the target name, the rule's
            // logger pattern and the dictionary key.
            fileName = Path.Combine(filePath, fileName);
            if (string.IsNullOrEmpty(fileName)) throw new ArgumentNullException("fileName");
            var logFileInfo = new FileInfo(fileName);
            var target = new FileTarget(name)
            {
                FileName = fileName,
                Layout = layout == null ? LogManager.Configuration.Variables["defaultloglayout"] : new SimpleLayout(layout),
                CreateDirs = true
            };

            if (maxLogFiles.HasValue)
            {
                target.MaxArchiveFiles = maxLogFiles.Value;
            }
            else
            {
                target.MaxArchiveFiles = 20;
            }

            if (maxLogFileSizeMB.HasValue)
            {
                // This computes the same size as MbToB. For example, 10 becomes 10,485,760 bytes.
                target.ArchiveAboveSize = maxLogFileSizeMB.Value * 1024L * 1024;
            }
            else
            {
                // This is 20 MB in bytes, the same default as the unnamed overload.
                target.ArchiveAboveSize = 20971520;
            }

            if (useArchive)
            {
                target.ArchiveOldFileOnStartup = archiveOldFileOnStartup;
                target.ArchiveNumbering = ArchiveNumberingMode.Date;
                target.ArchiveFileName = Path.Combine(logFileInfo.DirectoryName, "Archives", "log-{#}.zip");
                target.ArchiveDateFormat = "yyyy-MM-dd HH_mm_ss";
                target.EnableArchiveFileCompression = true;
            }

            // The rule matches only the logger with this exact name, so named logs are kept apart
            // from "*" loggers of the unnamed targets.
            AddTarget(name, async ?? true, severityLevel ?? LogSeverity.Info, target);

            LogManager.ReconfigExistingLoggers();

            var newInstance = LogManager.GetLogger(name);
            // Dictionary.Add throws when the name is already registered, so each name can be added
            // only once, after its target and rule are already in place.
            namedLogs.Add(name, newInstance);
            Write(name, LogSeverity.Info, "\nLogger for " + newInstance.Name + " initialized\n");
        }

        /// <summary>
        /// Initializes the specified log path.
        /// </summary>
        /// <param name="logPath">The log path.</param>
        public static void Init(string logPath = null, string logFileName = null)
        {
            // Init runs only while no instance is current; once an instance exists, later calls
            // ignore their arguments until Shutdown clears it.
            if (current == null)
            {
                shutdownCalled = false;
                current = new Log(logPath, logFileName);
            }
        }

        /// <summary>
        /// Flushes all the current log messages to their respective targets.
        /// </summary>
        public static void Shutdown()
        {
            // Shutdown clears current, so the next Current access or Init call builds a fresh
            // instance and reloads the configuration.
            if (!shutdownCalled)
            {
                LogManager.Shutdown();
                current = null;
                shutdownCalled = true;
            }
        }

        /// <summary>
        /// Flushes all the current log messages to their respective targets.
        /// </summary>
        public static void Flush()
            => LogManager.Flush();
        #endregion

        #region static helpers
        /// <summary>
        /// Adds the target.
        /// </summary>
        /// <param name="async">if set to <c>true</c> [async].</param>
        /// <param name="severityLevel">The severity level.</param>
        /// <param name="logTarget">The log target.</param>
        private static void AddTarget(bool async, LogSeverity severityLevel, Target logTarget)
        {            
            // This changes the live configuration in place; the callers reconfigure existing
            // loggers where they need the new rules picked up.
            var config = LogManager.Configuration;

            if (async)
            {
                var asyncTarget = new AsyncTargetWrapper(logTarget);
                // The range runs from the chosen level up to Fatal. Fatal is the highest NLog
                // level, so any chosen level includes all more severe messages.
                config.AddRule(LogLevelConverter.ToLogLevel(severityLevel), LogLevelConverter.ToLogLevel(LogSeverity.Fatal), asyncTarget, "*");
            }
            else
            {
                config.AddRule(LogLevelConverter.ToLogLevel(severityLevel), LogLevelConverter.ToLogLevel(LogSeverity.Fatal), logTarget, "*");
            }
        }

        /// <summary>
        /// Adds the target.
        /// </summary>
        /// <param name="name">The name of the loggin target.</param>
        /// <param name="async">if set to <c>true</c> [async].</param>
        /// <param name="severityLevel">The severity level.</param>
        /// <param name="logTarget">The log target.</param>
        private static void AddTarget(string name, bool async, LogSeverity severityLevel, Target logTarget)
        {
            var config = LogManager.Configuration;

            if (async)
            {
                // The wrapper takes the given name, so a lookup by name finds the wrapper and
                // GetTarget unwraps it.
                var asyncTarget = new AsyncTargetWrapper(name, logTarget);
                config.AddRule(LogLevelConverter.ToLogLevel(severityLevel), LogLevelConverter.ToLogLevel(LogSeverity.Fatal), asyncTarget, name);
            }
            else
            {
                config.AddRule(LogLevelConverter.ToLogLevel(severityLevel), LogLevelConverter.ToLogLevel(LogSeverity.Fatal), logTarget, name);
            }
        }

        /// <summary>
        /// Gets the name of the log file.
        /// </summary>
        /// <returns>A string that contains the log filename.</returns>
        private static string GetLogFileName() => BrivevanEnvironment.FileVersionInfo.ProductName + ".txt";

        #endregion
    }
}
