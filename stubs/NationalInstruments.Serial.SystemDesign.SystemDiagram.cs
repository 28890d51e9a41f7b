// Stand-in for the platform host: NationalInstruments.Serial.SystemDesign.SystemDiagram, the serial port commands.
using NationalInstruments.Core;

namespace NationalInstruments.Serial.SystemDesign.SystemDiagram
{
    /// <summary>The serial port commands: each command is named by its field.</summary>
    public static class SerialCommands
    {
        public static readonly RelayCommandEx RecoverPortsCommand = new RelayCommandEx(nameof(RecoverPortsCommand));
    }
}
