/*
 * Tests employee lists and details that AbsentTimesManager reads from the seeded company data.
 * Seeded employees 1 to 3 are expected as active employees. Employees 4 and 5 are expected to stay
 * out of the absent-times list. User ids 7 and 8 select different ranges of responsibility. One
 * test inserts a substitute and a work profile before reading the list.
 */
using System;
using System.Linq;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.BusinessComponents.Administration.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Employee lists and employee details.
    /// </summary>
    public class EmployeeTests
    {
        private readonly TestCompany _company = new TestCompany("Company.sql");

        private IAbsentTimesManager Manager => _company.Manager<IAbsentTimesManager>();

        [Fact]
        public void ShortInfoListOfAllIsTheActiveEmployees()
        {
            // User id 0 gives all active employees.
            Assert.Equal(new[] { 1, 2, 3 }, Manager.GetEmployeeShortInfoList(0).Select(e => e.Id).OrderBy(id => id));
        }

        [Fact]
        public void ShortInfoListOfAUserIsItsResponsibilityWithoutBlockedOrDeleted()
        {
            // User 7 is responsible for ids 1 to 3, while user 8 only sees employee 3.
            var superiorsList = Manager.GetEmployeeShortInfoList(7);
            Assert.Equal(new[] { 1, 2, 3 }, superiorsList.Select(e => e.Id).OrderBy(id => id));
            Assert.Equal("Maier", superiorsList.Single(e => e.Id == 2).LastName);
            Assert.Equal(new[] { 3 }, Manager.GetEmployeeShortInfoList(8).Select(e => e.Id));
        }

        [Fact]
        public void AbsentTimesShortInfoListCarriesProfileSubstituteAndAddOnHolidays()
        {
            // Employee 2 gets default substitute 4 and a profile of 4 days and 1920 minutes a
            // week, valid from 2020 to 2099.
            _company.Execute("INSERT INTO UK_VERTRETER (MitarbeiterId, VertreterId, lDefault) VALUES (2, 4, 1);" +
                             "INSERT INTO UK_ARBEITSPROFIL (MitarbeiterId, ArbeitstageProWoche, ArbeitszeitProWocheMinuten, GueltigVon, GueltigBis) VALUES (2, 4, 1920, '2020-01-01', '2099-12-31')");

            // The manager object is expected to implement this interface too. Otherwise the cast
            // throws InvalidCastException.
            var list = ((IAbsentTimeShortInfoListProvider)Manager).GetAbsentTimesEmployeeShortInfoList(EmployeeFilter.AllEmployees);

            var bernd = list.Single(e => e.Id == 2);
            Assert.Equal("Standard", bernd.VacationGroupName);
            Assert.Equal(4, bernd.WorkingDaysPerWeek);
            // The weekly minutes are converted to hours: 1920 / 60 = 32.
            Assert.Equal(32, bernd.WorkingTimePerWeekInHours);
            // Employee 4 is named as a substitute although he is not in the list himself (see
            // below).
            Assert.Equal("Krause, Dieter", bernd.SubstituteName);
            // The flag is returned as the text "ja" or "nein", not as a bool.
            Assert.Equal("ja", bernd.HasIndividualAddOnHolidays);
            Assert.Equal("nein", list.Single(e => e.Id == 1).HasIndividualAddOnHolidays);
            Assert.DoesNotContain(list, e => e.Id == 4 || e.Id == 5);
        }

        [Fact]
        public void EmployeeListAndColleagues()
        {
            var employees = Manager.GetEmployeeList(new[] { 2, 3 });
            Assert.Equal(new[] { "Bernd Maier", "Clara Schulz" }, employees.Select(e => e.FirstName + " " + e.LastName).OrderBy(n => n));
            // A null id list gives an empty list instead of throwing.
            Assert.Empty(Manager.GetEmployeeList(null));
            // The employees are not sorted, so this checks whichever employee comes first. Either
            // way, its colleagues are ids 1 to 3.
            Assert.Equal(new[] { 1, 2, 3 }, employees[0].ColleagueList.Select(e => e.Id).OrderBy(id => id));
        }

        [Fact]
        public void RepresentativesAndSubEmployees()
        {
            Assert.Equal(new[] { 3 }, Manager.GetEmployee(2).RepresentativeList.Select(e => e.Id));
            // There is no OrderBy here, so the order Krause, Maier, Schulz is part of the
            // expectation.
            Assert.Equal(new[] { "Krause", "Maier", "Schulz" }, Manager.GetEmployee(1).SubEmployeeList.Select(e => e.LastName));
            Assert.Throws<ArgumentNullException>(() => AbsentTimesManager.GetSuperior(null));
        }

        [Fact]
        public void CommunicationTakesEachEntryAndIsEmptyWithoutEntries()
        {
            var anna = Manager.GetEmployee(1).Communication;
            Assert.Equal("0171-111", anna.PrivateTel);
            Assert.Equal("anna@privat.de", anna.PrivateEmail);

            // Without communication entries, each field is expected to be an empty string, not
            // null.
            var bernd = Manager.GetEmployee(2).Communication;
            Assert.Equal(string.Empty, bernd.CompanyTel);
            Assert.Equal(string.Empty, bernd.PrivateEmail);
        }
    }
}
