/*
 * Configures the Hardware Configuration Utility shell: which commands, tool windows, exports,
 * languages and docking options it allows, and what happens at startup. At startup,
 * InitializeApplication starts a discovery of "localhost". InitializeApplicationWindow then binds
 * shortcut keys and asks the document manager for a new project. InitializeNewProject opens that
 * project's live system document on the UI activity manager. The shell trims itself in three ways:
 * a lazily built list of command ids to remove, a table of export identifiers rejected in
 * FilterExport, and AllowToolWindow, which accepts two window ids and nothing else.
 * CreateApplicationContent adds the menu entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using NationalInstruments.Composition;
using NationalInstruments.Controls.Dock;
using NationalInstruments.ContextualHelp.View;
using NationalInstruments.Core;
using NationalInstruments.DataManagement.Design;
using NationalInstruments.Design;
using NationalInstruments.HardwareConfiguration.Application.Commands;
using NationalInstruments.HardwareConfiguration.Application.Resources;
using NationalInstruments.PlatformFramework.Resources;
using NationalInstruments.Restricted.FeatureToggles;
using NationalInstruments.Restricted.Search.Plugins.UI.FindReplace;
using NationalInstruments.Serial.SystemDesign.SystemDiagram;
using NationalInstruments.Shell;
using NationalInstruments.Shell.Launcher;
using NationalInstruments.Shell.Launcher.View;
using NationalInstruments.SourceModel.Envoys;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;
using NationalInstruments.SystemManagement;
using NationalInstruments.UsageDataLogging;
using LocalizedStrings = NationalInstruments.HardwareConfiguration.Application.Resources.LocalizedStrings;

namespace NationalInstruments.HardwareConfiguration.Application
{
    /// <summary>
    /// Hardware Configuration Utility Feature Set defines the specific Hardware Configuration Utility application behavior.
    /// </summary>
    public class HardwareConfigurationApplicationFeatureSet : ApplicationFeatureSet, INiDotComProductServicesClient,
                                                              IToolWindowTypeLayoutBehavior, IUsageDataLoggingClient
    {
        /// <summary>
        /// Six culture names that AvailableLanguages uses as its filter, so only installed cultures
        /// that match one of these are offered.
        /// </summary>
        internal static readonly string[] SupportedCultureNames = {"de", "en", "fr", "ja", "ko", "zh-CN"};
        internal const string HelpVersion = @"latest";
        /// <summary>
        /// Passed to the startup info built by the parameterless constructor.
        /// </summary>
        internal const string Identifier = @"Hardware Configuration Utility";
        /// <summary>
        /// Help id of the feedback button overlay entry in OverlayHelpContents.
        /// </summary>
        internal const string FeedbackButtonHelpId = @"NI.OverlayHelpHWCU:FeedbackButton";

        /// <summary>
        /// Stays null until the first read of CommandIdsToRemove, which fills it once through
        /// InitializeCommandIdsToRemove.
        /// </summary>
        private IList<string> _commandIdsToRemove;
        /// <summary>
        /// Each read returns a new predicate that always yields true, so exports mapped to it are
        /// rejected whatever the feature toggles say.
        /// </summary>
        private static Func<bool> AlwaysFilterExport => () => true;
        /// <summary>
        /// Built on the first call to GetApplicationResources and reused after that.
        /// </summary>
        private ResourceDictionary _applicationResources;
        /// <summary>
        /// Set by PrePresentCommand when the message window help command passes through. It is read
        /// by the Ctrl+T input binding in InitializeApplicationWindow, so it is null until that
        /// command has been presented.
        /// </summary>
        private ICommandEx _errorWindowCommand;

        /// <summary>
        /// Overlay help for the live system document: a welcome mat entry, a feedback button entry,
        /// and suppression of overlays on the constellation tab and the design view.
        /// OpenLiveSystemDocumentAsync attaches it only when running on Windows.
        /// </summary>
        internal static readonly IEnumerable<DocumentOverlayHelpContent> OverlayHelpContents = new[]
        {
            new DocumentOverlayHelpContent(OverlayHelpProviderVisualId.WelcomeMat, string.Empty,
                LocalizedStrings.WelcomeMatTitle, LocalizedStrings.WelcomeMatText),
            new DocumentOverlayHelpContent(OverlayHelpProviderVisualId.HardwareConfigurationFeedbackButton,
                FeedbackButtonHelpId,
                NationalInstruments.PlatformFramework.Resources.LocalizedStrings.ShellCommands_HelpFeedbackCommandHelpOverlayLabel),
            DocumentOverlayHelpContent.SuppressedOverlayHelpContent(
                OverlayHelpProviderVisualId.HardwareConfigurationConstellationTab),
            DocumentOverlayHelpContent.SuppressedOverlayHelpContent(
                OverlayHelpProviderVisualId.HardwareConfigurationDesignView)
        };

        #region HardwareDesigner Future Proofing Filtering

        /// <summary>
        /// Maps export identifiers to predicates that FilterExport runs on each call, so toggle
        /// values are read at filter time. The first eight entries reject their export only while
        /// the design view toggle is off. The last seven reject theirs always.
        /// </summary>
        private static readonly Dictionary<string, Func<bool>> _exportIdentifierFilters =
            new Dictionary<string, Func<bool>>()
            {
                //to remove design view related commands
                { "{F567A736-E258-4304-A9DF-0D3F279EC282}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{5FFA5423-5634-4407-B36C-37BC8FB7711C}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{495AA1A8-C920-40F8-ABA2-A59C0AEC3910}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{79A1B9F6-0139-4380-9763-8530E184B3F0}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{ADA31FDC-A199-4F54-98AA-8D6507AB1198}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{E24ADA75-3AF0-49c4-957E-016DCAD0EC88}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{BB312989-107B-4CAD-8279-FB1AC7E5D335}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},
                { "{9975DAD2-1486-46D1-8DC8-92A92A63CA34}", () => !HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled},

                // Force to remove the tool exposed menu commands provided by the Library
                { "{989BC40F-5590-4752-98B6-C5C490813990}", AlwaysFilterExport },
                { "{7C2C827F-4A93-404A-9C31-55E993F29671}", AlwaysFilterExport },
                { "{4CCAC527-98E4-4A10-9EA2-511A2AED9371}", AlwaysFilterExport },
                { "{1B8F73CE-3E49-4DDE-871E-E90CC229D898}", AlwaysFilterExport },
                { "{17F4E2E3-A468-4612-A414-9F8048867E49}", AlwaysFilterExport },
                { "{00F06E12-B888-4854-BCDE-80399C8F4585}", AlwaysFilterExport },
                { "{9FB4B324-A39C-4301-8F98-0ADA5B8A04CA}", AlwaysFilterExport }
            };

        #endregion
        /// <summary>
        /// Constructs a new instance of HardwareConfigurationApplicationFeatureSet.
        /// </summary>
        public HardwareConfigurationApplicationFeatureSet() : this(new ApplicationStartupInfo<HardwareConfigurationApplicationFeatureSet>(Identifier)) { }

        /// <summary>
        /// Constructs a new instance of HardwareConfigurationApplicationFeatureSet with specified startup information.
        /// </summary>
        /// <param name="startupInfo">Application startup information.</param>
        public HardwareConfigurationApplicationFeatureSet(StartupInfo startupInfo) : base(startupInfo) { }

        /// <inheritdoc />
        public override bool EnableProjectSupport => false;

        /// <inheritdoc />
        public override bool SingleProjectOnly => false;

        /// <inheritdoc />
        public override bool SingleDocumentEditor => true;

        /// <inheritdoc />
        public override string ApplicationWindowTitleFormat => "{1} {2}";  // omit the project name

        /// <inheritdoc />
        public override string ApplicationDisplayName => LocalizedStrings.ApplicationName;

        /// <inheritdoc />
        public override void InitializeApplication(PlatformApplication app)
        {
            // Base initialization runs first, so Host is ready before the discovery manager is
            // resolved from it.
            base.InitializeApplication(app);

            // Discovery is started but not awaited. InitializeNewProjectFromCommandLine later
            // checks through DiscoveryIsInitialized whether it has finished.
            AsyncHelpers.IgnoreAwait(InitializeDiscoveryAsync(), nameof(InitializeApplication));
        }

        /// <inheritdoc />
        public override string GetApplicationString(string identifier)
        {
            // Only the client id string is customised; every other identifier goes to the base
            // class.
            if (identifier == PlatformFrameworkResourceKey.ApplicationClientId)
            {
                // Builds the id from the application name identifier and the version string with
                // every space and en dash removed; for example, a version string of "A B–C" gives
                // "name-ABC".
                return $"{ApplicationNameIdentifier}-{VersionString.Replace(@" ", string.Empty).Replace(@"–", string.Empty)}";
            }

            return base.GetApplicationString(identifier);
        }

        /// <inheritdoc />
        public override void InitializeNewProjectFromCommandLine(Project project, CommandLineArguments arguments)
        {
            // The client argument is logged before the navigation check, so it is logged even when
            // the base handling is skipped.
            CommandLineUtilities.TryLogClientArgument(arguments);

            // If the app is open and used to discover/launch a new instance.
            if (DiscoveryIsInitialized &&
                CommandLineUtilities.NavigateToHardware(arguments, project.Host))
                return;

            // Reached when discovery is still running or navigation did not succeed, so the
            // arguments get the default new-project handling.
            base.InitializeNewProjectFromCommandLine(project, arguments);
        }

        /// <summary>
        /// Calls the discovery manager again and reports only whether the returned task has
        /// completed; it never waits.
        /// </summary>
        private bool DiscoveryIsInitialized => InitializeDiscoveryAsync().IsCompleted;

        private Task InitializeDiscoveryAsync()
        {
            // Resolves the shared discovery manager from Host and asks it to make sure a first
            // discovery of "localhost" has run.
            return Host.GetSharedExportedValue<IDiscoveryManager>().EnsureFirstDiscoveryAsync("localhost");
        }

        /// <inheritdoc />
        public override void InitializeApplicationWindow(PlatformVisual rootWindow)
        {
            // The base window setup runs before the key bindings are added.
            base.InitializeApplicationWindow(rootWindow);

            if (rootWindow != null)
            {
                // Delete is bound to RemoveHardware at window level; CreateApplicationContent also
                // removes the designer's own Delete binding.
                rootWindow.AddInputBinding(new InputBinding(AdvancedCommands.RemoveHardware, new KeyGesture(Key.Delete)), Host);
                // Ctrl+T uses the command that PrePresentCommand captured, which matches the
                // shortcut PrePresentCommand shows for it.
                rootWindow.AddInputBinding(new InputBinding(_errorWindowCommand, new KeyGesture(Key.T, ModifierKeys.Control)), Host);
                rootWindow.AddInputBinding(new InputBinding(ToolbarCommands.RefreshCurrentSystem, new KeyGesture(Key.F5)), Host);
            }
            // The new project is requested even when rootWindow is null. The call is
            // fire-and-forget, so any failure does not stop window initialization.
            AsyncHelpers.IgnoreAwait(CreateNewProjectAsync(), nameof(InitializeApplicationWindow));
        }

        /// <summary>
        /// Creates a project through the shared document manager. When a new project is
        /// initialized, InitializeNewProject opens its live system document.
        /// </summary>
        private Task CreateNewProjectAsync()
        {
            var documentManager = Host.GetSharedExportedValue<IDocumentManager>();
            var projectCreateInfo = new ProjectCreateInfo(false, null, null);
            return documentManager.NewProjectAsync(projectCreateInfo);
        }

        /// <inheritdoc />
        public override void InitializeNewProject(Project project, ProjectCreateInfo projectCreateInfo)
        {
            // The base initialization runs before the live system document is opened for the
            // project.
            base.InitializeNewProject(project, projectCreateInfo);
            AsyncHelpers.IgnoreAwait(OpenLiveSystemDocumentAsync(project), nameof(InitializeNewProject));
        }

        /// <inheritdoc />
        public override PlatformImage ApplicationIcon => ResourceHelpers.LoadImage(typeof(HardwareConfigurationApplicationFeatureSet), "Resources/HardwareConfigUtility.ico");

        /// <inheritdoc />
        public override void InitializeEditSiteForProject(DocumentEditSite editSite, Project project)
        {
            //make configuration pane window tab visible if the window is ready to show
            if (editSite.DockSite.ActualWidth > 0)
            {
                // Runs only when the dock site already has a positive actual width; at zero width
                // the configuration pane is left as it is.
                UpdateConfigurationPaneWindow(editSite);
            }
        }

        private static void UpdateConfigurationPaneWindow(DocumentEditSite editSite)
        {
            // The configuration pane tool window is looked up by id, and the DockableWindow
            // hosting it is found as the parent of its framework element.
            var configurationPaneWindow = (DockableWindow)editSite.FindToolWindow(SelectionConfigurationPaneWindowType.WindowId).AsFrameworkElement.Parent;
            configurationPaneWindow.ShowWindowTabBarWhileDocked = false; //use the header with collapse button
            configurationPaneWindow.Visibility = Visibility.Visible; //should always visible
            configurationPaneWindow.AllowCollapse = false;
        }

        /// <summary>
        /// Queues a named UI activity that finds or creates the project's live system envoy and
        /// opens it for editing.
        /// </summary>
        private Task OpenLiveSystemDocumentAsync(Project project)
        {
            return Host.GetSharedExportedValue<IScheduledActivityManager>().RunUIActivityAsync("Open Live System Document", () =>
            {
                var systemDiagram = (LiveSystemDocument)project.FindOrCreateLiveSystemEnvoy().EditDocument();
                // Both conditions check for Windows, so the custom overlay help is attached only
                // there.
                if (SupportsInProductFeedback && PlatformSupportsNiMax)
                {
                    systemDiagram.CustomOverlayHelpContent = OverlayHelpContents;
                }
            });
        }

        /// <inheritdoc />
        public override ResourceDictionary GetApplicationResources()
        {
            // Built once and cached. In WPF, when keys repeat, later merged dictionaries win, so
            // theme resources override launcher control resources.
            if (_applicationResources == null)
            {
                _applicationResources = new ResourceDictionary();
                _applicationResources.MergedDictionaries.Add(new DefaultLauncherControls());
                _applicationResources.MergedDictionaries.Add(Theme.GetThemeResources());
            }
            return _applicationResources;
        }

        /// <inheritdoc />
        public override IEnumerable<string> CommandIdsToRemove
        {
            get
            {
                // The list is built on the first read only, so feature toggles and the platform
                // check are read once and later reads return the same list.
                if(_commandIdsToRemove==null)
                {
                    InitializeCommandIdsToRemove();
                }
                return _commandIdsToRemove;
            }
        }

        /// <summary>
        /// Gets the client key that HardwareConfigurationUtility uses to connect to the product services.
        /// </summary>
        public string RoutingServiceClientKey => "YOUR_ROUTING_SERVICE_CLIENT_KEY";

        /// <inheritdoc />
        public override IEnumerable<ComponentLocation> ComponentPaths
        {
            // Each read builds a new location and appends it to the base paths.
            get
            {
                // Load parts in the Addons folder next to the executable.
                var location = new ComponentLocation(
                    ComponentLocationSettings.BuildLocationSettings(
                        GetType().Assembly,
                        @"Addons",
                        true,
                        false));
                // Distinct keeps the result free of repeated entries.
                return base.ComponentPaths.Append(location).Distinct();
            }
        }

        private void InitializeCommandIdsToRemove()
        {
            // The list starts with two fixed ids; the helpers below append toolbar, menu,
            // miscellaneous and right rail ids in that order.
            _commandIdsToRemove = new List<string>
            {
                "{9801AC19-C5F5-415A-9734-B8BF2483B1A5}",
                "UpperRightSearchBox"
            };
            AddDocumentToolBarCommandIdsToRemove();
            AddMenuCommandIdsToRemove();
            AddMiscellaneousCommandIdsToRemove();
            AddRightRailCommandIdsToRemove();
        }

        /// <summary>
        /// Appends document toolbar ids. Some are always removed; the export group and the
        /// view-switching commands depend on feature toggles read at this moment.
        /// </summary>
        private void AddDocumentToolBarCommandIdsToRemove()
        {
            _commandIdsToRemove.Add(DocumentCommands.CleanupDiagram.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.ControlLayoutGroupCommand.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.Zoom.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.AnnotationsGroupCommand.UniqueId);

            // The export group toolbar entry is dropped unless the export/import buttons toggle is
            // on.
            if (!HardwareConfigurationFeatureToggles.IsShowExportImportButtonsEnabled)
            {
                _commandIdsToRemove.Add(ToolbarCommands.ExportGroup.UniqueId);
            }

            // With the design view toggle off, the editor-switch, view-switch and find-in-table
            // commands are removed, matching the design view exports rejected in FilterExport.
            if (!HardwareConfigurationFeatureToggles.IsShowDesignViewEnabled)
            {
                _commandIdsToRemove.Add(DocumentCommands.SwitchEditor.UniqueId);
                _commandIdsToRemove.Add(ToolbarCommands.SwitchSystemDesignerView.UniqueId);
                _commandIdsToRemove.Add(CommonContextMenuCommands.FindInTable.UniqueId);
            }
        }

        /// <summary>
        ///  Commands associated with the Menu are removed based on Multi-tiered development strategy.
        /// </summary>
        private void AddMenuCommandIdsToRemove()
        {
            // File menu entries come first, then the Edit and View groups marked below.
            _commandIdsToRemove.Add(MenuPathCommands.FileNewMenu.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.AddFileToProject.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.CloseActiveDocumentWindow.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.CloseAllDocuments.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.CloseProject.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.SaveProject.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.ForceSaveAll.UniqueId);
            _commandIdsToRemove.Add(MenuPathCommands.FileRenameMenu.UniqueId);
            // The import data menu command is cast to RelayCommandEx to read its UniqueId.
            _commandIdsToRemove.Add(((RelayCommandEx)DocumentCustomCommandContentProvider.ImportDataMenuCommand).UniqueId);
            _commandIdsToRemove.Add(ShellCommands.Print.UniqueId);

            //Edit Menu
            _commandIdsToRemove.Add(DocumentCommands.Copy.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.Cut.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.Delete.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.Paste.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.Redo.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.SelectAll.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.Undo.UniqueId);
            _commandIdsToRemove.Add(FindReplaceCommands.FindInFileCommand.UniqueId);
            _commandIdsToRemove.Add(FindReplaceCommands.FindInProjectCommand.UniqueId);

            //View Menu
            _commandIdsToRemove.Add(ShellCommands.ShowLauncherCommand.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.ShowNavigation.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.ShowOrHideDockedPalette.UniqueId);
            _commandIdsToRemove.Add(MenuPathCommands.ViewWorkspaceMenu.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.HideOrShowPanes.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.ResetWorkspace.UniqueId);

            // On any platform other than Windows the feedback help menu entry is also removed.
            if (!SupportsInProductFeedback)
                _commandIdsToRemove.Add(ShellCommands.UserFeedbackHelpMenu.UniqueId);
        }

        /// <summary>
        /// Commands that Toolbar does not use based on Multi-tiered development strategy.
        /// Commands below might be used by Menus but menu commands: A/B/C do not use TB
        /// </summary>
        private void AddMiscellaneousCommandIdsToRemove()
        {
            //File menu commands
            _commandIdsToRemove.Add(ShellCommands.CloseActiveDocumentWindow.UniqueId);
            // Some ids here, such as CloseProject and Print, are also added by
            // AddMenuCommandIdsToRemove.
            _commandIdsToRemove.Add(ShellCommands.SaveAll.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.OpenProject.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.NewProject.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.CloseProject.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.NewDocument.UniqueId);
            _commandIdsToRemove.Add(ShellCommands.Print.UniqueId);

            //Other Menu commands
            _commandIdsToRemove.Add(DocumentCommands.EditIconCommand.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.EditIconTemplateCommand.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.SaveDocument.UniqueId);
            _commandIdsToRemove.Add(DocumentCommands.ShowGridlines.UniqueId);

            // On any platform other than Windows the feedback button command is also removed.
            if (!SupportsInProductFeedback)
                _commandIdsToRemove.Add(ShellCommands.UserFeedbackButtonCommand.UniqueId);

        }

        /// <summary>
        /// Removes the configuration pane header group command from the right rail.
        /// </summary>
        private void AddRightRailCommandIdsToRemove()
        {
            _commandIdsToRemove.Add(ConfigurationPaneCommands.HeaderGroupCommand.UniqueId);
        }

        /// <summary>
        /// True only on Windows. It controls the feedback commands and the overlay help.
        /// </summary>
        private static bool SupportsInProductFeedback =>
            OSInformation.OSType == OSType.Windows;
        /// <summary>
        /// Same Windows check, used with SupportsInProductFeedback before the overlay help content
        /// is attached.
        /// </summary>
        private static bool PlatformSupportsNiMax =>
            OSInformation.OSType == OSType.Windows;

        /// <inheritdoc />
        public virtual UsageDataLoggingMechanism UsageDataLoggingMechanism => UsageDataLoggingMechanism.None;

        /// <inheritdoc />
        public virtual bool SupportsLicenseCompliance => OSInformation.OSType == OSType.Windows;

        /// <inheritdoc />
        public virtual bool SupportsUserFeedback => OSInformation.OSType == OSType.Windows;

        /// <inheritdoc />
        public virtual string LicenseComplianceClientName => ApplicationNameIdentifier;

        /// <inheritdoc />
        public override FilterResult FilterExport(System.ComponentModel.Composition.Primitives.ComposablePartDefinition part, string exportIdentifier)
        {
            // Rejects an export only when its identifier is in the table and the predicate returns
            // true at this moment. For example, a design view export with the design view toggle
            // on gets false, so the base class decides.
            if (_exportIdentifierFilters.TryGetValue(exportIdentifier, out var filterFunction) && filterFunction())
            {
                return FilterResult.Reject;
            }
            return base.FilterExport(part, exportIdentifier);
        }

        /// <inheritdoc />
        public override bool AllowToolWindow(IToolWindowTypeInfo toolWindowInfo)
        {
            // Only the two tool window ids below are allowed; every other tool window is refused.
            var toolWindowUniqueId = toolWindowInfo.UniqueID;
            return toolWindowUniqueId == "{668F5CEE-765E-4A0A-B915-AB1ED88CDF68}" || toolWindowUniqueId == "{72562866-AA95-49b2-BE38-4C78FE7C2B1A}";
        }

        /// <inheritdoc />
        public override void CreateApplicationContent(ICommandPresentationContext context)
        {
            // Base content is created before the designer's Delete binding is removed and the
            // application's menu entries are added.
            base.CreateApplicationContent(context);

            // Removing the document Delete binding from the designer tool leaves Delete bound to
            // RemoveHardware in the bindings this class sets up.
            RemoveDocumentDeleteCommandFromInputBindings(context.GetEditSite().EditControl);

            // The technical support report goes in the File menu. The nearby weights 0.790 to
            // 0.796 give it and the optional entries below a fixed relative order.
            context.Add(new ShellCommandInstance(TroubleshootingCommands.TechnicalSupportReport)
            {
                MenuParent = MenuPathCommands.FileMenu,
                Weight = 0.790,
                LabelTitle = LocalizedStrings.TechnicalSupportReportLabel
            });

            // The entries below are added only when their system diagram feature toggles are on.
            if (SystemDiagramFeatureToggles.IsTechnicalSupportFileViewEnabled)
            {
                context.Add(new ShellCommandInstance(NationalInstruments.Remote.SystemDiagram.Design.ToolsMenuCommands.ViewTechnicalSupportReport)
                {
                    MenuParent = MenuPathCommands.FileMenu,
                    Weight = 0.791
                });
            }

            if (SystemDiagramFeatureToggles.IsExportImportHardwareConfigurationEnabled)
            {
                context.Add(new ShellCommandInstance(AdvancedCommands.ExportConfiguration)
                {
                    MenuParent = MenuPathCommands.FileMenu,
                    Weight = 0.795,
                    SmallImageSource = null
                });

                context.Add(new ShellCommandInstance(AdvancedCommands.ImportConfiguration)
                {
                    MenuParent = MenuPathCommands.FileMenu,
                    Weight = 0.796,
                    SmallImageSource = null,
                });
            }

            context.Add(new ShellCommandInstance(CommonContextMenuCommands.ShowAddHardwareDialog)
            {
                MenuParent = MenuPathCommands.EditMenu,
                Weight = 0.1
            });

            // The Delete shortcut shown in the Edit menu matches the window-level Delete binding
            // to RemoveHardware.
            context.Add(new ShellCommandInstance(AdvancedCommands.RemoveHardware)
            {
                MenuParent = MenuPathCommands.EditMenu,
                Shortcut = new ShellKeyGesture(Key.Delete),
                SmallImageSource = null,
                Weight = 0.11
            });

            context.Add(new ShellCommandInstance(ToolbarCommands.RefreshCurrentSystem)
            {
                MenuParent = MenuPathCommands.ViewMenu,
                Shortcut = new ShellKeyGesture(Key.F5)
            });

            context.Add(new ShellCommandInstance(AdvancedCommands.IviConfigurationToolsMenuCommand)
            {
                MenuParent = MenuPathCommands.ToolsMenu,
                Weight = 0.1
            });

            context.Add(new ShellCommandInstance(AdvancedCommands.IOTraceToolsMenuCommand)
            {
                MenuParent = MenuPathCommands.ToolsMenu,
                Weight = 0.11
            });

            context.Add(new ShellCommandInstance(HardwareConfigurationCommands.ResetConfigurationData)
            {
                MenuParent = MenuPathCommands.ToolsMenu,
                Weight = 0.12
            });

            // The serial port recovery entry is added only on Windows.
            if (OSInformation.OSType == OSType.Windows)
            {
                context.Add(new ShellCommandInstance(SerialCommands.RecoverPortsCommand)
                {
                    MenuParent = MenuPathCommands.ToolsMenu,
                    Weight = 0.13
                });
            }
        }

        #region Menu Options
        /// <inheritdoc />
        public override ICommandEx PrePresentCommand(ICommandEx command)
        {
            // Only the message window help command is changed. It is stored for the Ctrl+T window
            // binding and wrapped so the menu shows Ctrl+T; every other command goes to the base
            // class.
            if (command.UniqueId == MessageWindowHelpers.SourceFileMessageControlTypeHelpId)
            {
                _errorWindowCommand = command;
                return new ShellCommandInstance(command) {Shortcut = new ShellKeyGesture(Key.T, PlatformModifierKeys.Control)};
            }

            return base.PrePresentCommand(command);
        }

        /// <summary>
        /// Does nothing when editControl is null. Otherwise it treats the control as a
        /// SplitEditControl and works on the selection tool of its active editor's designer.
        /// </summary>
        private static void RemoveDocumentDeleteCommandFromInputBindings(DocumentEditControl editControl)
        {
            if (editControl != null)
            {
                // Walks from the split control to the active editor's designer view model, gets
                // its selection tool view model, and takes the underlying DesignerTool.
                DesignerTool splitEditControlTool = (DesignerTool)((DesignerToolViewModel)SelectionToolViewModel.GetSelectionTool(((SplitEditControl)editControl).ActiveEditControl.Designer.ViewModel)).Tool;
                // Finds the first input binding whose command CommandHelpers.AreEqual matches with
                // DocumentCommands.Delete; only that first match is removed.
                var deleteInputBinding = splitEditControlTool.InputBindings.Cast<InputBinding>().FirstOrDefault(x => CommandHelpers.AreEqual(x.Command, DocumentCommands.Delete));

                if (deleteInputBinding != null)
                {
                    splitEditControlTool.InputBindings.Remove(deleteInputBinding);
                }
            }
        }

        /// <inheritdoc />
        public override DockingRules GetCustomDockingRules(DockSituation dockSituation, System.Windows.Controls.Dock dock, IToolWindowTypeInfo toolWindowTypeInfo)
        {
            // Rules are given only for windows docked at the bottom of the document. They allow
            // bottom docking, merging and double-click toggling, and forbid tabbing, floating and
            // the other sides.
            if (dockSituation == DockSituation.Document && dock == System.Windows.Controls.Dock.Bottom)
            {
                return new DockingRules
                {
                    AllowTab = false,
                    AllowFloat = false,
                    AllowDoubleClickToggle = true,
                    AllowDockBottom = true,
                    AllowDockRight = false,
                    AllowDockLeft = false,
                    AllowDockTop = false,
                    AllowMerge = true
                };
            }

            // Null for every other situation and side, so this class adds no rules there.
            return null;
        }
        #endregion

        /// <inheritdoc />
        public override IEnumerable<string> AvailableLanguages
        {
            get
            {
                // Installed cultures are the starting set; only those that match one of
                // SupportedCultureNames are returned.
                var availableCultures = LocalizationHelpers.GetAvailableCultures();
                var languagesFilter = from name in SupportedCultureNames select new System.Globalization.CultureInfo(name);
                // A culture is kept when FindClosestMatchingCulture, run against the six supported
                // cultures, gives a non-negative result; its Name is returned.
                return from c in availableCultures
                       where LocalizationHelpers.FindClosestMatchingCulture(languagesFilter, c) >= 0
                       select c.Name;
            }
        }
    }
}
