/*
 * Exercises the absent-employees queries for one reference day over a database seeded with company
 * data and absences. The function argument picks the list: ab for absent, an for present on part
 * of the day, ti for leavers. The group argument narrows the list to a department and its
 * sub-departments, or is -1 or 0 in other views. Line joins the name and the absence-type text, so
 * a whole result can be compared at once after sorting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Tallatix.BusinessComponents.AbsentEmployees.Objects;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Who is absent, present or has left, on Tuesday 2026-12-15.
    /// </summary>
    public class OverviewTests
    {
        /// <summary>
        /// 15 December 2026 is a Tuesday, which the working-profile change in the first test relies
        /// on.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2026, 12, 15);
        private readonly TestCompany _company = new TestCompany("Company.sql", "Absences.sql");

        private IAbsentEmployeesManager Manager => _company.Manager<IAbsentEmployeesManager>();

        private static string Line(AbsentEmployeeInfo info)
        {
            return info.PersonName + ": " + info.AbsenceType;
        }

        [Fact]
        public void AbsentInADepartmentAndItsSubDepartment()
        {
            // The result is sorted by text because the returned order is not asserted. Employee 3
            // appears twice, once for each absence, so one person can have several entries.
            var absent = Manager.GetAbsentEmployeeListReferenceDate(Day, 10, AbsentFunction.ab).ToList();

            Assert.Equal(
                new[] { "Berger, Anna: vormittags abwesend", "Maier, Bernd: abwesend(*)", "Schulz, Clara: Betriebsfeiertag", "Schulz, Clara: nachmittags frei" },
                absent.Select(Line).OrderBy(l => l));
            var bernd = absent.Single(a => a.Id == 2);
            Assert.Equal(new DateTime(2026, 12, 14), bernd.DateFrom);
            Assert.Equal(new DateTime(2026, 12, 18), bernd.DateTo);
            Assert.Equal("Vertrieb", bernd.Department);
            var substitute = bernd.SubstituteInfoList.Single();
            Assert.Equal("Schulz, Clara", substitute.PersonName);
            Assert.Equal("clara.schulz@muster.de", substitute.Mail);
            // The substitute carries two flags combined with bitwise OR, and the assertion
            // compares the whole flag set.
            Assert.Equal(SubstituteStatus.holiday | SubstituteStatus.unknown, substitute.SubstituteStatus);
            var anna = absent.Single(a => a.Id == 1);
            Assert.Equal(HooksTimeTypes.Morning, anna.AbsenceTimeBookingType);
            Assert.Equal("0711-100", anna.Phone);
            // First is used rather than Single because employee 3 has two entries on this day.
            Assert.Equal("Vertrieb Nord", absent.First(a => a.Id == 3).Department);

            // After this update only Tuesday keeps planned minutes for employee 3. The afternoon
            // absence's DateTo then becomes 2026-12-21, the next Tuesday, so the reported end
            // follows the working profile and not just the stored range.
            _company.Execute("UPDATE UK_ARBEITSPROFIL SET MontagSollMinuten = 0, MittwochSollMinuten = 0, DonnerstagSollMinuten = 0, FreitagSollMinuten = 0 WHERE MitarbeiterId = 3");
            var onlyTuesdays = Manager.GetAbsentEmployeeListReferenceDate(Day, 10, AbsentFunction.ab).Single(a => a.AbsenceType == "nachmittags frei");
            Assert.Equal(new DateTime(2026, 12, 21), onlyTuesdays.DateTo);
        }

        [Fact]
        public void SuperiorSeesTheAbsenceTypes()
        {
            // With -1, employee 2's entry shows the type name Urlaub where group 10 showed
            // abwesend, and employee 1 does not appear at all.
            var absent = Manager.GetAbsentEmployeeListReferenceDate(Day, -1, AbsentFunction.ab);

            Assert.Contains("Maier, Bernd: Urlaub(*)", absent.Select(Line));
            Assert.DoesNotContain(absent, a => a.Id == 1);
        }

        [Fact]
        public void SubstituteWhoseOwnAbsenceEndsEarlyIsStopped()
        {
            // Gives the substitute, employee 3, a two-day absence of type 220 that ends on the
            // 16th, before the absent employee's period ends on the 18th.
            _company.Execute("INSERT INTO UK_FEHLZEIT (FehlzeitId, FehlzeitartId, MitarbeiterId, Von, Bis) VALUES (3, 220, 3, '2026-12-15', '2026-12-16');" +
                             "INSERT INTO UK_FEHLZEITTAGESANGABEN (FehlzeitId, Datum, Fvormittag, Fnachmittag) VALUES (3, '2026-12-15', 1, 1), (3, '2026-12-16', 1, 1)");

            var substitute = Manager.GetAbsentEmployeeListReferenceDate(Day, 10, AbsentFunction.ab).Single(a => a.Id == 2).SubstituteInfoList.Single();

            Assert.Equal(new DateTime(2026, 12, 16), substitute.DateAbsentTo);
            // HasFlag is used because other flags may be set alongside this one.
            Assert.True(substitute.SubstituteStatus.HasFlag(SubstituteStatus.substituteStopped));
        }

        [Fact]
        public void PresentWithHalfDays()
        {
            // Each employee with only a half-day absence is listed with the half of the day they
            // are present.
            var present = Manager.GetAbsentEmployeeListReferenceDate(Day, 10, AbsentFunction.an);

            Assert.Equal(new[] { "Berger, Anna: nachmittags anwesend", "Schulz, Clara: vormittags anwesend" }, present.Select(Line).OrderBy(l => l));

            // Employee 1 is already away in the morning. Adding an afternoon absence of type 300
            // covers the whole day, so employee 1 drops out of the present list.
            _company.Execute("INSERT INTO UK_FEHLZEIT (FehlzeitId, FehlzeitartId, MitarbeiterId, Von, Bis) VALUES (4, 300, 1, '2026-12-15', '2026-12-15');" +
                             "INSERT INTO UK_FEHLZEITTAGESANGABEN (FehlzeitId, Datum, Fvormittag, Fnachmittag) VALUES (4, '2026-12-15', 0, 1)");
            Assert.Equal(new[] { "Schulz, Clara: vormittags anwesend" }, Manager.GetAbsentEmployeeListReferenceDate(Day, 10, AbsentFunction.an).Select(Line));
        }

        [Fact]
        public void LeftWithinAYear()
        {
            // The exit on 20 November lies within a year of the reference day. A year later the
            // same query returns nothing.
            var left = Manager.GetAbsentEmployeeListReferenceDate(Day, 0, AbsentFunction.ti).Single();

            Assert.Equal("Vogel, Frank: ausgetreten", Line(left));
            Assert.Equal(new DateTime(2026, 11, 20), left.DateFrom);
            Assert.Empty(Manager.GetAbsentEmployeeListReferenceDate(Day.AddYears(1), 0, AbsentFunction.ti));
        }

        [Fact]
        public void CompanyOptionLimitsTheCompanyToOwnGroups()
        {
            Assert.Equal(new[] { 10, 11 }, Manager.GetAllVisibleGroupIdsForEmployee(2));
            _company.Execute("INSERT INTO UK_FIRMENOPTIONEN (szOption, szWert) VALUES ('MYCENTER_GRUPMEMBERS_ONLY', '1')");

            // With the option set, every entry returned by this overload has Id 3; Assert.All
            // would also pass on an empty list.
            Assert.All(Manager.GetAbsentEmployeeListReferenceDate(Day, 3, 0, AbsentFunction.ab), a => Assert.Equal(3, a.Id));
        }

        [Fact]
        public void AbsencesInAPeriod()
        {
            // Runs the December period query for a given group id and keeps only the employee ids.
            Func<int, IEnumerable<int>> absentIds = id => Manager.GetAbsentEmployeeListFromTo(new DateTime(2026, 12, 1), new DateTime(2026, 12, 31), id, AbsentFunction.ab).Select(a => a.Id);

            // -1 gives only employee 2, group 10 gives employees 1 and 2, and January has no
            // absences for group 10.
            Assert.Equal(new[] { 2 }, absentIds(-1));
            Assert.Equal(new[] { 1, 2 }, absentIds(10).OrderBy(id => id));
            Assert.Empty(Manager.GetAbsentEmployeeListFromTo(new DateTime(2027, 1, 1), new DateTime(2027, 1, 31), 10, AbsentFunction.ab));
        }

        [Fact]
        public void AbsentTimesManagerListsByDepartmentAndBySuperior()
        {
            var manager = _company.Manager<IAbsentTimesManager>();
            // Both substitution rows end on the 14th, the day before Day. So employee 1's
            // substitute list stays empty, and employee 2 keeps the substitute from the seeded
            // data, valid to the 18th.
            _company.Execute("INSERT INTO UK_VERTRETER (MitarbeiterId, VertreterId, Von, Bis, FehlzeitId) VALUES (2, 1, '2026-12-10', '2026-12-14', 1), (1, 3, '2026-12-01', '2026-12-14', 2)");

            var all = manager.GetAbsentEmployeeListByDepartment(Day, 0).ToList();
            Assert.Equal(new[] { "Berger, Anna", "Maier, Bernd" }, all.Select(a => a.PersonName).OrderBy(n => n));
            Assert.Empty(all.Single(a => a.Id == 1).SubstituteInfoList);
            var bernd = manager.GetAbsentEmployeeListBySuperior(Day, 1).Single();
            Assert.Equal("Urlaub", bernd.AbsenceType);
            var substitute = bernd.SubstituteInfoList.Single();
            Assert.Equal("Schulz, Clara", substitute.PersonName);
            Assert.Equal("0711-300", substitute.Phone);
            Assert.Equal(new DateTime(2026, 12, 18), substitute.DateTo);
            Assert.Equal(SubstituteStatus.Online, substitute.SubstituteStatus);
            // Group 10's first entry has an empty absence type, while the superior query returns
            // the type name.
            Assert.Equal(string.Empty, manager.GetAbsentEmployeeListByDepartment(Day, 10).First().AbsenceType);
        }
    }
}
