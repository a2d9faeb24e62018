/*
 * Holds the options that the static Logging setup applies to the NLog configuration: which default
 * console, file and Elasticsearch rules to keep, and the values that replace "auto" placeholders.
 * Empty values get defaults during setup, which writes them back into this object.
 */
using NLog;
using NLog.Targets;

namespace Brivevan.Common.NLog.Configuration
{
    public class LoggerConfiguration
    {
        public bool DisableDefaultConsoleLogger { get; set; }
        public bool DisableDefaultFileLogger { get; set; } 
        public bool DisableDefaultElasticSearchLogger { get; set; }

        public string ServiceName { get; set; }

        public string LogFilePath { get; set; }
        public string LogFileName { get; set; }
        /// <summary>
        /// Null leaves the file target's archive setting as NLog.config has it, while zero is
        /// replaced by 20 before it is applied.
        /// </summary>
        public int? MaxLogFiles { get; set; }
        public int? MaxLogFileSizeInMb { get; set; }


        // Elastic search
        public string ElasticSearchUri { get; set; }
        /// <summary>
        /// Null leaves the levels of the Elasticsearch rule as configured.
        /// </summary>
        public LogLevel ElasticSearchMinLogLevel { get; set; }

        public string ElasticSearchIndex { get; set; }
        public string ElasticSearchCustomFieldName { get; set; }
        public string ElasticSearchCustomFieldValue { get; set; }
    }
}
