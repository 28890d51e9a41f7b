// Stand-in for the platform host: NationalInstruments.SystemDiagram.Design, the system designer's commands,
// toggles, command line and edit control.
using System.Diagnostics;
using System.Linq;
using NationalInstruments.Composition;
using NationalInstruments.Core;
using NationalInstruments.FeatureToggles;
using NationalInstruments.Shell;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.SystemDiagram.Design
{
    /// <summary>The configuration pane of the selection.</summary>
    public static class SelectionConfigurationPaneWindowType
    {
        /// <summary>The id of the configuration pane's tool window.</summary>
        public const string WindowId = "{668F5CEE-765E-4A0A-B915-AB1ED88CDF68}";
    }

    /// <summary>An edit control that shows one of its editors at a time.</summary>
    public class SplitEditControl : DocumentEditControl
    {
        /// <summary>Gets the editor that is shown.</summary>
        public DocumentEditControl ActiveEditControl { get; } = new DocumentEditControl();
    }

    /// <summary>The toolbar commands of the system designer: each command is named by its field.</summary>
    public static class ToolbarCommands
    {
        public static readonly RelayCommandEx ExportGroup = new RelayCommandEx(nameof(ExportGroup));
        public static readonly RelayCommandEx SwitchSystemDesignerView = new RelayCommandEx(nameof(SwitchSystemDesignerView));
        public static readonly RelayCommandEx RefreshCurrentSystem = new RelayCommandEx(nameof(RefreshCurrentSystem));
    }

    /// <summary>The hardware commands of the system designer: each command is named by its field.</summary>
    public static class AdvancedCommands
    {
        public static readonly RelayCommandEx RemoveHardware = new RelayCommandEx(nameof(RemoveHardware));
        public static readonly RelayCommandEx ExportConfiguration = new RelayCommandEx(nameof(ExportConfiguration));
        public static readonly RelayCommandEx ImportConfiguration = new RelayCommandEx(nameof(ImportConfiguration));
        public static readonly RelayCommandEx IviConfigurationToolsMenuCommand = new RelayCommandEx(nameof(IviConfigurationToolsMenuCommand));
        public static readonly RelayCommandEx IOTraceToolsMenuCommand = new RelayCommandEx(nameof(IOTraceToolsMenuCommand));
    }

    /// <summary>The context menu commands of the system designer: each command is named by its field.</summary>
    public static class CommonContextMenuCommands
    {
        public static readonly RelayCommandEx FindInTable = new RelayCommandEx(nameof(FindInTable));
        public static readonly RelayCommandEx ShowAddHardwareDialog = new RelayCommandEx(nameof(ShowAddHardwareDialog));
    }

    /// <summary>The commands of the configuration pane: each command is named by its field.</summary>
    public static class ConfigurationPaneCommands
    {
        public static readonly RelayCommandEx HeaderGroupCommand = new RelayCommandEx(nameof(HeaderGroupCommand));
    }

    /// <summary>The troubleshooting commands: each command is named by its field.</summary>
    public static class TroubleshootingCommands
    {
        public static readonly RelayCommandEx TechnicalSupportReport = new RelayCommandEx(nameof(TechnicalSupportReport));
    }

    /// <summary>The feature toggles of the system designer.</summary>
    public class SystemDiagramFeatureToggles : FeatureTogglesProvider<SystemDiagramFeatureToggles>
    {
        private static readonly FeatureToggleValueCache _cachedTechnicalSupportFileView =
            CreateFeatureToggleValueCache("SystemDiagram.FeatureToggle.TechnicalSupportFileView");

        private static readonly FeatureToggleValueCache _cachedExportImportHardwareConfiguration =
            CreateFeatureToggleValueCache("SystemDiagram.FeatureToggle.ExportImportHardwareConfiguration");

        /// <summary>Gets whether technical support reports can be viewed.</summary>
        public static bool IsTechnicalSupportFileViewEnabled => _cachedTechnicalSupportFileView.IsEnabled;

        /// <summary>Gets whether hardware configurations can be exported and imported.</summary>
        public static bool IsExportImportHardwareConfigurationEnabled => _cachedExportImportHardwareConfiguration.IsEnabled;
    }

    /// <summary>Reads the system designer's command line: --client=NAME and --hardware=TARGET.</summary>
    public static class CommandLineUtilities
    {
        /// <summary>Traces the client argument when there is one.</summary>
        public static void TryLogClientArgument(CommandLineArguments arguments)
        {
            var client = GetValue(arguments, "client");
            if (client != null)
            {
                Trace.TraceInformation("Started by client {0}", client);
            }
        }

        /// <summary>Starts discovery of the hardware that the arguments name and returns true, else returns false.</summary>
        public static bool NavigateToHardware(CommandLineArguments arguments, ICompositionHost host)
        {
            var target = GetValue(arguments, "hardware");
            if (string.IsNullOrEmpty(target))
            {
                return false;
            }
            AsyncHelpers.IgnoreAwait(host.GetSharedExportedValue<IDiscoveryManager>().EnsureFirstDiscoveryAsync(target), nameof(NavigateToHardware));
            return true;
        }

        private static string GetValue(CommandLineArguments arguments, string name)
        {
            var prefix = $"--{name}=";
            return arguments.Arguments.Where(a => a.StartsWith(prefix)).Select(a => a.Substring(prefix.Length)).FirstOrDefault();
        }
    }
}
