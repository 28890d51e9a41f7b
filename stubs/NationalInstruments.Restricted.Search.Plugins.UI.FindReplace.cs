// Stand-in for the platform host: NationalInstruments.Restricted.Search.Plugins.UI.FindReplace, the find commands.
using NationalInstruments.Core;

namespace NationalInstruments.Restricted.Search.Plugins.UI.FindReplace
{
    /// <summary>The find commands: each command is named by its field.</summary>
    public static class FindReplaceCommands
    {
        public static readonly RelayCommandEx FindInFileCommand = new RelayCommandEx(nameof(FindInFileCommand));
        public static readonly RelayCommandEx FindInProjectCommand = new RelayCommandEx(nameof(FindInProjectCommand));
    }
}
