/*
 * Declares three hardware configuration feature toggles. Class-level attributes register each
 * toggle with its category, description and name. Each toggle also gets a static property that
 * reads a value cache created once during static initialization. The design view and export/import
 * toggles are marked Debug readiness, while the localized visuals toggle passes no readiness
 * argument.
 */
using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;

namespace NationalInstruments.Restricted.FeatureToggles
{
    /// <summary> Exposes the Hardware Configuration feature toggles. </summary>
	[ExportFeatureToggles]
    [ExposeFeatureToggle(
        HardwareConfigurationCategory,
        ShowDesignViewDescription,
        ShowDesignView,
        CodeReadiness.Debug)]
    [ExposeFeatureToggle(
        HardwareConfigurationCategory,
        ShowExportImportButtonsDescription,
        ShowExportImportButtons,
        CodeReadiness.Debug)]
    [ExposeFeatureToggle(
        HardwareConfigurationCategory,
        ShowLocalizedVisualsDescription,
        ShowLocalizedVisuals)]
    public class HardwareConfigurationFeatureToggles : FeatureTogglesProvider<HardwareConfigurationFeatureToggles>
    {
        #region Constants

        /// <summary>
        /// Joined at compile time with each toggle suffix, so ShowDesignView becomes
        /// "HardwareConfig.FeatureToggle.ShowDesignView"; changing this renames all three toggles.
        /// </summary>
        private const string FeaturePrefix = "HardwareConfig.FeatureToggle.";
        /// <summary>
        /// Passed as the category argument in all three ExposeFeatureToggle attributes on this
        /// class.
        /// </summary>
        private const string HardwareConfigurationCategory = "Hardware Configuration";

        #endregion

        #region Show Design View

        /// <summary>
        /// Using ShowDesignView here is valid even though it is declared below, because constants
        /// are compile-time values and need no initialization order.
        /// </summary>
        private static readonly FeatureToggleValueCache _cachedShowDesignView =
           CreateFeatureToggleValueCache(ShowDesignView);

        /// <summary> Feature toggle name for Show design view. </summary>
        public const string ShowDesignView = FeaturePrefix + "ShowDesignView";

        private const string ShowDesignViewDescription = "Show design view in the Hardware configuration utility application.";

        /// <summary>Gets whether Design View feature is enabled.</summary>
        public static bool IsShowDesignViewEnabled
        {
            get
            {
                // Returns the state held by the cache built when the class was initialized.
                return _cachedShowDesignView.IsEnabled;
            }
        }

        #endregion

        #region Show Export Import Buttons

        /// <summary>
        /// Built the same way as the design view cache, keyed by the export/import toggle name.
        /// </summary>
        private static readonly FeatureToggleValueCache _cachedShowExportImportButtons =
           CreateFeatureToggleValueCache(ShowExportImportButtons);

        /// <summary> Feature toggle name for Show export and import buttons. </summary>
        public const string ShowExportImportButtons = FeaturePrefix + "ShowExportImportButtons";

        private const string ShowExportImportButtonsDescription = "Show Export and Import button in the Hardware configuration utility application";

        /// <summary>Gets whether export and import buttons should be shown.</summary>
        public static bool IsShowExportImportButtonsEnabled
        {
            get
            {
                return _cachedShowExportImportButtons.IsEnabled;
            }
        }

        #endregion

 #region Show Localized Visuals

        /// <summary>
        /// Keyed by "HardwareConfig.FeatureToggle.ShowLocalizedVisuals".
        /// </summary>
        private static readonly FeatureToggleValueCache _cachedShowLocalizedVisuals =
           CreateFeatureToggleValueCache(ShowLocalizedVisuals);

        /// <summary> Feature toggle name for Show localized visuals . </summary>
        public const string ShowLocalizedVisuals = FeaturePrefix + "ShowLocalizedVisuals";

        /// <summary>
        /// The attribute using this description is the only one on the class with no CodeReadiness
        /// argument.
        /// </summary>
        private const string ShowLocalizedVisualsDescription = "Show localized visuals including the language selection preference (Windows only).";

        /// <summary>Gets whether the localized visuals feature is enabled.</summary>
        public static bool IsShowLocalizedVisualsEnabled
        {
            get
            {
                return _cachedShowLocalizedVisuals.IsEnabled;
            }
        }

        #endregion

    }
}
