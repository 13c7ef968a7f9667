/*
 * Defines the editable business object contract for one stored document: its numeric key, an
 * optional employee link, identifying strings, file name and path, and who created or last changed
 * it and when. Each member is a read-write property, so implementations must let callers set every
 * value, including the key.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.Fehlzeiten.DocumentsTableGenerated
{
    [SuppressMessage("Microsoft.Naming", "CA1710:IdentifiersShouldHaveCorrectSuffix")]
    public interface IDocument : IEditableBusinessObject
    {
        int DocumentId
        {
            get;
            set;
        }
        /// <summary>
        /// Nullable, so a document can exist without an employee assigned.
        /// </summary>
        int? MitarbeiterId
        {
            get;
            set;
        }
        string Kennung
        {
            get;
            set;
        }
        string PermanentId
        {
            get;
            set;
        }
        string FileName
        {
            get;
            set;
        }
        string FilePath
        {
            get;
            set;
        }
        /// <summary>
        /// These attributes only silence naming analysis warnings; renaming the members they cover
        /// would break every implementer.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1709:IdentifiersShouldBeCasedCorrectly", MessageId = "Da")]
        DateTime? DaCreated
        {
            get;
            set;
        }
        string CreatedBy
        {
            get;
            set;
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Dat")]
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Chcnged")]
        DateTime? DatChcnged
        {
            get;
            set;
        }
        [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Changedby")]
        string Changedby
        {
            get;
            set;
        }
    }
}
