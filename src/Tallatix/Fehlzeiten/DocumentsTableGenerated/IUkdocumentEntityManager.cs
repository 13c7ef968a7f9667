using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.Fehlzeiten.DocumentsTableGenerated
{
    public interface IUkdocumentEntityManager : IBusinessObjectManager
    {
        /// <summary>
        /// Registriert ein neues Dokument für die Mitarbeiter-Instanz
        /// Folgende neue Datenbankeinträge werden erzeugt bzw. gesetzt :
        /// - Eintrag in der Table Document
        /// </summary>
        void RegisterDocumentByItemId(string relativePath, string permanentId, string itemId, string userFileName);
        int RegisterDocumentsMapItemIdToPermanentId(string itemId, string permanentId);
        /// <summary>
        /// A single permanentId can return several documents, so callers must handle an empty or
        /// multi-item collection.
        /// </summary>
        DocumentCollection RetrieveDocumentsFromPermanentId(string permanentId);
        /// <summary>
        /// The fileName picks one document among those sharing the permanentId.
        /// </summary>
        void UnregisterDocument(string permanentId, string fileName);
        void AddDocument(string relativePath, string permanentId, string kennung, string fileName);
        IDocument CreateDocument();
    }
}
