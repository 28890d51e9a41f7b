// Stand-in for the platform host: NationalInstruments.Shell, the application feature set with the host's plain
// defaults, and the projects, edit site, tool windows and commands that the shell hands it.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Primitives;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using NationalInstruments.Composition;
using NationalInstruments.Controls.Dock;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.SourceModel.Envoys;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemDiagram.SourceModel;

namespace NationalInstruments.Shell
{
    /// <summary>What the shell needs to start an application.</summary>
    public abstract class StartupInfo
    {
        /// <summary>Creates the startup information of the named application.</summary>
        protected StartupInfo(string identifier)
        {
            Identifier = identifier;
        }

        /// <summary>Gets the application's identifier.</summary>
        public string Identifier { get; }

        /// <summary>Creates the application's feature set.</summary>
        public abstract ApplicationFeatureSet CreateFeatureSet();
    }

    /// <summary>Starts the application whose feature set is T.</summary>
    public class ApplicationStartupInfo<T> : StartupInfo where T : ApplicationFeatureSet
    {
        /// <summary>Creates the startup information of the named application.</summary>
        public ApplicationStartupInfo(string identifier) : base(identifier)
        {
        }

        /// <inheritdoc />
        public override ApplicationFeatureSet CreateFeatureSet() => (ApplicationFeatureSet)Activator.CreateInstance(typeof(T), this);
    }

    /// <summary>Defines an application of the shell; every member answers with the host's default.</summary>
    public class ApplicationFeatureSet
    {
        /// <summary>Creates the feature set of the application that the startup information names.</summary>
        public ApplicationFeatureSet(StartupInfo startupInfo)
        {
            StartupInfo = startupInfo;
        }

        /// <summary>Gets the startup information.</summary>
        public StartupInfo StartupInfo { get; }

        /// <summary>Gets or sets the shell's composition host.</summary>
        public ICompositionHost Host { get; set; }

        /// <summary>Gets the application's identifier.</summary>
        public string ApplicationNameIdentifier => StartupInfo.Identifier;

        /// <summary>Gets the informational version of the feature set's assembly.</summary>
        public string VersionString => GetType().Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? string.Empty;

        /// <summary>Gets whether the application shows projects.</summary>
        public virtual bool EnableProjectSupport => true;

        /// <summary>Gets whether one project at most is open.</summary>
        public virtual bool SingleProjectOnly => true;

        /// <summary>Gets whether one document at most is edited.</summary>
        public virtual bool SingleDocumentEditor => false;

        /// <summary>Gets the window title's format: {0} the project, {1} the application, {2} the version.</summary>
        public virtual string ApplicationWindowTitleFormat => "{0} - {1} {2}";

        /// <summary>Gets the application's name as shown.</summary>
        public virtual string ApplicationDisplayName => ApplicationNameIdentifier;

        /// <summary>Gets the application's icon.</summary>
        public virtual PlatformImage ApplicationIcon => null;

        /// <summary>Gets the ids of the shell's commands that the application does not offer.</summary>
        public virtual IEnumerable<string> CommandIdsToRemove => Enumerable.Empty<string>();

        /// <summary>Gets the folders whose parts are composed: the application's own folder.</summary>
        public virtual IEnumerable<ComponentLocation> ComponentPaths =>
            new[] { new ComponentLocation(ComponentLocationSettings.BuildLocationSettings(GetType().Assembly, string.Empty, false, true)) };

        /// <summary>Gets the names of the languages the application can be shown in.</summary>
        public virtual IEnumerable<string> AvailableLanguages => Enumerable.Empty<string>();

        /// <summary>Initializes the application: it takes the application's resources.</summary>
        public virtual void InitializeApplication(PlatformApplication app)
        {
            app.Resources = GetApplicationResources();
        }

        /// <summary>Gets the application's resources.</summary>
        public virtual ResourceDictionary GetApplicationResources() => new ResourceDictionary();

        /// <summary>Gets the application string of the identifier, null for an unknown one.</summary>
        public virtual string GetApplicationString(string identifier) => null;

        /// <summary>Initializes the root window.</summary>
        public virtual void InitializeApplicationWindow(PlatformVisual rootWindow)
        {
        }

        /// <summary>Initializes a new project.</summary>
        public virtual void InitializeNewProject(Project project, ProjectCreateInfo projectCreateInfo)
        {
        }

        /// <summary>Initializes a project from the command line.</summary>
        public virtual void InitializeNewProjectFromCommandLine(Project project, CommandLineArguments arguments)
        {
        }

        /// <summary>Initializes the edit site of a project.</summary>
        public virtual void InitializeEditSiteForProject(DocumentEditSite editSite, Project project)
        {
        }

        /// <summary>Creates the application's content: the designer tool's standard Delete binding.</summary>
        public virtual void CreateApplicationContent(ICommandPresentationContext context)
        {
            if (context.GetEditSite().EditControl is SplitEditControl editControl
                && SelectionToolViewModel.GetSelectionTool(editControl.ActiveEditControl.Designer.ViewModel) is DesignerToolViewModel selectionTool)
            {
                selectionTool.Tool.InputBindings.Add(new InputBinding(DocumentCommands.Delete, new KeyGesture(Key.Delete)));
            }
        }

        /// <summary>Gets the command that the shell presents for the given one.</summary>
        public virtual ICommandEx PrePresentCommand(ICommandEx command) => command;

        /// <summary>Tells whether an export is composed.</summary>
        public virtual FilterResult FilterExport(ComposablePartDefinition part, string exportIdentifier) => FilterResult.Accept;

        /// <summary>Tells whether a tool window of the type is created.</summary>
        public virtual bool AllowToolWindow(IToolWindowTypeInfo toolWindowInfo) => true;

        /// <summary>Gets the docking rules of a tool window, null for the standard ones.</summary>
        public virtual DockingRules GetCustomDockingRules(DockSituation dockSituation, Dock dock, IToolWindowTypeInfo toolWindowTypeInfo) => null;
    }

    /// <summary>The running application.</summary>
    public class PlatformApplication
    {
        /// <summary>Gets or sets the application's resources.</summary>
        public ResourceDictionary Resources { get; set; }
    }

    /// <summary>The resources of the shell's theme.</summary>
    public static class Theme
    {
        /// <summary>Gets the theme's resources.</summary>
        public static ResourceDictionary GetThemeResources() => new ResourceDictionary();
    }

    /// <summary>A folder whose parts are composed.</summary>
    public struct ComponentLocation
    {
        /// <summary>Creates the location.</summary>
        public ComponentLocation(ComponentLocationSettings settings)
        {
            Settings = settings;
        }

        /// <summary>Gets the settings of the location.</summary>
        public ComponentLocationSettings Settings { get; }
    }

    /// <summary>The folder of a component location.</summary>
    public struct ComponentLocationSettings
    {
        private ComponentLocationSettings(string path)
        {
            Path = path;
        }

        /// <summary>Gets the full path of the folder.</summary>
        public string Path { get; }

        /// <summary>Builds the settings of the folder beside the assembly; the plain shell searches no subfolders.</summary>
        public static ComponentLocationSettings BuildLocationSettings(Assembly assembly, string folder, bool searchSubfolders, bool required)
        {
            return new ComponentLocationSettings(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(assembly.Location), folder));
        }
    }

    /// <summary>A project of the shell.</summary>
    public class Project
    {
        private Envoy _liveSystemEnvoy;

        /// <summary>Creates a project on the host.</summary>
        public Project(ICompositionHost host)
        {
            Host = host;
        }

        /// <summary>Gets the composition host of the project.</summary>
        public ICompositionHost Host { get; }

        /// <summary>Gets the envoy of the project's live system, created once.</summary>
        public Envoy FindOrCreateLiveSystemEnvoy() => _liveSystemEnvoy ?? (_liveSystemEnvoy = new Envoy(() => new LiveSystemDocument()));
    }

    /// <summary>How a new project is created.</summary>
    public class ProjectCreateInfo
    {
        /// <summary>Creates the information.</summary>
        public ProjectCreateInfo(bool addToRecentProjects, string projectName, string projectFolder)
        {
        }
    }

    /// <summary>The arguments that the application was started with.</summary>
    public class CommandLineArguments
    {
        /// <summary>Creates the arguments.</summary>
        public CommandLineArguments(IEnumerable<string> arguments)
        {
            Arguments = arguments.ToList();
        }

        /// <summary>Gets the arguments.</summary>
        public IReadOnlyList<string> Arguments { get; }
    }

    /// <summary>Opens projects.</summary>
    public interface IDocumentManager
    {
        /// <summary>Creates a new project.</summary>
        Task NewProjectAsync(ProjectCreateInfo projectCreateInfo);
    }

    /// <summary>Creates projects on the shell's host and lets the feature set initialize them.</summary>
    public class DocumentManager : IDocumentManager
    {
        private readonly ICompositionHost _host;
        private readonly ApplicationFeatureSet _featureSet;

        /// <summary>Creates the manager.</summary>
        public DocumentManager(ICompositionHost host, ApplicationFeatureSet featureSet)
        {
            _host = host;
            _featureSet = featureSet;
        }

        /// <summary>Gets the project created last.</summary>
        public Project ActiveProject { get; private set; }

        /// <inheritdoc />
        public Task NewProjectAsync(ProjectCreateInfo projectCreateInfo)
        {
            ActiveProject = new Project(_host);
            _featureSet.InitializeNewProject(ActiveProject, projectCreateInfo);
            return Task.CompletedTask;
        }
    }

    /// <summary>A type of tool window.</summary>
    public interface IToolWindowTypeInfo
    {
        /// <summary>Gets the id of the type.</summary>
        string UniqueID { get; }
    }

    /// <summary>A type of tool window known by its id.</summary>
    public class ToolWindowTypeInfo : IToolWindowTypeInfo
    {
        /// <summary>Creates the type.</summary>
        public ToolWindowTypeInfo(string uniqueId)
        {
            UniqueID = uniqueId;
        }

        /// <inheritdoc />
        public string UniqueID { get; }
    }

    /// <summary>Decides which tool windows an application has and how they dock.</summary>
    public interface IToolWindowTypeLayoutBehavior
    {
        /// <summary>Tells whether a tool window of the type is created.</summary>
        bool AllowToolWindow(IToolWindowTypeInfo toolWindowInfo);

        /// <summary>Gets the docking rules of a tool window, null for the standard ones.</summary>
        DockingRules GetCustomDockingRules(DockSituation dockSituation, Dock dock, IToolWindowTypeInfo toolWindowTypeInfo);
    }

    /// <summary>A tool window whose content is hosted in a docked window.</summary>
    public class ToolWindow
    {
        /// <summary>Creates the tool window in a new docked window.</summary>
        public ToolWindow()
        {
            AsFrameworkElement = new ContentPresenter();
            new DockableWindow().Content = AsFrameworkElement;
        }

        /// <summary>Gets the content of the tool window.</summary>
        public FrameworkElement AsFrameworkElement { get; }
    }

    /// <summary>An editor of a document.</summary>
    public class DocumentEditControl
    {
        /// <summary>Gets the editor's designer.</summary>
        public Designer Designer { get; } = new Designer();
    }

    /// <summary>Where a project's documents are edited, with its tool windows.</summary>
    public class DocumentEditSite
    {
        private readonly Dictionary<string, ToolWindow> _toolWindows = new Dictionary<string, ToolWindow>();

        /// <summary>Gets the dock site.</summary>
        public DockSite DockSite { get; } = new DockSite();

        /// <summary>Gets the edit control.</summary>
        public DocumentEditControl EditControl { get; } = new SplitEditControl();

        /// <summary>Creates the tool window of the type.</summary>
        public ToolWindow CreateToolWindow(IToolWindowTypeInfo typeInfo) => _toolWindows[typeInfo.UniqueID] = new ToolWindow();

        /// <summary>Finds the tool window of the type id, null if none.</summary>
        public ToolWindow FindToolWindow(string id) => _toolWindows.TryGetValue(id, out var toolWindow) ? toolWindow : null;
    }

    /// <summary>Where an application adds its commands to the shell.</summary>
    public interface ICommandPresentationContext
    {
        /// <summary>Adds a command.</summary>
        void Add(ShellCommandInstance command);

        /// <summary>Gets the edit site.</summary>
        DocumentEditSite GetEditSite();
    }

    /// <summary>Keeps the commands that an application adds.</summary>
    public class CommandPresentationContext : ICommandPresentationContext
    {
        private readonly DocumentEditSite _editSite;

        /// <summary>Creates the context of the edit site.</summary>
        public CommandPresentationContext(DocumentEditSite editSite)
        {
            _editSite = editSite;
        }

        /// <summary>Gets the added commands.</summary>
        public IList<ShellCommandInstance> Commands { get; } = new List<ShellCommandInstance>();

        /// <inheritdoc />
        public void Add(ShellCommandInstance command) => Commands.Add(command);

        /// <inheritdoc />
        public DocumentEditSite GetEditSite() => _editSite;
    }

    /// <summary>A key gesture of a shell command.</summary>
    public class ShellKeyGesture
    {
        /// <summary>Creates the gesture.</summary>
        public ShellKeyGesture(Key key, PlatformModifierKeys modifiers = default)
        {
            Key = key;
            Modifiers = modifiers;
        }

        /// <summary>Gets the key.</summary>
        public Key Key { get; }

        /// <summary>Gets the modifiers.</summary>
        public PlatformModifierKeys Modifiers { get; }

        /// <inheritdoc />
        public override string ToString() => Modifiers == PlatformModifierKeys.None ? $"{Key}" : $"{Modifiers}+{Key}";
    }

    /// <summary>A command as the shell presents it: in a menu, with a weight, label and shortcut.</summary>
    public class ShellCommandInstance : ICommandEx
    {
        private readonly ICommandEx _command;
        private string _labelTitle;

        /// <summary>Presents the command.</summary>
        public ShellCommandInstance(ICommandEx command)
        {
            _command = command;
        }

        /// <inheritdoc />
        public string UniqueId => _command.UniqueId;

        /// <summary>Gets or sets the label, the command's own by default.</summary>
        public string LabelTitle
        {
            get => _labelTitle ?? _command.LabelTitle;
            set => _labelTitle = value;
        }

        /// <summary>Gets or sets the menu that holds the command.</summary>
        public ICommandEx MenuParent { get; set; }

        /// <summary>Gets or sets the place in the menu: lower comes first.</summary>
        public double Weight { get; set; }

        /// <summary>Gets or sets the small image.</summary>
        public PlatformImage SmallImageSource { get; set; }

        /// <summary>Gets or sets the shortcut.</summary>
        public ShellKeyGesture Shortcut { get; set; }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged
        {
            add => _command.CanExecuteChanged += value;
            remove => _command.CanExecuteChanged -= value;
        }

        /// <inheritdoc />
        public bool CanExecute(object parameter) => _command.CanExecute(parameter);

        /// <inheritdoc />
        public void Execute(object parameter) => _command.Execute(parameter);
    }

    /// <summary>The errors window.</summary>
    public static class MessageWindowHelpers
    {
        /// <summary>The id of the command that shows the errors window.</summary>
        public const string SourceFileMessageControlTypeHelpId = "SourceFileMessageControl";
    }

    /// <summary>The menus of the shell: each command is named by its field.</summary>
    public static class MenuPathCommands
    {
        public static readonly RelayCommandEx FileMenu = new RelayCommandEx(nameof(FileMenu));
        public static readonly RelayCommandEx EditMenu = new RelayCommandEx(nameof(EditMenu));
        public static readonly RelayCommandEx ViewMenu = new RelayCommandEx(nameof(ViewMenu));
        public static readonly RelayCommandEx ToolsMenu = new RelayCommandEx(nameof(ToolsMenu));
        public static readonly RelayCommandEx FileNewMenu = new RelayCommandEx(nameof(FileNewMenu));
        public static readonly RelayCommandEx FileRenameMenu = new RelayCommandEx(nameof(FileRenameMenu));
        public static readonly RelayCommandEx ViewWorkspaceMenu = new RelayCommandEx(nameof(ViewWorkspaceMenu));
    }

    /// <summary>The commands of the shell: each command is named by its field.</summary>
    public static class ShellCommands
    {
        public static readonly RelayCommandEx ShowErrorsWindow = new RelayCommandEx(MessageWindowHelpers.SourceFileMessageControlTypeHelpId);
        public static readonly RelayCommandEx AnnotationsGroupCommand = new RelayCommandEx(nameof(AnnotationsGroupCommand));
        public static readonly RelayCommandEx AddFileToProject = new RelayCommandEx(nameof(AddFileToProject));
        public static readonly RelayCommandEx CloseActiveDocumentWindow = new RelayCommandEx(nameof(CloseActiveDocumentWindow));
        public static readonly RelayCommandEx CloseAllDocuments = new RelayCommandEx(nameof(CloseAllDocuments));
        public static readonly RelayCommandEx CloseProject = new RelayCommandEx(nameof(CloseProject));
        public static readonly RelayCommandEx SaveProject = new RelayCommandEx(nameof(SaveProject));
        public static readonly RelayCommandEx ForceSaveAll = new RelayCommandEx(nameof(ForceSaveAll));
        public static readonly RelayCommandEx SaveAll = new RelayCommandEx(nameof(SaveAll));
        public static readonly RelayCommandEx Print = new RelayCommandEx(nameof(Print));
        public static readonly RelayCommandEx OpenProject = new RelayCommandEx(nameof(OpenProject));
        public static readonly RelayCommandEx NewProject = new RelayCommandEx(nameof(NewProject));
        public static readonly RelayCommandEx NewDocument = new RelayCommandEx(nameof(NewDocument));
        public static readonly RelayCommandEx ShowLauncherCommand = new RelayCommandEx(nameof(ShowLauncherCommand));
        public static readonly RelayCommandEx ShowNavigation = new RelayCommandEx(nameof(ShowNavigation));
        public static readonly RelayCommandEx HideOrShowPanes = new RelayCommandEx(nameof(HideOrShowPanes));
        public static readonly RelayCommandEx ResetWorkspace = new RelayCommandEx(nameof(ResetWorkspace));
        public static readonly RelayCommandEx UserFeedbackHelpMenu = new RelayCommandEx(nameof(UserFeedbackHelpMenu));
        public static readonly RelayCommandEx UserFeedbackButtonCommand = new RelayCommandEx(nameof(UserFeedbackButtonCommand));
    }
}
