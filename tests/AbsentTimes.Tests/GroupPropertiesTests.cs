/*
 * Tests that holidays and group properties are saved and found again by a new session. A group's
 * properties cover minimum presence, vacation blockers and minimum-presence rules. Data is written
 * through the test company's manager. ReopenedManager then opens a separate session on the same
 * company.db, so the reads cannot come from objects of the first session. The TestCompany here is
 * built without a script.
 */
using System;
using System.Linq;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.PersManAbsenceInterals;
using Tallatix.BusinessComponents.Core.Objects;
using Xunit;

namespace AbsentTimes.Tests
{
    /// <summary>
    /// Holidays, group properties, vacation blockers and minimum presence rules.
    /// </summary>
    public class GroupPropertiesTests
    {
        private readonly TestCompany _company = new TestCompany();

        /// <summary>
        /// Minimal IGroup that only carries the id used for the lookups.
        /// </summary>
        private sealed class Group : IGroup
        {
            public int Id { get; set; }
        }

        private IAbsentTimesManager ReopenedManager()
        {
            // The same string is passed as both connection arguments to SessionInstance.Open.
            var connection = "Data Source=" + System.IO.Path.Combine(_company.Folder, "company.db");
            return SessionInstance.Open(connection, connection, _company.Folder).GetManager<IAbsentTimesManager>();
        }

        [Fact]
        public void WrittenHolidayIsReadBackInANewSession()
        {
            var id = _company.Manager<IAbsentTimesManager>().WriteHoliday("Neujahr", new DateTime(2027, 1, 1)).Id;

            var holiday = ReopenedManager().GetHoliday(id);

            Assert.Equal("Neujahr", holiday.Name);
            Assert.Equal(new DateTime(2027, 1, 1), holiday.Datum);
        }

        [Fact]
        public void GroupPropertiesAreSavedWithTheirBlockersAndRules()
        {
            var manager = (IGroupPropertyManager)_company.Manager<IAbsentTimesManager>();
            // Group 10 has nothing stored yet. Minimum presence, two blockers and one rule are set
            // on the object and written by the single Save call.
            var properties = manager.GetGroupProperties(new Group { Id = 10 });
            properties.MinimumPresence = 2;
            var christmas = properties.VacationBlockerList.AddNew();
            christmas.BlockerBegin = new DateTime(2026, 12, 20);
            christmas.BlockerEnd = new DateTime(2026, 12, 31);
            christmas.Description = "Jahresabschluss";
            var inventory = properties.VacationBlockerList.AddNew();
            inventory.BlockerBegin = new DateTime(2027, 1, 2);
            inventory.BlockerEnd = new DateTime(2027, 1, 3);
            inventory.Description = "Inventur";
            var rule = properties.MinimumPresenceRuleList.AddNew();
            rule.RuleBegin = new DateTime(2027, 7, 1);
            rule.RuleEnd = new DateTime(2027, 8, 31);
            rule.MinimumPresence = 3;
            properties.Save();

            var read = ((IGroupPropertyManager)ReopenedManager()).GetGroupProperties(new Group { Id = 10 });

            Assert.Equal(10, read.GroupId);
            Assert.Equal(2, read.MinimumPresence);
            // Ordered by the formatted text, so "Inventur" comes before "Jahresabschluss".
            Assert.Equal(new[] { "Inventur 2027-01-02 2027-01-03", "Jahresabschluss 2026-12-20 2026-12-31" },
                read.VacationBlockerList.Select(b => $"{b.Description} {b.BlockerBegin:yyyy-MM-dd} {b.BlockerEnd:yyyy-MM-dd}").OrderBy(b => b));
            Assert.Equal(3, read.MinimumPresenceRuleList.Single().MinimumPresence);

            // Removing a blocker from the list and saving is expected to delete it in the
            // database, as the reopened session shows.
            read.VacationBlockerList.Remove(read.VacationBlockerList.Single(b => b.Description == "Inventur"));
            read.Save();

            Assert.Equal("Jahresabschluss", ((IGroupPropertyManager)ReopenedManager()).GetGroupProperties(new Group { Id = 10 }).VacationBlockerList.Single().Description);
        }

        [Fact]
        public void GroupWithoutIdGivesNewPropertiesAndNoGroupIsRefused()
        {
            var manager = (IGroupPropertyManager)_company.Manager<IAbsentTimesManager>();

            // A group whose Id is left at 0 gives fresh, unsaved properties: Id 0 and no blockers.
            var properties = manager.GetGroupProperties(new Group());

            Assert.Equal(0, properties.Id);
            Assert.Empty(properties.VacationBlockerList);
            // A null group is refused.
            Assert.Throws<ArgumentNullException>(() => manager.GetGroupProperties(null));
        }
    }
}
