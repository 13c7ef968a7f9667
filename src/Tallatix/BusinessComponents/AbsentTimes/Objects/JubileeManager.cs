/*
 * Keeps per-user reminder rows for employee birthdays and service anniversaries in the
 * JubileeEntity table, and reads back the ones due around a given day. RefreshTable and
 * SetInterval get a refresh key from GetMaxRefreshID. InternalRefresh then rebuilds a user's rows
 * at most once per key unless forced: it reads the user's settings row (IdType 6) and writes or
 * deletes reminders through WriteJubilee. WriteJubilee inserts, updates, keeps or deletes one row
 * per employee, type and occurrence year. The same table also holds marker rows of IdType 4
 * (SetDirty) and 5 (refresh registration). OpenAllJubilees queries the visible rows, adds names
 * and drops employees not employed on the occurrence day, while Save records a user's done state
 * and show-from date for one row.
 */
#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;

using Tallatix.BusinessComponents.AbsentEmployees.Objects;
using Tallatix.BusinessComponents.AbsentTimes.Objects.Jubilee;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
#pragma warning restore
    /// <summary>
    /// Reminder, settings and refresh rows are filtered or stamped by user id; the SetDirty row and
    /// GetMaxRefreshID carry no user. Each persister and Jubilee object is built from the base
    /// class's Context and Instance.
    /// </summary>
    internal class JubileeManager : BusinessObjectManagerBase, IJubileeManager
    {
        #region helping methods
        /// <summary>
        /// Writes birthday reminders for every employee in the list loaded with argument 0, for the
        /// given year. Where the lead reaches into the previous year, it also writes the next year.
        /// It returns how many rows were written or kept.
        /// </summary>
        internal int WriteGeburtstage(int xDaysBefore, int year, int user)
        {
            return WriteGeburtstageImpl(xDaysBefore, year, user, JubileeType.Birthday);
        }

        /// <summary>
        /// Runs the same walk with desiredType DeleteAll, so only existing birthday rows are
        /// removed; employees without a row return false and are not counted.
        /// </summary>
        internal int DeleteGeburtstage(int xDaysBefore, int year, int user)
        {
            return WriteGeburtstageImpl(xDaysBefore, year, user, JubileeType.DeleteAll);
        }

        private int WriteGeburtstageImpl(int xDaysBefore, int year, int user, JubileeType desiredType)
        {
            // No employment check is made here; OpenAllJubilees later drops reminders of employees
            // not employed on the occurrence day.
            var employees = new AbsentEmployeesQueries().GetMitarbeiterEntitySbySuperior(0);

            var lWriteOK = 0;
            foreach (var employee in employees)
            {
                DateTime? toReturn;               
                // A false result, such as for an employee without a birth date, skips this
                // employee; the others are still written.
                if (!WriteJubilee(year, employee.MitarbeiterId, employee.Geburtsdatum ?? DateTime.MinValue, xDaysBefore, JubileeType.Birthday, desiredType, user, out toReturn))
                    continue;
                lWriteOK++;

                // If the show-from date falls in the previous year, for example an early-January
                // birthday with a long lead, the following year's occurrence is written (or
                // deleted) as well. That way a reminder is present across the year change.
                if ((toReturn ?? DateTime.MaxValue).Year < year)
                {
                    // Example: birthday on 3 January, lead 10 days, year Y. The show-from date is
                    // 24 December of Y-1, so the occurrence on 3 January of Y+1 is handled too and
                    // counted separately.
                    if (WriteJubilee(year + 1, employee.MitarbeiterId, employee.Geburtsdatum ?? DateTime.MinValue, xDaysBefore, JubileeType.Birthday, desiredType, user, out toReturn))
                        lWriteOK++;
                }
            }

            return lWriteOK;
        }

        /// <summary>
        /// Covers the given year and the next, so reminders whose lead crosses the year end exist
        /// in advance; the result sums the rows written or kept for both years.
        /// </summary>
        internal int WriteAnniversary(int xDaysBefore, int year, string interval, int user)
        {
            return WriteOrDeleteAnniversarys(xDaysBefore, year, interval, JubileeType.Anniversary, user) +
                   WriteOrDeleteAnniversarys(xDaysBefore, year + 1, interval, JubileeType.Anniversary, user);
        }

        /// <summary>
        /// Deletes in the given year and the next, matching the two years WriteAnniversary writes;
        /// xDaysBefore does not change which rows are removed.
        /// </summary>
        internal int DeleteAnniversary(int xDaysBefore, int year, string interval, int user)
        {
            return WriteOrDeleteAnniversarys(xDaysBefore, year, interval, JubileeType.DeleteAll, user) +
                   WriteOrDeleteAnniversarys(xDaysBefore, year + 1, interval, JubileeType.DeleteAll, user);
        }

        private int WriteOrDeleteAnniversarys(int xDaysBefore, int year, string interval, JubileeType desiredType, int user)
        {
            // An empty list returns 0 before any entries are loaded, which lets DeleteAnniversary
            // with nothing to remove do no work.
            if (interval.Length < 1)
                return 0;

            // Splits on commas without dropping empty items, and each item must parse as an
            // invariant-culture integer or Convert.ToInt32 throws; "10,25,50" gives 10, 25 and 50.
            var intervals = interval.Split(',').ToList().Select(item => Convert.ToInt32(item, CultureInfo.InvariantCulture)).ToList();
            var entries = new QueryEntityAccessor<MiteinaustrQueryEntityFirstEntry>().LoadEntities(new SqlParameterCollection(), MiteinaustrQueryEntityFirstEntry.Selects.Default);

            var count = 0;
            entries.ForEach(item =>
            {
                var mitarbeiterId = item.MitarbeiterId;
                var dtMinEin = item.Minein ?? DateTime.MinValue;
                // A missing Maxaus becomes MinValue, below any real Maxein, so the check below
                // passes; a missing Maxein also becomes MinValue, the check fails and the entry is
                // skipped.
                var dtMaxAus = item.Maxaus ?? DateTime.MinValue;
                var dtMaxEin = item.Maxein ?? DateTime.MinValue;
                if (dtMaxAus < dtMaxEin)
                {
                    var datAniversary = GetYearDay(dtMinEin, year);
                    // GetYearDay keeps the given year, so this is year minus the Minein year;
                    // Minein in Y-10 with year Y gives 10.
                    var iYearsDiff = datAniversary.Year - dtMinEin.Year;

                    DateTime? toReturn;
                    // List.Find returns the matching value, or 0 when none matches, so the test
                    // passes only when iYearsDiff is in the list and positive. With "10,25,50", 10
                    // passes but 11 or 0 do not. WriteJubilee runs only after a match because &&
                    // short-circuits.
                    if (
                        intervals.Find(item2 => item2 == iYearsDiff) > 0 &&
                        (WriteJubilee(year, mitarbeiterId, dtMinEin, xDaysBefore, JubileeType.Anniversary, desiredType, user, out toReturn)))
                    {
                        count++;
                    }
                }
            });

            return count;
        }

        /// <summary>
        /// Loads entities of type T and casts each entity's Data to TInterface; a Data object that
        /// does not implement it makes the cast throw InvalidCastException.
        /// </summary>
        internal static IList<TInterface> GetEntityInterfaceList<T, TInterface>(EntityQuery query)
            where T : class, IEntity
        {
            return new EntityAccessor<T>().LoadEntities(query).Select(o => (TInterface)o.Data).ToList();
        }
        
        /// <summary>
        /// Returns in/out records for the given ids that overlap the range: exit missing or on or
        /// after minDate, and entry on or before maxDate. For a range from 1 March to 30 June, a
        /// record with entry in May and no exit is returned, while one that ended in February is
        /// not.
        /// </summary>
        internal virtual IList<MiteinaustrEntity.IData> GetMiteinaustrEntityEmployedSList(IEnumerable<int> ids, DateTime minDate, DateTime maxDate)
        {
            // Defaultwert 0 hinzufügen für den Fall das keine IDs übergeben wurden
            var listIds = ids.ToList();
            listIds.Add(0);

            var query = new EntityQuery();
            // Kept as its own sub-clause so the Or joins only these two terms: records with no
            // exit, or an exit on or after minDate.
            var clauseNullOrRange = new WhereClause(WhereClauseRelationship.Or);
            clauseNullOrRange.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Austritt)));
            clauseNullOrRange.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(minDate),
                                                                SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Austritt),
                                                                CompareOperator.LessOrEquals));

            query.WherePhrase.SubClauses.Add(clauseNullOrRange);
            query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MiteinaustrEntity.Fields.MitarbeiterId),
                                                           new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(maxDate),
                                                                SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Eintritt),
                                                                CompareOperator.GreaterOrEquals));

            return GetEntityInterfaceList<MiteinaustrEntity, MiteinaustrEntity.IData>(query);
        }

        /// <summary>
        /// Finds the row for this user, employee and type in the occurrence's calendar year, then
        /// inserts, updates, keeps or deletes it. It returns false only for a MinValue origin date
        /// or for a delete with no row, with toShow left null. CODE_ANALYSIS is defined at the top,
        /// so these SuppressMessage attributes stay in the build.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private bool WriteJubilee(int currentYear, int employeeId, DateTime dateOfBirth, int xDaysBefore,
                                 JubileeType jubileeType, JubileeType desiredType, int user, out DateTime? toShow)
        {
            toShow = null;

            if (dateOfBirth == DateTime.MinValue) return false;

            var datPopUp = GetYearDay(dateOfBirth, currentYear);
            // The lookup uses jubileeType, not desiredType, so a delete finds the Birthday or
            // Anniversary row it targets.
            var jubilee = OpenThisJubilee(user, datPopUp, employeeId, jubileeType).ToList();
            var exist = jubilee.Any();
            var idJubilee = 0;
            // With several matching rows, only the first is updated or deleted.
            if (exist)
                idJubilee = jubilee.First().Id;

            if (desiredType == JubileeType.DeleteAll && !exist) return false; // nothing to delete

            // An existing id loads that row for update or delete; otherwise Save inserts a new
            // row.
            var persister = exist ? new DefaultPersister<JubileeEntity>(Context, idJubilee) : new DefaultPersister<JubileeEntity>(Context);
            using (var objJubilee = new Jubilee.Jubilee(Instance, persister))
            {
                objJubilee.MitarbeiterId = employeeId;
                objJubilee.DateOrigin = dateOfBirth;
                objJubilee.Day = datPopUp;

                // A missing or negative state becomes 0 and is written back, so a saved row
                // carries a non-negative state.
                var isDone = Math.Max(objJubilee.IsDone ?? 0, 0);
                objJubilee.IsDone = isDone;

                // If ToShow has no value, dtDays stays null and the keep branch below is skipped.
                var dtDays = objJubilee.ToShow.HasValue ? datPopUp - objJubilee.ToShow.Value : null as TimeSpan?;

                // A reminder already marked done (1) keeps its show-from date as long as that date
                // still lies between 0 and xDaysBefore days before the occurrence. Nothing is
                // saved in that case, so the user's acknowledgement survives a refresh. A delete
                // still removes it.
                if (isDone == 1 && dtDays.HasValue && desiredType != JubileeType.DeleteAll)
                {
                    var days = dtDays.Value.Days;
                    // Example: occurrence on the 20th, stored show-from on the 15th, lead 10. Days
                    // is 5, inside 0..10, so the row is kept. A show-from after the occurrence
                    // gives a negative value, and the row is rewritten.
                    if (0 <= days && days <= xDaysBefore)
                    {
                        toShow = objJubilee.ToShow;
                        return true;
                    }
                }

                // Example: an occurrence on the 20th with lead 10 shows from the 10th, and a lead
                // of 0 shows from the day itself. The state set above is not reset, so a rewritten
                // row keeps its done state while its show-from moves.
                var dtShow = datPopUp.AddDays(-xDaysBefore);
                objJubilee.ToShow = dtShow;
                objJubilee.IdType = (int)desiredType;
                objJubilee.IdUser = user;

                if (exist && desiredType == JubileeType.DeleteAll)
                {
                    // Reached only with an existing row, because a delete without one has already
                    // returned false.
                    objJubilee.Delete();
                }
                else
                {
                    objJubilee.Save();
                }

                // Reports the show-from date just set; WriteGeburtstageImpl compares its year with
                // the requested one.
                toShow = objJubilee.ToShow;
            }
            return true;
        }

        /// <summary>
        /// Maps an origin date to the same month and day in currentYear; the origin's own year is
        /// dropped.
        /// </summary>
        private static DateTime GetYearDay(DateTime datOfBirth, int currentYear)
        {
            // Deal with 29-feb with a trick: calculate one day later and take that
            try
            {
                return new DateTime(currentYear, datOfBirth.Month, datOfBirth.Day);
            }
            catch (ArgumentOutOfRangeException)
            {
                // Only 29 February fails in a non-leap year. The day after it is 1 March, so a 29
                // February origin gives 1 March of a non-leap currentYear, and 29 February in a
                // leap year.
                var day = datOfBirth.AddDays(1);
                return new DateTime(currentYear, day.Month, day.Day);
            }
        }

        /// <summary>
        /// Matches one employee, type and user whose Day falls anywhere in the calendar year of
        /// dat, so a row is found even if its exact day differs from dat.
        /// </summary>
        private static IList<JubileeEntity> OpenThisJubilee(int user, DateTime dat, int lID_Mitarbeiter, JubileeType iType)
        {
            var query = new EntityQuery();

            query.WherePhrase.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Number(lID_Mitarbeiter),
                                        SqlExpression.FieldInfo(JubileeEntity.Fields.MitarbeeiterId),
                                        CompareOperator.EqualTo));

            query.WherePhrase.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Number((int)iType),
                                        SqlExpression.FieldInfo(JubileeEntity.Fields.IDType),
                                        CompareOperator.EqualTo));

            // Both bounds are inclusive: 1 January through 31 December of dat's year.
            var date1 = new DateTime(dat.Year, 1, 1);
            var date2 = new DateTime(dat.Year, 12, 31);

            //--Jahresrange erfassen
            query.WherePhrase.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Date(date1),
                                        SqlExpression.FieldInfo(JubileeEntity.Fields.Day),
                                        CompareOperator.LessOrEquals));

            query.WherePhrase.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Date(date2),
                                        SqlExpression.FieldInfo(JubileeEntity.Fields.Day),
                                        CompareOperator.GreaterOrEquals));

            query.WherePhrase.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Number(user),
                                        SqlExpression.FieldInfo(JubileeEntity.Fields.IdUser),
                                        CompareOperator.EqualTo));


            return new EntityAccessor<JubileeEntity>().LoadEntities(query);
        }

        /// <summary>
        /// Enumerable.Join keeps each reminder whose employee id appears in allowedEmployees; an id
        /// listed twice yields that reminder twice.
        /// </summary>
        public IList<IJubileeInfo> OpenAllJubilees(DateTime datToday, int user, IEnumerable<int> allowedEmployees)
        {
            return
                OpenAllJubilees(datToday, user).Join(
                    allowedEmployees, l => l.EmployeeId, r => r, (l, r) => l).ToList();
        }

        /// <summary>
        /// Returns the user's reminders visible on datToday: rows whose show window is open and
        /// whose occurrence has not passed, or whose occurrence lies up to 10 days back. Rows of
        /// type DeleteAll and rows with state 5 or higher are excluded.
        /// </summary>
        [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        public IList<IJubileeInfo> OpenAllJubilees(DateTime datToday, int user)
        {
            var query = new EntityQuery();

            query.WherePhrase.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Number(user),
                                       SqlExpression.FieldInfo(JubileeEntity.Fields.IdUser),
                                       CompareOperator.EqualTo));

            var qroot = new WhereClause(WhereClauseRelationship.Or);
            query.WherePhrase.SubClauses.Add(qroot);

            // First window: show-from on or before today, and occurrence today or later. With
            // show-from on the 10th and occurrence on the 20th, the row is visible from the 10th
            // through the 20th.
            var qdays = new WhereClause(WhereClauseRelationship.And);
            
            qdays.Terms.Add(
            WhereTerm.CreateCompare(SqlExpression.FieldInfo(JubileeEntity.Fields.ToShow),
                                      SqlExpression.Date(datToday), CompareOperator.LessOrEquals));

            qdays.Terms.Add(
              WhereTerm.CreateCompare(SqlExpression.Date(datToday),
                                      SqlExpression.FieldInfo(JubileeEntity.Fields.Day), CompareOperator.LessOrEquals));

             
            qroot.SubClauses.Add(qdays);

            // Second window: occurrence between ten days ago and today, inclusive, so a reminder
            // stays listed for 10 days after its day whatever its show-from.
            var qdays2 = new WhereClause(WhereClauseRelationship.And);

            qdays2.Terms.Add(
               WhereTerm.CreateCompare(SqlExpression.Date(datToday.AddDays(-10)),
                                       SqlExpression.FieldInfo(JubileeEntity.Fields.Day), CompareOperator.LessOrEquals));

            qdays2.Terms.Add(
              WhereTerm.CreateCompare(SqlExpression.Date(datToday),
                                      SqlExpression.FieldInfo(JubileeEntity.Fields.Day), CompareOperator.GreaterOrEquals));

            qroot.SubClauses.Add(qdays2);

            query.WherePhrase.Terms.Add(
               WhereTerm.CreateCompare(SqlExpression.Number((int)JubileeType.DeleteAll),
                                       SqlExpression.FieldInfo(JubileeEntity.Fields.IDType),
                                       CompareOperator.NotEqualTo));

            var qroot2 = new WhereClause(WhereClauseRelationship.Or);
            query.WherePhrase.SubClauses.Add(qroot2);

            // Only rows whose state is below 5 or unset pass this term.
            qroot2.Terms.Add(
                WhereTerm.CreateCompare(SqlExpression.Number(5),
                                       SqlExpression.FieldInfo(JubileeEntity.Fields.IsDone),
                                       CompareOperator.GreaterThan));

            qroot2.Terms.Add(
              WhereTerm.CreateIsNull(SqlExpression.FieldInfo(JubileeEntity.Fields.IsDone)));


            var jubileeEntities = new EntityAccessor<JubileeEntity>().LoadEntities(query).ToList();

            var resList = new List<IJubileeInfo>();
            jubileeEntities.ForEach(x =>
                                {
                                    // Text depends only on whether IdType is Birthday; every other
                                    // type gets the service wording.
                                    var j = new JubileeInfo
                                                {
                                                    Id = x.Id,
                                                    EmployeeId = x.MitarbeeiterId ?? 0,
                                                    Text = (x.IDType ?? 0) == (int)JubileeType.Birthday ? ". Geburtstag" : " Jahre im Betrieb",
                                                    DatOrigin = x.datOrigin ?? DateTime.MinValue,
                                                    Dat = x.Day ?? DateTime.MinValue
                                                };
                                    // Day's year minus origin year, the age or years of service
                                    // reached on that occurrence.
                                    j.YearsDifference = j.Dat.Year - j.DatOrigin.Year;
                                    var difference = j.Dat - datToday;
                                    // TimeSpan.Days truncates toward zero. Past occurrences give
                                    // values down to -10, and if datToday carries a time of day,
                                    // an occurrence 4 days and 14 hours ahead reports 4.
                                    j.DaysBefore = difference.Days;
                                    resList.Add(j);
                                });

            // Names come from a second query. The join drops reminders whose employee is not
            // returned, and sets Name to Vorname, a space and Name.
            var mitarbeiter = new AbsentEmployeesQueries().GetMitarbeiterEntityS(resList.Select(x => x.EmployeeId));

            resList = resList.Join(mitarbeiter, left => left.EmployeeId, right => right.MitarbeiterId,
                                   (a, b) =>
                                       {
                                           a.Name = b.Vorname + " " + b.Name;
                                           return a;
                                       }).ToList();

            //welche Mitarbeiter sind zu Folgezeitpunkt im Betrieb?
            var minDate = DateTime.MaxValue;
            var maxDate = DateTime.MinValue;

            // The Select lambda also tracks the earliest and latest Dat. ToList runs it, so
            // minDate and maxDate are set before the next statement uses them; with no reminders
            // they stay at MaxValue and MinValue.
            var employeeIds = resList.Select(ma =>
            {
                minDate = ma.Dat < minDate ? ma.Dat : minDate;
                maxDate = ma.Dat > maxDate ? ma.Dat : maxDate;
                return ma.EmployeeId;
            })
                                     .ToList();
            // Grouping by employee lets each reminder test all of that employee's in/out records.
            var inOutLookup = GetMiteinaustrEntityEmployedSList(employeeIds, minDate, maxDate)
                .ToLookup(einaus => einaus.MitarbeiterId, einaus => einaus);

            // A reminder survives if any single record covers its Dat; employees with no record in
            // the range are dropped.
            var jubilees =
                resList.Where(
                    jubilee => inOutLookup.Contains(jubilee.EmployeeId) && inOutLookup[jubilee.EmployeeId].Any(
                        // Wenn es (noch) keinen Austritt gibt, wird der Mitarbeiter der Liste hinzugefügt.
                        einaus => (einaus.Austritt == null && einaus.Eintritt <= jubilee.Dat) ||
                            // Wenn es einen Austritt gibt, wird der Mitarbeiter der Liste hinzugefügt, wenn der 
                            // Eintritt vor und der Austritt nach dem Jubiläumstag liegt.
                                  (einaus.Austritt >= jubilee.Dat && einaus.Eintritt <= jubilee.Dat))).
                    ToList();

            resList = jubilees;


            return resList;
        }

        /// <summary>
        /// Ignores ids of 0 or below. Otherwise it sets the row's state and a show-from date
        /// counted back from its Day: Day on the 20th and daysBefore 3 gives the 17th. State 1 with
        /// daysBefore between 0 and the configured lead is kept by later refreshes, and a state of
        /// 5 or more hides the row from OpenAllJubilees.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public void Save(int Id, DoneState state, int daysBefore)
        {
            if (Id <= 0)
                return;

            using (var persister = new DefaultPersister<JubileeEntity>(Context, Id))
            {
                var jubilee = new Jubilee.Jubilee(Instance, persister)
                                  {
                                      IsDone = (int)state
                                  };

                var dtCurrent = jubilee.Day ?? DateTime.MinValue;
                jubilee.ToShow = dtCurrent.AddDays(-daysBefore);
                
                jubilee.Save();
            }

        }

        /// <summary>
        /// Inserts a row with IdType 4 and no user; RefreshTable and SetInterval call it when
        /// GetMaxRefreshID returns 0, then read the key again.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public void SetDirty()
        {
            using (var persister = new DefaultPersister<JubileeEntity>(Context))
            {
                new Jubilee.Jubilee(Instance, persister) { IdType = 4 }.Save();
            }
        }

        /// <summary>
        /// Rebuilds the user's reminders only if no refresh is registered yet for the current key;
        /// repeated calls with an unchanged key stop after the lookup.
        /// </summary>
        public void RefreshTable(int user)
        {
            var iMaxID = GetMaxRefreshID();
            if (iMaxID == 0)
            {
                SetDirty();
                iMaxID = GetMaxRefreshID();
            }

            InternalRefresh(user, iMaxID, false);
        }

        /// <summary>
        /// Führt die Berechnung der Lazy-Tabelle durch
        /// </summary>
        /// <param name="user"></param>
        /// <param name="iMaxID"></param>
        /// <param name="forceWrite">Soll die Tabelle gerechnet werden, wenn mit diesem Indexstand schon gerechnet wurde?</param>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        private void InternalRefresh(int user, int iMaxID, bool forceWrite)
        {
            List<HasARefreshItem> listQ;

            listQ = new QueryEntityAccessor<HasARefreshItem>()
                   .LoadEntities(new SqlParameterCollection
                                     {
                                         new SqlParameter(HasARefreshItem.Parameters.FOREIGNKEY, iMaxID),
                                         new SqlParameter(HasARefreshItem.Parameters.IDUSER, user)
                                     }, HasARefreshItem.Selects.Default);

            // Dexists of the first returned row decides; no row counts as 0, and the rebuild goes
            // ahead.
            var iDexists = (listQ.Any()) ? listQ.First().Dexists : 0;

            if (!forceWrite && (iDexists > 0))
                return;

            // Neue Berechnung registrieren                       
            using (var persister = new DefaultPersister<JubileeEntity>(Context))
            {
                // The type-5 row stores the same key and user passed to the lookup above. It is
                // saved before any reminder rows are written.
                new Jubilee.Jubilee(Instance, persister) { IdType = 5, IdJubileeForeignKey = iMaxID, IdUser = user }.Save();
            }
            //-ende eintragen Berechnung
            var showBirthday = false;
            var daysBeforeBirthday = -1;
            var showJubilee = false;
            var daysBeforeJubilee = -1;

            // GetInterval overwrites all four flags and leads, so the initial values above never
            // take effect.
            var interval = GetInterval(user, ref showBirthday, ref daysBeforeBirthday, ref showJubilee, ref daysBeforeJubilee);

            if (showJubilee)
            {
                // Uses the anniversary lead and interval list; DateTime.Now gives the current
                // year, and WriteAnniversary adds the next.
                WriteAnniversary(daysBeforeJubilee, DateTime.Now.Year, interval, user);
            }
            else
            {
                var xDatabase = SessionInstance.Instance.Context.GetProviderInstance("Company");
                // With anniversaries switched off, all of the user's anniversary rows in any year
                // are removed directly in SQL; both formatted values are integers.
                var command = string.Format("DELETE UK_JUBILEE WHERE IDUSER = {0} AND ID_TYPE = {1}", user, (int)JubileeType.Anniversary);
                xDatabase.NewCommand(command).ExecuteNonQuery();
            }

            // Birthdays are written for the current year, plus the next year where the lead
            // crosses the year end; when switched off, the same direct SQL delete removes the
            // user's birthday rows.
            if (showBirthday)
            {
                //--alle Geburtstag dieses Jahr für meine gültigen untergeordneten
                WriteGeburtstage(daysBeforeBirthday, DateTime.Now.Year, user);
                
            }
            else
            {
                var xDatabase = SessionInstance.Instance.Context.GetProviderInstance("Company");
                var command = string.Format("DELETE UK_JUBILEE WHERE IDUSER = {0} AND ID_TYPE = {1}", user, (int)JubileeType.Birthday);
                xDatabase.NewCommand(command).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Reads the user's settings row (IdType 6) into the ref parameters and returns its id.
        /// With no row it returns 0 and defaults: intervals 10, 25 and 50, birthdays 10 days ahead,
        /// anniversaries 20 days ahead, both shown. A null flag reads as off, a null lead as 0, and
        /// with several rows the first is used.
        /// </summary>
        private static int GetIntervalID(int user, ref string interval, ref bool showBirthday, 
                                            ref int daysBeforeBirthday, ref bool showJubilee, ref int daysBeforeJubilee)
        {
            var query = new EntityQuery();

            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(user), SqlExpression.FieldInfo(JubileeEntity.Fields.IdUser), CompareOperator.EqualTo));
            query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(6), SqlExpression.FieldInfo(JubileeEntity.Fields.IDType), CompareOperator.EqualTo));

            var entity = new EntityAccessor<JubileeEntity>().LoadEntities(query).ToList();
            if (!entity.Any())
            {
                interval = "10,25,50";
                showBirthday = true;
                daysBeforeBirthday = 10;
                showJubilee = true;
                daysBeforeJubilee = 20;
                return 0;
            }

            var item = entity.First();
            interval = item.szinterval;
            showBirthday = (item.showBirthday ?? 0) > 0;
            daysBeforeBirthday = item.daysBeforeBirthday ?? 0;
            showJubilee = (item.showJubilee ?? 0) > 0;
            daysBeforeJubilee = item.daysBeforeJubilee ?? 0;
            return item.Id;
        }

        /// <summary>
        /// Discards the row id; the ref arguments receive the stored or default settings.
        /// </summary>
        public string GetInterval(int user, ref bool showBirthday, ref int daysBeforeBirthday, ref bool showJubilee, ref int daysBeforeJubilee)
        {
            var interval = "";
            GetIntervalID(user, ref interval, ref showBirthday, ref daysBeforeBirthday, ref showJubilee, ref daysBeforeJubilee);
            return interval;
        }

        /// <summary>
        /// Saves new settings for the user, then forces a refresh. First it deletes, for this year
        /// and the next, anniversary rows for years dropped from the list: old "10,25,50" with new
        /// "10,25" deletes rows for 50 years of service.
        /// </summary>
        [SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope")]
        public void SetInterval(int user, string interval, bool showBirthday, int daysBeforeBirthday, bool showJubilee, int daysBeforeJubilee)
        {
            var intervalOld = "";
            var showBirthdayOld = false;
            var daysBeforeBirthdayOld = -1;
            var showJubileeOld = false;
            var daysBeforeJubileeOld = -1;

            var intervalID = GetIntervalID(user, ref intervalOld, ref showBirthdayOld, ref daysBeforeBirthdayOld, ref showJubileeOld, ref daysBeforeJubileeOld);
            if (interval == null) throw new ArgumentNullException("interval");
            // An empty list, stored or new, gives no years.
            var intervalsOld = intervalOld.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                .Select(item => Convert.ToInt32(item, CultureInfo.InvariantCulture)).ToList();
            var intervals = interval.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList()
                .Select(item => Convert.ToInt32(item, CultureInfo.InvariantCulture)).ToList();

            // Except keeps old values absent from the new list, without duplicates.
            var intervalsToDelete = intervalsOld.Except(intervals).ToList();
            var deleteThat = GetStringFromList(intervalsToDelete);

            // Deletes only rows of employees whose years of service in Y or Y+1 equal a dropped
            // value; with nothing dropped, deleteThat is empty and DeleteAnniversary returns 0 at
            // once.
            DeleteAnniversary(0, DateTime.Now.Year, deleteThat, user);

            
            // Updates the settings row GetIntervalID found, or inserts one when it returned 0.
            using (var persister = intervalID > 0? new DefaultPersister<JubileeEntity>(Context, intervalID) : new DefaultPersister<JubileeEntity>(Context))
            {
                new Jubilee.Jubilee(Instance, persister)
                    {
                        Interval = interval,
                        ShowBirthday = showBirthday ? 1 : 0,
                        ShowJubilee = showJubilee ? 1 : 0,
                        DaysBeforeBirthday = daysBeforeBirthday,
                        DaysBeforeJubilee = daysBeforeJubilee,
                        IdType = 6,
                        IdUser = user
                    }.Save();
            }

            // Same key lookup as RefreshTable; the forced refresh below rewrites the rows with the
            // settings just saved, even if this key was already computed.
            var iMaxID = GetMaxRefreshID();
            if (iMaxID == 0)
            {
                SetDirty();
                iMaxID = GetMaxRefreshID();
            }

            InternalRefresh(user, iMaxID, true); // Es gab eine Änderung an den Einstellungen, daher muss die Tabelle auf jeden Fall gerechnet werden
        }

        /// <summary>
        /// Joins the ints with commas in invariant culture and strips the trailing comma: [50, 25]
        /// gives "50,25", and an empty list gives an empty string.
        /// </summary>
        private static string GetStringFromList(List<int> deleteThat)
        {
            var retString = "";

            foreach (var id in deleteThat)
            {
                retString = retString + id.ToString(CultureInfo.InvariantCulture) + ",";
            }

            if (retString.EndsWith(",",StringComparison.OrdinalIgnoreCase))
                retString = retString.Substring(0,retString.Length-1);

            return retString;
        }

        /// <summary>
        /// Reads Count from the first row of GetCountQuery. A null Count returns 0, which makes
        /// callers add a SetDirty row and read again; First throws if the query returns no rows.
        /// </summary>
        private static int GetMaxRefreshID()
        {
            var queryEntity = new QueryEntityAccessor<GetCountQuery>();
            var enqu = queryEntity.LoadEntities(new SqlParameterCollection(), GetCountQuery.Selects.GetCount);
            var count = enqu.First().Count;

            if (count == null)
                return 0;
            return (int) count;
        }
        #endregion helping methods

        #region publics

        /// <summary>
        /// Result item of OpenAllJubilees. Name is filled by the employee join, DaysBefore is
        /// negative once Dat has passed, and YearsDifference is Dat's year minus DatOrigin's year.
        /// </summary>
        public class JubileeInfo : IJubileeInfo
        {
            public string Text { get; set; }
            public string Name { get; set; }
            public int Id { get; set; }
            public int EmployeeId { get; set; }
            public int DaysBefore { get; set; }
            public DateTime Dat { get; set; }
            public DateTime DatOrigin { get; set; }
            public int YearsDifference { get; set; }
        }
        #endregion publics
    }
}
