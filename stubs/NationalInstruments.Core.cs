// Stand-in for the platform host: NationalInstruments.Core, the members that the application calls.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO.Packaging;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using NationalInstruments.Composition;

[assembly: CLSCompliant(true)]

namespace NationalInstruments.Core
{
    /// <summary>A command that the shell knows by its unique id.</summary>
    public interface ICommandEx : ICommand
    {
        /// <summary>Gets the id that names the command across the shell.</summary>
        string UniqueId { get; }

        /// <summary>Gets the label that the shell shows for the command.</summary>
        string LabelTitle { get; }
    }

    /// <summary>A command that runs a handler with the shell's composition host as its parameter.</summary>
    public class RelayCommandEx : ICommandEx
    {
        private readonly Action<ICompositionHost> _execute;

        /// <summary>Creates a command with the given id and handler.</summary>
        public RelayCommandEx(string uniqueId, Action<ICompositionHost> execute = null)
        {
            UniqueId = uniqueId;
            _execute = execute;
        }

        /// <inheritdoc />
        public string UniqueId { get; }

        /// <inheritdoc />
        public string LabelTitle { get; set; }

        /// <inheritdoc />
        public event EventHandler CanExecuteChanged { add { } remove { } }

        /// <inheritdoc />
        public bool CanExecute(object parameter) => true;

        /// <inheritdoc />
        public void Execute(object parameter) => _execute?.Invoke(parameter as ICompositionHost);
    }

    /// <summary>Compares commands.</summary>
    public static class CommandHelpers
    {
        /// <summary>Whether the two are the same command or carry the same unique id.</summary>
        public static bool AreEqual(ICommand first, ICommand second)
        {
            return ReferenceEquals(first, second)
                || (first is ICommandEx firstEx && second is ICommandEx secondEx && firstEx.UniqueId == secondEx.UniqueId);
        }
    }

    /// <summary>Runs tasks that nobody awaits.</summary>
    public static class AsyncHelpers
    {
        /// <summary>Observes the task and traces its fault under the given name.</summary>
        public static void IgnoreAwait(Task task, string name)
        {
            task.ContinueWith(t => Trace.TraceError("{0} failed: {1}", name, t.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }
    }

    /// <summary>Kinds of operating system.</summary>
    public enum OSType
    {
        /// <summary>Windows.</summary>
        Windows,

        /// <summary>Any other system.</summary>
        Unix
    }

    /// <summary>Tells which operating system runs the application.</summary>
    public static class OSInformation
    {
        /// <summary>Gets the operating system.</summary>
        public static OSType OSType => Environment.OSVersion.Platform == PlatformID.Win32NT ? OSType.Windows : OSType.Unix;
    }

    /// <summary>Readiness of a feature behind a toggle.</summary>
    public enum CodeReadiness
    {
        /// <summary>Ready for release.</summary>
        Release,

        /// <summary>For debugging only.</summary>
        Debug
    }

    /// <summary>Modifier keys of a shell key gesture.</summary>
    [Flags]
    public enum PlatformModifierKeys
    {
        /// <summary>No modifier.</summary>
        None = 0,

        /// <summary>The Control key.</summary>
        Control = 2
    }

    /// <summary>An image that the platform shows, named by its pack URI.</summary>
    public class PlatformImage
    {
        /// <summary>Creates an image for the given URI.</summary>
        public PlatformImage(Uri source)
        {
            Source = source;
        }

        /// <summary>Gets the URI of the image.</summary>
        public Uri Source { get; }
    }

    /// <summary>Loads resources of an assembly.</summary>
    public static class ResourceHelpers
    {
        /// <summary>Gets the image at the given resource path of the type's assembly.</summary>
        public static PlatformImage LoadImage(Type type, string path)
        {
            // Reading the scheme registers the pack URI parser.
            var scheme = PackUriHelper.UriSchemePack;
            return new PlatformImage(new Uri($"{scheme}://application:,,,/{type.Assembly.GetName().Name};component/{path}"));
        }
    }

    /// <summary>A window or control of the platform that holds input bindings.</summary>
    public class PlatformVisual
    {
        /// <summary>Gets the input bindings of the visual.</summary>
        public IList<InputBinding> InputBindings { get; } = new List<InputBinding>();

        /// <summary>Adds an input binding that runs with the given host.</summary>
        public void AddInputBinding(InputBinding binding, ICompositionHost host)
        {
            binding.CommandParameter = host;
            InputBindings.Add(binding);
        }
    }

    /// <summary>Runs activities that touch the user interface.</summary>
    public interface IScheduledActivityManager
    {
        /// <summary>Runs the named activity on the user interface thread.</summary>
        Task RunUIActivityAsync(string name, Action action);
    }

    /// <summary>Runs activities on the calling thread, which the shell calls from its user interface thread.</summary>
    public class ScheduledActivityManager : IScheduledActivityManager
    {
        /// <inheritdoc />
        public Task RunUIActivityAsync(string name, Action action)
        {
            var activity = new Task(action);
            activity.RunSynchronously();
            return activity;
        }
    }

    /// <summary>Finds the cultures that the application can be shown in.</summary>
    public static class LocalizationHelpers
    {
        /// <summary>Gets the cultures installed on the machine.</summary>
        public static IEnumerable<CultureInfo> GetAvailableCultures() => CultureInfo.GetCultures(CultureTypes.InstalledWin32Cultures);

        /// <summary>Gets the index of the candidate that is the culture or one of its parents, else -1.</summary>
        public static int FindClosestMatchingCulture(IEnumerable<CultureInfo> candidates, CultureInfo culture)
        {
            var candidateList = candidates.ToList();
            for (var current = culture; !current.Equals(CultureInfo.InvariantCulture); current = current.Parent)
            {
                var index = candidateList.IndexOf(current);
                if (index >= 0)
                {
                    return index;
                }
            }
            return -1;
        }
    }
}
