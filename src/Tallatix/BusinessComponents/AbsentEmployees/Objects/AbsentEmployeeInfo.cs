/*
 * Defines the data passed around by absence lists: two flag enums for a substitute's state and for
 * the part of a day an absence books, a selector for the kind of list, and record classes for an
 * employee, an absent employee and that employee's substitutes. IAbsentEmployeesManager returns
 * AbsentEmployeeInfo sequences either for one reference date or for a date range, scoped by
 * department or by superior. Each absent entry carries its own list of SubstituteInfo objects.
 */
namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// State of a substitute, or of an employee without one; the values combine.
    /// </summary>
    [Flags]
    public enum SubstituteStatus
    {
        /// <summary>
        /// Each value is its own power of two, so states combine with bitwise OR and are tested
        /// with a mask; for example Online | holiday is 1 + 64 = 65, and (65 &amp; holiday) != 0
        /// holds.
        /// </summary>
        Online = 1,
        NoCheck = 2,
        ausgetreten = 4,
        frei = 8,
        noSubstituter = 16,
        substituteStopped = 32,
        holiday = 64,
        unknown = 128
    }

    /// <summary>
    /// Which part of a day an absence books: morning, afternoon or both.
    /// </summary>
    [Flags]
    public enum HooksTimeTypes
    {
        /// <summary>
        /// ohneMittag is 0, so HasFlag(ohneMittag) is true for every value; test it with equality
        /// instead. ganzerTag is 1 | 2 = 3, so both half-day masks match it.
        /// </summary>
        ohneMittag = 0,
        amMorgen = 1,
        /// <summary>
        /// The English names share values with the German ones, so Morning == amMorgen, and which
        /// of the two names Enum.ToString returns for such a value is not defined.
        /// </summary>
        Morning = amMorgen,
        amNachmittag = 2,
        Afternoon = amNachmittag,
        ganzerTag = amMorgen | amNachmittag,
        FullDay = ganzerTag
    }

    /// <summary>
    /// The list asked for: terminated (ti), absent (ab) or present (an) employees.
    /// </summary>
    public enum AbsentFunction
    {
        /// <summary>
        /// No values are given, so ti, ab and an are 0, 1 and 2 in declaration order; reordering
        /// them changes their numbers.
        /// </summary>
        ti,
        ab,
        an
    }

    /// <summary>
    /// The setters are private, so the four values are fixed once the constructor has run.
    /// </summary>
    public class EmployeeShortInfo
    {
        public EmployeeShortInfo(int id, string number, string firstName, string lastName)
        {
            Id = id;
            Number = number;
            FirstName = firstName;
            LastName = lastName;
        }

        public int Id { get; private set; }

        public string Number { get; private set; }

        public string FirstName { get; private set; }

        public string LastName { get; private set; }
    }

    /// <summary>
    /// Every property is settable, so an instance can be filled field by field after construction.
    /// </summary>
    public class AbsentEmployeeInfo
    {
        public int Id { get; set; }

        public string PersonName { get; set; }

        public string Department { get; set; }

        public string Mail { get; set; }

        public string Phone { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public string AbsenceType { get; set; }

        /// <summary>
        /// An instance that never sets this holds 0, which is ohneMittag.
        /// </summary>
        public HooksTimeTypes AbsenceTimeBookingType { get; set; }

        /// <summary>
        /// An unset status is 0, which matches no named member.
        /// </summary>
        public SubstituteStatus SubstituteStatus { get; set; }

        /// <summary>
        /// Starts as an empty list, so substitutes can be added without a null check unless the
        /// setter replaces the list.
        /// </summary>
        public List<SubstituteInfo> SubstituteInfoList { get; set; } = new List<SubstituteInfo>();
    }

    public class SubstituteInfo
    {
        public string PersonName { get; set; }

        public string Mail { get; set; }

        public string Phone { get; set; }

        public DateTime DateFrom { get; set; }

        public DateTime DateTo { get; set; }

        public DateTime DateAbsentTo { get; set; }

        public SubstituteStatus SubstituteStatus { get; set; }
    }

    public interface IAbsentEmployeesManager
    {
        /// <summary>
        /// The two overloads of each method differ only by the idEmployee argument; the
        /// reference-date methods scope by departmentId, and the range methods scope by superiorId.
        /// </summary>
        IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListReferenceDate(DateTime referenceDate, int idEmployee, int departmentId, AbsentFunction absentFunction);

        IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListFromTo(DateTime dateFrom, DateTime dateTo, int idEmployee, int superiorId, AbsentFunction absentFunction);

        IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListReferenceDate(DateTime referenceDate, int departmentId, AbsentFunction absentFunction);

        IEnumerable<AbsentEmployeeInfo> GetAbsentEmployeeListFromTo(DateTime dateFrom, DateTime dateTo, int superiorId, AbsentFunction absentFunction);

        IEnumerable<int> GetAllVisibleGroupIdsForEmployee(int idEmployee);
    }
}
