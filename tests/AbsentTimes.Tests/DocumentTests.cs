/*
 * Tests document registration, vacation-card storage and request attachments for one test company.
 * Documents registered under an item id are remapped to a permanent id and unregistered by file
 * name. Vacation cards and request documents are written below the company data path. The tests
 * expect the bytes on disk to differ from the source and the read-back to give the original
 * content. Each fact gets its own TestCompany object, because xUnit creates a new class instance
 * per test, and fetches Repository from the session kernel on each use.
 */
using System;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.Fehlzeiten.DocumentsTableGenerated;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Documents, the vacation card and request attachments.
    /// </summary>
    public class DocumentTests
    {
        /// <summary>
        /// A short ASCII text with a PDF header. Only its bytes matter: they must differ from the
        /// stored file and equal the read-back.
        /// </summary>
        private static readonly byte[] Pdf = Encoding.ASCII.GetBytes("%PDF-1.4 Urlaubskarte");
        private readonly TestCompany _company = new TestCompany("Company.sql");

        /// <summary>
        /// Looked up again on every access. The tests need the service to be registered, or the
        /// first call on it throws NullReferenceException.
        /// </summary>
        private IRepositoryTools Repository => _company.Session.Kernel.GetService<IRepositoryTools>();

        [Fact]
        public void RegisteredDocumentsAreMappedRetrievedAndUnregistered()
        {
            // Covers both entry points. The manager call gives an empty permanent id, and the
            // entity manager call gives permanent id P-9. Both use item id ITEM-1.
            _company.Manager<IAbsentTimesManager>().RegisterDocumentByItemId(@"F1\scan.pdf", string.Empty, "ITEM-1", "scan.pdf");
            var documents = _company.Manager<IUkdocumentEntityManager>();
            documents.AddDocument(@"F1\brief.pdf", "P-9", "ITEM-1", "brief.pdf");

            // The document with an empty permanent id is expected to be found under its item id.
            // Every stored FileName is the given path with ".crypted" appended.
            Assert.Equal(@"F1\scan.pdf.crypted", documents.RetrieveDocumentsFromPermanentId("ITEM-1").Single().FileName);
            Assert.Equal(@"F1\brief.pdf.crypted", documents.RetrieveDocumentsFromPermanentId("P-9").Single().FileName);

            // The count is 2 because mapping by item id also catches brief.pdf, which already had
            // permanent id P-9. Afterwards P-1 yields both documents.
            Assert.Equal(2, documents.RegisterDocumentsMapItemIdToPermanentId("ITEM-1", "P-1"));
            Assert.Equal(new[] { @"F1\brief.pdf.crypted", @"F1\scan.pdf.crypted" }, documents.RetrieveDocumentsFromPermanentId("P-1").Select(d => d.FileName).OrderBy(n => n));

            // Only the named file is dropped, so brief.pdf stays under P-1.
            documents.UnregisterDocument("P-1", "scan.pdf");
            Assert.Equal(@"F1\brief.pdf.crypted", documents.RetrieveDocumentsFromPermanentId("P-1").Single().FileName);
            // A null permanent id is refused, whereas the empty string at the start of this test
            // is accepted.
            Assert.Throws<ArgumentNullException>(() => documents.RegisterDocumentByItemId("x.pdf", null, "ITEM-2", "x.pdf"));
        }

        [Fact]
        public void VacationCardIsStoredEncryptedAndReadBack()
        {
            var source = Path.Combine(_company.Folder, "karte.pdf");
            File.WriteAllBytes(source, Pdf);

            // The arguments are company 1, employee 3 and year 2026, matching the F1, MA3 and
            // urlaubskarte_2026 segments of the expected path.
            Repository.UpdateUrlaubskarte(1, 3, 2026, source);

            // The card is stored as UL_KARTE.pdf, whatever the source file was called.
            var stored = Path.Combine(_company.DataPath, "service_repository", "F1", "MA3", "fehlzeiten", "urlaubskarte_2026", "UL_KARTE.pdf");
            Assert.NotEqual(Pdf, File.ReadAllBytes(stored));
            // The read-back is a string of the form "binary:<mime type>:<base64 of the original
            // bytes>", not the raw file.
            Assert.Equal("binary:application/pdf:" + Convert.ToBase64String(Pdf), Repository.GetUrlaubskarte(1, 3, 2026));
            Assert.Equal("UL_KARTE.pdf", Repository.GetFileInformationForUrlaubskarte(1, 3, 2026).FileName);
        }

        [Fact]
        public void VacationCardErrors()
        {
            // A missing source file does not make the update throw. It leaves the year without a
            // card.
            Repository.UpdateUrlaubskarte(1, 3, 2025, Path.Combine(_company.Folder, "fehlt.pdf"));

            Assert.Null(Repository.GetFileInformationForUrlaubskarte(1, 3, 2025));
            // With no card stored, the file information is null, but reading the card throws.
            Assert.Throws<FileNotFoundException>(() => Repository.GetUrlaubskarte(1, 3, 2025));
            // A path that climbs out of the repository with ".." segments is refused.
            Assert.Throws<SecurityException>(() => Repository.SpecificRepositoryPath(1, 3, Path.Combine("..", "..", "..", "geheim")));
        }

        [Fact]
        public void RequestDocumentIsStoredEncryptedAndListedWithTheRequest()
        {
            var service = new AbwesenheitsantragService();
            var request = service.CreateNewAbwesenheitsantrag(new SickNote());

            // The returned path is relative and has no ".crypted" suffix, while the file on disk
            // does.
            var path = Repository.SaveAntragsdokumentToDisk(1, request.Guid, "scan.pdf", Convert.ToBase64String(Pdf));

            var folder = Path.Combine(_company.DataPath, "service_repository", "F1", "fehlzeiten", "import", request.Guid);
            Assert.Equal(new[] { "scan.pdf.crypted" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            Assert.Equal(Path.Combine("fehlzeiten", "import", request.Guid, "scan.pdf"), path);
            Assert.Equal(Pdf, Repository.GetAntragsdokument(1, request.Guid, "scan.pdf"));
            // The saved document shows up in the request's attachment list under its plain name.
            Assert.Equal(new[] { "scan.pdf" }, service.GetAbwesenheitsantragByGuid(1, 3, request.Guid, false).AttachmentList);
            Assert.Equal(DateTime.Today, Repository.GetDirectoryContents(1, 0, Path.Combine("fehlzeiten", "import", request.Guid)).Single().CreatedAt.Date);
            // Content that is not valid base64 is rejected with FormatException.
            Assert.Throws<FormatException>(() => Repository.SaveAntragsdokumentToDisk(1, request.Guid, "kaputt.pdf", "kein base64!"));
        }

        /// <summary>
        /// Fixed request data for company 1 and employee 3, the same pair passed to
        /// GetAbwesenheitsantragByGuid above. It has no representation periods and no messages.
        /// </summary>
        private sealed class SickNote : IAbwesenheitsantragCreation
        {
            public int CompanyId => 1;

            public int EmployeeId => 3;

            public int? DeviatingEmployeeId => null;

            public int AbsenceTypeId => 220;

            public string HalfDay => string.Empty;

            public DateTime Begin => new DateTime(2027, 2, 1);

            public DateTime End => new DateTime(2027, 2, 2);

            public int? SuperiorId => 1;

            public string MessageForSuperior => null;

            public string MessageForHR => null;

            public System.Collections.Generic.IEnumerable<INewDateInfo> RepresentationPeriods => new INewDateInfo[0];
        }
    }
}
