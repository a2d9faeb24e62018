using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace Brivevan.Common.Multitenancy.Config
{
    /// <summary>
    /// Static helpers that look for free ports by taking one snapshot of the active TCP and UDP
    /// listeners and scanning a range of port numbers.
    /// </summary>
    public static class PortConfig
    {
        public const int MaxPortNumber = 0xFFFF;
        public const int DefaultMinPort = 35000;
        /// <summary>
        /// Gets all busy TCP and UDP ports.
        /// </summary>
        public static HashSet<int> GetUsedPorts()
        {
            // A port counts as busy if either protocol listens on it, so a returned port is free
            // for both TCP and UDP.
            IPGlobalProperties ipGlobalProperties = IPGlobalProperties.GetIPGlobalProperties();
            var ports = ipGlobalProperties.GetActiveTcpListeners().Select(x => x.Port)
                .Concat(ipGlobalProperties.GetActiveUdpListeners().Select(x => x.Port));
            return new HashSet<int>(ports);
        }

        /// <summary>
        /// Gets first available port in the range (35000 - 65535)
        /// </summary>
        public static int GetAvailablePort()
        {
            return GetAvailablePort(MaxPortNumber);
        }
        public static int GetAvailablePort(int maxPort)
        {
            return GetAvailablePort(DefaultMinPort, maxPort);
        }
        /// <summary>
        /// Gets first available port in the range (Floor - Ceiling)
        /// </summary>
        /// <param name="minPort">Floor (Beginning) of the port range</param>
        /// <param name="maxPort">Ceiling (End) of the port range.</param>
        public static int GetAvailablePort(int minPort, int maxPort)
        {
            return GetAvailablePorts(minPort, maxPort, 1).First();
        }
        /// <summary>
        /// Gets the requested number of available ports in the range (Floor - Ceiling).
        /// </summary>
        /// <param name="minPort">Floor (Beginning) of the port range</param>
        /// <param name="maxPort">Ceiling (End) of the port range.</param>
        /// <param name="numberOfPorts">How many port we want to check for.</param>
        public static List<int> GetAvailablePorts(int minPort, int maxPort, int numberOfPorts)
        {
            return GetAvailablePorts(minPort, maxPort, numberOfPorts, false);
        }
        /// <summary>
        /// Gets available ports in the range (Floor - Ceiling) that are not in use.
        /// </summary>
        /// <param name="minPort">Floor (Beginning) of the port range</param>
        /// <param name="maxPort">Ceiling (End) of the port range.</param>
        /// <param name="numberOfPorts">How many port we want to check for.</param>
        /// <param name="consecutive">True, if the availablePorts have to be consecutive, otherwise false.</param>
        public static List<int> GetAvailablePorts(int minPort, int maxPort, int numberOfPorts, bool consecutive)
        {
            // Zero passes this check, so the range may start at port 0.
            if (minPort < 0)
                throw new ArgumentException("Minimum port has to be greater than 0");
            if (maxPort < 0 || maxPort > MaxPortNumber)
                throw new ArgumentException($"Maximum port has to be lower than {MaxPortNumber}");
            if (numberOfPorts < 1)
                throw new ArgumentException("Number of ports has to be at least 1");

            // This is a single snapshot, so a port found free here can be taken by another process
            // before the caller binds to it.
            var excludePorts = GetUsedPorts();
            var collected = new List<int>();
            // The upper bound is exclusive, so maxPort itself is never returned. For example, the
            // default range 35000 to 65535 checks ports 35000 to 65534.
            for (int port = minPort; port < maxPort; port++)
            {
                if (excludePorts.Contains(port))
                {
                    // In consecutive mode a busy port breaks the run, so the collected ports are
                    // discarded and counting starts again after it.
                    if (consecutive)
                        collected.Clear();
                    continue;
                }
                collected.Add(port);
                if (collected.Count == numberOfPorts)
                    return collected;
            }
            // This is also reached when minPort is not below maxPort, because the loop then never
            // runs.
            throw new Exception($"Unable to find {numberOfPorts} available ports in range ({minPort} - {maxPort})");
        }
    }

}
