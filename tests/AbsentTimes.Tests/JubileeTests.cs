/*
 * Tests birthday and service-anniversary reminders that IJubileeManager keeps for user 7 in table
 * UK_JUBILEE. The constructor moves seeded dates relative to today with SQLite date('now',
 * 'localtime', ...), so the expected day counts hold on any run date. SetInterval stores which
 * anniversary years count, whether birthdays and anniversaries are shown, and their lead times.
 * RefreshTable fills the table, and a refresh only recomputes after SetDirty. Reminders formats
 * each reminder as "Name: <years><text> in <days>" and sorts the strings, and Rows counts the
 * table rows.
 */
using System;
using System.Linq;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Birthday and service-anniversary reminders, for user 7.
    /// </summary>
    public class JubileeTests
    {
        private readonly TestCompany _company = new TestCompany("Company.sql");

        public JubileeTests()
        {
            // Bernd's birthday is in 5 days, Clara joined 10 years ago in 8 days, Anna 25 years
            // ago in 3 days; Gerd, whose birthday is in 2 days, left last month. Anna, first in id
            // order, has no birth date.
            _company.Execute(
                "UPDATE LX_MITARBEITER SET datGeburtsdatum = NULL WHERE lID_Mitarbeiter = 1;" +
                "UPDATE LX_MITARBEITER SET datGeburtsdatum = date('now', 'localtime', '+5 days', '-40 years') WHERE lID_Mitarbeiter = 2;" +
                "UPDATE LX_MIT_EINAUSTR SET datEintritt = date('now', 'localtime', '+8 days', '-10 years') WHERE lid_Mitarbeiter = 3;" +
                "UPDATE LX_MIT_EINAUSTR SET datEintritt = date('now', 'localtime', '+3 days', '-25 years') WHERE lid_Mitarbeiter = 1;" +
                "INSERT INTO LX_MITARBEITER (lID_Mitarbeiter, szName, szVorname, datGeburtsdatum) VALUES (9, 'Alt', 'Gerd', date('now', 'localtime', '+2 days', '-50 years'));" +
                "INSERT INTO LX_MIT_EINAUSTR (lid_Mitarbeiter, datEintritt, datAustritt) VALUES (9, '1990-01-01', date('now', 'localtime', '-1 month'))");
        }

        private IJubileeManager Manager => _company.Manager<IJubileeManager>();

        /// <summary>
        /// With no ids, all reminders for user 7 are taken. Otherwise the overload limited to the
        /// given employee ids is used.
        /// </summary>
        private string[] Reminders(params int[] allowed)
        {
            var list = allowed.Length == 0 ? Manager.OpenAllJubilees(DateTime.Today, 7) : Manager.OpenAllJubilees(DateTime.Today, 7, allowed);
            return list.Select(j => $"{j.Name}: {j.YearsDifference}{j.Text} in {j.DaysBefore}").OrderBy(j => j).ToArray();
        }

        private long Rows()
        {
            // COUNT(*) is unboxed as long, so Scalar must return an Int64 here.
            return (long)_company.Scalar("SELECT COUNT(*) FROM UK_JUBILEE");
        }

        [Fact]
        public void IntervalHasDefaultsAndIsStored()
        {
            bool showBirthday = false, showJubilee = false;
            int daysBeforeBirthday = 0, daysBeforeJubilee = 0;

            // With nothing stored for user 7, the defaults are years "10,25,50", birthdays shown
            // with 10 days lead, and anniversaries shown with 20 days lead.
            Assert.Equal("10,25,50", Manager.GetInterval(7, ref showBirthday, ref daysBeforeBirthday, ref showJubilee, ref daysBeforeJubilee));
            Assert.Equal((true, 10, true, 20), (showBirthday, daysBeforeBirthday, showJubilee, daysBeforeJubilee));

            Manager.SetInterval(7, "10,25", false, 7, true, 30);

            Assert.Equal("10,25", Manager.GetInterval(7, ref showBirthday, ref daysBeforeBirthday, ref showJubilee, ref daysBeforeJubilee));
            Assert.Equal((false, 7, true, 30), (showBirthday, daysBeforeBirthday, showJubilee, daysBeforeJubilee));

            // An empty year list is stored as empty and is not replaced by the default.
            Manager.SetInterval(7, string.Empty, true, 7, true, 30);
            Assert.Equal(string.Empty, Manager.GetInterval(7, ref showBirthday, ref daysBeforeBirthday, ref showJubilee, ref daysBeforeJubilee));
            Manager.SetInterval(7, "25", true, 7, true, 30);
            Assert.Equal("25", Manager.GetInterval(7, ref showBirthday, ref daysBeforeBirthday, ref showJubilee, ref daysBeforeJubilee));
        }

        [Fact]
        public void RefreshedTableListsUpcomingBirthdaysAndAnniversaries()
        {
            Manager.SetInterval(7, "10,25", true, 10, true, 20);
            Manager.RefreshTable(7);

            // Gerd is missing because he left last month. Anna is missing from the birthdays
            // because her birth date is null. Each remaining lead time fits: 5 ≤ 10 for the
            // birthday, 3 and 8 ≤ 20 for the anniversaries.
            Assert.Equal(new[] { "Anna Berger: 25 Jahre im Betrieb in 3", "Bernd Maier: 40. Geburtstag in 5", "Clara Schulz: 10 Jahre im Betrieb in 8" }, Reminders());
            Assert.Equal(new[] { "Bernd Maier: 40. Geburtstag in 5" }, Reminders(2));

            var rows = Rows();
            Manager.RefreshTable(7);
            // A second refresh must not add rows.
            Assert.Equal(rows, Rows());
        }

        [Fact]
        public void AnniversariesOnlyForTheListedYears()
        {
            Manager.SetInterval(7, "25", true, 10, true, 20);

            // Clara's 10-year anniversary drops out because only 25 is listed. No RefreshTable is
            // called, yet the list is expected to reflect the new interval.
            Assert.Equal(new[] { "Anna Berger: 25 Jahre im Betrieb in 3", "Bernd Maier: 40. Geburtstag in 5" }, Reminders());
        }

        [Fact]
        public void LeadTimeLimitsTheBirthdays()
        {
            Manager.SetInterval(7, "10,25", true, 4, true, 20);

            // A birthday lead of 4 days excludes Bernd's birthday, which is 5 days away. Anna's
            // anniversary in 3 days, with a lead of 20, stays.
            Assert.DoesNotContain(Reminders(), r => r.StartsWith("Bernd Maier", StringComparison.Ordinal));
            Assert.Contains("Anna Berger: 25 Jahre im Betrieb in 3", Reminders());
        }

        [Fact]
        public void BirthdaysAcrossTheYearChangeAndOn29February()
        {
            _company.Execute("UPDATE LX_MITARBEITER SET datGeburtsdatum = '2000-02-29' WHERE lID_Mitarbeiter = 2;" +
                             "UPDATE LX_MITARBEITER SET datGeburtsdatum = '1990-01-02' WHERE lID_Mitarbeiter = 3");

            // A lead of 365 days reaches each next birthday, and anniversaries are switched off.
            Manager.SetInterval(7, "10,25", true, 365, false, 20);

            // Tries this year and next, moves 29 February to 1 March in non-leap years, and takes
            // the first date not before today. If today were 2027-01-10, (2, 29) gives 2027-03-01
            // and (1, 2) gives 2028-01-02.
            Func<int, int, DateTime> next = (month, day) => Enumerable.Range(DateTime.Today.Year, 2)
                .Select(year => month == 2 && day == 29 && !DateTime.IsLeapYear(year) ? new DateTime(year, 3, 1) : new DateTime(year, month, day))
                .First(date => date >= DateTime.Today);
            var reminders = Manager.OpenAllJubilees(DateTime.Today, 7);
            Assert.Contains(next(2, 29), reminders.Where(j => j.EmployeeId == 2).Select(j => j.Dat));
            Assert.Contains(next(1, 2), reminders.Where(j => j.EmployeeId == 3).Select(j => j.Dat));
        }

        [Fact]
        public void DoneStateIsKeptAcrossARefresh()
        {
            Manager.SetInterval(7, "10,25", true, 10, true, 20);
            // Employee 2 has exactly one reminder, the birthday, so Single cannot fail on a second
            // entry.
            var birthday = Manager.OpenAllJubilees(DateTime.Today, 7).Single(j => j.EmployeeId == 2);

            Manager.Save(birthday.Id, DoneState.Shown, 10);
            Manager.SetDirty();
            Manager.RefreshTable(7);

            // After a forced recompute, the row keeps its done flag and no second row appears for
            // employee 2 and user 7.
            Assert.Equal(1L, _company.Scalar("SELECT IsDone FROM UK_JUBILEE WHERE Id = " + birthday.Id));
            Assert.Equal(1L, _company.Scalar("SELECT COUNT(*) FROM UK_JUBILEE WHERE MitarbeeiterId = 2 AND IDUSER = 7"));
        }

        [Fact]
        public void SetDirtyMakesTheNextRefreshRecompute()
        {
            Manager.RefreshTable(7);
            _company.Execute("UPDATE LX_MITARBEITER SET datGeburtsdatum = date('now', 'localtime', '+1 days', '-30 years') WHERE lID_Mitarbeiter = 3");
            // This refresh happens without SetDirty, so the changed birth date is not yet picked
            // up.
            Manager.RefreshTable(7);
            Assert.DoesNotContain("Clara Schulz: 30. Geburtstag in 1", Reminders());

            Manager.SetDirty();
            Manager.RefreshTable(7);

            // After SetDirty, the birthday moved to tomorrow, 30 years back, appears.
            Assert.Contains("Clara Schulz: 30. Geburtstag in 1", Reminders());
        }

        [Fact]
        public void SwitchingAnniversariesOffRemovesThem()
        {
            Manager.SetInterval(7, "10,25", true, 10, true, 20);

            Manager.SetInterval(7, "10,25", true, 10, false, 20);

            Assert.Equal(new[] { "Bernd Maier: 40. Geburtstag in 5" }, Reminders());
            // Switching anniversaries off is expected to remove their rows, type 2, from the
            // table, leaving only Bernd's birthday.
            Assert.Equal(0L, _company.Scalar("SELECT COUNT(*) FROM UK_JUBILEE WHERE ID_TYPE = 2"));
        }
    }
}
