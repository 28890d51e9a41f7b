// Stand-in for the platform host: NationalInstruments.PlatformFramework.Resources, the platform's strings and keys.
namespace NationalInstruments.PlatformFramework.Resources
{
    /// <summary>The platform's strings.</summary>
    public static class LocalizedStrings
    {
        /// <summary>Gets the overlay help label of the feedback command.</summary>
        public static string ShellCommands_HelpFeedbackCommandHelpOverlayLabel => "Send feedback about this application";
    }

    /// <summary>The keys of the application strings that the shell asks for.</summary>
    public static class PlatformFrameworkResourceKey
    {
        /// <summary>The id that the application gives its client.</summary>
        public const string ApplicationClientId = nameof(ApplicationClientId);
    }
}
