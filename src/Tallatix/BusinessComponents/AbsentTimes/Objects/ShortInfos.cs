/*
 * Holds plain data records for the absent-times screens: an employee row whose properties any
 * caller may set, and two records, an absence type and a department, whose values are fixed by
 * their constructors because their setters are private. None of these types does more than store
 * values.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    /// <summary>
    /// An employee as a grid row of the absent-times administration.
    /// </summary>
    public class AbsentTimesEmployeeShortInfo
    {
        public int Id { get; set; }

        public string VacationGroupName { get; set; }

        /// <summary>
        /// A double, so a part-time week such as 4.5 days fits.
        /// </summary>
        public double WorkingDaysPerWeek { get; set; }

        public double WorkingTimePerWeekInHours { get; set; }

        public string SubstituteName { get; set; }

        public string HasIndividualAddOnHolidays { get; set; }
    }

    public class AbsenceTypeShortInfo
    {
        public AbsenceTypeShortInfo(int id, string name)
        {
            Id = id;
            Name = name;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }
    }

    public class DepartmentInfo
    {
        public DepartmentInfo(int id, string name, string shortName, string description)
        {
            Id = id;
            Name = name;
            ShortName = shortName;
            Description = description;
        }

        public int Id { get; private set; }

        public string Name { get; private set; }

        public string ShortName { get; private set; }

        public string Description { get; private set; }
    }
}
