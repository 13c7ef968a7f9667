/*
 * Declares the contracts of the absence-times component. These cover employee, user, department
 * and holiday access; reminder rows for birthdays and anniversaries; text and file encryption;
 * repository file storage; and the shapes of inbox items and absence requests. IInboxItemV2Content
 * extends the flat IInboxItemV1 record with a structured request item and attachments.
 * IAbwesenheitsantragService takes the creation, approval and cancellation inputs and returns that
 * extended item. Two more namespaces hold the file-listing and reminder-row interfaces.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Tallatix.BusinessComponents.AbsentEmployees.Objects;
    using Tallatix.BusinessComponents.AbsentTimes.Objects.AbsentTimesCenter;
    using Tallatix.BusinessComponents.Administration.Objects;
    using Tallatix.BusinessComponents.Core.Objects;

    public interface IAbsentTimesManager
    {
        /// <summary>
        /// Lists are returned as IList, while the absent-employee queries below return IEnumerable;
        /// enumerate those into a list once if they are read more than once.
        /// </summary>
        IList<EmployeeShortInfo> GetEmployeeShortInfoList(int userId);

        IEmployee GetEmployee(int id);

        IList<IEmployee> GetEmployeeList(IEnumerable<int> ids);

        int UserNameToUserId(string userName);

        bool CheckForPasswordQuality(string password);

        void SetLannetraTrustedFlagTrue(int userId);

        void SetOnlineUserFlag(string userName);

        bool CheckIfUserMustChangePassword(int userId);

        /// <summary>
        /// The result is a set, so it holds no duplicates and answers Contains lookups directly.
        /// </summary>
        ISet<int> GetEmployedEmployeeIds();

        bool CheckPassword(int userId, string credential);

        bool ChangeUserPassword(int userId, string newCredential);

        void ResetPasswordMustBeChanged(int userId);

        bool ChangeUserAccess(int userId, string newCredential);

        int GetUserRight(int userId, int rightId);

        IList<AbsenceTypeShortInfo> OnlineAbsenceTypes { get; }

        IList<DepartmentInfo> DepartmentList { get; }

        IList<DepartmentInfo> GetDepartment(int employeeId);

        /// <summary>
        /// This narrows IAbsentEmployeesManager's reference-date query: it takes no employee id and
        /// no AbsentFunction.
        /// </summary>
        IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListByDepartment(DateTime referenceDate, int departmentId);

        IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListBySuperior(DateTime referenceDate, int superiorId);

        string PersDeptEmail { get; }

        IHoliday GetHoliday(int id);

        IHoliday WriteHoliday(string name, DateTime day);

        void RegisterDocumentByItemId(string relativePath, string permanentId, string itemId, string userFileName);

        void RegisterDocumentsMapItemIdToPermanentId(string itemId, string permanentId);

        IList<EmployeeShortInfo> GetColleagueList(IEmployee employee);
    }

    public interface IAbsentTimeShortInfoListProvider
    {
        BindingList<AbsentTimesEmployeeShortInfo> GetAbsentTimesEmployeeShortInfoList(EmployeeFilter filter);
    }

    /// <summary>
    /// Id is get-only, while the name and number can be changed.
    /// </summary>
    public interface IEmployee : IEditableBusinessObject
    {
        int Id { get; }

        string Number { get; set; }

        string FirstName { get; set; }

        string LastName { get; set; }

        EmployeeShortInfo Superior { get; }

        IList<EmployeeShortInfo> RepresentativeList { get; }

        IList<EmployeeShortInfo> SubEmployeeList { get; }

        IList<EmployeeShortInfo> ColleagueList { get; }

        ICommunication Communication { get; }
    }

    public interface ICommunication
    {
        string PrivateTel { get; }

        string CompanyTel { get; }

        string PrivateEmail { get; }

        string CompanyEmail { get; }
    }

    public interface IHoliday : IEditableBusinessObject
    {
        int Id { get; }

        string Name { get; set; }

        DateTime Datum { get; set; }

        /// <summary>
        /// Morning and afternoon are two separate booleans here, not one flag value as in
        /// HooksTimeTypes.
        /// </summary>
        bool IsNachmittag { get; set; }

        bool IsVormittag { get; set; }

        int UserDefined { get; set; }
    }

    /// <summary>
    /// Kinds of reminder rows in UK_JUBILEE. The rows of types 4 (refresh needed), 5 (refresh
    /// done) and 6 (settings) are written with their raw codes.
    /// </summary>
    public enum JubileeType
    {
        /// <summary>
        /// The values start at 1, so default(JubileeType), which is 0, names no member.
        /// </summary>
        Birthday = 1,
        Anniversary = 2,
        DeleteAll = 3
    }

    /// <summary>
    /// The state a reminder is marked with: 1 shown, -1 read.
    /// </summary>
    public enum DoneState
    {
        /// <summary>
        /// Neither member is 0, so default(DoneState) is neither Read nor Shown.
        /// </summary>
        Read = -1,
        Shown = 1
    }

    public interface IJubileeInfo
    {
        string Text { get; set; }

        string Name { get; set; }

        int Id { get; set; }

        int EmployeeId { get; set; }

        int DaysBefore { get; set; }

        DateTime Dat { get; set; }

        DateTime DatOrigin { get; set; }

        int YearsDifference { get; set; }
    }

    public interface IJubileeManager
    {
        IList<IJubileeInfo> OpenAllJubilees(DateTime datToday, int user, IEnumerable<int> allowedEmployees);

        IList<IJubileeInfo> OpenAllJubilees(DateTime datToday, int user);

        void Save(int Id, DoneState state, int daysBefore);

        void SetDirty();

        void RefreshTable(int user);

        /// <summary>
        /// The flags and day counts are ref parameters, so callers must initialise them before the
        /// call; the method can overwrite them in addition to returning the interval string.
        /// SetInterval takes the same values by value.
        /// </summary>
        string GetInterval(int user, ref bool showBirthday, ref int daysBeforeBirthday, ref bool showJubilee, ref int daysBeforeJubilee);

        void SetInterval(int user, string interval, bool showBirthday, int daysBeforeBirthday, bool showJubilee, int daysBeforeJubilee);
    }

    public interface ITextEncrypter
    {
        string EncryptText(string textToEncrypt);

        /// <summary>
        /// The source path comes first and the target second, the same order that IFileEncrypter
        /// uses.
        /// </summary>
        void EncryptTextAndWriteToFile(string sourcePath, string targetPath);

        string DecryptText(string encryptedText);

        /// <summary>
        /// Returns raw bytes, unlike DecryptText, which returns a string.
        /// </summary>
        byte[] DecryptFileContent(string filePath);
    }

    public interface IFileEncrypter
    {
        void EncryptFile(string pathIn, string pathCrypted);

        void DecryptFile(string pathCrypted, string pathOut);
    }

    public interface IRepositoryTools
    {
        string GetUrlaubskarte(int firmaId, int mitarbeiterId, int jahr);

        void UpdateUrlaubskarte(int firmaId, int mitarbeiterId, int jahr, string sourcePath);

        /// <summary>
        /// Documents are read as bytes, but SaveAntragsdokumentToDisk takes their content as a
        /// base64 string.
        /// </summary>
        byte[] GetAntragsdokument(int firmaId, string guid, string fileName);

        IFileInformation GetFileInformationForUrlaubskarte(int firmaId, int mitarbeiterId, int jahr);

        string SaveAntragsdokumentToDisk(int firmaId, string antragGuid, string fileName, string base64Content);

        void SaveImportFileToDisk(int firmaId, string fileName, string contents, bool encrypted);

        /// <summary>
        /// Takes the same IInboxItemV1 type that InboxItemXmlSerializer.Serialize writes.
        /// </summary>
        void SaveInboxItemToDisk(IInboxItemV1 inboxItem);

        IList<IFileInformation> GetDirectoryContents(int companyId, int employeeId, string path);

        string SpecificRepositoryPath(int companyId, int employeeId, string subPath);
    }

    public interface IInboxItemV1
    {
        int Version { get; set; }

        string Guid { get; set; }

        DateTime Creation { get; set; }

        string Domain { get; set; }

        string Area { get; set; }

        string Specifier { get; set; }

        /// <summary>
        /// The company and employee ids are strings here, while IAbsenceRequestItem uses long and
        /// the request inputs use int; convert them when moving values between these types.
        /// </summary>
        string CompanyId { get; set; }

        string EmployeeIdTo { get; set; }

        string EmployeeIdFrom { get; set; }

        string Contents { get; set; }

        DateTime? Modification { get; set; }
    }

    /// <summary>
    /// Inherits every IInboxItemV1 member and adds the parsed request and its attachment names.
    /// </summary>
    public interface IInboxItemV2Content : IInboxItemV1
    {
        IAbsenceRequestItem ContentAsItem { get; set; }

        IList<string> AttachmentList { get; set; }
    }

    public interface IAbsenceRequestItem
    {
        long AbsenceTypeId { get; set; }

        string AbsenceType { get; set; }

        long CompanyId { get; set; }

        long EmployeeId { get; set; }

        string EmployeeName { get; set; }

        string HalfDay { get; set; }

        DateTime Begin { get; set; }

        DateTime End { get; set; }

        /// <summary>
        /// The property is get-only, but elements of the returned array can still be replaced.
        /// </summary>
        IDateInfo[] DeputyList { get; }

        /// <summary>
        /// This is nullable, unlike SuperiorId, so a request can lack it.
        /// </summary>
        long? OriginalSuperiorId { get; set; }

        long SuperiorId { get; set; }

        string SuperiorName { get; set; }

        string Comments { get; set; }

        string Comments2 { get; set; }

        string ReplyComments { get; set; }

        string ReplyComments2 { get; set; }

        string Status { get; set; }

        Guid AntragId { get; set; }
    }

    /// <summary>
    /// Holds only the deputy's name, while INewDateInfo holds the period and the id;
    /// AbsenceRequestRepresentationPeriod carries all four values.
    /// </summary>
    public interface IDateInfo
    {
        string RepName { get; }
    }

    public interface INewDateInfo
    {
        DateTime Begin { get; }

        DateTime End { get; }

        long RepId { get; }
    }

    /// <summary>
    /// A new absence request or sick note as the host submits it.
    /// </summary>
    public interface IAbwesenheitsantragCreation
    {
        int CompanyId { get; }

        int EmployeeId { get; }

        /// <summary>
        /// DeviatingEmployeeId and SuperiorId are nullable, so a creation request can leave both
        /// out.
        /// </summary>
        int? DeviatingEmployeeId { get; }

        int AbsenceTypeId { get; }

        string HalfDay { get; }

        DateTime Begin { get; }

        DateTime End { get; }

        int? SuperiorId { get; }

        string MessageForSuperior { get; }

        string MessageForHR { get; }

        IEnumerable<INewDateInfo> RepresentationPeriods { get; }
    }

    public interface IAbwesenheitsantragApproval
    {
        int CompanyId { get; }

        int EmployeeId { get; }

        string Guid { get; }

        bool IsApproved { get; }

        string Comment { get; }
    }

    public interface IAbwesenheitsantragCancellation
    {
        int CompanyId { get; }

        int EmployeeId { get; }

        string Guid { get; }

        int SuperiorId { get; }

        string Comment { get; }
    }

    public interface IAbwesenheitsantragService
    {
        /// <summary>
        /// The flag asGenehmiger selects which role of the given employee the requests are read
        /// for.
        /// </summary>
        IEnumerable<IInboxItemV2Content> GetAbwesenheitsantraege(int firmaId, int mitarbeiterId, bool asGenehmiger);

        void DeleteAbwesenheitsantrag(int firmaId, int mitarbeiterId, string guid);

        /// <summary>
        /// Create, approve and cancel each return the resulting inbox item, whereas delete and the
        /// status update return nothing.
        /// </summary>
        IInboxItemV2Content CreateNewAbwesenheitsantrag(IAbwesenheitsantragCreation createAbwesenheitsantrag);

        IInboxItemV2Content ApproveAbwesenheitsantrag(IAbwesenheitsantragApproval approveAbwesenheitsantrag);

        IInboxItemV2Content RequestCancellationOfExistingAbwesenheitsantrag(IAbwesenheitsantragCancellation abwesenheitsantragCancellation);

        IInboxItemV2Content GetAbwesenheitsantragByGuid(int firmaId, int mitarbeiterId, string guid, bool asGenehmiger);

        bool DoesAbwesenheitsantragExistForEmployee(int firmaId, int mitarbeiterId, string guid);

        void UpdateAbwesenheitsantragStatus(int firmaId, int mitarbeiterId, string guid, string status, string comment);
    }
}

namespace Tallatix.BusinessComponents.AbsentTimes.Objects.AbsentTimesCenter
{
    using System;

    public interface IFileInformation
    {
        DateTime CreatedAt { get; set; }

        string FileName { get; }
    }
}

namespace Tallatix.BusinessComponents.AbsentTimes.Objects.Jubilee
{
    using System;
    using Tallatix.BusinessComponents.Core.Objects;

    /// <summary>
    /// Every member except Id is nullable or a string, so a new instance reads null throughout
    /// until it is filled.
    /// </summary>
    public interface IJubilee : IEditableBusinessObject
    {
        int Id { get; }

        int? MitarbeiterId { get; set; }

        int? IdType { get; set; }

        DateTime? DateOrigin { get; set; }

        DateTime? Day { get; set; }

        DateTime? ToShow { get; set; }

        int? IsDone { get; set; }

        int? IdUser { get; set; }

        int? IdJubileeForeignKey { get; set; }

        string Interval { get; set; }

        int? ShowJubilee { get; set; }

        int? ShowBirthday { get; set; }

        int? DaysBeforeJubilee { get; set; }

        int? DaysBeforeBirthday { get; set; }
    }
}
