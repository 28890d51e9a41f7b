// Stand-in for the platform host: NationalInstruments.DataManagement.Design, the data import commands.
using NationalInstruments.Core;

namespace NationalInstruments.DataManagement.Design
{
    /// <summary>Provides the commands of data documents: each command is named by its field.</summary>
    public static class DocumentCustomCommandContentProvider
    {
        public static readonly ICommandEx ImportDataMenuCommand = new RelayCommandEx(nameof(ImportDataMenuCommand));
    }
}
