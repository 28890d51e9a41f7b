// Stand-in for the platform host: NationalInstruments.SourceModel.Envoys, the envoys that stand for documents.
using System;

namespace NationalInstruments.SourceModel.Envoys
{
    /// <summary>Stands for a document of a project and opens it once.</summary>
    public class Envoy
    {
        private readonly Func<object> _createDocument;
        private object _document;

        /// <summary>Creates an envoy whose document the given function creates.</summary>
        public Envoy(Func<object> createDocument)
        {
            _createDocument = createDocument;
        }

        /// <summary>Opens the document for editing, the same one each time.</summary>
        public object EditDocument() => _document ?? (_document = _createDocument());
    }
}
