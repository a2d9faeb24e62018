using System;

namespace Brivevan.Common.Multitenancy.Utils
{
    internal static class ConfigUtilities
    {
        /// <summary>
        /// Check if currently in docker mode
        /// </summary>
        /// <returns></returns>
        public static bool IsInDockerMode()
        {
            // Docker mode applies only when RuntimeMode equals "docker" ignoring case. An unset
            // variable gives false.
            var runtimeMode = Environment.GetEnvironmentVariable("RuntimeMode");
            return runtimeMode != null && runtimeMode.Equals("docker", StringComparison.OrdinalIgnoreCase);
        }
    }
}
