// Stand-in for the platform host: NationalInstruments.SystemManagement. Devices are not rebuilt: discovery and
// the reset of configuration data only trace what they would do.
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;

namespace NationalInstruments.SystemManagement
{
    /// <summary>Discovers the hardware of systems.</summary>
    public interface IDiscoveryManager
    {
        /// <summary>Gets the first discovery of the target, the same task each time.</summary>
        Task EnsureFirstDiscoveryAsync(string target);

        /// <summary>Discovers the hardware of the target again.</summary>
        Task RediscoverAsync(string target);
    }

    /// <summary>Keeps the configuration data of systems.</summary>
    public interface ISystemConfigurationManager
    {
        /// <summary>Resets the configuration data of the target.</summary>
        Task ResetConfigurationDataAsync(string target);
    }

    /// <summary>Discovers systems and keeps each target's latest discovery.</summary>
    public class DiscoveryManager : IDiscoveryManager
    {
        private readonly Dictionary<string, Task> _discoveries = new Dictionary<string, Task>();

        /// <inheritdoc />
        public Task EnsureFirstDiscoveryAsync(string target)
        {
            lock (_discoveries)
            {
                return _discoveries.TryGetValue(target, out var discovery) ? discovery : StartDiscovery(target);
            }
        }

        /// <inheritdoc />
        public Task RediscoverAsync(string target)
        {
            lock (_discoveries)
            {
                return StartDiscovery(target);
            }
        }

        private Task StartDiscovery(string target)
        {
            return _discoveries[target] = Task.Run(() => Trace.TraceInformation("Discovered the hardware of {0}", target));
        }
    }

    /// <summary>Resets the configuration data of systems.</summary>
    public class SystemConfigurationManager : ISystemConfigurationManager
    {
        /// <inheritdoc />
        public Task ResetConfigurationDataAsync(string target)
        {
            return Task.Run(() => Trace.TraceInformation("Reset the configuration data of {0}", target));
        }
    }
}
