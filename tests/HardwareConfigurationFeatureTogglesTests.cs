/*
 * Checks that the hardware configuration feature toggles turn on just the names listed, separated
 * by semicolons, in the NI_FEATURE_TOGGLES environment variable that the constructor sets before
 * each test.
 */
using System;
using NationalInstruments.Restricted.FeatureToggles;
using Xunit;

namespace NationalInstruments.HardwareConfiguration.Tests
{
    public class HardwareConfigurationFeatureTogglesTests
    {
        public HardwareConfigurationFeatureTogglesTests()
        {
            // The toggles read the setting once, when the class is first used: set it before that.
            Environment.SetEnvironmentVariable("NI_FEATURE_TOGGLES", "Other.Toggle;" + HardwareConfigurationFeatureToggles.ShowExportImportButtons);
        }

        [Fact]
        public void OnlyTheTogglesThatTheSettingNamesAreEnabled()
        {
            Assert.True(HardwareConfigurationFeatureToggles.IsShowExportImportButtonsEnabled);
            // Neither toggle is named in the setting, and the unrelated Other.Toggle entry enables
            // neither.
            Assert.False(HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled);
            Assert.False(HardwareConfigurationFeatureToggles.IsShowLocalizedVisualsEnabled);
        }
    }
}
