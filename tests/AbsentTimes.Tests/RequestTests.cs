/*
 * Drives the absence-request service over a fresh database and a temporary data folder: creating,
 * reading, approving, rejecting, cancelling, updating the status and deleting. Requests live as
 * files in a repository below the data path, with one copy in the employee's inbox and one in the
 * superior's, plus an XML import file per event. The helpers build these paths and decrypt stored
 * text with the session's encrypter. Creation supplies a default request from employee 3 to
 * superior 1, and Decision serves as input for both approval and cancellation.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Absence requests: Clara asks her superior Anna, with Bernd as deputy;
    /// Dieter is a second superior.
    /// </summary>
    public class RequestTests
    {
        private readonly TestCompany _company = new TestCompany("Company.sql");
        private readonly AbwesenheitsantragService _service;

        public RequestTests()
        {
            // The constructor body runs after the field initializer, so the database, session and
            // data folder already exist when the service is created.
            _service = new AbwesenheitsantragService();
        }

        private sealed class Deputy : INewDateInfo
        {
            public DateTime Begin { get; set; }

            public DateTime End { get; set; }

            public long RepId { get; set; }
        }

        /// <summary>
        /// The defaults describe a complete request. Tests override single properties with an
        /// object initializer, for example AbsenceTypeId 220 for a request with a different flow.
        /// </summary>
        private sealed class Creation : IAbwesenheitsantragCreation
        {
            public int CompanyId { get; set; } = 1;

            public int EmployeeId { get; set; } = 3;

            public int? DeviatingEmployeeId { get; set; }

            public int AbsenceTypeId { get; set; } = 100;

            public string HalfDay { get; set; } = string.Empty;

            public DateTime Begin { get; set; } = new DateTime(2027, 1, 4);

            public DateTime End { get; set; } = new DateTime(2027, 1, 8);

            public int? SuperiorId { get; set; } = 1;

            public string MessageForSuperior { get; set; } = "Winterurlaub";

            public string MessageForHR { get; set; } = "Bitte Resturlaub prüfen";

            public IEnumerable<INewDateInfo> RepresentationPeriods { get; set; } =
                new[] { new Deputy { Begin = new DateTime(2027, 1, 4), End = new DateTime(2027, 1, 6), RepId = 2 } };
        }

        /// <summary>
        /// For approval, EmployeeId is the deciding superior and IsApproved the outcome. For
        /// cancellation, EmployeeId is the requester and SuperiorId the superior who receives the
        /// cancellation.
        /// </summary>
        private sealed class Decision : IAbwesenheitsantragApproval, IAbwesenheitsantragCancellation
        {
            public int CompanyId { get; set; } = 1;

            public int EmployeeId { get; set; }

            public string Guid { get; set; }

            public bool IsApproved { get; set; }

            public string Comment { get; set; }

            public int SuperiorId { get; set; }
        }

        private string Repository(string path)
        {
            // Paths are written with backslashes and converted to the platform separator, so the
            // same literals work on any OS.
            return Path.Combine(_company.DataPath, "service_repository", path.Replace('\\', Path.DirectorySeparatorChar));
        }

        private string Decrypted(string path)
        {
            // Files on disk hold encrypted text, which is decrypted with the text-encrypter
            // service taken from the session kernel.
            return _company.Session.Kernel.GetService<ITextEncrypter>().DecryptText(File.ReadAllText(path));
        }

        private XElement ImportFile(string prefix, Guid antragId)
        {
            // Import files are named by prefix and request id, e.g. UAntrag_ID{id}.xml; the
            // decrypted text is turned into UTF-8 bytes and parsed as XML.
            var bytes = Encoding.UTF8.GetBytes(Decrypted(Repository($"F1\\fehlzeiten\\import\\{prefix}_ID{antragId}.xml")));
            return XDocument.Load(new MemoryStream(bytes)).Root;
        }

        [Fact]
        public void CreatedRequestIsWrittenToBothInboxesAndAnImportFile()
        {
            var created = _service.CreateNewAbwesenheitsantrag(new Creation());

            // Both copies are named after the request Guid with a .v1 extension: the employee's
            // under MA3, the superior's under MA1, each in its own inbox folder.
            var employeeCopy = Repository($"F1\\MA3\\inbox\\central\\startseite\\{created.Guid}.v1");
            var superiorCopy = Repository($"F1\\MA1\\inbox\\absence\\antraegebearbeiten\\{created.Guid}.v1");
            // The raw file must not contain the type name while its decrypted text does, which
            // shows the copy is stored encrypted.
            Assert.DoesNotContain("Urlaub", File.ReadAllText(employeeCopy));
            Assert.Contains("Urlaub", Decrypted(employeeCopy));
            Assert.True(File.Exists(superiorCopy));
            var importFile = ImportFile("UAntrag", created.ContentAsItem.AntragId);
            Assert.Equal("Schulz", importFile.Element("EmployeeNachname").Value);
            Assert.Equal("P003", importFile.Element("Personalnummer").Value);
            Assert.Equal("Maier, Bernd", importFile.Descendants("RepName").Single().Value);

            var item = created.ContentAsItem;
            Assert.Equal("Urlaub", item.AbsenceType);
            Assert.Equal("Schulz, Clara", item.EmployeeName);
            Assert.Equal("Berger, Anna", item.SuperiorName);
            Assert.Equal(new DateTime(2027, 1, 4), item.Begin);
            Assert.Equal("Maier, Bernd", item.DeputyList.Single().RepName);
            Assert.Equal("beantragt", item.Status);
        }

        [Fact]
        public void SickNoteGoesToTheEmployeeOnlyAndEmptyMessagesBecomeNone()
        {
            // A whitespace-only message counts as empty and becomes the '- keine -' placeholder.
            // No deputy periods yield a single placeholder deputy. Type 220 gives the status
            // gemeldet and writes no superior copy.
            var created = _service.CreateNewAbwesenheitsantrag(new Creation { AbsenceTypeId = 220, MessageForSuperior = " ", RepresentationPeriods = new INewDateInfo[0] });

            Assert.Equal("- keine -", created.ContentAsItem.Comments);
            Assert.Equal("- keine -", created.ContentAsItem.DeputyList.Single().RepName);
            Assert.Equal("gemeldet", created.ContentAsItem.Status);
            Assert.False(File.Exists(Repository($"F1\\MA1\\inbox\\absence\\antraegebearbeiten\\{created.Guid}.v1")));
            Assert.True(_service.DoesAbwesenheitsantragExistForEmployee(1, 3, created.Guid));
        }

        [Fact]
        public void RequestsAreReadByEmployeeAndApproverWithoutTheHrComment()
        {
            var created = _service.CreateNewAbwesenheitsantrag(new Creation());

            // The boolean selects the approver's side: the employee's copy keeps the HR message in
            // Comments2, while the superior's copy has it blank.
            Assert.Equal("Bitte Resturlaub prüfen", _service.GetAbwesenheitsantraege(1, 3, false).Single().ContentAsItem.Comments2);
            var forApprover = _service.GetAbwesenheitsantraege(1, 1, true).Single();
            Assert.Equal(created.Guid, forApprover.Guid);
            Assert.Equal(string.Empty, forApprover.ContentAsItem.Comments2);
            Assert.Equal("Winterurlaub", _service.GetAbwesenheitsantragByGuid(1, 3, created.Guid, false).ContentAsItem.Comments);

            Assert.True(_service.DoesAbwesenheitsantragExistForEmployee(1, 1, created.Guid));
            // An unknown Guid, or one with a path prefix, is reported as absent; the getter
            // instead throws ArgumentException for a value containing a slash and
            // FileNotFoundException for an unknown Guid.
            Assert.False(_service.DoesAbwesenheitsantragExistForEmployee(1, 3, Guid.NewGuid().ToString()));
            Assert.False(_service.DoesAbwesenheitsantragExistForEmployee(1, 3, "../" + created.Guid));
            Assert.Throws<ArgumentException>(() => _service.GetAbwesenheitsantragByGuid(1, 3, "a/b", false));
            Assert.Throws<FileNotFoundException>(() => _service.GetAbwesenheitsantragByGuid(1, 3, Guid.NewGuid().ToString(), false));
        }

        [Theory]
        [InlineData(true, "genehmigt")]
        [InlineData(false, "abgelehnt")]
        public void DecisionUpdatesBothCopiesAndNamesTheSourceRequest(bool approved, string status)
        {
            var created = _service.CreateNewAbwesenheitsantrag(new Creation());

            // Employee 1, the superior, decides on employee 3's request.
            var decided = _service.ApproveAbwesenheitsantrag(new Decision { EmployeeId = 1, Guid = created.Guid, IsApproved = approved, Comment = "Viel Spaß" });

            foreach (var copy in new[] { _service.GetAbwesenheitsantragByGuid(1, 3, created.Guid, false), _service.GetAbwesenheitsantragByGuid(1, 1, created.Guid, true) })
            {
                Assert.Equal(status, copy.ContentAsItem.Status);
                Assert.Equal("Viel Spaß", copy.ContentAsItem.ReplyComments);
            }

            // The returned result lacks the HR message, but the employee's copy and the new import
            // file keep it, and the import file records the created request's AntragId as its
            // source.
            Assert.Equal(string.Empty, decided.ContentAsItem.Comments2);
            Assert.Equal("Bitte Resturlaub prüfen", _service.GetAbwesenheitsantragByGuid(1, 3, created.Guid, false).ContentAsItem.Comments2);
            var importFile = ImportFile("UAntrag", decided.ContentAsItem.AntragId);
            Assert.Equal(created.ContentAsItem.AntragId.ToString(), importFile.Element("AntragIdSourceAntrag").Value);
            Assert.Equal("Bitte Resturlaub prüfen", importFile.Element("Comments2").Value);
        }

        [Fact]
        public void CancellationToAnotherSuperiorMovesTheRequest()
        {
            var created = _service.CreateNewAbwesenheitsantrag(new Creation());

            // Employee 3 sends the cancellation to superior 4 instead of the original superior 1.
            var cancelled = _service.RequestCancellationOfExistingAbwesenheitsantrag(new Decision { EmployeeId = 3, Guid = created.Guid, SuperiorId = 4, Comment = "Doch nicht" });

            // The status contains storno in any case. The request now names superior 4 and keeps 1
            // as OriginalSuperiorId, a UAntragStorno import file is written, and superior 1's
            // inbox ends up empty.
            Assert.Contains("storno", cancelled.ContentAsItem.Status, StringComparison.OrdinalIgnoreCase);
            Assert.Equal("Krause, Dieter", cancelled.ContentAsItem.SuperiorName);
            Assert.Equal(1L, cancelled.ContentAsItem.OriginalSuperiorId);
            Assert.Equal("Storno", ImportFile("UAntragStorno", cancelled.ContentAsItem.AntragId).Element("AbsenceRequestType").Value);
            Assert.Equal("Doch nicht", _service.GetAbwesenheitsantragByGuid(1, 4, created.Guid, true).ContentAsItem.Comments);
            Assert.Empty(_service.GetAbwesenheitsantraege(1, 1, true));
        }

        [Fact]
        public void StatusUpdateAndDelete()
        {
            var created = _service.CreateNewAbwesenheitsantrag(new Creation());

            // %s% in the new status is replaced by the current one, so 'Storniert (%s%)' on
            // beantragt gives 'Storniert (beantragt)' in both copies. With a null reply template,
            // the second reply reads '- keine -'.
            _service.UpdateAbwesenheitsantragStatus(1, 3, created.Guid, "Storniert (%s%)", null);

            var updated = _service.GetAbwesenheitsantragByGuid(1, 3, created.Guid, false).ContentAsItem;
            Assert.Equal("Storniert (beantragt)", updated.Status);
            Assert.Equal("- keine -", updated.ReplyComments2);
            Assert.Equal("Storniert (beantragt)", _service.GetAbwesenheitsantragByGuid(1, 1, created.Guid, true).ContentAsItem.Status);
            // Status template %s% keeps the status. In the reply template, %c% takes the current
            // second reply and %s% the status, giving '- keine - / Storniert (beantragt)'.
            _service.UpdateAbwesenheitsantragStatus(1, 3, created.Guid, "%s%", "%c% / %s%");
            Assert.Equal("- keine - / Storniert (beantragt)", _service.GetAbwesenheitsantragByGuid(1, 3, created.Guid, false).ContentAsItem.ReplyComments2);

            _service.DeleteAbwesenheitsantrag(1, 3, created.Guid);
            Assert.False(_service.DoesAbwesenheitsantragExistForEmployee(1, 3, created.Guid));
            // A second delete of the same Guid throws FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => _service.DeleteAbwesenheitsantrag(1, 3, created.Guid));
        }
    }
}
