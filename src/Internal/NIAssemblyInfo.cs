using NationalInstruments.Internal;

[assembly: System.CLSCompliant(true)]
[assembly: System.Runtime.InteropServices.Guid("201b3292-0fb9-421c-a000-d16217683b84")]

namespace NationalInstruments.Internal
{
    /// <summary>
    /// These are const values, so any assembly that reads them gets a copy at its own build time
    /// and keeps the old value until it is rebuilt.
    /// </summary>
    internal class NIAssemblyInfo
    {
        public const string Version = "9.0.0.0";

        public const string ReadableFileVersion = "9.10.0f685";

        public const string FileVersion = "9.10.0.49837";

        public const string ProductVersion = "2023 Q4";

        public const int FileBuildYear = 2023;
    }
}
