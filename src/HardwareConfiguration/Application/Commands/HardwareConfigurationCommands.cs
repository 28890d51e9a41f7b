using System.Threading.Tasks;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.HardwareConfiguration.Application.Resources;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.HardwareConfiguration.Application.Commands
{
    /// <summary>
    /// Commands that the Hardware Configuration Utility adds to the shell's menus.
    /// </summary>
    public static class HardwareConfigurationCommands
    {
        private const string LocalSystem = "localhost";

        /// <summary>
        /// Resets the configuration data of the local system, then discovers its hardware again.
        /// </summary>
        public static readonly RelayCommandEx ResetConfigurationData = new RelayCommandEx(
            "{3E0C1F5A-7B64-4D2E-9A8C-5F1D6B2E4C70}",
            host => AsyncHelpers.IgnoreAwait(ResetConfigurationDataAsync(host), nameof(ResetConfigurationData)))
        {
            LabelTitle = LocalizedStrings.ResetConfigurationDataLabel
        };

        private static async Task ResetConfigurationDataAsync(ICompositionHost host)
        {
            await host.GetSharedExportedValue<ISystemConfigurationManager>().ResetConfigurationDataAsync(LocalSystem);
            await host.GetSharedExportedValue<IDiscoveryManager>().RediscoverAsync(LocalSystem);
        }
    }
}
