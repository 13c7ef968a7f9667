/*
 * Opens a session on a fresh database and reads two employees through the manager. It checks
 * number, names, company phone and mail, that employee 1 has no superior, and that employee 3's
 * superior is employee 1.
 */
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    public class SessionTests
    {
        [Fact]
        public void OpenedSessionReadsAnEmployeeWithSuperiorAndCommunication()
        {
            var company = new TestCompany("Company.sql");

            // The employee objects are disposable, so both are released when the using block ends.
            using (var employee = company.Manager<IAbsentTimesManager>().GetEmployee(1))
            using (var subordinate = company.Manager<IAbsentTimesManager>().GetEmployee(3))
            {
                Assert.Equal("P001", employee.Number);
                Assert.Equal("Anna", employee.FirstName);
                Assert.Equal("Berger", employee.LastName);
                Assert.Equal("0711-100", employee.Communication.CompanyTel);
                Assert.Equal("anna.berger@muster.de", employee.Communication.CompanyEmail);
                Assert.Null(employee.Superior);
                Assert.Equal(1, subordinate.Superior.Id);
                Assert.Equal("Berger", subordinate.Superior.LastName);
            }
        }
    }
}
