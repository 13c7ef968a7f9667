/*
 * Builds database queries for absence-related records (group memberships, entry and exit dates,
 * absences, substitutes, Ukarbeitsprofil rows, employees, contact rows, holidays and requests) and
 * loads the results as lists of data interfaces. Most query methods copy their ID sequence, append
 * 0, filter with an IN term and hand the EntityQuery to GetEntityInterfaceList, which loads
 * through EntityAccessor and unwraps each entity's Data. A second group of static methods turns a
 * day's morning and afternoon flags into a HooksTimeTypes booking type. Those flags come either
 * from the IUkzfehlzeittagesangabenEntityManager resolved from the session or from a supplied
 * list. The class has no fields, so the query methods share no state and can be called in any
 * order. The CODE_ANALYSIS symbol defined here keeps the SuppressMessage attributes below in the
 * compiled code, since that attribute is conditional on the symbol.
 */
#define CODE_ANALYSIS
using System;
using System.Collections.Generic;
using System.Linq;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.SqlQuery;
using Lannetra.AbsentTimes.Internal.Generated;
using Tallatix.BusinessComponents.Core.Objects;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using System.Diagnostics.CodeAnalysis;

namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
	/// <summary>
	/// Absent Employees Queries
	/// </summary>
	public class AbsentEmployeesQueries
	{
		/// <summary>
		/// Loads every entity of type T that matches the query and projects each one to its Data
		/// object cast to TInterface. The cast goes through object so any TInterface compiles; if
		/// an entity's Data does not implement TInterface, the cast throws InvalidCastException at
		/// run time. ToList performs every projection before the method returns.
		/// </summary>
		internal static IList<TInterface> GetEntityInterfaceList<T, TInterface>(EntityQuery query)
			where T : class, IEntity
		{
			return new EntityAccessor<T>().LoadEntities(query).Select(o => (TInterface)(object)((IEntityDataHandler)o).Data).ToList();
		}

		/// <summary>
		/// Returns the MitgruppeEntity rows whose GruppeId is in ids.
		/// </summary>
		internal virtual IList<MitgruppeEntity.IData> GetMitgruppeEntityList(IEnumerable<int> ids)
		{
			// Copying ids into a new list enumerates the sequence once and leaves the caller's
			// collection unchanged. Appending 0 keeps the IN list from being empty when ids is
			// empty; rows whose key is 0 also match. The later ID-list queries repeat this
			// pattern.
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MitgruppeEntity.Fields.GruppeId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			return GetEntityInterfaceList<MitgruppeEntity, MitgruppeEntity.IData>(Query);
		}

		/// <summary>
		/// Filters by MitarbeiterId instead of GruppeId, so ids are employee IDs here.
		/// </summary>
		internal virtual IList<MitgruppeEntity.IData> GetMitgruppeEntityListByEmployeesIDs(IEnumerable<int> ids, bool onlyWithStammgruppe)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MitgruppeEntity.Fields.MitarbeiterId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// The FlagStammgruppe term is added only on request, so false returns every membership
			// of the listed employees, and true keeps only rows whose flag equals 1.
			if (onlyWithStammgruppe)
			{
				Query.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(1), SqlExpression.FieldInfo(MitgruppeEntity.Fields.FlagStammgruppe), CompareOperator.Equal));
			}
			return GetEntityInterfaceList<MitgruppeEntity, MitgruppeEntity.IData>(Query);
		}

		/// <summary>
		/// Returns entry and exit rows of the listed employees who are employed on datToday: entry
		/// on or before that date, and either no exit date or an exit after it.
		/// </summary>
		internal virtual IList<MiteinaustrEntity.IData> GetMiteinaustrEntityEmployedSList(IEnumerable<int> ids, DateTime datToday)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			// The two exit conditions are ORed inside their own subclause, so they stay grouped
			// apart from the ID and entry terms of the main phrase.
			var whereClause = new WhereClause(WhereClauseRelationship.Or);
			whereClause.Terms.Add(WhereTerm.CreateIsNull(SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Austritt)));
			// Read left to right this is datToday < Austritt, so a row whose exit falls on
			// datToday itself is not treated as employed.
			whereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(datToday), SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Austritt), CompareOperator.LessThan));
			Query.WherePhrase.SubClauses.Add(whereClause);
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MiteinaustrEntity.Fields.MitarbeiterId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// datToday >= Eintritt: an employee who enters on datToday already counts.
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(datToday), SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Eintritt), CompareOperator.GreaterEqual));
			return GetEntityInterfaceList<MiteinaustrEntity, MiteinaustrEntity.IData>(Query);
		}

		/// <summary>
		/// Returns rows of the listed employees whose exit date is on or after lowerBoundary.
		/// </summary>
		internal virtual IList<MiteinaustrEntity.IData> GetMiteinaustrEntityEmployedSAusgetreten(IEnumerable<int> ids, DateTime lowerBoundary)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MiteinaustrEntity.Fields.MitarbeiterId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(lowerBoundary), SqlExpression.FieldInfo(MiteinaustrEntity.Fields.Austritt), CompareOperator.LessEqual));
			// Descending order puts the latest exit first, so a caller taking the first row per
			// employee gets the most recent exit.
			Query.OrderByTerms.Add(new OrderByTerm(MiteinaustrEntity.Fields.Austritt, OrderByDirection.Descending));
			return GetEntityInterfaceList<MiteinaustrEntity, MiteinaustrEntity.IData>(Query);
		}

		/// <summary>
		/// Single-group variant: compares GruppeId with id directly, so no 0 is added, and an id of
		/// 0 matches only rows stored with GruppeId 0.
		/// </summary>
		internal virtual IList<MitgruppeEntity.IData> GetMitgruppeEntityList(int id)
		{
			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(id), SqlExpression.FieldInfo(MitgruppeEntity.Fields.GruppeId), CompareOperator.Equal));
			return GetEntityInterfaceList<MitgruppeEntity, MitgruppeEntity.IData>(Query);
		}

		/// <summary>
		/// Returns the GruppeEntity rows themselves, not memberships, for the listed group IDs.
		/// </summary>
		internal virtual IList<GruppeEntity.IData> GetGruppeEntityList(IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(GruppeEntity.Fields.GruppeId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			return GetEntityInterfaceList<GruppeEntity, GruppeEntity.IData>(Query);
		}

		/// <summary>
		/// Returns every MitgruppeEntity row of the one employee idEmployee, with no
		/// FlagStammgruppe filter and no 0 added.
		/// </summary>
		internal virtual IList<MitgruppeEntity.IData> GetGruppeEntityListOfMyEmployee(int idEmployee)
		{
			var Query = new EntityQuery();
			Query.WhereClause.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(idEmployee), SqlExpression.FieldInfo(MitgruppeEntity.Fields.MitarbeiterId), CompareOperator.Equal));
			return GetEntityInterfaceList<MitgruppeEntity, MitgruppeEntity.IData>(Query);
		}

		/// <summary>
		/// Loads the ViewfehlzeitartalleEntity rows whose FehlzeitartId is in ids; the list is
		/// returned as IEnumerable.
		/// </summary>
		internal virtual IEnumerable<ViewfehlzeitartalleEntity.IData> GetAllAbwArten(IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(ViewfehlzeitartalleEntity.Fields.FehlzeitartId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			return GetEntityInterfaceList<ViewfehlzeitartalleEntity, ViewfehlzeitartalleEntity.IData>(query);
		}

		/// <summary>
		/// Returns the listed employees' absences that cover dateDay, leaving out rows whose
		/// Zeiteinheit is 3 and keeping only rows whose IstGeplant equals 0.
		/// </summary>
		internal virtual IEnumerable<UkfehlzeitEntity.IData> GetAbsenceTimesByDay(IEnumerable<int> ids, System.DateTime dateDay)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.MitarbeiterId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// dateDay is tested against each row's Von..Bis range, so a multi-day absence matches
			// on every day it spans.
			query.WherePhrase.Terms.Add(WhereTerm.CreateBetween(SqlExpression.Date(dateDay), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.Von), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.Bis)));
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(3), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.Zeiteinheit), CompareOperator.NotEqual));
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.IstGeplant), CompareOperator.Equal));
			return GetEntityInterfaceList<UkfehlzeitEntity, UkfehlzeitEntity.IData>(query);
		}

		/// <summary>
		/// Berechnet den Buchungszeittyp anhand eines Datensatzes aus Ukfehlzeit. Es erfolgt keine Prüfung,
		/// ob der Tag einen Projektantrag hat.  Die Prüfung der Zeiteinheit ist notwendig, weil
		/// das Programm beim aktuellen Datum des Jobs nach allen Abwesenheiten sucht, die den Tag enthalten.
		/// Dazu zählen dann auch ganztägige Wochenendabsenzen, z.B. Samstag und Sonntag.
		/// </summary>
		/// <param name="absence">Ukfehlzeit-Datensatz</param>
		/// <returns>Buchungszeittyp</returns>
		public static HooksTimeTypes GetAbsenceTimeBookingType(UkfehlzeitEntity.IData absence)
		{
			// The lambda defers the day-details lookup; GetAbsenceTimeBookingTypeImpl invokes it
			// only when Zeiteinheit is not 3, so a record with Zeiteinheit 3 causes no manager
			// call.
			return GetAbsenceTimeBookingTypeImpl(absence, () => GetAbsenceMorningAfternoonTuple(absence.FehlzeitId));
		}

		/// <summary>
		/// Calculates the booking time base on the work schedule table <see cref="ZFehlzeittagesangabenEntity"/>.
		/// Calculates the morning, afternoon and full day booking time, where the value is 1 for morning, 2 for afternoon and 3 for the full day.
		/// Responsible for determining how to create or delete a booking time of type <see cref="HooksTimeTypes"/>.
		/// </summary>
		/// <param name="dateToday">Today.</param>
		/// <param name="data">Ukfehlzeit-Datensatz</param>
		/// <returns>Buchungszeittyp</returns>
		[SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
		public static HooksTimeTypes GetAbsenceTimeBookingType2(DateTime dateToday, UkfehlzeitEntity.IData data)
		{
			// data is dereferenced without a null check, so a null record throws
			// NullReferenceException here; the attribute above silences the matching analysis
			// warning.
			var buchungszeittyp = GetAbsenceMorningAfternoonTuple2(dateToday, data.FehlzeitId);

			var buchungszeit = HooksTimeTypes.ohneMittag;

			// Both flags give FullDay, only the morning flag gives Morning, only the afternoon
			// flag gives Afternoon, and with neither the value stays ohneMittag. Each case ORs
			// onto ohneMittag, so whatever bits ohneMittag has are kept. Example: Fvormittag 2 and
			// Fnachmittag 0 give (true, false) and thus ohneMittag | Morning.
			if (buchungszeittyp.Item1 && buchungszeittyp.Item2)
			{
				buchungszeit = buchungszeit | HooksTimeTypes.FullDay;
			}
			else if (buchungszeittyp.Item1)
			{
				buchungszeit = buchungszeit | HooksTimeTypes.Morning;
			}
			else if (buchungszeittyp.Item2)
			{
				buchungszeit = buchungszeit | HooksTimeTypes.Afternoon;
			}

			return buchungszeit;
		}

		/// <summary>
		/// Calculates the booking time base on the work schedule table <see cref="ZFehlzeittagesangabenEntity"/> and the provided date time item.
		/// Calculates the morning, afternoon and full day booking time, where the value is 1 for morning, 2 for afternoon and 3 for the full day.
		/// Responsible for determining how to create or delete a booking time of type <see cref="HooksTimeTypes"/>.
		/// </summary>
		/// <param name="dateToday">Today.</param>
		/// <param name="dayItems">Work schedule days.</param>
		/// <returns>Booking time.</returns>
		public static HooksTimeTypes GetAbsenceTimeBookingType3(DateTime dateToday, System.Collections.Generic.IEnumerable<ZFehlzeittagesangabenEntity> dayItems)
		{
			// Same mapping as GetAbsenceTimeBookingType2, but the flags come from the supplied
			// dayItems instead of a manager lookup.
			var buchungszeittyp = GetAbsenceMorningAfternoonTuple3(dateToday, dayItems);

			var buchungszeit = HooksTimeTypes.ohneMittag;

			// Both flags give FullDay, a single flag gives Morning or Afternoon, and no flag
			// leaves ohneMittag alone.
			if (buchungszeittyp.Item1 && buchungszeittyp.Item2)
			{
				buchungszeit = buchungszeit | HooksTimeTypes.FullDay;
			}
			else if (buchungszeittyp.Item1)
			{
				buchungszeit = buchungszeit | HooksTimeTypes.Morning;
			}
			else if (buchungszeittyp.Item2)
			{
				buchungszeit = buchungszeit | HooksTimeTypes.Afternoon;
			}

			return buchungszeit;
		}

		/// <summary>
		/// Calculates Morning and Afternoon validity based on a provided DateTime value <see cref="ZFehlzeittagesangabenEntity"/>.
		/// </summary>
		/// <param name="dateToday">The provided DateTime value.</param>
		/// <param name="absence">The Absence Id</param>
		/// <returns>Morning and Afternoon validity.</returns>
		public static Tuple<bool, bool> GetAbsenceMorningAfternoonTuple2(DateTime dateToday, int absence)
		{
			// Only the first row the manager returns for this date and absence is used; any
			// further rows are ignored. No row yields (false, false), which the callers map to
			// plain ohneMittag.
			var item = FehlzeittagesangabenEntityManager.RetrieveTagesangaben(dateToday, absence).FirstOrDefault();
			if (item == null)
			{
				return Tuple.Create<bool, bool>(false,false);
			}

			// A flag counts as set only when its value is greater than 0, so 0 and negative values
			// both mean not set; Fvormittag 1 with Fnachmittag 1 gives (true, true).
			return Tuple.Create<bool, bool>(item.Fvormittag > 0, item.Fnachmittag > 0);
		}

		/// <summary>
		/// Calculates Morning and Afternoon validity <see cref="ZFehlzeittagesangabenEntity"/>.
		/// </summary>
		/// <param name="dateToday">The provided DateTime value.</param> //not used
		/// <param name="dayItems">List of Items in <see cref="ZFehlzeittagesangabenEntity"/>.</param>
		/// <returns>Morning and Afternoon validity.</returns>
		[SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "dateToday")]
		public static Tuple<bool, bool> GetAbsenceMorningAfternoonTuple3(DateTime dateToday, System.Collections.Generic.IEnumerable<ZFehlzeittagesangabenEntity> dayItems)
		{
			// Only the first supplied item is used, so the caller's ordering decides which row
			// counts. dayItems must not be null, because FirstOrDefault throws
			// ArgumentNullException for a null source; an empty sequence gives (false, false).
			var item = dayItems.FirstOrDefault();
			if (item == null)
			{
				return Tuple.Create<bool, bool>(false, false);
			}

			return Tuple.Create<bool, bool>(item.Fvormittag > 0, item.Fnachmittag > 0);
		}


		/// <summary>
		/// Calculates Morning and Afternoon validity based on the absence row in <see cref="UkfehlzeitEntity"/> and <see cref="ZFehlzeittagesangabenEntity"/>.
		/// </summary>
		/// <param name="absence">The Absence Id.</param>
		/// <returns>Morning and Afternoon validity.</returns>
		public static Tuple<bool, bool> GetAbsenceMorningAfternoonTuple(int absence)
		{
			// Looks up the day details by absence ID alone, without a date, and uses the first row
			// returned; for an absence with several rows the result depends on which row the
			// manager returns first.
			var item = FehlzeittagesangabenEntityManager.RetrieveTagesangaben(absence).FirstOrDefault();
			if (item == null)
			{
				return Tuple.Create<bool, bool>(false, false);
			}

			return Tuple.Create<bool,bool>(item.Fvormittag>0, item.Fnachmittag>0);
		}

		/// <summary>
		/// Shared body of GetAbsenceTimeBookingType: records with Zeiteinheit 3 get ohneMittag
		/// without calling GetMorningAfternoonTuple; all others are mapped like
		/// GetAbsenceTimeBookingType2. Because the lookup arrives as a delegate, the caller decides
		/// where the flags come from.
		/// </summary>
		internal static HooksTimeTypes GetAbsenceTimeBookingTypeImpl(UkfehlzeitEntity.IData absence, Func<Tuple<bool,bool>> GetMorningAfternoonTuple)
		{
			// Der BuchZeittyp wird anhand zuverlässiger Angaben berechnet
			var buchungszeit = HooksTimeTypes.ohneMittag;

			// Example: Zeiteinheit 3 returns ohneMittag at once; Zeiteinheit 1 with flags (false,
			// true) returns ohneMittag | Afternoon.
			if (absence.Zeiteinheit != 3)
			{
				var ret = GetMorningAfternoonTuple();

				// normal
				if (ret.Item1 && ret.Item2)
				{
					buchungszeit = buchungszeit | HooksTimeTypes.FullDay;
				}
				else if (ret.Item1)
				{
					buchungszeit = buchungszeit | HooksTimeTypes.Morning;
				}
				else if (ret.Item2)
				{
					buchungszeit = buchungszeit | HooksTimeTypes.Afternoon;
				}
			}

			return buchungszeit;
		}

		/// <summary>
		/// Resolves the manager from SessionInstance.Instance on every access, so each call uses
		/// whatever session is current at that moment; nothing is cached in this class.
		/// </summary>
		static IUkzfehlzeittagesangabenEntityManager FehlzeittagesangabenEntityManager
		{
			get
			{
				return SessionInstance.Instance.GetManager<IUkzfehlzeittagesangabenEntityManager>();
			}
		}

		/// <summary>
		/// Range variant of GetAbsenceTimesByDay: keeps the listed employees' absences that overlap
		/// the period from dateDay to to, with the same Zeiteinheit and IstGeplant filters.
		/// </summary>
		internal virtual IEnumerable<UkfehlzeitEntity.IData> GetAbsenceTimesByDay(IEnumerable<int> ids, DateTime dateDay, DateTime to)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.MitarbeiterId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// The overlap test is a separate OR subclause, added beside the ID and flag terms so
			// its alternatives stay grouped.
			var intersect = SQLCreateIntersects(dateDay, to, SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.Von), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.Bis));
			query.WherePhrase.SubClauses.Add(intersect);
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(3), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.Zeiteinheit), CompareOperator.NotEqual));
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0), SqlExpression.FieldInfo(UkfehlzeitEntity.Fields.IstGeplant), CompareOperator.Equal));

			return GetEntityInterfaceList<UkfehlzeitEntity, UkfehlzeitEntity.IData>(query);
		}

		/// <summary>
		/// Builds an OR clause that holds when a row's fromField..toField period overlaps
		/// firstDay..lastDay. Example with firstDay 5 and lastDay 10: a row 3–6 matches by the
		/// first term, 9–12 by the second, 1–20 by both, and 7–8 only by the nested clause, since
		/// neither end day lies inside it; a row 11–14 matches none.
		/// </summary>
		static WhereClause SQLCreateIntersects(DateTime firstDay, DateTime lastDay, SqlExpression fromField, SqlExpression toField)
		{
			WhereClause clause = new WhereClause(WhereClauseRelationship.Or);
			// First day lies within the period
			clause.Terms.Add(WhereTerm.CreateBetween(SqlExpression.Date(firstDay), fromField, toField));
			// Last day lies within the period
			clause.Terms.Add(WhereTerm.CreateBetween(SqlExpression.Date(lastDay), fromField, toField));

			// Period lies between first and last day
			WhereClause clause2 = new WhereClause(WhereClauseRelationship.And);
			// Read left to right these are firstDay <= from and lastDay >= to, so both ends of the
			// row's period must fall inside the queried range.
			clause2.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(firstDay), fromField, CompareOperator.LessEqual));
			clause2.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(lastDay), toField, CompareOperator.GreaterEqual));
			// The AND clause sits inside the OR clause, so it forms a third alternative rather
			// than narrowing the first two.
			clause.SubClauses.Add(clause2);

			return clause;
		}

		/// <summary>
		/// Returns substitute rows for the listed absence IDs whose Bis lies on or after
		/// startingFrom, so substitutions that ended earlier are dropped.
		/// </summary>
		internal virtual IList<VertreterEntity.IData> GetSubstitutionListByAbsentTimesList(
			IEnumerable<int> ids, DateTime startingFrom )
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(VertreterEntity.Fields.FehlzeitId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// startingFrom <= Bis, so a substitution ending on startingFrom itself is still
			// included.
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Date(startingFrom), SqlExpression.FieldInfo(VertreterEntity.Fields.Bis), CompareOperator.LessEqual));
			
			// Sorting by FehlzeitId and then Von keeps each absence's substitutes together,
			// ordered by their start.
			query.OrderByTerms.Add(OrderByDirection.Ascending, VertreterEntity.Fields.FehlzeitId);
			query.OrderByTerms.Add(OrderByDirection.Ascending, VertreterEntity.Fields.Von);

			return GetEntityInterfaceList<VertreterEntity, VertreterEntity.IData>( query );
		}

		/// <summary>
		/// Returns substitute rows of the listed employees, matched by MitarbeiterId, with no date
		/// filter and the same sort order as GetSubstitutionListByAbsentTimesList.
		/// </summary>
		internal virtual IList<VertreterEntity.IData> GetSubstitutionListByFreeList( IEnumerable<int> ids )
		{
			var listIds = ids.ToList();
			listIds.Add( 0 );

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add( WhereTerm.CreateIn( SqlExpression.FieldInfo( VertreterEntity.Fields.MitarbeiterId ), new SqlConstantCollection( listIds.Select( id => new SqlConstant( id ) ) ) ) );
			// 0 < Default: rows whose Default is 0 or negative are left out.
			query.WherePhrase.Terms.Add( WhereTerm.CreateCompare( SqlExpression.Number( 0 ), SqlExpression.FieldInfo( VertreterEntity.Fields.Default ), CompareOperator.LessThan ) );

			query.OrderByTerms.Add( OrderByDirection.Ascending, VertreterEntity.Fields.FehlzeitId );
			query.OrderByTerms.Add( OrderByDirection.Ascending, VertreterEntity.Fields.Von );

			return GetEntityInterfaceList<VertreterEntity, VertreterEntity.IData>( query );
		}

		/// <summary>
		/// Returns MitkommEntity rows whose BesitzerId is in ids and whose KommTypId is one of four
		/// fixed values.
		/// </summary>
		internal virtual IEnumerable<MitkommEntity.IData> GetCommunicationData(IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MitkommEntity.Fields.BesitzerId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// Only these four KommIDs values are loaded, each cast to int for the IN list.
			var types = new[] { KommIDs.privatetel, KommIDs.companytel, KommIDs.privateemail, KommIDs.companyemail };
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(MitkommEntity.Fields.KommTypId), new SqlConstantCollection(types.Select(id => new SqlConstant((int)id)))));
			return GetEntityInterfaceList<MitkommEntity, MitkommEntity.IData>(query);
		}

		/// <summary>
		/// Returns the listed employees, leaving out rows whose Geloescht or Gesperrt value is not
		/// 0.
		/// </summary>
		internal virtual IEnumerable<Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.IData> GetMitarbeiterEntityS(IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();

			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.Fields.MitarbeiterId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
				SqlExpression.FieldInfo(Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.Fields.Geloescht), CompareOperator.Equal));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
				SqlExpression.FieldInfo(Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.Fields.Gesperrt), CompareOperator.Equal));

			return GetEntityInterfaceList<Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity,
				Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.IData>(Query);
		}

		/// <summary>
		/// Returns the listed employees' Ukarbeitsprofil rows valid on datToday, meaning datToday
		/// lies between GueltigVon and GueltigBis; an employee with several valid rows yields
		/// several results.
		/// </summary>
		internal virtual IEnumerable<UkarbeitsprofilEntity.IData> GetUkarbeitsprofilEntityByIDs(IEnumerable<int> ids, DateTime datToday)
		{
			var listIds = ids.ToList();
			listIds.Add( 0 );

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.MitarbeiterId),
				new SqlConstantCollection(listIds.Select( id => new SqlConstant( id ) ).ToList())));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateBetween(
				SqlExpression.Date(datToday), SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigVon),
				SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigBis)));
			return GetEntityInterfaceList<UkarbeitsprofilEntity, UkarbeitsprofilEntity.IData>(Query);
		}

		/// <summary>
		/// Builds the same filter as GetUkarbeitsprofilEntityByIDs, taking the date as the first
		/// argument.
		/// </summary>
		internal virtual IEnumerable<UkarbeitsprofilEntity.IData> GetUkarbeitsprofilEntityByTodayS(DateTime datToday, IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.MitarbeiterId),
				new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateBetween(
				SqlExpression.Date(datToday), SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigVon),
				SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigBis)));
			return GetEntityInterfaceList<UkarbeitsprofilEntity, UkarbeitsprofilEntity.IData>(Query);
		}

		/// <summary>
		/// Returns Ukarbeitsprofil rows valid on datToday whose SollMinuten field for datToday's
		/// weekday equals 0.
		/// </summary>
		internal virtual IEnumerable<UkarbeitsprofilEntity.IData> GetUkarbeitsprofilEntityByFreeTodayS(DateTime datToday, IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.MitarbeiterId),
				new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateBetween(
				SqlExpression.Date(datToday), SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigVon),
				SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigBis)));
			// The weekday decides which of the seven per-day columns is tested; each DayOfWeek
			// value has a case, so one term is added for any date. A Wednesday date, for example,
			// adds MittwochSollMinuten = 0.
			switch (datToday.DayOfWeek)
			{
				case DayOfWeek.Sunday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.SonntagSollMinuten),
						CompareOperator.Equal));
					break;
				case DayOfWeek.Monday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.MontagSollMinuten),
						CompareOperator.Equal));
					break;
				case DayOfWeek.Tuesday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.DienstagSollMinuten),
						CompareOperator.Equal));
					break;
				case DayOfWeek.Wednesday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.MittwochSollMinuten),
						CompareOperator.Equal));
					break;
				case DayOfWeek.Thursday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.DonnerstagSollMinuten),
						CompareOperator.Equal));
					break;
				case DayOfWeek.Friday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.FreitagSollMinuten),
						CompareOperator.Equal));
					break;
				case DayOfWeek.Saturday:
					Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
						SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.SamstagSollMinuten),
						CompareOperator.Equal));
					break;
			}
			return GetEntityInterfaceList<UkarbeitsprofilEntity, UkarbeitsprofilEntity.IData>(Query);
		}

		/// <summary>
		/// Returns Ukarbeitsprofil rows valid on datToday that meet one of two conditions on the
		/// weekday's VorNach field and TageMode, combined with OR and added as one subclause.
		/// </summary>
		internal virtual IEnumerable<UkarbeitsprofilEntity.IData> GetUkarbeitsprofilEntityByFreeTodaySOrPartialFreeDay(DateTime datToday, IEnumerable<int> ids)
		{
			var listIds = ids.ToList();
			listIds.Add(0);

			var Query = new EntityQuery();
			Query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.MitarbeiterId),
				new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)).ToList())));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateBetween(
				SqlExpression.Date(datToday), SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigVon),
				SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.GueltigBis)));
			// Picks the VorNach column for datToday's weekday; the discard arm covers Saturday,
			// the only day not listed.
			var VormittagNachmittag = datToday.DayOfWeek switch
			{
				DayOfWeek.Sunday => UkarbeitsprofilEntity.Fields.SonntagVorNach,
				DayOfWeek.Monday => UkarbeitsprofilEntity.Fields.MontagVorNach,
				DayOfWeek.Tuesday => UkarbeitsprofilEntity.Fields.DienstagVorNach,
				DayOfWeek.Wednesday => UkarbeitsprofilEntity.Fields.MittwochVorNach,
				DayOfWeek.Thursday => UkarbeitsprofilEntity.Fields.DonnerstagVorNach,
				DayOfWeek.Friday => UkarbeitsprofilEntity.Fields.FreitagVorNach,
				_ => UkarbeitsprofilEntity.Fields.SamstagVorNach,
			};
			var morningWhereCond = new WhereClause(WhereClauseRelationship.And);
			// Read left to right: 3 > VorNach, so VorNach must be below 3, together with TageMode
			// equal to 2.
			morningWhereCond.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(3), SqlExpression.FieldInfo(VormittagNachmittag), CompareOperator.GreaterThan));
			morningWhereCond.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(2), SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.TageMode), CompareOperator.Equal));
			var afternoonWhereCond = new WhereClause(WhereClauseRelationship.And);
			// 1 > VorNach, so VorNach must be below 1, together with TageMode equal to 1. Example:
			// VorNach 2 with TageMode 2 matches the first clause, while VorNach 2 with TageMode 1
			// matches neither.
			afternoonWhereCond.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(1), SqlExpression.FieldInfo(VormittagNachmittag), CompareOperator.GreaterThan));
			afternoonWhereCond.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(1), SqlExpression.FieldInfo(UkarbeitsprofilEntity.Fields.TageMode), CompareOperator.Equal));
			var combinedMorningAfternoonWhereCond = new WhereClause(WhereClauseRelationship.Or);
			combinedMorningAfternoonWhereCond.SubClauses.Add(morningWhereCond);
			combinedMorningAfternoonWhereCond.SubClauses.Add(afternoonWhereCond);
			Query.WherePhrase.SubClauses.Add(combinedMorningAfternoonWhereCond);
			return GetEntityInterfaceList<UkarbeitsprofilEntity, UkarbeitsprofilEntity.IData>(Query);
		}

		/// <summary>
		/// Returns the day before the first day after datToday whose SollMinuten in the profile are
		/// above 0. Example: a Friday datToday with minutes only Monday to Friday checks Saturday
		/// and Sunday, finds Monday and returns Sunday; a Monday datToday with Tuesday worked
		/// returns datToday itself. AddDays keeps datToday's time of day. If no weekday has minutes
		/// above 0, the method returns 31 December of datToday's year at midnight.
		/// </summary>
		internal virtual DateTime GetNextWorkingDayByUkarbeitsprofil(UkarbeitsprofilEntity.IData profile, DateTime datToday)
		{
			// The search starts on the day after datToday. datToday's own weekday is checked last,
			// on the seventh step.
			var nextDayToCheck = datToday;
			nextDayToCheck = nextDayToCheck.AddDays(1);
			// The loop runs seven steps (i from 1 to 7), checking datToday+1 through datToday+7,
			// the last being datToday's weekday a week later.
			for (var i = 1; i <= 7; ++i, nextDayToCheck = nextDayToCheck.AddDays(1))
			{
				switch (nextDayToCheck.DayOfWeek)
				{
					case DayOfWeek.Sunday:
						if (profile.SonntagSollMinuten > 0)
						{
							// Subtracting one day turns the found working day into the day before
							// it.
							return nextDayToCheck.AddDays(-1);
						}
						break;
					case DayOfWeek.Monday:
						if (profile.MontagSollMinuten > 0)
						{
							return nextDayToCheck.AddDays(-1);
						}
						break;
					case DayOfWeek.Tuesday:
						if (profile.DienstagSollMinuten > 0)
						{
							return nextDayToCheck.AddDays(-1);
						}
						break;
					case DayOfWeek.Wednesday:
						if (profile.MittwochSollMinuten > 0)
						{
							return nextDayToCheck.AddDays(-1);
						}
						break;
					case DayOfWeek.Thursday:
						if (profile.DonnerstagSollMinuten > 0)
						{
							return nextDayToCheck.AddDays(-1);
						}
						break;
					case DayOfWeek.Friday:
						if (profile.FreitagSollMinuten > 0)
						{
							return nextDayToCheck.AddDays(-1);
						}
						break;
					case DayOfWeek.Saturday:
						if (profile.SamstagSollMinuten > 0)
						{
							return nextDayToCheck.AddDays(-1);
						}
						break;
				}
			}
			// end of year
			return new DateTime(datToday.Year, 12, 31);
		}

		//Alle Mitarbeiter mit Vorgesetztem
		internal virtual IEnumerable<Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.IData>
			GetMitarbeiterEntitySbySuperior(int id)
		{
			// Hole Eintritt, Austritt und ggf. Vorgesetzte(n) der mitarbeiter raus
			var Query = new EntityQuery();
			// An id of 0 or less adds no superior filter, so the query returns every employee
			// whose Geloescht and Gesperrt equal 0; a positive id limits the result to those whose
			// VorgesetzterId equals id.
			if (id > 0)
			{
				Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(id),
					SqlExpression.FieldInfo(Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.Fields.VorgesetzterId),
					CompareOperator.Equal));
			}
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
				SqlExpression.FieldInfo(Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.Fields.Geloescht), CompareOperator.Equal));
			Query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.Number(0),
				SqlExpression.FieldInfo(Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.Fields.Gesperrt), CompareOperator.Equal));

			return GetEntityInterfaceList<Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity,
				Lannetra.AbsentTimes.Internal.Generated.Lx.MitarbeiterEntity.IData>(Query);
		}

		/// <summary>
		/// Holt die Feiertage für einen Zeitraum
		/// </summary>
		/// <param name="datToday">Start</param>
		/// <returns>Feiertage</returns>
		public static IList<EmployeeHoliday> GetHolidays(DateTime datToday)
		{
			// Runs the predefined select EmployeeHoliday.Selects.Default with datToday bound to
			// the DATE parameter; which holidays come back is decided by that select, not by this
			// method.
			var accessor = new QueryEntityAccessor<EmployeeHoliday>();
			var parameter = new SqlParameterCollection();
			parameter.Add(new SqlParameter(EmployeeHoliday.Parameters.DATE, datToday));
			return accessor.LoadEntities(parameter, EmployeeHoliday.Selects.Default);
		}

		/// <summary>
		/// Holt die Feiertage für einen Zeitraum
		/// </summary>
		/// <param name="from">Start</param>
		/// <param name="to">Ende einschließlich</param>
		/// <returns>Feiertage</returns>
		public static IList<EmployeeHoliday> GetHolidays(DateTime from, DateTime to)
		{
			// Binds from and to to the From and To parameters of EmployeeHoliday.Selects.Select1.
			var accessor = new QueryEntityAccessor<EmployeeHoliday>();
			var parameter = new SqlParameterCollection();
			parameter.Add(new SqlParameter(EmployeeHoliday.Parameters.From, from));
			parameter.Add(new SqlParameter(EmployeeHoliday.Parameters.To, to));
			return accessor.LoadEntities(parameter, EmployeeHoliday.Selects.Select1);
		}

		/// <summary>
		/// Laedt die Urlaubsantraege
		/// </summary>
		/// <param name="ids">Fehlzeit-IDs</param>
		/// <returns>Urlaubsantraege</returns>
		public static IEnumerable<UkurlaubsantragEntity.IData> GetAntraege(ICollection<int> ids)
		{
			// Unlike the instance queries this method is static and takes an ICollection, but it
			// appends the same 0; ids must not be null, because ToList throws
			// ArgumentNullException for a null source.
			var listIds = ids.ToList();
			listIds.Add( 0 );

			var query = new EntityQuery();
			query.WherePhrase.Terms.Add(WhereTerm.CreateIn(SqlExpression.FieldInfo(UkurlaubsantragEntity.Fields.FehlzeitId), new SqlConstantCollection(listIds.Select(id => new SqlConstant(id)))));
			// Only requests whose Status equals the literal "beantragt" are returned; requests in
			// any other status are left out.
			query.WherePhrase.Terms.Add(WhereTerm.CreateCompare(SqlExpression.String("beantragt"), SqlExpression.FieldInfo(UkurlaubsantragEntity.Fields.Status), CompareOperator.Equal));
			return GetEntityInterfaceList<UkurlaubsantragEntity, UkurlaubsantragEntity.IData>(query);
		}
	}
}
