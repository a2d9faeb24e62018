/*
 * Loads NLog.config and then adjusts the default file, Elasticsearch and console rules and targets
 * from a shared LoggerConfiguration. Configure, ReconfigureLoggers and the handler for NLog's
 * reload event all take the same lock, reload the file and run ConfigureLoggers. ConfigureLoggers
 * first fills empty options with defaults, then writes values into NLog variables only where they
 * are absent or set to "auto", then copies those variables onto the targets. Because the order is
 * fixed, variables must be loaded before a target reads them. The Elasticsearch target may be
 * rebuilt inside its buffering wrapper, and a static field remembers the custom field so a later
 * pass can remove it.
 */
using System;
using System.Reflection;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.ElasticSearch;
using NLog.Targets.Wrappers;

namespace Brivevan.Common.NLog.Configuration
{
    public static class Logging
    {
        /// <summary>
        /// Used as a folder level in the default log path built by GetDefaultLogFolder.
        /// </summary>
        private const string Company = "Brivevan";

        /// <summary>
        /// Each of these names is looked up both as a target name and as a rule name in
        /// NLog.config.
        /// </summary>
        private const string DefaultLogFileName = "defaultlogfile";
        private const string DefaultLogConsoleName = "defaultlogconsole";
        private const string DefaultElasticTargetName = "defaultelastictarget";

        /// <summary>
        /// Names of NLog.config variables. A variable whose text is "auto" is replaced by the
        /// matching option; any other text in the file is kept.
        /// </summary>
        private const string LogPathVariableName = "defaultLogPath";
        private const string LogFileVariableName = "defaultLogFileName";
        private const string MaxArchiveFilesVariableNames = "maxArchiveFiles";
        private const string ArchiveAboveSizeVariableNames = "archiveAboveSize";
        private const string ServiceNameVariableName = "serviceName";
        private const string ElasticSearchUriVariableName = "elasticSearchUri";
        private const string ElasticSearchIndexVariableName = "elasticSearchIndex";

        /// <summary>
        /// Serializes every path that reloads NLog.config and rewrites the global configuration and
        /// the static fields below.
        /// </summary>
        private static readonly object _syncRoot = new Object();
        /// <summary>
        /// Kept across passes so that a later pass with no custom name or value can take the same
        /// Field object back out of the target's fields.
        /// </summary>
        private static Field _elasticSearchCustomField;
        /// <summary>
        /// Holds the object passed to Configure, which ConfigureLoggers fills with defaults, so the
        /// caller's object is changed.
        /// </summary>
        public static LoggerConfiguration Configuration { get; private set; }
        static Logging()
        {
            // Whenever NLog reloads its configuration, the file is loaded again and the code
            // overrides are applied once more, so they are not lost.
            LogManager.ConfigurationReloaded += LogManager_ConfigurationReloaded;
        }

        public static void Configure(LoggerConfiguration configuration = null)
        {
            lock (_syncRoot)
            {
                // Without an argument, all defaults apply: every default rule is kept and each
                // path, name and URI is derived.
                Configuration = configuration ?? new LoggerConfiguration();

                LoadConfiguration();
                ConfigureLoggers();
            }
        }

        public static void ReconfigureLoggers()
        {
            lock (_syncRoot)
            {
                // Lets a reconfigure run before any Configure call, using default options.
                if (Configuration == null)
                {
                    Configuration = new LoggerConfiguration();
                }

                LoadConfiguration();
                ConfigureLoggers();
            }
        }

        private static void LogManager_ConfigurationReloaded(object sender, LoggingConfigurationReloadedEventArgs e)
        {
            lock (_syncRoot)
            {
                LoadConfiguration();
                ConfigureLoggers();
            }
        }

        /// <summary>
        /// Each pass starts again from NLog.config, so a rule removed in an earlier pass comes back
        /// if its Disable flag has since been cleared.
        /// </summary>
        private static void LoadConfiguration()
        {
            LogManager.LoadConfiguration("NLog.config");
            // Makes NLog keep variables set in code when it reloads the file.
            LogManager.LogFactory.KeepVariablesOnReload = true;
        }

        /// <summary>
        /// Mutates Configuration with defaults before use, so a second pass sees the values filled
        /// in by the first.
        /// </summary>
        private static void ConfigureLoggers()
        {
            if (string.IsNullOrEmpty(Configuration.ServiceName))
            {
                // Example: an entry assembly named Orders gives the service name Orders and, when
                // no file name is set, the file name Orders.txt.
                Configuration.ServiceName = Assembly.GetEntryAssembly().GetName().Name;
            }

            if (!Configuration.DisableDefaultFileLogger)
            {
                if (string.IsNullOrEmpty(Configuration.LogFilePath))
                {
                    Configuration.LogFilePath = GetDefaultLogFolder(Configuration.ServiceName, Assembly.GetEntryAssembly().GetName().Version);
                }

                if (string.IsNullOrEmpty(Configuration.LogFileName))
                {
                    Configuration.LogFileName = Configuration.ServiceName + ".txt";
                }
               

                // Only an explicit zero becomes 20; null is kept, so UpdateLogFileTarget leaves
                // the target's archive count alone.
                if (Configuration.MaxLogFiles.HasValue && Configuration.MaxLogFiles == 0) 
                { 
                    Configuration.MaxLogFiles = 20;

                }


                if (Configuration.MaxLogFileSizeInMb.HasValue && Configuration.MaxLogFileSizeInMb == 0) 
                { 
                    Configuration.MaxLogFileSizeInMb = 20;
                }

                ConfigureLoggerForFile();
            }
            else
            {
                // Removing only the rule stops events from reaching the target, while the target
                // itself stays defined.
                LogManager.Configuration.RemoveRuleByName(DefaultLogFileName);
            }

            if (!Configuration.DisableDefaultElasticSearchLogger)
            {
                if (string.IsNullOrEmpty(Configuration.ElasticSearchUri))
                {
                    Configuration.ElasticSearchUri = "http://localhost:9200";
                }

                ConfigureLoggerForElasticSearch();
            }
            else
            {
                LogManager.Configuration.RemoveRuleByName(DefaultElasticTargetName);
            }

            if (Configuration.DisableDefaultConsoleLogger)
            {
                LogManager.Configuration.RemoveRuleByName(DefaultLogConsoleName);
            }

            // Makes loggers that already exist pick up the changed rules and targets.
            LogManager.ReconfigExistingLoggers();
        }

        internal static string GetDefaultLogFolder(string serviceName, Version version)
        {
            string commonApplocationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            return System.IO.Path.Combine(commonApplocationData, Company, serviceName, version.ToString(), serviceName, "Log");
        }

        /// <summary>
        /// Variables must be set first, because UpdateLogFileTarget reads them by name.
        /// </summary>
        private static void ConfigureLoggerForFile()
        {
            LoadLogFileVariables();
            UpdateLogFileTarget();
        }

        private static void UpdateLogFileTarget()
        {
            var target = LogManager.Configuration.FindTargetByName(DefaultLogFileName);

            if (target != null)
            {
                var fileTarget = GetFileTarget(target);

                if (fileTarget != null)
                {
                    Layout fileNameLayout = fileTarget.FileName;
                    // Only a plain text layout can be checked for the placeholder; any other file
                    // name layout is left as it is.
                    if (fileNameLayout is SimpleLayout fileNameLayoutText)
                    {
                        // The placeholder auto\auto is replaced by the path and file name
                        // variables joined with a backslash, which LoadLogFileVariables has just
                        // filled.
                        if (fileNameLayoutText.OriginalText.Equals("auto\\auto", StringComparison.InvariantCultureIgnoreCase))
                        {
                            string logPath = LogManager.Configuration.Variables[LogPathVariableName].OriginalText;
                            string logFile = LogManager.Configuration.Variables[LogFileVariableName].OriginalText;
                            fileTarget.FileName = new SimpleLayout(logPath + "\\" + logFile);
                        }
                    }

                    if (Configuration.MaxLogFiles.HasValue)
                    {
                        fileTarget.MaxArchiveFiles = Configuration.MaxLogFiles.Value;
                    }

                    if (Configuration.MaxLogFileSizeInMb.HasValue)
                    {
                        // Converts megabytes to bytes: 20 gives 20 × 1024 × 1024 = 20,971,520.
                        fileTarget.ArchiveAboveSize = Configuration.MaxLogFileSizeInMb.Value * 1024 * 1024;
                    }
                }
            }
        }

        private static FileTarget GetFileTarget(Target target)
        {
            FileTarget returnValue;
            // Handles a file target on its own or inside an async wrapper; any other wrapping
            // returns null, so the target is not changed.
            if (target is AsyncTargetWrapper)
            {
                returnValue = (target as AsyncTargetWrapper).WrappedTarget as FileTarget;
            }
            else
            {
                returnValue = target as FileTarget;
            }
            return returnValue;
        }

        private static void LoadLogFileVariables()
        {

            if (!string.IsNullOrEmpty(Configuration.LogFilePath))
            {
                if (LogManager.Configuration.Variables.TryGetValue(LogPathVariableName, out var logPathLayout))
                {
                    // A path written in NLog.config wins; only the "auto" placeholder or a missing
                    // variable takes the value from code.
                    if (logPathLayout.Text.Equals("auto", StringComparison.OrdinalIgnoreCase))
                    {
                        logPathLayout.Text = Configuration.LogFilePath;
                    }
                }
                else
                {
                    LogManager.Configuration.Variables[LogPathVariableName] = new SimpleLayout(Configuration.LogFilePath);
                }
            }

            if (!string.IsNullOrEmpty(Configuration.LogFileName))
            {
                if (LogManager.Configuration.Variables.TryGetValue(LogFileVariableName, out var logFileLayout))
                {
                    if (logFileLayout.Text.ToLower() == "auto")
                    {
                        logFileLayout.Text = Configuration.LogFileName;
                    }
                }
                else
                {
                    LogManager.Configuration.Variables[LogFileVariableName] = new SimpleLayout(Configuration.LogFileName);
                }
            }
            
        }

        /// <summary>
        /// Order matters: the target reads the index and URI variables that
        /// LoadElasticSearchVariables sets.
        /// </summary>
        private static void ConfigureLoggerForElasticSearch()
        {
            LoadElasticSearchVariables();
            UpdateElasticSearchTarget();
            UpdateElasticSearchLogLevel();
        }

        private static void LoadElasticSearchVariables()
        {
            if (LogManager.Configuration.Variables.TryGetValue(ServiceNameVariableName, out var serviceNameLayout))
            {
                // Unlike the other variables, the service name always comes from code and
                // overrides any value in the file.
                serviceNameLayout.Text = Configuration.ServiceName;
            }
            else
            {
                LogManager.Configuration.Variables[ServiceNameVariableName] = new SimpleLayout(Configuration.ServiceName);
            }

            if (!string.IsNullOrEmpty(Configuration.ElasticSearchUri))
            {
                if (LogManager.Configuration.Variables.TryGetValue(ElasticSearchUriVariableName, out var elasticSearchUriLayout))
                {
                    if (elasticSearchUriLayout.Text.Equals("auto", StringComparison.OrdinalIgnoreCase))
                    {
                        elasticSearchUriLayout.Text = Configuration.ElasticSearchUri;
                    }
                }
                else
                {
                    LogManager.Configuration.Variables[ElasticSearchUriVariableName] = new SimpleLayout(Configuration.ElasticSearchUri);
                }
            }

            // Precedence for the index: configured value, then NLog.config value, then
            // "brivevan-nlog" if neither is set.
            if (LogManager.Configuration.Variables.TryGetValue(ElasticSearchIndexVariableName, out var elasticSearchIndexLayout))
            {
                // An index given in code overrides the file's value, and the file's value is used
                // only when code gives none.
                if (!string.IsNullOrEmpty(Configuration.ElasticSearchIndex))
                {
                    elasticSearchIndexLayout.Text = Configuration.ElasticSearchIndex;
                }
            }
            else 
            { 
                if (string.IsNullOrEmpty(Configuration.ElasticSearchIndex))
                {
                    LogManager.Configuration.Variables[ElasticSearchIndexVariableName] = new SimpleLayout("brivevan-nlog");
                }
                else 
                {
                    LogManager.Configuration.Variables[ElasticSearchIndexVariableName] = new SimpleLayout(Configuration.ElasticSearchIndex);
                }
            }

        }

        private static void UpdateElasticSearchLogLevel()
        {
            if (Configuration.ElasticSearchMinLogLevel != null)
            {
                var loggingrule = LogManager.Configuration.FindRuleByName(DefaultElasticTargetName);

                if (loggingrule != null)
                {
                    // Clears every level from Trace to Fatal and then enables the configured
                    // minimum up to Fatal. Example: Warn leaves Warn, Error and Fatal.
                    loggingrule.DisableLoggingForLevels(LogLevel.Trace, LogLevel.Fatal);
                    loggingrule.EnableLoggingForLevels(Configuration.ElasticSearchMinLogLevel, LogLevel.Fatal);
                }
            }
        }

        private static void UpdateElasticSearchTarget()
        {
            var target = LogManager.Configuration.FindTargetByName(DefaultElasticTargetName);

            if (target != null)
            {
                var elasticSearchTarget = GetElasticSearchTarget(target);

                if (elasticSearchTarget != null)
                {
                    // The index is always copied from the variable, which
                    // LoadElasticSearchVariables guarantees exists.
                    elasticSearchTarget.Index = LogManager.Configuration.Variables[ElasticSearchIndexVariableName].OriginalText;

                    // The URI is replaced only when the target holds the "auto" placeholder; a
                    // literal URI in the file is kept.
                    if (elasticSearchTarget.Uri.Equals("auto", StringComparison.InvariantCultureIgnoreCase))
                    {
                        elasticSearchTarget.Uri = LogManager.Configuration.Variables[ElasticSearchUriVariableName].OriginalText;
                    }

                    // Recreate target to fix connectionstring not beeing propagated
                    BufferingTargetWrapper elasticSearchBufferBufferingTargetWrapper = GetElasticSearchBufferingTargetWrapper(target);
                    // A rebuild happens only when a buffering wrapper can hold the new target;
                    // without one, the values set above stay on the existing target.
                    if (elasticSearchBufferBufferingTargetWrapper != null)
                    {
                        ElasticSearchTarget newElasticSearchTarget = CreateNewElasticSearchTarget(elasticSearchTarget);
                        elasticSearchBufferBufferingTargetWrapper.WrappedTarget = newElasticSearchTarget;
                        // The old target is disposed only after the wrapper points to its
                        // replacement.
                        elasticSearchTarget.Dispose();
                    }
                }
            }
        }

        private static ElasticSearchTarget CreateNewElasticSearchTarget(ElasticSearchTarget originalTaget)
        {
            // Copies the listed settings from the adjusted original, so the index and URI written
            // above carry over to the new target.
            var newTarget = new ElasticSearchTarget()
            {
                ConnectionStringName = originalTaget.ConnectionStringName,
                DisableAutomaticProxyDetection = originalTaget.DisableAutomaticProxyDetection,
                DisablePing = originalTaget.DisablePing,
                DocumentType = originalTaget.DocumentType,
                ElasticsearchSerializer = originalTaget.ElasticsearchSerializer,
                EnableHttpCompression = originalTaget.EnableHttpCompression,
                ExcludedProperties = originalTaget.ExcludedProperties,
                Fields = originalTaget.Fields,
                IncludeAllProperties = originalTaget.IncludeAllProperties,
                Index = originalTaget.Index,
                Layout = originalTaget.Layout,
                Name = originalTaget.Name,
                OptimizeBufferReuse = originalTaget.OptimizeBufferReuse,
                Password = originalTaget.Password,
                Pipeline = originalTaget.Pipeline,
                RequireAuth = originalTaget.RequireAuth,
                Uri = originalTaget.Uri,
                Username = originalTaget.Username,
            };

            // Both the name and the value are needed. Each pass makes a new Field and adds it to
            // the Fields copied from the original.
            if (!string.IsNullOrEmpty(Configuration.ElasticSearchCustomFieldName) && !string.IsNullOrEmpty(Configuration.ElasticSearchCustomFieldValue)) 
            {
                _elasticSearchCustomField = new Field()
                {
                    Name = Configuration.ElasticSearchCustomFieldName,
                    Layout = new SimpleLayout(Configuration.ElasticSearchCustomFieldValue),
                    LayoutType = typeof(string)
                };

                newTarget.Fields.Add(_elasticSearchCustomField);
            }
            else if (_elasticSearchCustomField != null) 
            {
                // Removes the Field added in an earlier pass once the name or value has been
                // cleared.
                newTarget.Fields.Remove(_elasticSearchCustomField);
                _elasticSearchCustomField = null;
            }

            return newTarget;
        }

        private static BufferingTargetWrapper GetElasticSearchBufferingTargetWrapper(Target target)
        {
            BufferingTargetWrapper elasticSearchTarget = null;

            // Finds the buffering wrapper either directly or one level inside an async wrapper;
            // other shapes give null, and then the target is not rebuilt.
            if (target is AsyncTargetWrapper asyncElasticSearchTarget)
            {
                if (asyncElasticSearchTarget.WrappedTarget is BufferingTargetWrapper)
                {
                    elasticSearchTarget = asyncElasticSearchTarget.WrappedTarget as BufferingTargetWrapper;;
                }

            }
            else if (target is BufferingTargetWrapper)
            {
                elasticSearchTarget = target as BufferingTargetWrapper;
            }

            return elasticSearchTarget;
        }
        private static ElasticSearchTarget GetElasticSearchTarget(Target target)
        {
            ElasticSearchTarget returnValue;

            // Accepts four shapes: async over buffering over the target, async over the target,
            // buffering over the target, or the target alone. Anything else gives null.
            if (target is AsyncTargetWrapper asyncElasticSearchTarget)
            {
                if (asyncElasticSearchTarget.WrappedTarget is BufferingTargetWrapper)
                {
                    returnValue = (asyncElasticSearchTarget.WrappedTarget as BufferingTargetWrapper).WrappedTarget as ElasticSearchTarget;
                }
                else
                {
                    returnValue = asyncElasticSearchTarget.WrappedTarget as ElasticSearchTarget;
                }

            }
            else if (target is BufferingTargetWrapper)
            {
                returnValue = (target as BufferingTargetWrapper).WrappedTarget as ElasticSearchTarget;
            }
            else
            {
                returnValue = target as ElasticSearchTarget;
            }
            return returnValue;
        }
    }
}
