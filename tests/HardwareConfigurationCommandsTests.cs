/*
 * Checks that running the ResetConfigurationData command against a composition host resets the
 * configuration data of localhost and only then discovers it again, by recording the calls in the
 * order they arrive.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using NationalInstruments.Composition;
using NationalInstruments.HardwareConfiguration.Application.Commands;
using NationalInstruments.SystemManagement;
using Xunit;

namespace NationalInstruments.HardwareConfiguration.Tests
{
    public class HardwareConfigurationCommandsTests
    {
        /// <summary>
        /// A single object serves as both managers, so calls from both land in one ordered list.
        /// </summary>
        private class SystemRecorder : ISystemConfigurationManager, IDiscoveryManager
        {
            public List<string> Calls { get; } = new List<string>();

            public Task ResetConfigurationDataAsync(string target) => Record("reset " + target);

            public Task RediscoverAsync(string target) => Record("discover " + target);

            public Task EnsureFirstDiscoveryAsync(string target) => Record("first discovery " + target);

            private Task Record(string call)
            {
                Calls.Add(call);
                // Each call returns a task that finishes 20 ms later rather than at once, so the
                // calls complete asynchronously.
                return Task.Delay(20);
            }
        }

        [Fact]
        public void ResetConfigurationDataResetsTheLocalSystemThenDiscoversItAgain()
        {
            var recorder = new SystemRecorder();
            var host = new CompositionHost();
            host.AddSharedExportedValue<ISystemConfigurationManager>(recorder);
            host.AddSharedExportedValue<IDiscoveryManager>(recorder);

            HardwareConfigurationCommands.ResetConfigurationData.Execute(host);

            // This waits up to five seconds for both calls and returns false on timeout without
            // throwing, so a missing call shows up in the assertion below.
            SpinWait.SpinUntil(() => recorder.Calls.Count == 2, TimeSpan.FromSeconds(5));
            Assert.Equal(new[] { "reset localhost", "discover localhost" }, recorder.Calls);
        }
    }
}
