/*
 * Combines the business binding-list operations with IList access for documents.
 */
using System.Collections.Generic;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.Fehlzeiten.DocumentsTableGenerated
{
    public interface IDocumentCollection : IBusinessBindingList<IDocument>, IList<IDocument>
    {
    }
}
