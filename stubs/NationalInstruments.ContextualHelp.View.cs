// Stand-in for the platform host: NationalInstruments.ContextualHelp.View, the overlay help of documents.
namespace NationalInstruments.ContextualHelp.View
{
    /// <summary>The visuals that overlay help can describe.</summary>
    public enum OverlayHelpProviderVisualId
    {
        /// <summary>The welcome mat of an empty document.</summary>
        WelcomeMat,

        /// <summary>The feedback button.</summary>
        HardwareConfigurationFeedbackButton,

        /// <summary>The constellation tab.</summary>
        HardwareConfigurationConstellationTab,

        /// <summary>The design view.</summary>
        HardwareConfigurationDesignView
    }

    /// <summary>The overlay help of one visual of a document.</summary>
    public class DocumentOverlayHelpContent
    {
        /// <summary>Creates the help of a visual.</summary>
        public DocumentOverlayHelpContent(OverlayHelpProviderVisualId visualId, string helpId, string title, string text = null)
        {
        }

        /// <summary>Creates content that shows no help for the visual.</summary>
        public static DocumentOverlayHelpContent SuppressedOverlayHelpContent(OverlayHelpProviderVisualId visualId)
        {
            return new DocumentOverlayHelpContent(visualId, null, null);
        }
    }
}
