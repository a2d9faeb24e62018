using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using System;
using System.IO;
using System.Runtime.CompilerServices;
using Brivevan.Common.Utilities;

namespace Brivevan.Common.Logging
{
    // non-static (constructible) implementation
    public partial class Log
    {
        /// <summary>
        /// Gets or sets a string value that will be replaced with new lines in log message contents. 
        /// Used to keep log messages on one line to make line by line formatted logs easier to read. 
        /// Defaults to '[nl]' that will be replaced when reading the file.
        /// </summary>
        public string NewLineForLogMessages { get; set; } = "[nl]";

        /// <summary>
        /// Initializes a new instance of the <see cref="Log"/> class.
        /// </summary>
        /// <param name="logPath">Path as string that is used to store application logging files.</param>
        /// <param name="logFileName">Name of the log file. Defaults to application name.</param>
        /// <exception cref="FileNotFoundException">NLog.config configuraiton file not found.</exception>
        private Log(string logPath = null, string logFileName = null)
        {
            // The configuration is looked up in the application base directory, but it is loaded
            // by relative name, so both must point at the same file.
            if (HasLogFileConfiguration())
            {
                LogManager.LoadConfiguration("NLog.config");
            }
            else
            {
                // A missing configuration file stops construction here, so no logger instance is
                // ever created.
                throw new FileNotFoundException("NLog.config");
            }

            // Keeping variables on reload stops the path and file name variables set below from
            // being dropped when NLog reloads its configuration.
            var currentLogConfiguration = LogManager.Configuration;
            ((LogFactory)currentLogConfiguration.LogFactory).KeepVariablesOnReload = true;

            // Defaults come first; a non-empty logPath or logFileName passed by the caller
            // overrides them.
            var defaultLogPath = BrivevanEnvironment.ApplicationLogPath;
            var defaultLogFileName = GetLogFileName();
            if (!string.IsNullOrEmpty(logPath)) defaultLogPath = logPath;
            if (!string.IsNullOrEmpty(logFileName))
            {
                // The file name may itself hold a relative path. Combining and splitting it again
                // means "sub\app.txt" under "C:\logs" gives the directory "C:\logs\sub" and the
                // name "app.txt".
                var logFileInfo = new FileInfo(Path.Combine(defaultLogPath, logFileName));
                defaultLogPath = logFileInfo.DirectoryName;
                defaultLogFileName = logFileInfo.Name;
            }

            // A configured variable is replaced only when its text is "auto" in any case; any
            // other configured value is kept as it stands.
            if (currentLogConfiguration.Variables.TryGetValue("defaultlogpath", out SimpleLayout defaultLogPathVariable))
            {
                if (defaultLogPathVariable.Text.ToLower() == "auto")
                {
                    defaultLogPathVariable.Text = defaultLogPath;
                }
            }
            else
            {
                // When the variable is absent it is created, and defaultLogPathVariable refers to the
                // new layout.
                currentLogConfiguration.Variables["defaultlogpath"] = defaultLogPathVariable = new SimpleLayout(defaultLogPath);
            }

            // The file name variable follows the same rule as the path: an "auto" value is
            // replaced, and a missing variable is added.
            if (currentLogConfiguration.Variables.TryGetValue("defaultlogfilename", out SimpleLayout defaultLogFileNameVariable))
            {
                if (defaultLogFileNameVariable.Text.ToLower() == "auto")
                {
                    defaultLogFileNameVariable.Text = defaultLogFileName;
                }
            }
            else
            {
                currentLogConfiguration.Variables["defaultlogfilename"] = defaultLogFileNameVariable = new SimpleLayout(defaultLogFileName);
            }

            // Only the first target named "defaultlogfile", in any case, is examined; every branch
            // below leaves the loop.
            foreach (var target in currentLogConfiguration.AllTargets)
            {
                if (target.Name.Equals("defaultlogfile", StringComparison.InvariantCultureIgnoreCase))
                {
                    FileTarget fileTarget = null;
                    // The file target may be wrapped for asynchronous writing, so the wrapper is
                    // unwrapped before its file name is checked.
                    if (target is AsyncTargetWrapper asyncWrapper)
                    {
                        fileTarget = asyncWrapper.WrappedTarget as FileTarget;
                    }
                    else
                    {
                        fileTarget = target as FileTarget;
                    }
                    if (fileTarget == null) break;
                    // The file name is rewritten only when it is literally "auto\auto"; any other
                    // layout is left alone.
                    if (!(fileTarget.FileName is SimpleLayout targetFileName) || !targetFileName.OriginalText.Equals(@"auto\auto", StringComparison.InvariantCultureIgnoreCase)) break;
                    // This reads both variables through their out values, which hold either the
                    // configured layouts or the ones created above.
                    fileTarget.FileName = new SimpleLayout(defaultLogPathVariable.OriginalText + "\\" + defaultLogFileNameVariable.OriginalText);
                    break;
                }
            }

            // Loggers that already exist take the changed targets and variables only after this
            // reconfigure.
            LogManager.ReconfigExistingLoggers();

            // The logger is named after the product name, so a "${logger}" layout prints the
            // product.
            instance = LogManager.GetLogger(BrivevanEnvironment.FileVersionInfo.ProductName);
            instance.Log(LogLevel.Info, "\nLogger for " + instance.Name + " initialized\n");
        }

        /// <summary>
        /// Destructor logic for the <see cref="Log"/> class. Do not call. This method is called by the garbage collector.
        /// </summary>
        ~Log()
        {
            // Both the finalizer and Shutdown check shutdownCalled, so NLog is shut down at most
            // once per initialization.
            if (!shutdownCalled)
            {
                LogManager.Shutdown();
                current = null;
                shutdownCalled = true;
            }
        }

        // Instance properties and methods
        #region instance
        private NLog.Logger instance;

        /// <summary>
        /// These overloads differ only in which of message and exception they pass through; all of
        /// them end in InternalWriteLog.
        /// </summary>
        private void WriteLog(LogSeverity severity, string message, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null, bool includeInfo = true)
            => InternalWriteLog(severity, message, null, fileName, member, lineNumber, includeInfo);

        private void WriteLog(LogSeverity severity, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null, bool includeInfo = true)
            => InternalWriteLog(severity, null, exception, fileName, member, lineNumber, includeInfo);

        private void WriteLog(LogSeverity severity, string message, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null, bool includeInfo = true)
            => InternalWriteLog(severity, message, exception, fileName, member, lineNumber, includeInfo);

        /// <summary>
        /// The newline replacement string is read from the static current instance, not from this
        /// one, and it is null when no instance is current.
        /// </summary>
        private void InternalWriteLog(LogSeverity severity, string message, Exception exception, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null, bool includeInfo = true)
            => LogHelper.InternalWriteLog(instance, severity, message, exception, fileName, member, lineNumber, current?.NewLineForLogMessages, includeInfo);

        /// <summary>
        /// Determines whether the log file configuration file exists.
        /// </summary>
        /// <returns>
        ///   <c>true</c> The log file configuration exists.; otherwise, <c>false</c> and logging writing will throw an exception.
        /// </returns>
        private bool HasLogFileConfiguration()
        {
            // This looks for the file under the application base directory, not the working
            // directory.
            var configFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NLog.config");
            try
            {
                // File.Exists returns false rather than throwing for a missing file, so the caller
                // decides how to react.
                return File.Exists(configFile);
            }
            catch (FileNotFoundException ex)
            {
                throw new FileNotFoundException("File not found: " + configFile, ex);
            }
        }


        /// <summary>
        /// Sets the log layout format. 
        /// </summary>
        /// <param name="value">The log layout string format.</param>
        public void InternalSetLogLayout(string value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => InternalSetLogLayout("defaultlogfile", value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the maximum number of log files to retain in archive.  
        /// </summary>
        /// <param name="value">The maximum number of log files to retain. Min value: , Max value: </param>
        public void InternalSetMaxLogFiles(int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => InternalSetMaxLogFiles("defaultlogfile", value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the Maximum log file size in MB before it is archved. 
        /// </summary>
        /// <param name="value">The Maximum log file size in MB before it is archved.</param>
        public void InternalSetMaxLogFileSizeMB(int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
            => InternalSetMaxLogFileSizeMB("defaultlogfile", value, fileName, member, lineNumber);

        /// <summary>
        /// Sets the log layout composition for a named log file target.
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
        public void InternalSetLogLayout(string name, string value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            // Names that match no target, or that match a target which is not a file target, are
            // ignored without any message.
            if (GetTarget(name) is FileTarget fileTarget)
            {
                // Only this target's layout is replaced. Other targets keep their own layouts.
                fileTarget.Layout = new SimpleLayout(value);
                Write(LogSeverity.Info, "Set log options: Layout: " + value, fileName, member, lineNumber);
            }
        }

        /// <summary>
        /// Sets the name (and optionally the path) where the log file is to be composed when wrtiing logs.
        /// </summary>
        /// <param name="name">The name of the log file and optionally the path where the file is to be written to.</param>
        /// <remarks>
        /// When using automatic inline attribute generation the following NLog tags make useful log layout values.
        /// Using NLog tags will ensure assembly information such as product name, etc are used when writing logs.
        /// </remarks>
        public void InternalSetFileName(string name, string value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            if (GetTarget(name) is FileTarget fileTarget)
            {
                // The new file name is a layout, so NLog tags in the value are expanded on each
                // write.
                fileTarget.FileName = new SimpleLayout(value);
                Write(LogSeverity.Info, "Set log options: Layout: " + value, fileName, member, lineNumber);
            }
        }

        /// <summary>
        /// Sets the maximum number of log files to retain in archive.  
        /// </summary>
        /// <param name="name">The target name of the NLog FileTarget.</param>
        /// <param name="value">The maximum number of log files to retain. Min value: , Max value: </param>
        public void InternalSetMaxLogFiles(string name, int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            if (GetTarget(name) is FileTarget fileTarget)
            {
                // The value goes to NLog unchecked.
                fileTarget.MaxArchiveFiles = value;
                Write(LogSeverity.Info, $"Set log options: Max Log files: {value} MB", fileName, member, lineNumber);
            }
        }

        /// <summary>
        /// Sets the Maximum log file size in MB before it is archved. 
        /// </summary>
        /// <param name="name">The target name of the NLog FileTarget.</param>
        /// <param name="value">The Maximum log file size in MB before it is archved.</param>
        public void InternalSetMaxLogFileSizeMB(string name, int value, [CallerFilePath] string fileName = null, [CallerMemberName] string member = null, [CallerLineNumber] int? lineNumber = null)
        {
            if (GetTarget(name) is FileTarget fileTarget)
            {
                // The size is given in MB and stored in bytes, so 5 becomes 5,242,880.
                fileTarget.ArchiveAboveSize = value.MbToB();
                Write(LogSeverity.Info, $"Set log options: Max Size: {value} MB", fileName, member, lineNumber);
            }
        }

        /// <summary>
        /// Returns the inner target when the named target is an asynchronous wrapper, so callers
        /// can test for FileTarget directly.
        /// </summary>
        private 
            
            
            
            Target GetTarget(string name)
        {
            // FindTargetByName returns null for an unknown name, and both "is" tests in the
            // callers then fail.
            Target configuredTarget = LogManager.Configuration.FindTargetByName(name);
            if (configuredTarget is AsyncTargetWrapper target)
            {
                return target.WrappedTarget;
            }
            return configuredTarget;
        }
        #endregion
    }
}
