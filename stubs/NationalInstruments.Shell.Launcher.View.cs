// Stand-in for the platform host: NationalInstruments.Shell.Launcher.View, the launcher's resources.
using System.Windows;

namespace NationalInstruments.Shell.Launcher.View
{
    /// <summary>The resources of the launcher's controls.</summary>
    public class DefaultLauncherControls : ResourceDictionary
    {
    }
}
