/*
 * Checks the absence-times manager's lookups against a fresh database: which absence types are
 * offered online, the department list and the department returned for an id, a company option read
 * as the personnel mail address, and which employee ids count as employed relative to today.
 */
using System;
using System.Globalization;
using System.Linq;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Absence types, departments, company options and employment.
    /// </summary>
    public class LookupTests
    {
        private readonly TestCompany _company = new TestCompany("Company.sql");

        private IAbsentTimesManager Manager => _company.Manager<IAbsentTimesManager>();

        [Fact]
        public void OnlineAbsenceTypesAreOnlyThoseAllowedOnline()
        {
            Assert.Equal(new[] { "Krankheit", "Urlaub" }, Manager.OnlineAbsenceTypes.Select(t => t.Name));
        }

        [Fact]
        public void DepartmentsAndTheHomeDepartment()
        {
            Assert.Equal(new[] { "Vertrieb", "Vertrieb Nord" }, Manager.DepartmentList.Select(d => d.Name));
            // The argument is 3 but the department returned has id 11, so the argument is not the
            // department id itself; Single also asserts that there is exactly one match.
            var department = Manager.GetDepartment(3).Single();
            Assert.Equal(11, department.Id);
            Assert.Equal("VTN", department.ShortName);
        }

        [Fact]
        public void PersDeptEmailIsTheCompanyOption()
        {
            // With no option row, the property yields an empty string rather than null.
            Assert.Equal(string.Empty, Manager.PersDeptEmail);
            _company.Execute("INSERT INTO UK_FIRMENOPTIONEN (szOption, szWert) VALUES ('E_MAIL_PERS_BUERO', 'personal@muster.de')");
            Assert.Equal("personal@muster.de", Manager.PersDeptEmail);
        }

        [Fact]
        public void EmployedEmployeesCountFromTheirFirstDayAndNotAfterTheirExit()
        {
            var today = DateTime.Today.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var yesterday = DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            // Dates are written as invariant yyyy-MM-dd so the SQL literal does not depend on the
            // culture. An entry dated today must count; an exit dated yesterday must not.
            _company.Execute("UPDATE LX_MIT_EINAUSTR SET datEintritt = '" + today + "' WHERE lid_Mitarbeiter = 2");
            _company.Execute("UPDATE LX_MIT_EINAUSTR SET datAustritt = '" + yesterday + "' WHERE lid_Mitarbeiter = 3");

            var employed = Manager.GetEmployedEmployeeIds();

            Assert.Contains(2, employed);
            Assert.DoesNotContain(3, employed);
            Assert.Contains(1, employed);
        }
    }
}
