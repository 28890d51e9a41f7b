// Stand-in for the platform host: NationalInstruments.Shell.Launcher, the shell that runs an application's
// feature set and writes to the console what it built.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Input;
using NationalInstruments.Composition;
using NationalInstruments.Controls.Dock;
using NationalInstruments.Core;
using NationalInstruments.Design;
using NationalInstruments.PlatformFramework.Resources;
using NationalInstruments.SystemDiagram.Design;
using NationalInstruments.SystemManagement;

namespace NationalInstruments.Shell.Launcher
{
    /// <summary>Runs an application in the shell.</summary>
    public static class ShellApplication
    {
        private const double WindowWidth = 1024;

        private static readonly Type[] CommandCatalogs = { typeof(ShellCommands), typeof(MenuPathCommands), typeof(DocumentCommands) };

        private static readonly IToolWindowTypeInfo[] ToolWindowTypes =
        {
            new ToolWindowTypeInfo(SelectionConfigurationPaneWindowType.WindowId),
            new ToolWindowTypeInfo("{72562866-AA95-49b2-BE38-4C78FE7C2B1A}"),
            new ToolWindowTypeInfo("ProjectWindow"),
            new ToolWindowTypeInfo("PaletteWindow")
        };

        /// <summary>Starts the application that the startup information names, with the command-line arguments.</summary>
        public static void RunStandalone(StartupInfo startupInfo, string[] args)
        {
            var featureSet = startupInfo.CreateFeatureSet();
            var host = new CompositionHost();
            var documentManager = new DocumentManager(host, featureSet);
            host.AddSharedExportedValue<IDiscoveryManager>(new DiscoveryManager());
            host.AddSharedExportedValue<IDocumentManager>(documentManager);
            host.AddSharedExportedValue<IScheduledActivityManager>(new ScheduledActivityManager());
            host.AddSharedExportedValue<ISystemConfigurationManager>(new SystemConfigurationManager());
            featureSet.Host = host;

            foreach (var folder in featureSet.ComponentPaths.Select(location => location.Settings.Path).Where(Directory.Exists))
            {
                host.AddCatalog(new FilteredCatalog(new DirectoryCatalog(folder),
                    part => part.ExportDefinitions.All(e => featureSet.FilterExport(part, e.ContractName) == FilterResult.Accept)));
            }

            featureSet.InitializeApplication(new PlatformApplication());

            var removedIds = new HashSet<string>(featureSet.CommandIdsToRemove);
            var presented = CommandCatalogs
                .SelectMany(catalog => catalog.GetFields(BindingFlags.Public | BindingFlags.Static))
                .Select(field => (ICommandEx)field.GetValue(null))
                .Where(command => !removedIds.Contains(command.UniqueId))
                .Select(featureSet.PrePresentCommand)
                .ToList();

            var rootWindow = new PlatformVisual();
            featureSet.InitializeApplicationWindow(rootWindow);

            var editSite = new DocumentEditSite();
            var customDocking = new Dictionary<string, IEnumerable<Dock>>();
            foreach (var type in ToolWindowTypes.Where(featureSet.AllowToolWindow))
            {
                editSite.CreateToolWindow(type);
                customDocking[type.UniqueID] = Enum.GetValues(typeof(Dock)).Cast<Dock>()
                    .Where(dock => featureSet.GetCustomDockingRules(DockSituation.Document, dock, type) != null).ToList();
            }

            editSite.DockSite.ActualWidth = WindowWidth;
            featureSet.InitializeEditSiteForProject(editSite, documentManager.ActiveProject);
            var context = new CommandPresentationContext(editSite);
            featureSet.CreateApplicationContent(context);
            if (args.Length > 0)
            {
                featureSet.InitializeNewProjectFromCommandLine(documentManager.ActiveProject, new CommandLineArguments(args));
            }

            Console.WriteLine($"title: {string.Format(featureSet.ApplicationWindowTitleFormat, string.Empty, featureSet.ApplicationDisplayName, featureSet.VersionString)}");
            Console.WriteLine($"projects: support {featureSet.EnableProjectSupport}, single project {featureSet.SingleProjectOnly}, single document editor {featureSet.SingleDocumentEditor}");
            Console.WriteLine($"icon: {featureSet.ApplicationIcon?.Source}");
            Console.WriteLine($"commands: {presented.Count} presented; shortcuts: " + string.Join(", ",
                presented.OfType<ShellCommandInstance>().Where(c => c.Shortcut != null).Select(c => $"{c.Shortcut} {c.UniqueId}")));
            Console.WriteLine("key bindings: " + string.Join(", ", rootWindow.InputBindings.Select(binding =>
                $"{((KeyGesture)binding.Gesture).GetDisplayStringForCulture(CultureInfo.InvariantCulture)} {((ICommandEx)binding.Command).UniqueId}")));
            foreach (var menu in context.Commands.GroupBy(command => command.MenuParent.UniqueId))
            {
                Console.WriteLine($"menu {menu.Key}: " + string.Join(", ", menu.OrderBy(command => command.Weight)
                    .Select(command => $"{command.LabelTitle ?? command.UniqueId} {command.Weight} {command.Shortcut}".TrimEnd())));
            }
            Console.WriteLine("tool windows: " + string.Join(", ", customDocking.Select(entry =>
            {
                var window = (DockableWindow)editSite.FindToolWindow(entry.Key).AsFrameworkElement.Parent;
                return $"{entry.Key} ({window.Visibility}, tab bar {window.ShowWindowTabBarWhileDocked}, collapse {window.AllowCollapse}, custom docking {string.Join("/", entry.Value)})";
            })));
            Console.WriteLine($"client id: {featureSet.GetApplicationString(PlatformFrameworkResourceKey.ApplicationClientId)}");
            Console.WriteLine($"languages: {string.Join(", ", featureSet.AvailableLanguages)}");
        }
    }
}
