using System;
using NationalInstruments.Shell;
using NationalInstruments.Shell.Launcher;

namespace NationalInstruments.HardwareConfiguration.Application
{
    /// <summary>
    /// Starts the Hardware Configuration Utility: the shell runs the application feature set.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            ShellApplication.RunStandalone(
                new ApplicationStartupInfo<HardwareConfigurationApplicationFeatureSet>(HardwareConfigurationApplicationFeatureSet.Identifier),
                args);
        }
    }
}
