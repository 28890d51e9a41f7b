// Stand-in for the platform host: NationalInstruments.Remote.SystemDiagram.Design, the remote system commands.
using NationalInstruments.Core;

namespace NationalInstruments.Remote.SystemDiagram.Design
{
    /// <summary>The Tools menu commands of remote systems: each command is named by its field.</summary>
    public static class ToolsMenuCommands
    {
        public static readonly RelayCommandEx ViewTechnicalSupportReport = new RelayCommandEx(nameof(ViewTechnicalSupportReport));
    }
}
