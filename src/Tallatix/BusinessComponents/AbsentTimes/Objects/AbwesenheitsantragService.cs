/*
 * Stores absence requests as encrypted inbox files in per-employee repository folders. The
 * applicant's copy lives under the start page and the approver's copy under the absence inbox, and
 * _subPathsAsGenehmiger picks between them. Creation, approval and cancellation each run the same
 * three steps in order. First an XML import file is built and saved. Next the JSON contents are
 * derived from it, cloned from the stored item for approval and cancellation. Last the inbox
 * copies for applicant and superior are written. Every read goes through
 * LoadInboxItemV2ContentByFilename, which decrypts, deserializes and adds the attachment names.
 */
using Lannetra.Service.Intranet.Connection;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using HMG.Core.Diagnostics.LoggingV4;
using Lannetra.Personnel.CommonParts.DbFunctions;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    public class AbwesenheitsantragService : IAbwesenheitsantragService
    {
        private readonly IRepositoryTools _repositoryTools;
        private readonly ITextEncrypter _textEncrypter;
        private readonly IAbsentTimesManager _absentTimesManager;

        /// <summary>
        /// Maps asGenehmiger to a repository sub path: true gives the approver's absence inbox and
        /// false gives the applicant's start page. Every read, existence check and delete looks up
        /// this table, so both keys must stay present or the indexer throws KeyNotFoundException.
        /// </summary>
        private readonly Dictionary<bool, string> _subPathsAsGenehmiger = new Dictionary<bool, string>
        {
            {true, Path.Combine("inbox", "absence", "antraegebearbeiten")},
            {false, Path.Combine("inbox", "central", "startseite")}
        };

        /// <summary>
        /// All three collaborators are resolved once from SessionInstance.Instance when the service
        /// is constructed, and kept for its lifetime.
        /// </summary>
        public AbwesenheitsantragService()
        {
            _repositoryTools = SessionInstance.Instance.Kernel.GetService<IRepositoryTools>();
            _textEncrypter = SessionInstance.Instance.Kernel.GetService<ITextEncrypter>();
            _absentTimesManager = SessionInstance.Instance.GetManager<IAbsentTimesManager>();
        }
        /// <summary>
        /// Loads each file listed in the chosen folder. The folder path is resolved separately so
        /// the loader can combine it with each file name. An empty folder yields an empty list. A
        /// single unreadable file makes the whole call throw, because the loader logs and rethrows.
        /// </summary>
        public IEnumerable<IInboxItemV2Content> GetAbwesenheitsantraege(int firmaId, int mitarbeiterId, bool asGenehmiger)
        {
            var subPath = _subPathsAsGenehmiger[asGenehmiger];
            var directory = _repositoryTools.SpecificRepositoryPath(firmaId, mitarbeiterId, subPath);
            var fileInformations = _repositoryTools.GetDirectoryContents(firmaId, mitarbeiterId, subPath);

            var result = new List<InboxItemV2Content>();
            foreach (var fileInformation in fileInformations)
            {
                var inboxItemV2Content = LoadInboxItemV2ContentByFilename(firmaId, mitarbeiterId, asGenehmiger, directory, fileInformation.FileName);
                result.Add(inboxItemV2Content);
            }

            return result;
        }
        /// <summary>
        /// The public overload only ever deletes from the applicant's folder; approver copies are
        /// removed only through the cancellation path.
        /// </summary>
        public void DeleteAbwesenheitsantrag(int firmaId, int mitarbeiterId, string guid)
        {
            DeleteAbwesenheitsantrag(firmaId, mitarbeiterId, guid, false);
        }
        public IInboxItemV2Content CreateNewAbwesenheitsantrag(IAbwesenheitsantragCreation createAbwesenheitsantrag)
        {
            // Either of these two type ids sets isKrankmeldung. That selects the Krankmeldung
            // specifier and type, and it suppresses the superior's inbox copy.
            var isKrankmeldung = createAbwesenheitsantrag.AbsenceTypeId.Equals(220) || createAbwesenheitsantrag.AbsenceTypeId.Equals(530);
            // DeviatingEmployeeId, when set, replaces EmployeeId as the person the absence is for;
            // the submitting EmployeeId is still passed to the applicant's inbox item.
            var employee = _absentTimesManager.GetEmployee(createAbwesenheitsantrag.DeviatingEmployeeId ?? createAbwesenheitsantrag.EmployeeId);

            // The order matters: the contents take AntragId, Status, SuperiorId, SuperiorName and
            // the representation periods from the saved import file, and the inbox items serialize
            // those contents.
            var importFile = CreateAndSaveImportFileForAbwesenheitsantragCreation(createAbwesenheitsantrag, isKrankmeldung, employee);
            var contents = CreateContentsForAbwesenheitsantragCreation(createAbwesenheitsantrag, employee, importFile);
            var inboxItem = CreateAndSaveInboxItemsForAbwesenheitsantragCreation(createAbwesenheitsantrag, isKrankmeldung, importFile, contents);

            return new InboxItemV2Content(inboxItem, null, contents);
        }
        public IInboxItemV2Content ApproveAbwesenheitsantrag(IAbwesenheitsantragApproval approveAbwesenheitsantrag)
        {
            // Loads from the approver's folder of the approval's EmployeeId, so the caller must
            // pass the approver's id, not the applicant's.
            var approveInboxItem = GetAbwesenheitsantragByGuid(approveAbwesenheitsantrag.CompanyId,
               approveAbwesenheitsantrag.EmployeeId, approveAbwesenheitsantrag.Guid, true);
            // The approver's view blanks the HR comment; the import file and the saved copies
            // carry on the stored one, which the returned view again leaves out.
            approveInboxItem.ContentAsItem.Comments2 = JsonSerializer.Deserialize<AbsenceRequestItem>(approveInboxItem.Contents.Replace("\\~", "\\\"")).Comments2;

            var importFile = CreateAndSaveImportFileForAbwesenheitsantragApproval(approveAbwesenheitsantrag, approveInboxItem);
            var contents = CreateContentsForAbwesenheitsantragApproval(approveAbwesenheitsantrag, approveInboxItem, importFile);
            var inboxItem = CreateAndSaveInboxItemsForAbwesenheitsantragApproval(approveAbwesenheitsantrag, approveInboxItem, importFile, contents);
            contents.Comments2 = string.Empty;

            return new InboxItemV2Content(inboxItem, null, contents);
        }
        public IInboxItemV2Content RequestCancellationOfExistingAbwesenheitsantrag(IAbwesenheitsantragCancellation abwesenheitsantragCancellation)
        {
            // Reads the applicant's own copy (asGenehmiger false) of the requesting employee.
            var cancellationInboxItem = GetAbwesenheitsantragByGuid(abwesenheitsantragCancellation.CompanyId, abwesenheitsantragCancellation.EmployeeId,
                abwesenheitsantragCancellation.Guid, false);

            var cancellationRequestingEmployee = _absentTimesManager.GetEmployee(abwesenheitsantragCancellation.EmployeeId);
            var originalSuperiorId = (int) cancellationInboxItem.ContentAsItem.SuperiorId;
            // A superior in the request that differs from the stored one reroutes the
            // cancellation. The import file and contents then name the new superior, and the
            // superior copy goes into the new superior's inbox.
            var isDeviatingSuperior = !abwesenheitsantragCancellation.SuperiorId.Equals(originalSuperiorId);

            var importFile = CreateAndSaveImportFileForAbwesenheitsantragCancellation(abwesenheitsantragCancellation, cancellationInboxItem,
                cancellationRequestingEmployee, isDeviatingSuperior);
            var contents =
                CreateContentsForAbwesenheitsantragCancellation(abwesenheitsantragCancellation, cancellationInboxItem, importFile, isDeviatingSuperior);
            var inboxItem =
                CreateAndSaveInboxItemsForAbwesenheitsantragCancellation(abwesenheitsantragCancellation, cancellationInboxItem, importFile, contents);

            // The original superior's copy is removed only after all new files are written. If
            // that copy is missing, FileNotFoundException is thrown even though the cancellation
            // files already exist.
            if (isDeviatingSuperior)
            {
                DeleteAbwesenheitsantrag(abwesenheitsantragCancellation.CompanyId, originalSuperiorId, abwesenheitsantragCancellation.Guid, true);
            }

            return new InboxItemV2Content(inboxItem, null, contents);
        }

        public IInboxItemV2Content GetAbwesenheitsantragByGuid(int firmaId, int mitarbeiterId, string guid, bool asGenehmiger)
        {
            // Rejects ids containing characters invalid in file names, such as path separators,
            // before any path is built from them.
            if (!IsPlainFileName(guid))
            {
                throw new ArgumentException($"Ungültige Kennung für Mitarbeiter '{mitarbeiterId}'.", nameof(guid));
            }

            var directory = _repositoryTools.SpecificRepositoryPath(firmaId, mitarbeiterId, _subPathsAsGenehmiger[asGenehmiger]);
            // Request files are named by the Guid with a ".v1" extension.
            return LoadInboxItemV2ContentByFilename(firmaId, mitarbeiterId, asGenehmiger, directory, guid + ".v1");
        }

        /// <summary>
        /// Unlike GetAbwesenheitsantragByGuid, an invalid id returns false here instead of
        /// throwing. The applicant folder is checked before the approver folder.
        /// </summary>
        public bool DoesAbwesenheitsantragExistForEmployee(int firmaId, int mitarbeiterId, string guid)
        {
            if (!IsPlainFileName(guid))
            {
                return false;
            }

            var fileName = guid + ".v1";
            var directoryAsAntragsteller = _repositoryTools.SpecificRepositoryPath(firmaId, mitarbeiterId, _subPathsAsGenehmiger[false]);
            if (File.Exists(Path.Combine(directoryAsAntragsteller, fileName)))
            {
                return true;
            }

            var directoryAsGenehmiger = _repositoryTools.SpecificRepositoryPath(firmaId, mitarbeiterId, _subPathsAsGenehmiger[true]);
            return File.Exists(Path.Combine(directoryAsGenehmiger, fileName));
        }

        public void UpdateAbwesenheitsantragStatus(int firmaId, int mitarbeiterId, string guid, string status, string comment)
        {
            // An empty comment becomes "- keine -" before placeholder substitution, so it never
            // contains %c%.
            if (string.IsNullOrEmpty(comment))
            {
                comment = "- keine -";
            }

            IInboxItemV2Content content;
            // Any failure to load the request, including a missing file or a bad id, makes the
            // update a silent no-op.
            try
            {
                content = GetAbwesenheitsantragByGuid(firmaId, mitarbeiterId, guid, false);
            } catch (Exception)
            {
                return;
            }

            var oldStatus = content.ContentAsItem.Status;
            var oldComment = content.ContentAsItem.ReplyComments2;

            // %s% is replaced by the old status and %c% by the old ReplyComments2. Example: status
            // "%s% (geprüft)" with old status "offen" gives "offen (geprüft)". Comment "%c% / ok"
            // with old reply "frei" gives "frei / ok".
            status = status.Replace("%s%", oldStatus);
            comment = comment.Replace("%s%", oldStatus);
            comment = comment.Replace("%c%", oldComment);

            content.ContentAsItem.Status = status;
            content.ContentAsItem.ReplyComments2 = comment;
            var item = JsonSerializer.Serialize(content.ContentAsItem);
            var dateTime = DateTime.Now;
            // The applicant copy keeps the original Guid, Creation and Specifier and gets the
            // current time as its second timestamp.
            var inboxItem = new InboxItemV1(guid, content.Creation, dateTime, "central",
                "Startseite", content.Specifier, firmaId.ToString(), mitarbeiterId.ToString(), "0", item);
            _repositoryTools.SaveInboxItemToDisk(inboxItem);

            // Sick notes never get a superior copy at creation, so only other specifiers get one
            // here, addressed to the stored SuperiorId.
            if (content.Specifier != "Krankmeldung")
            {
                var inboxItem2 = new InboxItemV1(guid, content.Creation, dateTime, "absence",
                    "AntraegeBearbeiten", content.Specifier, firmaId.ToString(),
                    content.ContentAsItem.SuperiorId.ToString(), "0", item);
                _repositoryTools.SaveInboxItemToDisk(inboxItem2);
            }
        }
 
        /// <summary>
        /// The applicant copy is filed under importFile.EmployeeId, which is the deviating employee
        /// when one was given. The superior copy is filed under importFile.SuperiorId, which is -1
        /// when no superior was supplied. The applicant copy is returned.
        /// </summary>
        private InboxItemV1 CreateAndSaveInboxItemsForAbwesenheitsantragCreation(IAbwesenheitsantragCreation createAbwesenheitsantrag,
            bool isKrankmeldung, AbsenceRequestImportFile importFile, AbsenceRequestItem contents)
        {
            var item = JsonSerializer.Serialize(contents);
            var creationDateTime = DateTime.Now;
            var fileSpecifier = isKrankmeldung ? "Krankmeldung" : "Abwesenheitsantrag";

            var inboxItem = new InboxItemV1(importFile.Guid, creationDateTime, creationDateTime, "central",
                "Startseite", fileSpecifier, createAbwesenheitsantrag.CompanyId.ToString(), importFile.EmployeeId.ToString(),
                createAbwesenheitsantrag.EmployeeId.ToString(), item);
            _repositoryTools.SaveInboxItemToDisk(inboxItem);

            if (!isKrankmeldung)
            {
                var inboxItemForSuperior = new InboxItemV1(importFile.Guid, creationDateTime, creationDateTime, "absence",
                    "AntraegeBearbeiten", fileSpecifier, createAbwesenheitsantrag.CompanyId.ToString(),
                    importFile.SuperiorId.ToString(), importFile.EmployeeId.ToString(), item);
                _repositoryTools.SaveInboxItemToDisk(inboxItemForSuperior);
            }

            return inboxItem;
        }
        /// <summary>
        /// Builds the JSON view from the request and the just-saved import file. The absence type
        /// name comes from the database, and a blank message to the superior becomes "- keine -".
        /// </summary>
        private static AbsenceRequestItem CreateContentsForAbwesenheitsantragCreation(IAbwesenheitsantragCreation createAbwesenheitsantrag,
            IEmployee employee, AbsenceRequestImportFile importFile)
        {
            var contents = new AbsenceRequestItem
            {
                HalfDay = createAbwesenheitsantrag.HalfDay,
                AbsenceType = LoadFehlzeitartBezeichnung(createAbwesenheitsantrag.AbsenceTypeId),
                AbsenceTypeId = createAbwesenheitsantrag.AbsenceTypeId,
                Begin = createAbwesenheitsantrag.Begin,
                AntragId = importFile.AntragId,
                Comments = string.IsNullOrWhiteSpace(createAbwesenheitsantrag.MessageForSuperior)
                    ? "- keine -"
                    : createAbwesenheitsantrag.MessageForSuperior,
                Comments2 = importFile.Comments2,
                CompanyId = createAbwesenheitsantrag.CompanyId,
                EmployeeId = employee.Id,
                End = createAbwesenheitsantrag.End,
                EmployeeName = employee.LastName + ", " + employee.FirstName,
                Status = importFile.Status,
                SuperiorId = importFile.SuperiorId,
                SuperiorName = importFile.SuperiorName,
                ReplyComments = string.Empty,
                ReplyComments2 = string.Empty,
                DateInfoList = importFile.RepresentationPeriods.Count > 0
                    ? importFile.RepresentationPeriods.Select(period => new DateInfoList
                    {
                        Begin = period.Begin, End = period.End, RepId = period.RepId, RepName = period.RepName
                    })
                        .ToArray()
                    : new[]
                    {
                        new DateInfoList
                        {
                            Begin = createAbwesenheitsantrag.Begin, End = createAbwesenheitsantrag.End, RepId = -1, RepName = "- keine -"
                        }
                    }
            };

            return contents;
        }
        private AbsenceRequestImportFile CreateAndSaveImportFileForAbwesenheitsantragCreation(IAbwesenheitsantragCreation createAbwesenheitsantrag,
            bool isKrankmeldung, IEmployee employee)
        {
            // Despite its name this variable holds the superior, resolved only to build
            // SuperiorName.
            var representationEmployee = default(IEmployee);
            if (createAbwesenheitsantrag.SuperiorId != null)
            {
                representationEmployee = _absentTimesManager.GetEmployee(createAbwesenheitsantrag.SuperiorId.Value);
            }

            var importFile = new AbsenceRequestImportFile
            {
                HalfDay = createAbwesenheitsantrag.HalfDay,
                AbsenceRequestStatus = AbsenceRequestStatus.Unknown,
                AbsenceRequestType = isKrankmeldung ? AbsenceRequestType.Krankmeldung : AbsenceRequestType.Antrag,
                AbsenceTypeId = createAbwesenheitsantrag.AbsenceTypeId,
                AntragId = Guid.NewGuid(),
                SuperiorId = createAbwesenheitsantrag.SuperiorId == null ? -1 : createAbwesenheitsantrag.SuperiorId.Value,
                Begin = createAbwesenheitsantrag.Begin,
                CompanyId = createAbwesenheitsantrag.CompanyId,
                CompanyName = LoadCompanyName(),
                EmployeeId = employee.Id,
                EmployeeNachname = employee.LastName,
                EmployeeVorname = employee.FirstName,
                End = createAbwesenheitsantrag.End,
                Guid = Guid.NewGuid().ToString("D"),
                Personalnummer = LoadPersonalnummer(employee.Id),
                SuperiorName = representationEmployee == null ? string.Empty : representationEmployee.LastName + ", " + representationEmployee.FirstName,
            };

            // Comments2 is only assigned when the HR message is non-blank; otherwise it stays at
            // whatever AbsenceRequestImportFile initialises it to.
            if (!string.IsNullOrWhiteSpace(createAbwesenheitsantrag.MessageForHR))
            {
                importFile.Comments2 = createAbwesenheitsantrag.MessageForHR;
            }

            // Each deputy id costs one employee lookup to resolve the "Nachname, Vorname" name.
            foreach (var period in createAbwesenheitsantrag.RepresentationPeriods)
            {
                var repIdEmployee = _absentTimesManager.GetEmployee((int)period.RepId);
                importFile.RepresentationPeriods.Add(new AbsenceRequestRepresentationPeriod
                {
                    Begin = period.Begin,
                    End = period.End,
                    RepId = (int)period.RepId,
                    RepName = repIdEmployee.LastName + ", " + repIdEmployee.FirstName
                });
            }

            // AbsenceRequestType is only Antrag or Krankmeldung here, so this always yields
            // "UAntrag_ID<AntragId>.xml".
            var filename = (importFile.AbsenceRequestType.Equals(AbsenceRequestType.Storno) ? "UAntragStorno" : "UAntrag") + $"_ID{importFile.AntragId}.xml";
            _repositoryTools.SaveImportFileToDisk(createAbwesenheitsantrag.CompanyId, filename, importFile.SerializeToXmlString(), true);
            return importFile;
        }

        /// <summary>
        /// Both copies use the existing request's Guid, since importFile.Guid was taken from it.
        /// They keep the original Creation and Specifier. The superior copy goes to
        /// importFile.SuperiorId, which is the new superior when rerouted. The applicant copy is
        /// returned.
        /// </summary>
        private InboxItemV1 CreateAndSaveInboxItemsForAbwesenheitsantragCancellation(IAbwesenheitsantragCancellation updateAbwesenheitsantrag,
            IInboxItemV2Content existingInboxItem, AbsenceRequestImportFile importFile, AbsenceRequestItem contents)
        {
            var item = JsonSerializer.Serialize(contents);
            var dateTime = DateTime.Now;

            var inboxItem = new InboxItemV1(importFile.Guid, existingInboxItem.Creation, dateTime, "central",
                "Startseite", existingInboxItem.Specifier, updateAbwesenheitsantrag.CompanyId.ToString(), importFile.EmployeeId.ToString(),
                importFile.EmployeeId.ToString(), item);
            _repositoryTools.SaveInboxItemToDisk(inboxItem);

            var inboxItemForSuperior = new InboxItemV1(existingInboxItem.Guid, existingInboxItem.Creation, dateTime, "absence",
                "AntraegeBearbeiten", existingInboxItem.Specifier, updateAbwesenheitsantrag.CompanyId.ToString(),
                importFile.SuperiorId.ToString(), importFile.EmployeeId.ToString(), item);
            _repositoryTools.SaveInboxItemToDisk(inboxItemForSuperior);

            return inboxItem;
        }
        /// <summary>
        /// The applicant copy goes to importFile.EmployeeId and the superior copy to
        /// importFile.SuperiorId. Unlike creation and cancellation, the superior's copy is
        /// returned.
        /// </summary>
        private InboxItemV1 CreateAndSaveInboxItemsForAbwesenheitsantragApproval(IAbwesenheitsantragApproval approveAbwesenheitsantrag,
            IInboxItemV2Content existingInboxItem, AbsenceRequestImportFile importFile, AbsenceRequestItem contents)
        {
            var item = JsonSerializer.Serialize(contents);
            var dateTime = DateTime.Now;

            var inboxItem = new InboxItemV1(importFile.Guid, existingInboxItem.Creation, dateTime, "central",
                "Startseite", existingInboxItem.Specifier, approveAbwesenheitsantrag.CompanyId.ToString(), importFile.EmployeeId.ToString(),
                importFile.SuperiorId.ToString(), item);
            _repositoryTools.SaveInboxItemToDisk(inboxItem);

            var inboxItemForSuperior = new InboxItemV1(existingInboxItem.Guid, existingInboxItem.Creation, dateTime, "absence",
                "AntraegeBearbeiten", existingInboxItem.Specifier, approveAbwesenheitsantrag.CompanyId.ToString(),
                importFile.SuperiorId.ToString(), importFile.SuperiorId.ToString(), item);
            _repositoryTools.SaveInboxItemToDisk(inboxItemForSuperior);

            return inboxItemForSuperior;
        }
        private static AbsenceRequestItem CreateContentsForAbwesenheitsantragCancellation(IAbwesenheitsantragCancellation updateAbwesenheitsantrag,
            IInboxItemV2Content existingInboxItem, AbsenceRequestImportFile importFile, bool isDeviatingSuperior)
        {
            // Cloning keeps the loaded item unchanged. Status and AntragId come from the new
            // cancellation import file, the cancellation comment replaces Comments and any
            // previous reply is cleared.
            var contents = (AbsenceRequestItem) ((ICloneable) existingInboxItem.ContentAsItem).Clone();
            contents.Status = importFile.Status;
            contents.AntragId = importFile.AntragId;
            contents.Comments = string.IsNullOrWhiteSpace(updateAbwesenheitsantrag.Comment) ? "- keine -" : updateAbwesenheitsantrag.Comment;
            contents.ReplyComments = string.Empty;

            if (isDeviatingSuperior)
            {
                // OriginalSuperiorId preserves who had the request before the reroute.
                contents.OriginalSuperiorId = existingInboxItem.ContentAsItem.SuperiorId;
                contents.SuperiorId = importFile.SuperiorId;
                contents.SuperiorName = importFile.SuperiorName;
            }
            
            return contents;
        }
        private static AbsenceRequestItem CreateContentsForAbwesenheitsantragApproval(IAbwesenheitsantragApproval approveAbwesenheitsantrag, 
            IInboxItemV2Content existingInboxItem, AbsenceRequestImportFile importFile)
        {
            // The clone carries Comments2 as restored by ApproveAbwesenheitsantrag; only the reply
            // comment and the import file's Status and AntragId change.
            var contents = (AbsenceRequestItem) ((ICloneable) existingInboxItem.ContentAsItem).Clone();
            contents.Status = importFile.Status;
            contents.AntragId = importFile.AntragId;
            contents.ReplyComments = string.IsNullOrWhiteSpace(approveAbwesenheitsantrag.Comment)
                ? "- keine -"
                : approveAbwesenheitsantrag.Comment;

            return contents;
        }
        /// <summary>
        /// A cancellation import file is always of type Storno with a fresh AntragId and no
        /// AntragIdSourceAntrag. It reuses the existing Guid so the rewritten inbox copies keep the
        /// same id.
        /// </summary>
        private AbsenceRequestImportFile CreateAndSaveImportFileForAbwesenheitsantragCancellation(IAbwesenheitsantragCancellation updateAbwesenheitsantrag,
            IInboxItemV2Content existingInboxItem, IEmployee employee,
            bool isDeviatingSuperior)
        {
            var representationEmployee = default(IEmployee);
            if (isDeviatingSuperior)
            {
                representationEmployee = _absentTimesManager.GetEmployee(updateAbwesenheitsantrag.SuperiorId);
            }

            var importFile = new AbsenceRequestImportFile
            {
                HalfDay = existingInboxItem.ContentAsItem.HalfDay,
                AbsenceRequestStatus = AbsenceRequestStatus.Unknown,
                AbsenceRequestType = AbsenceRequestType.Storno,
                AbsenceTypeId = (int)existingInboxItem.ContentAsItem.AbsenceTypeId,
                AntragId = Guid.NewGuid(),
                SuperiorId = isDeviatingSuperior ? updateAbwesenheitsantrag.SuperiorId : (int)existingInboxItem.ContentAsItem.SuperiorId,
                AntragIdSourceAntrag = null,
                Begin = existingInboxItem.ContentAsItem.Begin,
                Comments2 = existingInboxItem.ContentAsItem.Comments2,
                CompanyId = (int)existingInboxItem.ContentAsItem.CompanyId,
                CompanyName = LoadCompanyName(),
                EmployeeId = (int)existingInboxItem.ContentAsItem.EmployeeId,
                EmployeeNachname = employee.LastName,
                EmployeeVorname = employee.FirstName,
                End = existingInboxItem.ContentAsItem.End,
                Guid = existingInboxItem.Guid,
                Personalnummer = LoadPersonalnummer(employee.Id),
                SuperiorName = isDeviatingSuperior ? representationEmployee.LastName + ", " + representationEmployee.FirstName : existingInboxItem.ContentAsItem.SuperiorName
            };

            foreach (var dateInfo in existingInboxItem.ContentAsItem.DeputyList)
            {
                // Each DeputyList entry must implement INewDateInfo; otherwise the cast throws
                // InvalidCastException.
                var newDateInfo = (INewDateInfo) dateInfo;
                importFile.RepresentationPeriods.Add(new AbsenceRequestRepresentationPeriod
                {
                    Begin = newDateInfo.Begin,
                    End = newDateInfo.End,
                    RepId = (int) newDateInfo.RepId,
                    RepName = dateInfo.RepName
                });
            }

            var filename = $"UAntragStorno_ID{importFile.AntragId}.xml"; 
            _repositoryTools.SaveImportFileToDisk(updateAbwesenheitsantrag.CompanyId, filename, importFile.SerializeToXmlString(), true);

            return importFile;
        }
        /// <summary>
        /// name starts as null and is only set through the ref argument, so a select that assigns
        /// nothing yields null. No company filter is applied.
        /// </summary>
        private static string LoadCompanyName()
        {
            string name = null;
            SelectValuesFromDb.GetStringWithSelect("SELECT szName FROM LX_Firma", ref name);
            return name;
        }
        /// <summary>
        /// The employee id is interpolated into the SQL text; the result is null if nothing is
        /// assigned.
        /// </summary>
        private static string LoadPersonalnummer(int mitarbeiterId)
        {
            string name = null;
            SelectValuesFromDb.GetStringWithSelect($"SELECT szPersonalnummer FROM LX_MITARBEITER WHERE lID_Mitarbeiter = {mitarbeiterId}", ref name);
            return name;
        }
        /// <summary>
        /// Resolves the display name of an absence type id through the same ref-based helper.
        /// </summary>
        private static string LoadFehlzeitartBezeichnung(int fehlzeitartId)
        {
            string name = null;
            SelectValuesFromDb.GetStringWithSelect($"SELECT szBezeichnung FROM LX_FEHLZEITART WHERE lID_Fehlzeitart = {fehlzeitartId}", ref name);
            return name;
        }

        /// <summary>
        /// Missing files raise FileNotFoundException. Every exception is written to the console and
        /// the log together with the file path, then rethrown unchanged.
        /// </summary>
        private InboxItemV2Content LoadInboxItemV2ContentByFilename(int firmaId, int mitarbeiterId, bool asGenehmiger, 
            string directory, string fileName)
        {
            InboxItemV2Content inboxItemV2Content;
            // Initialised outside the try so the catch block can log it even if Path.Combine
            // fails.
            var filePath = String.Empty;
            try
            {
                filePath = Path.Combine(directory, fileName);
                if (!File.Exists(filePath))
                {
                    throw new FileNotFoundException($"Abwesenheitsantrag für Mitarbeiter '{mitarbeiterId}' nicht gefunden.", fileName);
                }

                var inboxItemV1 = DeserializeFileToInboxItemV1(filePath);

                // For the applicant view a "0" sender id is replaced by the owner's id.
                if (inboxItemV1.EmployeeIdFrom == "0" && !asGenehmiger)
                {
                    inboxItemV1.EmployeeIdFrom = mitarbeiterId.ToString();
                }

                // The stored JSON has "\~" where an escaped quote belongs, and the replace
                // restores "\"" before deserializing. The same text is read twice, once as the
                // list item and once as the detailed absence item.
                var contentsReplaced = inboxItemV1.Contents.Replace("\\~", "\\\"");
                var requestListItem = JsonSerializer.Deserialize<RequestListItem>(contentsReplaced);
                var absenceRequestItem = JsonSerializer.Deserialize<AbsenceRequestItem>(contentsReplaced);
                
                // The approver view blanks Comments2, which is why approval reads it back from
                // Contents.
                if (asGenehmiger)
                {
                    absenceRequestItem.Comments2 = string.Empty;
                }

                inboxItemV2Content = new InboxItemV2Content(inboxItemV1, requestListItem, absenceRequestItem);
                inboxItemV2Content.AttachmentList = GetAttachmentNames(firmaId, inboxItemV2Content.Guid);

                // Specifier, Guid and Area are taken from the inbox wrapper, not from the JSON.
                requestListItem.Specifier = inboxItemV2Content.Specifier;
                requestListItem.Guid = inboxItemV2Content.Guid;
                requestListItem.Area = inboxItemV2Content.Area;
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Log<AbwesenheitsantragService>.Error(CultureInfo.InvariantCulture, filePath, e);
                throw;
            }

            return inboxItemV2Content;
        }
        /// <summary>
        /// Attachments live in fehlzeiten\import\&lt;item Guid&gt; under the company repository
        /// with employee id 0; only the file names are returned.
        /// </summary>
        private IList<string> GetAttachmentNames(int firmaId, string itemId)
        {
            var result = new List<string>();
            var subPath = "fehlzeiten\\import\\" + itemId;

            var directoryContents = _repositoryTools.GetDirectoryContents(firmaId, 0, subPath);
            foreach (var fileInfo in directoryContents)
            {
                result.Add(fileInfo.FileName);
            }

            return result;
        }
        private InboxItemV1 DeserializeFileToInboxItemV1(string filePath)
        {
            string contentsEncrypted;
            // The file holds encrypted text. It is read whole, decrypted, and passed with its
            // extension to InboxItemXmlSerializer.
            using (var sr = new StreamReader(filePath))
            {
                contentsEncrypted = sr.ReadToEnd();
            }

            return InboxItemXmlSerializer.Deserialize(_textEncrypter.DecryptText(contentsEncrypted), Path.GetExtension(filePath));
        }

        private AbsenceRequestImportFile CreateAndSaveImportFileForAbwesenheitsantragApproval(IAbwesenheitsantragApproval approveAbwesenheitsantrag,
            IInboxItemV2Content existingInboxItem)
        {
            // The employee is looked up again for current names and the Personalnummer rather than
            // taken from the stored item.
            var employee = _absentTimesManager.GetEmployee((int)existingInboxItem.ContentAsItem.EmployeeId);

            var importFile = new AbsenceRequestImportFile
            {
                HalfDay = existingInboxItem.ContentAsItem.HalfDay,
                AbsenceRequestStatus = approveAbwesenheitsantrag.IsApproved ? AbsenceRequestStatus.Approved : AbsenceRequestStatus.Rejected,
                AbsenceRequestType = existingInboxItem.ContentAsItem.Status.IndexOf("storno", StringComparison.OrdinalIgnoreCase) >= 0 ? AbsenceRequestType.Storno : AbsenceRequestType.Antrag,
                AbsenceTypeId = (int)existingInboxItem.ContentAsItem.AbsenceTypeId,
                AntragId = Guid.NewGuid(),
                SuperiorId = (int)existingInboxItem.ContentAsItem.SuperiorId,
                AntragIdSourceAntrag = existingInboxItem.ContentAsItem.AntragId,
                Begin = existingInboxItem.ContentAsItem.Begin,
                Comments2 = existingInboxItem.ContentAsItem.Comments2,
                CompanyId = (int)existingInboxItem.ContentAsItem.CompanyId,
                CompanyName = LoadCompanyName(),
                EmployeeId = (int)existingInboxItem.ContentAsItem.EmployeeId,
                EmployeeNachname = employee.LastName,
                EmployeeVorname = employee.FirstName,
                End = existingInboxItem.ContentAsItem.End,
                Guid = existingInboxItem.Guid,
                Personalnummer = LoadPersonalnummer(employee.Id),
                SuperiorName = existingInboxItem.ContentAsItem.SuperiorName
            };

            foreach (var dateInfo in existingInboxItem.ContentAsItem.DeputyList)
            {
                var newDateInfo = (INewDateInfo) dateInfo;
                importFile.RepresentationPeriods.Add(new AbsenceRequestRepresentationPeriod
                {
                    Begin = newDateInfo.Begin,
                    End = newDateInfo.End,
                    RepId = (int)newDateInfo.RepId,
                    RepName = dateInfo.RepName
                });
            }

            var filename = (importFile.AbsenceRequestType.Equals(AbsenceRequestType.Storno) ? "UAntragStorno" : "UAntrag") + $"_ID{importFile.AntragId}.xml";
            _repositoryTools.SaveImportFileToDisk(approveAbwesenheitsantrag.CompanyId, filename, importFile.SerializeToXmlString(), true);
            return importFile;
        }
        private static bool IsPlainFileName(string guid)
        {
            // True when guid contains no character from Path.GetInvalidFileNameChars.
            return guid == null || guid.IndexOfAny(Path.GetInvalidFileNameChars()) < 0;
        }
        private void DeleteAbwesenheitsantrag(int firmaId, int mitarbeiterId, string guid, bool asGenehmiger)
        {
            if (!IsPlainFileName(guid))
            {
                throw new ArgumentException($"Ungültige Kennung für Mitarbeiter '{mitarbeiterId}'.", nameof(guid));
            }

            var subPath = _subPathsAsGenehmiger[asGenehmiger];
            var directory = _repositoryTools.SpecificRepositoryPath(firmaId, mitarbeiterId, subPath);

            // "<guid>.*" matches the request file whatever its extension, e.g. "<guid>.v1", in the
            // top folder only. Only the first match is deleted, and no match throws
            // FileNotFoundException.
            var fileName = guid + ".*";
            var fileNameToDelete = Directory.GetFiles(directory, fileName, SearchOption.TopDirectoryOnly);

            if (fileNameToDelete.Length == 0)
            {
                throw new FileNotFoundException($"Abwesenheitsantrag für Mitarbeiter '{mitarbeiterId}' nicht gefunden.", fileName);
            }

            File.Delete(fileNameToDelete[0]);
        }
    }
}
