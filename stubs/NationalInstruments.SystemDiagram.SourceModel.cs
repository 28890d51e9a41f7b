// Stand-in for the platform host: NationalInstruments.SystemDiagram.SourceModel, the live system document.
using System.Collections.Generic;
using NationalInstruments.ContextualHelp.View;

namespace NationalInstruments.SystemDiagram.SourceModel
{
    /// <summary>The document that shows the live system.</summary>
    public class LiveSystemDocument
    {
        /// <summary>Gets or sets the overlay help that the document shows instead of its own.</summary>
        public IEnumerable<DocumentOverlayHelpContent> CustomOverlayHelpContent { get; set; }
    }
}
