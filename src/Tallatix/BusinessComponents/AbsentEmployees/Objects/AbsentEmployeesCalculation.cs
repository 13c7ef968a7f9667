/*
 * Builds the lists behind the absence and presence views for a set of employee IDs on one day. It
 * covers three kinds of list: employees who left, employees who are absent (with absence type,
 * substitutes and holidays), and employees who are present (with half-day presence text). GetData
 * picks a path by AbsentFunction, and each call creates a fresh helper object that reaches the
 * database through this instance's Queries. The absent and present helpers keep their intermediate
 * lists in fields, so their steps only work in the order their public methods call them. Names,
 * departments, mail and phone are filled by LINQ joins whose result selectors change the
 * AbsentEmployeeInfo objects and are forced with ToList. Work profiles decide which half-days
 * someone is due to work, and days or halves that a profile leaves free become synthetic FreiByAZP
 * absences or free-time hooks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Lannetra.AbsentTimes.Internal.Generated;
using Lannetra.AbsentTimes.Internal.Generated.Lx;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
	/// <summary>
	/// Entry class for the calculation; it owns the shared Queries object and the helpers used by
	/// the nested implementation classes, which receive this instance in their constructors.
	/// </summary>
	internal class AbsentEmployeesCalculation
	{
		/// <summary>
		/// Dispatches on param: ti gives terminated employees, ab the half-day aware absent list,
		/// an the half-day aware present list.
		/// </summary>
		public IEnumerable<object> GetData(
			DateTime datToday,
			List<int> maIdsList,
			bool withAbsenceType,
			string department,
			AbsentFunction param )
		{
			switch ( param )
			{
				case AbsentFunction.ti:
					return this.GetTerminatedEmployees( datToday, maIdsList, department );

				case AbsentFunction.ab:
					return this.GetAbsentEmployees2( datToday, maIdsList, withAbsenceType, department );

				case AbsentFunction.an:
					return this.GetPresentEmployees2( datToday, maIdsList, department );
			}

			// Any other AbsentFunction value yields null rather than an empty sequence, so callers
			// must check for null.
			return null;
		}

		public IEnumerable<object> GetMyAbsentEmployees( DateTime datToday, DateTime bis, List<int> maIdsList, bool withAbsenceType )
		{

			// Passes datToday and bis as a date range and a null department, so departments are
			// looked up per employee; the My variant also adds no rows for days a work profile
			// leaves free.
			return new GetMyAbsentEmployeesImpl(this).GetAbsentEmployees( datToday, bis, maIdsList, withAbsenceType, null );
		}

		internal IEnumerable<object> GetTerminatedEmployees( DateTime datToday, List<int> maIdsList, string department )
		{
			return new GetTerminatedEmployeesImplementation(this).GetTerminatedEmployees(datToday, maIdsList, department);
		}

		internal IEnumerable<object> GetAbsentEmployees( DateTime datToday, List<int> maIdsList, bool withAbsenceType, string department )
		{
			// The single-day variant of the older algorithm, which passes datToday as both the
			// start and the end of the absence range.
			return new GetAbsentEmployeesImpl(this).GetAbsentEmployees(datToday, datToday, maIdsList, withAbsenceType, department);
		}
		
		internal IEnumerable<object> GetAbsentEmployees2( DateTime datToday, List<int> maIdsList, bool withAbsenceType, string department )
		{
			// Uses the newer algorithm, which works from per-day booking hooks with morning and
			// afternoon parts instead of whole absence rows.
			return new GetAbsentEmployeesImpl(this).GetAbsentEmployees2(datToday, datToday, maIdsList, withAbsenceType, department);
		}
		
		internal IEnumerable<object> GetPresentEmployees( DateTime datToday, List<int> maIdsList, string department )
		{
			// Older present-list algorithm; only the newer GetPresentEmployees2 is reachable
			// through GetData.
			return new GetPresentEmployeesImplementation(this).GetPresentEmployees(datToday, maIdsList, department);
		}
		
		internal IEnumerable<object> GetPresentEmployees2( DateTime datToday, List<int> maIdsList, string department )
		{
			return new GetPresentEmployeesImplementation(this).GetPresentEmployees2(datToday, maIdsList, department);
		}

		/// <summary>
		/// Settable, so another query object can be put in place; every helper reads it through its
		/// That reference at call time.
		/// </summary>
		public AbsentEmployeesQueries Queries { get; set; }

		public AbsentEmployeesCalculation()
		{
			Queries = new AbsentEmployeesQueries();
		}

		/// <summary>
		/// Keeps only result rows whose employee has at least one work profile row returned for
		/// datToday; order and duplicate rows of the input are kept.
		/// </summary>
		private List<AbsentEmployeeInfo> FilterByHavingAZP( List<AbsentEmployeeInfo> resultList, DateTime datToday )
		{
			IEnumerable<UkarbeitsprofilEntity.IData> profilesList = Queries.GetUkarbeitsprofilEntityByIDs(
				resultList.Select( item => item.Id ),
				datToday );


			// The lookup key is the nullable MitarbeiterId, so item.Id is widened to int? by
			// Contains; profile rows with a null employee ID never match.
			ILookup<int?, UkarbeitsprofilEntity.IData> lookupProfilesList = profilesList.ToLookup( item => item.MitarbeiterId, item => item );

			List<AbsentEmployeeInfo> result = resultList
				.Where( item => lookupProfilesList.Contains( item.Id ) ).ToList();

			return result;
		}

		/// <summary>
		/// Pairs the raw absence row with the result row built from it, so later steps can join on
		/// raw IDs and still write into the result.
		/// </summary>
		internal class AbsenceDataHelper : IEquatable<AbsenceDataHelper>
		{
			internal AbsentEmployeeInfo ResultAbsence { get; set; }

			internal UkfehlzeitEntity.IData RawAbsence { get; set; }

			/// <summary>
			/// Equality looks only at the employee ID of the raw absence, so two different absences
			/// of the same employee count as equal.
			/// </summary>
			public bool Equals( AbsenceDataHelper other )
			{
				if ( other == null )
					return false;

				if ( ReferenceEquals( this, other ) )
					return true;

				int? tleft = RawAbsence.MitarbeiterId;
				int? tright = other.RawAbsence.MitarbeiterId;

				return tleft == tright;
			}

			/// <summary>
			/// Hashes by employee ID with 0 for null, which keeps it consistent with Equals.
			/// </summary>
			public override int GetHashCode()
			{
				int? td = RawAbsence.MitarbeiterId;

				return td.HasValue ? td.Value : 0; // Your default hash code, this could be anything
			}
		}

		/// <summary>
		/// Pairs a raw substitution row with the SubstituteInfo that is filled and returned to the
		/// caller.
		/// </summary>
		internal class SubstitutionHelper
		{
			internal VertreterEntity.IData RawSubstitution { get; set; }

			internal SubstituteInfo SubstituteInfo { get; set; }
		}

		/// <summary>
		/// Builds the list of employees in maIdsList who are not employed on datToday but have an
		/// exit record in the last year.
		/// </summary>
		internal class GetTerminatedEmployeesImplementation
		{
			AbsentEmployeesCalculation That;

			internal GetTerminatedEmployeesImplementation(AbsentEmployeesCalculation that)
			{
				That = that;
			}

			[SuppressMessage( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "unused3" )]
			internal IEnumerable<object> GetTerminatedEmployees( DateTime datToday, List<int> maIdsList, string department )
			{
				// IDs the query reports as employed on datToday; everyone else in maIdsList is
				// treated as having left.
				List<int> employedEmployeeIDs = That.Queries.GetMiteinaustrEntityEmployedSList(maIdsList, datToday).ToList().Select(item => item.MitarbeiterId ).ToList();

				// Except also removes duplicate IDs, so each non-employed employee appears once.
				List<int> unemployedEmployees = maIdsList.Except(employedEmployeeIDs).ToList();

				// Lower bound handed to the exit query: 365 days before datToday.
				DateTime from = datToday.AddDays( -365 );

				// Groups the exit dates by employee and keeps only the first date per employee for
				// both DateFrom and DateTo, with DateTime.MinValue if that date is null; the join
				// with the ID list limits the rows to the IDs computed above.
				List<AbsentEmployeeInfo> resultList = That.Queries.GetMiteinaustrEntityEmployedSAusgetreten( unemployedEmployees, from )
					.ToList().ToLookup(item => item.MitarbeiterId, item => item.Austritt).ToList()
					.Join( unemployedEmployees, left => left.Key, right => right, ( a, b ) => new AbsentEmployeeInfo
					{ 
						Id = a.Key,
						DateFrom = a.First().HasValue ? a.First().Value : DateTime.MinValue,
						DateTo = a.First().HasValue ? a.First().Value : DateTime.MinValue,
						SubstituteStatus = SubstituteStatus.ausgetreten,
						AbsenceType = "ausgetreten",
						Department = ""
					}).ToList();

				// Department is set to "" first so that rows without a group match still have a
				// non-null value after this call.
				That.ManageDepartmentNames( department, resultList );

				// The inner join here drops any row whose employee record is not returned, so the
				// list may shrink.
				resultList = AddNameInfosToResult( unemployedEmployees, resultList );

				IEnumerable<MitkommEntity.IData> communicationData = That.Queries.GetCommunicationData( unemployedEmployees );

				// Join is used only for its side effect; the ToList forces it, and when an
				// employee has several company mail or phone rows the last one joined wins.
				resultList.Join(communicationData, left => left.Id, right => right.BesitzerId, (a, b) =>
				{
					if ( b.KommTypId == (int)KommIDs.companyemail )
						a.Mail = b.KommText;

					if ( b.KommTypId == (int)KommIDs.companytel )
						a.Phone = b.KommText;

					return a;
				} ).ToList();

				// Repeats the mail and phone assignment over the IDs now in the list.
				That.ManageMailPhoneForResultList( resultList );

				return That.FilterByHavingAZP( resultList, datToday );
			}


			/// <summary>
			/// Writes "Name, Vorname" into each row from the employee records and returns only rows
			/// that found a record.
			/// </summary>
			List<AbsentEmployeeInfo> AddNameInfosToResult( List<int> unemployedEmployees, List<AbsentEmployeeInfo> resultList )
			{
				resultList = That.Queries.GetMitarbeiterEntityS( unemployedEmployees )
					.ToList()
					.Join( resultList, left => left.MitarbeiterId, right => right.Id, ( a, b ) =>
					{
						string personName = string.Format( CultureInfo.InvariantCulture, "{1}, {0}", a.Vorname, a.Name );

						b.PersonName = personName;

						return b;
					} )
					.ToList();

				return resultList;
			}


		}

		/// <summary>
		/// Sets Mail and Phone on each result row from the company mail and company phone
		/// communication entries of its employee; other entry types are ignored.
		/// </summary>
		[SuppressMessage( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "unused3" )]
		private void ManageMailPhoneForResultList( List<AbsentEmployeeInfo> resultList )
		{
			var communicationData = Queries.GetCommunicationData( resultList.Select(item => item.Id ) );

			// Without the trailing ToList the lazy Join would never run and nothing would be
			// assigned.
			resultList.Join(communicationData, left => left.Id, right => right.BesitzerId, (a, b) =>
			{
				if ( b.KommTypId == (int)KommIDs.companyemail )
					a.Mail = b.KommText;

				if ( b.KommTypId == (int)KommIDs.companytel )
					a.Phone = b.KommText;

				return a;
			} ).ToList();
		}


		// Mail, Telefon
		private void ManageMailPhoneForSubstitutes( List<int> substitutesTodayIDs, List<SubstitutionHelper> resultSubstitutesListToday )
		{
			// Same mail and phone assignment, but matched on the substitute's ID and written into
			// SubstituteInfo.
			IEnumerable<MitkommEntity.IData> communicationData = Queries.GetCommunicationData( substitutesTodayIDs );

			resultSubstitutesListToday.Join(communicationData, left => left.RawSubstitution.VertreterId, right => right.BesitzerId, (a, b) =>
			{
				if ( b.KommTypId == (int)KommIDs.companyemail )
					a.SubstituteInfo.Mail = b.KommText;

				if ( b.KommTypId == (int)KommIDs.companytel )
					a.SubstituteInfo.Phone = b.KommText;

				return a;
			} ).ToList();
		}

		/// <summary>
		/// GetAzpData
		/// aus gefilterter presentEmployeesNotWorkingTodayProfiles werden Informationen zu tmpAbsences zugreordnet und entsprechend zurückgegeben
		/// </summary>
		/// <param name="datToday"></param>
		/// <param name="presentEmployeesNotWorkingTodayProfiles"></param>
		/// <returns></returns>
		List<UkfehlzeitEntityIData> GetUkfehlzeitEntitysFromAzp( DateTime datToday, IEnumerable<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles )
		{
			return presentEmployeesNotWorkingTodayProfiles.Select(item =>
			{
				DateTime nextWorkingDate = Queries.GetNextWorkingDayByUkarbeitsprofil( item, datToday );

				// Turns each profile that leaves datToday free into a synthetic FreiByAZP absence
				// from datToday to the next working day the profile gives; FehlzeitId is the
				// negated employee ID (employee 42 gets -42, a null ID gives 0), and
				// AddSubstitutesForFreeByAzp relies on this value to match substitutions to it.
				return new UkfehlzeitEntityIData
				{
					FehlzeitartId = (int)FzArtenTmp.FreiByAZP,
					FehlzeitId = -item.MitarbeiterId ?? 0,
					MitarbeiterId = item.MitarbeiterId,
					Von = datToday,
					Bis = nextWorkingDate
				};
			} ).ToList();
		}
		
		/// <summary>
		/// GetAzpData
		/// </summary>
		/// <param name="datToday"></param>
		/// <param name="presentEmployeesNotWorkingTodayProfiles"></param>
		/// <returns></returns>
		List<AbsenceWithTuple> GetUkfehlzeitEntitysFromAzpWithTuple( DateTime datToday, IEnumerable<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles )
		{
			return presentEmployeesNotWorkingTodayProfiles.Select(item =>
			{ 
				DateTime nextWorkingDate = Queries.GetNextWorkingDayByUkarbeitsprofil( item, datToday );

				// Same synthetic absence as GetUkfehlzeitEntitysFromAzp, with the profile's
				// morning and afternoon work flags for datToday attached for
				// GetFreeTimeHooksForThatDay.
				return new AbsenceWithTuple
				{
					Absence = new UkfehlzeitEntityIData
					{
						FehlzeitartId = (int)FzArtenTmp.FreiByAZP,
						FehlzeitId = -item.MitarbeiterId ?? 0,
						MitarbeiterId = item.MitarbeiterId,
						Von = datToday,
						Bis = nextWorkingDate
					},
					TheTuple = GetPresentEmployeesImplementation.Get_Tuple_Work_Morning_Work_Afternoon(item, datToday)
				};
			} ).ToList();
		}
		
		/// <summary>
		/// GetAzpData
		/// aus gefilterter presentEmployeesNotWorkingTodayProfiles werden Informationen zu tmpAbsences zugreordnet und entsprechend zurückgegeben
		/// </summary>
		/// <param name="datToday"></param>
		/// <param name="presentEmployeesNotWorkingTodayProfiles"></param>
		/// <returns></returns>
		static List<Tuple<bool, bool>> GetDueToWorkTupleFromAzp( DateTime datToday, IEnumerable<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles )
		{
			// One morning and afternoon work tuple per profile, in the order the profiles are
			// enumerated.
			var dt = new List<Tuple<bool, bool>>();

			foreach ( UkarbeitsprofilEntity.IData azp in presentEmployeesNotWorkingTodayProfiles )
			{
				Tuple<bool, bool> d = GetPresentEmployeesImplementation.Get_Tuple_Work_Morning_Work_Afternoon( azp, datToday );
				
				dt.Add( d );
			}

			return dt;
		}

		/// <summary>
		/// Fills Department on every row: with the given department when one is passed, otherwise
		/// with the name of each employee's group.
		/// </summary>
		private void ManageDepartmentNames( string department, List<AbsentEmployeeInfo> resultList )
		{
			if ( department == null )
			{
				// "InitialArea" ist somit "null"; die Gruppen müssen für alle UkFehlzeiten-Einträge einzeln bestimmt werden

				var presentEmployeeIDs = resultList.Select(a => a.Id );

				List<MitgruppeEntity.IData> groups = Queries.GetMitgruppeEntityListByEmployeesIDs( presentEmployeeIDs, true ).ToList();

				// An employee in several groups produces several pairs here, and the group joined
				// last decides the Department.
				var bottom = resultList.Join(groups, left => left.Id, right => right.MitarbeiterId, (a, b) => new { res = a, groupID = b.GruppeId } ).ToList();

				// The union with an empty list serves only to remove duplicate group IDs before
				// the group query.
				List<int> allGroups = groups.Select(item => item.GruppeId ).Union(new List<int>()).ToList();

				List<GruppeEntity.IData> res = Queries.GetGruppeEntityList( allGroups ).ToList();

				// Rows whose employee has no group, or whose group entity is not found, keep their
				// previous Department.
				bottom.Join(res, left => left.groupID, right => right.GruppeId, (a, b) =>
				{
					a.res.Department = b.Name;

					return b;
				} ).ToList();
			}
			else
			{
				// Select with ToList is used only to run the assignment on each row.
				resultList.Select(item =>
				{
					item.Department = department;

					return item;
				} ).ToList();
			}
		}

		/// <summary>
		/// Sets each substitute's status from that substitute's own absence today: an absent
		/// substitute gets noSubstituter, and one whose profile leaves the day free gets frei.
		/// </summary>
		private void ManageAbsenceOfSubstitutes( DateTime datToday, List<int> substitutesTodayIDs, List<SubstitutionHelper> resultSubstitutesListToday )
		{
			List<UkfehlzeitEntity.IData> tmpAbsences = Queries.GetAbsenceTimesByDay(substitutesTodayIDs, datToday).ToList();

			// A null employee ID becomes 0, which matches no real substitute in the Except below.
			List<int> tmpTodayFree = tmpAbsences.Select(item =>
			{
				int? id = item.MitarbeiterId;

				if ( !id.HasValue )
					return 0;

				return id.Value;
			} ).ToList();

			// Only substitutes without a real absence today are checked against their work
			// profiles, so no one gets both a real and a synthetic row.
			List<int> todayFree = substitutesTodayIDs.Except(tmpTodayFree).ToList();

			IEnumerable<UkarbeitsprofilEntity.IData> azpTodayList = Queries.GetUkarbeitsprofilEntityByFreeTodayS( datToday, todayFree );

			IEnumerable<UkfehlzeitEntityIData> tmpAbsencesFromAzp = GetUkfehlzeitEntitysFromAzp( datToday, azpTodayList );

			foreach ( UkfehlzeitEntityIData item in tmpAbsencesFromAzp )
			{
				tmpAbsences.Add( item );
			}

			// If a substitute has several absence rows, the last one joined decides the status;
			// substitutes with no absence row keep the status they had.
			tmpAbsences.Join( resultSubstitutesListToday, left => left.MitarbeiterId, right => right.RawSubstitution.VertreterId //drei Parameter of Join
				, ( a, b ) =>
			   {
				   bool freeday = ( a.FehlzeitartId == (int)FzArtenTmp.FreiByAZP );
				   // With a null absence end the comparison is false, so the normal branch runs;
				   // example: substitution until the 20th and absence until the 15th gives
				   // substituteStopped with DateAbsentTo set to the 15th.
				   if ( a.Bis < b.RawSubstitution.Bis ) // Abwesenheit (a) endet vor der Vertretung (b)
				   {
					   // die Abwesenheit endet bevor die Vertretung endet.
					   // Die Vertretung muss also vorzeitig abgeschlossen werden 
					   b.SubstituteInfo.SubstituteStatus = freeday ? SubstituteStatus.frei | SubstituteStatus.substituteStopped : SubstituteStatus.noSubstituter | SubstituteStatus.substituteStopped;
					   b.SubstituteInfo.DateAbsentTo = a.Bis ?? DateTime.MinValue;
				   }
				   else // normaler Fall
				   {
					   b.SubstituteInfo.SubstituteStatus = freeday ? SubstituteStatus.frei : SubstituteStatus.noSubstituter;
				   }

				   return a.MitarbeiterId ?? 0;

			   } ).ToList();
		}

		/// <summary>
		/// Informationstexte für die noch nicht zugesprochenenVertreter.
		/// </summary>
		/// <param name="datToday"></param>
		/// <param name="presentEmployeesNotWorkingTodayIDs"></param>
		/// <param name="tmpAbsences"></param>
		/// <param name="substitutionsList"></param>
		void AddSubstitutesForFreeByAzp( DateTime datToday, List<int> presentEmployeesNotWorkingTodayIDs, List<UkfehlzeitEntityIData> tmpAbsences, IList<VertreterEntity.IData> substitutionsList )
		{
			// Adds substitutions for employees who are free today only by their work profile, so
			// the absent list can show substitutes for them as well.
			List<VertreterEntity.IData> substitutionsTodayFreeTime = Queries.GetSubstitutionListByFreeList( presentEmployeesNotWorkingTodayIDs ).ToList();

			// Each built substitution takes FehlzeitId -MitarbeiterId, the same value as the
			// synthetic absence, so JoinSubstitutesToAStructuredList groups it under that absence;
			// Bis is the next working day taken from the synthetic absence.
			foreach ( VertreterEntityIData item in substitutionsTodayFreeTime.Join(tmpAbsences, left => left.MitarbeiterId, right => right.MitarbeiterId//drei Parameter of Join
				, ( a, b ) => new VertreterEntityIData
				{
					FehlzeitId = -b.MitarbeiterId,
					Von = datToday,
					Bis = b.Bis,
					MitarbeiterId = b.MitarbeiterId,
					VertreterId = a.VertreterId,
					Default = a.Default
				} ).ToList() )
			{
				// The list passed in, which came from GetSubstitutionListByAbsentTimesList, is
				// extended in place.
				substitutionsList.Add( item );
			}
		}

		/// <summary>
		/// Only an exact amMorgen or amNachmittag adds a prefix; every other type, whole days
		/// included, returns the text unchanged.
		/// </summary>
		private static String GetAbwesendOrVormittagsOrNachmittagsText( HooksTimeTypes t, string what )
		{
			if ( t == HooksTimeTypes.amMorgen )
			{
				return "vormittags " + what;
			}

			if ( t == HooksTimeTypes.amNachmittag )
			{
				return "nachmittags " + what;
			}

			return what;
		}

		private void AddAbsenceType( bool withAbsenceType, List<UkfehlzeitEntity.IData> absenceList, List<AbsenceDataHelper> tmp )
		{
			// Null absence type IDs become 0 before the type query.
			List<int> absenceIDs = absenceList.Select(item =>
			{
				int? id = item.FehlzeitartId;

				if ( !id.HasValue )
					return 0;

				return id.Value;
			} ).ToList();

			List<ViewfehlzeitartalleEntity.IData> absenceTypes = Queries.GetAllAbwArten(absenceIDs).ToList();
			// FreiByAZP is not a stored absence type, so a "frei" entry is added by hand; without
			// it synthetic free rows would get no text.
			absenceTypes.Add( new ViewfehlzeitartalleEntityIData { FehlzeitartId = (int)FzArtenTmp.FreiByAZP, Bezeichnung = "frei" } );


			// Rows whose type ID finds no entry keep AbsenceType null.
			tmp.Join( absenceTypes, left => left.RawAbsence.FehlzeitartId, right => right.FehlzeitartId, ( a, b ) =>
			{
				// Example: a morning-only row that is free by profile gets "frei" when
				// withAbsenceType is true and "vormittags frei" when it is false.
				if ( a.RawAbsence.FehlzeitartId == (int)FzArtenTmp.FreiByAZP ) // frei
				{
					a.ResultAbsence.AbsenceType = withAbsenceType
						? b.Bezeichnung : GetAbwesendOrVormittagsOrNachmittagsText( a.ResultAbsence.AbsenceTimeBookingType, b.Bezeichnung );
				}
				else
				{
					// Other types show their name or just "abwesend", with the half-day prefix in
					// both cases: a morning-only sick booking with withAbsenceType false reads
					// "vormittags abwesend".
					a.ResultAbsence.AbsenceType = GetAbwesendOrVormittagsOrNachmittagsText( a.ResultAbsence.AbsenceTimeBookingType, withAbsenceType ? b.Bezeichnung : "abwesend" );
				}
				return a;
			} ).ToList();
		}

		private IEnumerable<UkarbeitsprofilEntity.IData> GetPresentEmployeesNotWorkingTodayProfiles( DateTime datToday, List<int> presentEmployeeS )
		{
			// Profiles of these employees that leave datToday entirely free.
			return Queries.GetUkarbeitsprofilEntityByFreeTodayS(datToday, presentEmployeeS);
		}
		
		private IEnumerable<UkarbeitsprofilEntity.IData> GetPresentEmployeesNotWorkingTodayProfiles2( DateTime datToday, List<int> presentEmployeeS )
		{
			// Like the method above, but the query also returns profiles that leave only part of
			// datToday free.
			return Queries.GetUkarbeitsprofilEntityByFreeTodaySOrPartialFreeDay(datToday, presentEmployeeS);
		}
		
		private IEnumerable<UkarbeitsprofilEntity.IData> GetEmployeesNotWorkingTodayProfiles( DateTime datToday, List<int> thatEmployeeS )
		{
			// All profiles of these employees for datToday, not only those with free time.
			return Queries.GetUkarbeitsprofilEntityByTodayS(datToday, thatEmployeeS);
		}

		/// <summary>
		/// "gemeinsamer" Part aller GetAbsentEmployees Implementationen
		/// </summary>
		private class GetAbsentEmployeesImpl
		{
			/// <summary>
			/// Each call of the public methods creates a new instance, so these fields hold the
			/// state of one calculation only.
			/// </summary>
			protected AbsentEmployeesCalculation That;


			/// <summary>
			/// Absence rows of the day; the older algorithm also appends the synthetic
			/// free-by-profile rows to it, and RetrieveSubstitutionListToday reads its FehlzeitIds.
			/// </summary>
			List<UkfehlzeitEntity.IData> absenceList;
			/// <summary>
			/// Employees without an absence, or without a booking hook in the newer algorithm.
			/// </summary>
			List<int> presentEmployeeIDs;
			/// <summary>
			/// Helper pairs that link the result rows to their raw absences; holiday rows are never
			/// added here.
			/// </summary>
			List<AbsenceDataHelper> ResultListHelp;
			/// <summary>
			/// The rows returned to the caller; holiday rows are appended to it after
			/// ResultListHelp was built.
			/// </summary>
			List<AbsentEmployeeInfo> ResultList;
			/// <summary>
			/// Substitutions of the day; AddNamesToSubstitutes replaces the list with only the
			/// substitutes whose employee record was found.
			/// </summary>
			List<SubstitutionHelper> resultSubstitutesListToday;

			internal GetAbsentEmployeesImpl(AbsentEmployeesCalculation that)
			{
				That = that;
			}

			protected static void AddSternchenInfo( List<UkfehlzeitEntity.IData> absenceList, List<AbsenceDataHelper> tmp )
			{
				// Leave requests linked to the absence IDs; each matching request marks its
				// absence with "(*)".
				List<Tallatix.BusinessComponents.AbsentTimes.Objects.UkurlaubsantragEntity.IData> sternchenList = AbsentEmployeesQueries.GetAntraege( absenceList.Select( item => item.FehlzeitId ).ToList() ).ToList();

				tmp.Join( sternchenList, left => left.RawAbsence.FehlzeitId, right => right.FehlzeitId, ( a, b ) =>
				{
					// Only the exact text "Krankheit" is left unmarked, so a prefixed text such as
					// "vormittags Krankheit" still gets "(*)"; a second matching request adds a
					// second mark.
					if ( a.ResultAbsence.AbsenceType != "Krankheit" )
						a.ResultAbsence.AbsenceType = a.ResultAbsence.AbsenceType + "(*)";

					return a;
				} ).ToList();
			}


			/// <summary>
			/// The to parameter is not read; the newer algorithm always works on the single day
			/// dateToday.
			/// </summary>
			[SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
			[SuppressMessage( "Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "to" )]
			internal IEnumerable<object> GetAbsentEmployees2( DateTime dateToday, DateTime to, List<int> maIdsList, bool withAbsenceType, string department )
			{
				// The newer algorithm first narrows maIdsList to employees still employed on
				// dateToday, so people who have left never show up.
				List<int> employedEmployeeIDs = That.Queries.GetMiteinaustrEntityEmployedSList(maIdsList, dateToday).ToList().Select(item => item.MitarbeiterId ).ToList();

				maIdsList = employedEmployeeIDs;

				// Must be set before RetrieveSubstitutionListToday, which reads the absence IDs
				// from this field.
				absenceList = That.Queries.GetAbsenceTimesByDay(maIdsList, dateToday).ToList();

				// Hooks are the per-day parts of the absences; rows of type ohneMittag were
				// already dropped, so an absence not booked on this day gives no hook.
				var hooks = AbsentEmployeesCalculation.GetPresentEmployeesImplementation.GetBookingHooksForThatDay( dateToday, absenceList ).ToList();

				// Anyone with at least one hook is not present.
				presentEmployeeIDs = maIdsList.Except(hooks.Select(item => item.idEmployee ) ).ToList();

				List<int> presentEmployeesNotWorkingTodayIDs = null;

				// Uses the full employed list, not just present employees, so that a free half can
				// be added next to a booked half of the same person.
				var tmpAbsences = presentEmployeesNotWorkingTodayProfiles2( dateToday, ref presentEmployeesNotWorkingTodayIDs, maIdsList );

				// Substitutions for real absences plus those attached to the synthetic free rows.
				resultSubstitutesListToday = RetrieveSubstitutionListToday(dateToday, presentEmployeesNotWorkingTodayIDs,
						tmpAbsences.Select(l => l.Absence).ToList() );


				var deltaHooks = AbsentEmployeesCalculation.GetPresentEmployeesImplementation.GetFreeTimeHooksForThatDay( dateToday, tmpAbsences ).ToList();

				var hooksLookup = hooks.ToLookup( x => x.idEmployee );

				// A free-time hook is kept only if the employee has no hook that already covers
				// the whole day and none of the same half-day type; example: a morning vacation
				// hook plus a profile-free afternoon (amNachmittag) is kept, so both halves are
				// covered.
				deltaHooks.Where( freetime =>
				{
					bool allowed = true;

					if ( hooksLookup.Contains( freetime.idEmployee ) )
					{
						hooksLookup[freetime.idEmployee].ToList().ForEach( absence =>
						{
							// The two half-day bits equal ganzerTag only when both are set, that
							// is, when the booking covers the whole day.
							if ( ( absence.type & ( HooksTimeTypes.amMorgen | HooksTimeTypes.amNachmittag ) ) == HooksTimeTypes.ganzerTag )
								allowed = false;

							if ( absence.type == freetime.type )
								allowed = false;
						} );
					}

					return allowed;
				} )
				.ToList().ForEach( x => hooks.Add( x ) );

				// One result row per hook, so an employee with a booked morning and a free
				// afternoon gets two rows; a type ID above 1 starts as noSubstituter, otherwise
				// frei.
				ResultListHelp = hooks.Select( item =>
						   new AbsenceDataHelper
						   {
							   RawAbsence = item.RawAbsence,
							   ResultAbsence = new AbsentEmployeeInfo
							   {
								   Id = item.idEmployee,
								   DateFrom = item.Von,
								   DateTo = item.Bis,
								   SubstituteStatus = item.AbwesenheitsartId > 1 ? SubstituteStatus.noSubstituter : SubstituteStatus.frei,
								   AbsenceTimeBookingType = item.type
							   }
						   } ).ToList();

				// Result rows are shared by reference with the helper pairs, so the following
				// steps that write through ResultListHelp change ResultList too.
				ResultList = ResultListHelp.Select( item => item.ResultAbsence ).ToList();

				// absenceList provides the type IDs to query; free-time hooks still get text from
				// the "frei" entry that AddAbsenceType adds itself.
				That.AddAbsenceType( withAbsenceType, absenceList, ResultListHelp );

				AddSternchenInfo( absenceList, ResultListHelp );

				// A null substitute ID becomes 0.
				List<int> substitutesTodayIDs = resultSubstitutesListToday.Select( item =>
														{
															int? nitem = item.RawSubstitution.VertreterId;

															if ( !nitem.HasValue )
																return 0;

															return nitem.Value;
														} ).ToList();


				// Must run before AddNamesToSubstitutes, which only sets the holiday flag for
				// substitutes whose status is still exactly unknown.
				That.ManageAbsenceOfSubstitutes( dateToday, substitutesTodayIDs, resultSubstitutesListToday );

				That.ManageMailPhoneForSubstitutes( substitutesTodayIDs, resultSubstitutesListToday );

				List<int> allEmployeesNeedingNameIDs = maIdsList.Select(id => id ).ToList();

				// AddRange can add an ID that is already present; the list is only used as the
				// input of the employee query.
				allEmployeesNeedingNameIDs = allEmployeesNeedingNameIDs.Union(presentEmployeeIDs).ToList();

				allEmployeesNeedingNameIDs.AddRange(substitutesTodayIDs);


				// Holidays of dateToday with their site ID in BesitzerId; the same lookup is used
				// for substitutes and for employees.
				List<EmployeeHoliday> holidayInThatProfile = AbsentEmployeesQueries.GetHolidays( dateToday ).ToList();
				bool holidayFound = holidayInThatProfile.Any();

				var holidayLookupByBetriebsstaette = holidayInThatProfile.ToLookup( item => item.BesitzerId, item => item );

				List<MitarbeiterEntity.IData> allEmployeesNeedingName = That.Queries.GetMitarbeiterEntityS(allEmployeesNeedingNameIDs).ToList();
				// Substitutes without an employee record drop out here and are not shown in any
				// SubstituteInfoList.
				resultSubstitutesListToday = AddNamesToSubstitutes( allEmployeesNeedingName, holidayFound, holidayLookupByBetriebsstaette );

				// Employees whose grouped rows together cover both the morning and the afternoon,
				// also a single full-day row, get no holiday row added below.
				IEnumerable<int> IDsAbsentWithFreeBothHalves = ResultList.GroupBy( r => r.Id )
					.Where( l =>
							{
								bool bothHalves = false;

								if ( l.Any() )
								{
									bool notWorkMorning = false;
									bool notWorkAfternoon = false;

									l.ToList().ForEach( elmt =>
										   {
											   if ( ( elmt.AbsenceTimeBookingType & HooksTimeTypes.amMorgen ) == HooksTimeTypes.amMorgen )
												   notWorkMorning = true;

											   if ( ( elmt.AbsenceTimeBookingType & HooksTimeTypes.amNachmittag ) == HooksTimeTypes.amNachmittag )
												   notWorkAfternoon = true;
										   } );

									bothHalves = ( notWorkMorning & notWorkAfternoon );
								}

								return bothHalves;
							} )
					.Select( l => l.First().Id );

				// Holiday rows are added for every employed employee in maIdsList, present or
				// absent, whose site has a holiday, unless their own rows already cover both
				// halves.
				AddHolidayToAbsenceToResultList( allEmployeesNeedingName, maIdsList.Except( IDsAbsentWithFreeBothHalves ).ToList(), ResultList, holidayFound, holidayLookupByBetriebsstaette );

				// Holiday rows were added before this call, so they get names too.
				AddNamesToAbsentEmployees( allEmployeesNeedingName, ResultList );

				That.ManageDepartmentNames( department, ResultList );

				// Must come after AddNamesToSubstitutes, because it reads the reduced substitute
				// list.
				JoinSubstitutesToAStructuredList();

				That.ManageMailPhoneForResultList(ResultList);

				// Rows whose employee record was not found have no name and are left out.
				return ResultList.Where(item => !string.IsNullOrEmpty(item.PersonName ));
			}

			/// <summary>
			/// Older algorithm: works from whole absence rows in the range from datToday to to,
			/// without half-day hooks; the My variant enters here with a real range.
			/// </summary>
			internal IEnumerable<object> GetAbsentEmployees( DateTime datToday, DateTime to, List<int> maIdsList, bool withAbsenceType, string department )
			{
				IEnumerable<UkfehlzeitEntity.IData> tmpabsenceList = That.Queries.GetAbsenceTimesByDay(maIdsList, datToday, to);

				absenceList = tmpabsenceList.ToList();

				// A null employee ID becomes 0 before the Except.
				presentEmployeeIDs = maIdsList.Except(absenceList.Select(item =>
										{
											int? id = item.MitarbeiterId;

											if ( !id.HasValue )
												return 0;

											return id.Value;
										} ) ).ToList();

				// Only the present employees are checked against employment; absent employees stay
				// in the list whatever their employment status.
				RemoveUnemployedEmployees( datToday );

				List<int> presentEmployeesNotWorkingTodayIDs = null;

				// Virtual step: the base version appends synthetic free rows to absenceList and
				// sets the free employee IDs, the My variant returns empty lists; it needs
				// presentEmployeeIDs from the step above.
				List<UkfehlzeitEntityIData> tmpAbsences = presentEmployeesNotWorkingTodayProfiles( datToday, ref presentEmployeesNotWorkingTodayIDs );

				// Each absence row, synthetic ones included, becomes one result row; a type ID
				// above 1 starts as noSubstituter, otherwise frei.
				ResultListHelp = absenceList.Select( item =>
							{
								var helper = new AbsenceDataHelper { RawAbsence = item };

								helper.ResultAbsence = new AbsentEmployeeInfo
								{
									Id = item.MitarbeiterId ?? 0,
									DateFrom = item.Von ?? DateTime.MinValue,
									DateTo = item.Bis ?? DateTime.MinValue,
									SubstituteStatus = ( item.FehlzeitartId ?? 0 ) > 1 ? SubstituteStatus.noSubstituter : SubstituteStatus.frei,
									AbsenceTimeBookingType = AbsentEmployeesQueries.GetAbsenceTimeBookingType( item )
								};

								return helper;
							} ).ToList();

				ResultList = ResultListHelp.Select( item => item.ResultAbsence ).ToList();

				That.AddAbsenceType( withAbsenceType, absenceList, ResultListHelp );

				AddSternchenInfo( absenceList, ResultListHelp );


				// Runs after the synthetic rows were added to absenceList, so their negative IDs
				// are passed to the substitution query as well.
				resultSubstitutesListToday = RetrieveSubstitutionListToday( datToday, presentEmployeesNotWorkingTodayIDs, tmpAbsences );

				List<int> substitutesTodayIDs = resultSubstitutesListToday.Select( item =>
														{
															int? nitem = item.RawSubstitution.VertreterId;

															if ( !nitem.HasValue )
																return 0;

															return nitem.Value;
														} ).ToList();

				That.ManageAbsenceOfSubstitutes( datToday, substitutesTodayIDs, resultSubstitutesListToday );

				That.ManageMailPhoneForSubstitutes( substitutesTodayIDs, resultSubstitutesListToday );

				List<int> allEmployeesNeedingNameIDs = maIdsList.Select(id => id ).ToList();

				allEmployeesNeedingNameIDs = allEmployeesNeedingNameIDs.Union(presentEmployeeIDs).ToList();

				allEmployeesNeedingNameIDs.AddRange(substitutesTodayIDs);

				ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette;

				// Also appends holiday rows for present employees who are due to work, and adds
				// their IDs to the name list before the names are queried.
				bool holidayFound = RegardHolidaysInResultList( datToday, presentEmployeesNotWorkingTodayIDs, ResultList, allEmployeesNeedingNameIDs, out holidayLookupByBetriebsstaette );

				List<MitarbeiterEntity.IData> allEmployeesNeedingName = That.Queries.GetMitarbeiterEntityS(allEmployeesNeedingNameIDs).ToList();

				resultSubstitutesListToday = AddNamesToSubstitutes( allEmployeesNeedingName, holidayFound, holidayLookupByBetriebsstaette );

				AddNamesToAbsentEmployees( allEmployeesNeedingName, ResultList );

				That.ManageDepartmentNames( department, ResultList );

				JoinSubstitutesToAStructuredList();

				That.ManageMailPhoneForResultList(ResultList);

				// Unlike the newer algorithm, this keeps only employees with a work profile on
				// datToday, and then only rows that have a name.
				return That.FilterByHavingAZP(ResultList, datToday).Where(item => !string.IsNullOrEmpty(item.PersonName ));
			}

			private void JoinSubstitutesToAStructuredList()
			{
				// Each result row gets the substitutes whose substitution has the same FehlzeitId
				// as its raw absence; with no match it gets an empty list, not null.
				foreach ( var item in ResultListHelp.GroupJoin( resultSubstitutesListToday
					, left => left.RawAbsence.FehlzeitId
					, right => right.RawSubstitution.FehlzeitId
					, ( left, abwList ) => new
					{
						resultAbsence = left.ResultAbsence,
						abwList2 = abwList.Select( item => item.SubstituteInfo )
					} ).ToList() )
				{
					item.resultAbsence.SubstituteInfoList = item.abwList2.ToList();
				}
			}

			/// <summary>
			/// Does nothing when no holiday was found; otherwise it adds one holiday row per listed
			/// employee whose site has a holiday.
			/// </summary>
			private static void AddHolidayToAbsenceToResultList( List<MitarbeiterEntity.IData> allEmployeesNeedingName, List<int> employeeIDs, List<AbsentEmployeeInfo> resultList, bool holidayFound, ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette )
			{
				if ( holidayFound )
				{
					// The lookup is used only as a fast membership test on the IDs.
					ILookup<int, int> lookupIds = employeeIDs.ToLookup( x => x );

					allEmployeesNeedingName.ForEach( empl =>
					{
						if ( lookupIds.Contains( empl.MitarbeiterId ) )
						{
							// A null site ID is looked up as site 0.
							if ( holidayLookupByBetriebsstaette.Contains( empl.BStaetteId ?? 0 ) )
							{
								// If a site has several holiday rows, only the first one is used.
								EmployeeHoliday tmp = holidayLookupByBetriebsstaette[empl.BStaetteId ?? 0].First();

								// Vormittag and Nachmittag both above 0 give ganzerTag, only one
								// of them gives that half, and neither leaves ohneMittag; example:
								// Vormittag 1, Nachmittag 0 gives amMorgen.
								HooksTimeTypes t = HooksTimeTypes.ohneMittag;

								if ( ( tmp.Nachmittag ?? 0 ) > 0 && ( tmp.Vormittag ?? 0 ) > 0 )
								{
									t = HooksTimeTypes.ganzerTag;
								}
								else if ( ( tmp.Vormittag ?? 0 ) > 0 )
								{
									t = HooksTimeTypes.amMorgen;
								}
								else if ( ( tmp.Nachmittag ?? 0 ) > 0 )
								{
									t = HooksTimeTypes.amNachmittag;
								}

								var h = new AbsentEmployeeInfo
								{
									Id = empl.MitarbeiterId,
									DateFrom = tmp.Datum ?? DateTime.MinValue,
									DateTo = tmp.Datum ?? DateTime.MinValue,
									SubstituteStatus = SubstituteStatus.holiday,
									AbsenceType = tmp.Name,
									AbsenceTimeBookingType = t
								};

								resultList.Add( h );
							}
						}
					} );
				}
			}

			/// <summary>
			/// Sets "Name, Vorname" on each row whose employee ID is among the fetched records; the
			/// other rows keep their PersonName.
			/// </summary>
			private static void AddNamesToAbsentEmployees( List<MitarbeiterEntity.IData> allEmployeesNeedingName, List<AbsentEmployeeInfo> resultList )
			{
				ILookup<int, MitarbeiterEntity.IData> emplLookup = allEmployeesNeedingName.ToLookup( x => x.MitarbeiterId, x => x );

				resultList.ForEach( r =>
				{
					MitarbeiterEntity.IData foundEmpl = emplLookup[r.Id].FirstOrDefault();

					if ( foundEmpl != null )
					{
						string personName = string.Format( CultureInfo.InvariantCulture, "{1}, {0}", foundEmpl.Vorname, foundEmpl.Name );

						r.PersonName = personName;
					}
				} );
			}

			/// <summary>
			/// Inner join of employee records with substitutions: each substitute with a record
			/// gets its name, and the returned list is the new substitution list.
			/// </summary>
			private List<SubstitutionHelper> AddNamesToSubstitutes( List<MitarbeiterEntity.IData> allEmployeesNeedingName, bool holidayFound, ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette )
			{
				return allEmployeesNeedingName.Join( resultSubstitutesListToday, left => left.MitarbeiterId, right => right.RawSubstitution.VertreterId, ( a, b ) =>
					   {
						   string personName = string.Format( CultureInfo.InvariantCulture, "{1}, {0}", a.Vorname, a.Name );

						   b.SubstituteInfo.PersonName = personName;

						   // Only a status that is exactly unknown, meaning the substitution runs
						   // today and nothing else was set, gets the holiday flag added when the
						   // substitute's site has a holiday.
						   if ( holidayFound && ( b.SubstituteInfo.SubstituteStatus == SubstituteStatus.unknown ) )
						   {
							   if ( holidayLookupByBetriebsstaette.Contains( a.BStaetteId ?? 0 ) )
							   {
								   b.SubstituteInfo.SubstituteStatus = SubstituteStatus.unknown | SubstituteStatus.holiday;
							   }
						   }

						   return b;
					   } ).ToList();
			}

			/// <summary>
			/// Precondition: absenceList is set and presentEmployeesNotWorkingTodayIDs is not null,
			/// because Any is called on it.
			/// </summary>
			private List<SubstitutionHelper> RetrieveSubstitutionListToday( DateTime datToday, List<int> presentEmployeesNotWorkingTodayIDs, List<UkfehlzeitEntityIData> tmpAbsences )
			{
				IEnumerable<int> tmpAbsenceIDs = absenceList.Select(abs => abs.FehlzeitId );

				IList<VertreterEntity.IData> substitutionsList = That.Queries.GetSubstitutionListByAbsentTimesList(tmpAbsenceIDs, datToday);

				// Substitutions for free-by-profile employees are only queried when there are such
				// employees; the My variant never has any.
				if ( presentEmployeesNotWorkingTodayIDs.Any() )
				{
					That.AddSubstitutesForFreeByAzp( datToday, presentEmployeesNotWorkingTodayIDs, tmpAbsences, substitutionsList );
				}

				return substitutionsList.Select( item =>
				{
					SubstitutionHelper t = new SubstitutionHelper { RawSubstitution = item };

					// A substitution whose period contains datToday starts as unknown, any other
					// as the default status; a missing start or end also gives the default.
					t.SubstituteInfo = new SubstituteInfo
					{
						DateFrom = item.Von ?? DateTime.MinValue,
						DateTo = item.Bis ?? DateTime.MinValue,
						SubstituteStatus =
							( ( item.Von.HasValue && item.Von.Value <= datToday ) && ( item.Bis.HasValue && datToday <= item.Bis.Value ) )
								? SubstituteStatus.unknown
								: default( SubstituteStatus )
					};

					return t;
				} ).ToList();
			}

			/// <summary>
			/// Returns whether datToday has a holiday at any site, hands out the holiday lookup by
			/// site, and adds holiday rows for present employees who are due to work.
			/// </summary>
			private bool RegardHolidaysInResultList( DateTime datToday, List<int> presentEmployeesNotWorkingTodayIDs, List<AbsentEmployeeInfo> resultList, List<int> allEmployeesNeedingNameIDs, out ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette )
			{
				List<EmployeeHoliday> holidayInThatProfile = AbsentEmployeesQueries.GetHolidays( datToday ).ToList();

				bool holidayFound = holidayInThatProfile.Any();

				holidayLookupByBetriebsstaette = holidayInThatProfile.ToLookup( item => item.BesitzerId, item => item );

				if ( holidayFound )
				{
					// Employees free today by profile are left out, as they already have a free
					// row.
					List<int> presentEmployeesWorkingTodayIDs = presentEmployeeIDs.Except(presentEmployeesNotWorkingTodayIDs).ToList();

					// alle Employees in presentEmployeeIDs, die wg. Feiertag (heute) nicht zur Arbeit kommen müssen.
					// und keine Abwesenheit haben.
					List<AbsentEmployeeInfo> employeesHavingHolidayInstead = That.Queries.GetMitarbeiterEntityS(presentEmployeesWorkingTodayIDs).ToList()
						.Join( holidayInThatProfile, left => left.BStaetteId, right => right.BesitzerId, ( a, b ) =>
							   {
								   // Each holiday row at the employee's site gives one result row;
								   // employees with a null site ID match none, and the half-day
								   // type follows the same rule as in
								   // AddHolidayToAbsenceToResultList.
								   HooksTimeTypes t = HooksTimeTypes.ohneMittag;

								   if ( ( b.Nachmittag ?? 0 ) > 0 && ( b.Vormittag ?? 0 ) > 0 )
								   {
									   t = HooksTimeTypes.ganzerTag;
								   }
								   else if ( ( b.Vormittag ?? 0 ) > 0 )
								   {
									   t = HooksTimeTypes.amMorgen;
								   }
								   else if ( ( b.Nachmittag ?? 0 ) > 0 )
								   {
									   t = HooksTimeTypes.amNachmittag;
								   }
								   AbsentEmployeeInfo holidayInfo = new AbsentEmployeeInfo
								   {
									   Id = a.MitarbeiterId,
									   DateFrom = b.Datum ?? DateTime.MinValue,
									   DateTo = b.Datum ?? DateTime.MinValue,
									   SubstituteStatus = SubstituteStatus.holiday,
									   AbsenceType = b.Name,
									   AbsenceTimeBookingType = t
								   };

								   return holidayInfo;
							   } ).ToList();

					foreach ( AbsentEmployeeInfo item in employeesHavingHolidayInstead )
					{
						resultList.Add( item );
					}

					// The list passed in is extended in place, so the caller's later employee
					// query includes these IDs.
					foreach ( int item in presentEmployeesWorkingTodayIDs )
					{
						allEmployeesNeedingNameIDs.Add( item );
					}
				}
				// The out lookup is set even when no holiday is found; it is then empty.
				return holidayFound;
			}

			/// <summary>
			/// GetAzpData
			/// aus gefilterter presentEmployeesNotWorkingTodayProfiles werden Informationen zu tmpAbsences zugreordnet und entsprechend zurückgegeben
			/// </summary>
			/// <param name="datToday"></param>
			/// <param name="presentEmployeesNotWorkingTodayIDs"></param>
			/// <returns></returns>
			protected virtual List<UkfehlzeitEntityIData> presentEmployeesNotWorkingTodayProfiles( DateTime datToday, ref List<int> presentEmployeesNotWorkingTodayIDs )
			{
				List<UkfehlzeitEntityIData> tmpAbsences;

				// Only present employees whose profile leaves the whole day free are taken.
				IEnumerable<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles = That.GetPresentEmployeesNotWorkingTodayProfiles(datToday,
					presentEmployeeIDs).ToList();

				// A null employee ID becomes 0.
				presentEmployeesNotWorkingTodayIDs = presentEmployeesNotWorkingTodayProfiles.Select( item =>
				{
					int? id = item.MitarbeiterId;

					if ( !id.HasValue )
						return 0;

					return id.Value;
				} ).ToList();

				// The synthetic rows are also appended to the shared absenceList, so later steps
				// treat them like real absences.
				tmpAbsences = That.GetUkfehlzeitEntitysFromAzp(datToday, presentEmployeesNotWorkingTodayProfiles);

				foreach ( UkfehlzeitEntityIData item in tmpAbsences )
				{
					absenceList.Add( item );
				}

				return tmpAbsences;
			}
			
			/// <summary>
			/// GetAzpData
			/// aus gefilterter presentEmployeesNotWorkingTodayProfiles werden Informationen zu tmpAbsences zugreordnet und entsprechend zurückgegeben
			/// </summary>
			/// <param name="datToday"></param>
			/// <param name="presentEmployeesNotWorkingTodayIDs"></param>
			/// <returns></returns>
			protected virtual List<AbsenceWithTuple> presentEmployeesNotWorkingTodayProfiles2( DateTime datToday, ref List<int> presentEmployeesNotWorkingTodayIDs, List<int> maIdsList )
			{
				// Unlike the base version, this reads the employee IDs passed in, accepts partly
				// free days, and leaves absenceList unchanged.
				IEnumerable<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles = That.GetPresentEmployeesNotWorkingTodayProfiles2(datToday,
					maIdsList).ToList();

				presentEmployeesNotWorkingTodayIDs = presentEmployeesNotWorkingTodayProfiles.Select( item =>
				{
					int? id = item.MitarbeiterId;

					if ( !id.HasValue )
						return 0;

					return id.Value;
				} ).ToList();

				// Each entry carries the synthetic absence and the work tuple that
				// GetFreeTimeHooksForThatDay turns into a hook type.
				return That.GetUkfehlzeitEntitysFromAzpWithTuple(datToday, presentEmployeesNotWorkingTodayProfiles);
			}
			
			/// <summary>
			/// GetAzpData
			/// aus gefilterter presentEmployeesNotWorkingTodayProfiles werden Informationen zu tmpAbsences zugreordnet und entsprechend zurückgegeben
			/// </summary>
			/// <param name="datToday"></param>
			/// <param name="presentEmployeesNotWorkingTodayIDs"></param>
			/// <returns></returns>
			protected virtual List<Tuple<bool, bool>> presentEmployeesNotWorkingTodayProfiles2Tuples( DateTime datToday, ref List<int> presentEmployeesNotWorkingTodayIDs )
			{
				// Same profile selection as above, but reads presentEmployeeIDs and returns only
				// the work tuples.
				IEnumerable<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles = That.GetPresentEmployeesNotWorkingTodayProfiles2(datToday,
					presentEmployeeIDs).ToList();

				presentEmployeesNotWorkingTodayIDs = presentEmployeesNotWorkingTodayProfiles.Select( item =>
				{
					int? id = item.MitarbeiterId;

					if ( !id.HasValue )
						return 0;

					return id.Value;
				} ).ToList();

				return GetDueToWorkTupleFromAzp( datToday, presentEmployeesNotWorkingTodayProfiles );
			}

			/// <summary>
			/// gibt noch bestehende Arbeitsverhältnisse für List-Items zurück
			///</summary>
			private void RemoveUnemployedEmployees( DateTime datToday )
			{
				// Replaces presentEmployeeIDs with the IDs the employment query returns for
				// datToday.
				List<MiteinaustrEntity.IData> employees = That.Queries.GetMiteinaustrEntityEmployedSList(presentEmployeeIDs, datToday).ToList();

				presentEmployeeIDs = employees.Select( item => item.MitarbeiterId ).ToList();
			}


		}

		/// <summary>
		/// Absent-list variant for the My view: the only change is that no synthetic
		/// free-by-profile rows and no substitutions for them are produced.
		/// </summary>
		private class GetMyAbsentEmployeesImpl : GetAbsentEmployeesImpl
		{
			internal GetMyAbsentEmployeesImpl(AbsentEmployeesCalculation that)
				: base(that)
			{}

			/// <summary>
			/// Returns empty lists but still sets the ref list, which keeps the Any call in
			/// RetrieveSubstitutionListToday from seeing null.
			/// </summary>
			protected override List<UkfehlzeitEntityIData> presentEmployeesNotWorkingTodayProfiles( DateTime datToday, ref List<int> presentEmployeesNotWorkingTodayIDs )
			{
				presentEmployeesNotWorkingTodayIDs = new List<int>();
				return new List<UkfehlzeitEntityIData>();
			}
		}
		
		/// <summary>
		/// One employee's booking on the day with its half-day type; hooks are built from real
		/// absences and from free time given by the profile.
		/// </summary>
		internal class DayBookingAbsences
		{
			public int id { get; set; }

			/// <summary>
			/// Starts as ohneMittag, the value that GetBookingHooksForThatDay treats as having no
			/// part of the day booked.
			/// </summary>
			public HooksTimeTypes type { get; set; }

			public int idEmployee { get; set; }

			public string AbsenceBookingTypeText { get; set; }

			/// <summary>
			/// Copied from the absence type ID; the absent list uses it to choose noSubstituter for
			/// values above 1.
			/// </summary>
			public int AbwesenheitsartId { get; set; }

			public DateTime Von { get; set; }

			public DateTime Bis { get; set; }

			/// <summary>
			/// The source absence row, which may be a synthetic free row; the absent list joins on
			/// its FehlzeitId.
			/// </summary>
			public UkfehlzeitEntity.IData RawAbsence { get; set; }

			public DayBookingAbsences()
			{
				type = HooksTimeTypes.ohneMittag;
			}
		}


		/// <summary>
		/// Builds the present list: employees who are due to work today and are not fully booked
		/// absent, with a note when they are present for only half the day.
		/// </summary>
		internal class GetPresentEmployeesImplementation
		{
			AbsentEmployeesCalculation That;
			
			internal GetPresentEmployeesImplementation(AbsentEmployeesCalculation that)
			{
				That = that;
			}
			
			/// <summary>
			/// Working result list; the name and communication steps replace or change it one after
			/// another.
			/// </summary>
			List<AbsentEmployeeInfo> _resultList;
			/// <summary>
			/// Item1 is the morning and Item2 the afternoon; working both halves or neither gives
			/// an empty text.
			/// </summary>
			private static string PresenceTypeText(Tuple<bool, bool> presence)
			{
				bool t = presence.Item1;
				bool n = presence.Item2;

				if ( t && n )
				{
					return "";
				}
				
				if ( t )
				{
					return "vormittags anwesend";
				}
					
				if ( n )
				{
					return "nachmittags anwesend";
				}

				return "";
			}
			
			/// <summary>
			/// Starts from the profile's work halves and, when hooks exist, keeps a half only if
			/// the first hook books the other half.
			/// </summary>
			private static Tuple<bool, bool> GetResultingPresence( UkarbeitsprofilEntity.IData azp, IEnumerable<DayBookingAbsences> dayBookingAbsences, DateTime datToday )
			{
				Tuple<bool, bool> t = Get_Tuple_Work_Morning_Work_Afternoon(azp, datToday);

				bool MorgenGearbeitet = t.Item1;
				bool NachmittagGearbeitet = t.Item2;

				if ( dayBookingAbsences != null ) // immer außer bei GetMyAbsentEmployees!
				{
					if ( dayBookingAbsences.Any() )
					{
						// Example: profile works both halves and the first hook is amNachmittag;
						// the morning stays true and the afternoon becomes false, which reads
						// "vormittags anwesend"; later hooks are not looked at.
						MorgenGearbeitet = t.Item1 && ( ( ( dayBookingAbsences.First().type ) & HooksTimeTypes.amNachmittag ) != 0 );
						NachmittagGearbeitet = t.Item2 && ( ( ( dayBookingAbsences.First().type ) & HooksTimeTypes.amMorgen ) != 0 );
					}
				}

				return Tuple.Create( MorgenGearbeitet, NachmittagGearbeitet );
			}

			/// <summary>
			/// Two different half-day types together make a whole day; example: amMorgen and
			/// amNachmittag give ganzerTag.
			/// </summary>
			private static HooksTimeTypes MixType( HooksTimeTypes l, HooksTimeTypes r )
			{
				if ( l != r )
					return HooksTimeTypes.ganzerTag;

				return r;
			}

			/// <summary>
			/// Keeps profiles that work at least one half of datToday; the filter is lazy and runs
			/// again on each enumeration.
			/// </summary>
			internal static IEnumerable<UkarbeitsprofilEntity.IData> Get_Working_People_For_Day( DateTime datToday, IEnumerable<UkarbeitsprofilEntity.IData> profiles )
			{
				return profiles.Where( p =>
				{
					Tuple<bool, bool> t = Get_Tuple_Work_Morning_Work_Afternoon( p, datToday );

					return ( t.Item1 || t.Item2 );
				} );
			}


			/// <summary>
			/// Older present algorithm: anyone without an absence row counts as present, and single
			/// half-day bookings are added back as half present.
			/// </summary>
			internal IEnumerable<object> GetPresentEmployees( DateTime datToday, List<int> maIdsList, string department )
			{
				List<UkfehlzeitEntity.IData> absenceList = That.Queries.GetAbsenceTimesByDay(maIdsList, datToday).ToList();

				List<int> absenceIDs = absenceList.Select(item =>
										{
											int? id = item.MitarbeiterId;

											if ( !id.HasValue )
												return 0;

											return id.Value;
										} ).ToList();

				// An employee with any absence row, half-day ones included, is removed here and
				// only comes back through halfDayPartialPresent.
				List<int> presentEmployeeIDs = maIdsList.Except(absenceIDs).ToList();

				presentEmployeeIDs = That.Queries.GetMiteinaustrEntityEmployedSList(presentEmployeeIDs, datToday).ToList().Select(item =>
										{
											return item.MitarbeiterId;
										} ).ToList();


				List<UkarbeitsprofilEntity.IData> presentEmployeesNotWorkingTodayProfiles = That.GetPresentEmployeesNotWorkingTodayProfiles(datToday,
					presentEmployeeIDs).ToList();
				
				// Employees whose only single-day half-day booking leaves the other half as
				// working time.
				IEnumerable<DayBookingAbsences> halfDayPartialPresent = Get_Half_Day_Partial_Present( That, datToday, absenceList );

				List<int> presentEmployeesNotWorkingTodayIDs = presentEmployeesNotWorkingTodayProfiles.Select( item =>
				{
					int? id = item.MitarbeiterId;

					if ( !id.HasValue )
						return 0;

					return id.Value;
				} ).ToList();


				// Employees free all day by profile are not present.
				presentEmployeeIDs = presentEmployeeIDs.Except(presentEmployeesNotWorkingTodayIDs).ToList();

				_resultList = presentEmployeeIDs.Select( item => new AbsentEmployeeInfo
				{
					Id = item,
					DateFrom = datToday,
					DateTo = datToday,
					SubstituteStatus = SubstituteStatus.unknown,
					AbsenceType = ""
				} ).ToList();

				// Also appends the half-present employees to presentEmployeeIDs; the name step
				// below joins on records fetched for those IDs, so without this their rows would
				// be dropped.
				ConsiderAbsentEmployeeInfosForTheHalfDays( _resultList, halfDayPartialPresent, presentEmployeeIDs, datToday );

				That.ManageDepartmentNames( department, _resultList );

				List<EmployeeHoliday> holidayInThatProfile = AbsentEmployeesQueries.GetHolidays( datToday ).ToList();
				bool holidayFound = holidayInThatProfile.Any();

				ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette = holidayInThatProfile.ToLookup( item => item.BesitzerId, item => item );

				// Employees at a site with a holiday today are dropped completely here, whichever
				// half the holiday covers.
				AddNameInfoToResultList( presentEmployeeIDs, holidayFound, holidayLookupByBetriebsstaette );

				AddKommunicationInfoToResult( presentEmployeeIDs );

				That.ManageMailPhoneForResultList(_resultList);

				// Keeps only employees with a work profile on datToday.
				return That.FilterByHavingAZP(_resultList, datToday);
			}
			
			/// <summary>
			/// Newer present algorithm: works from the profiles of employed staff who are due to
			/// work today and subtracts their booking hooks.
			/// </summary>
			internal IEnumerable<object> GetPresentEmployees2( DateTime datToday, List<int> maIdsList, string department )
			{
				var employedEmployeeIDs = That.Queries.GetMiteinaustrEntityEmployedSList(maIdsList, datToday).ToList().Select(item => item.MitarbeiterId).ToList();

				maIdsList = employedEmployeeIDs;
				
				// Profiles with at least one working half today; the result is lazy and is
				// enumerated again by later steps.
				IEnumerable<UkarbeitsprofilEntity.IData> profilesWorkingToday = Get_Working_People_For_Day( datToday, That.Queries.GetUkarbeitsprofilEntityByIDs(maIdsList, datToday) );
				
				// A null employee ID becomes 0 before the absence query.
				IEnumerable<UkfehlzeitEntity.IData> absenceList = That.Queries.GetAbsenceTimesByDay(profilesWorkingToday.Select(p =>
								{
									int? id = p.MitarbeiterId;

									if ( !id.HasValue )
										return 0;

									return id.Value;
								} ), datToday );
				
				var hooks = GetBookingHooksForThatDay( datToday, absenceList.ToList() );
				
				// Decides per profile whether the employee is present at all and with which
				// half-day text.
				var abwList = CombinePresentEmployeeInfos(datToday, profilesWorkingToday, hooks);
				
				_resultList = abwList;
				
				var presentEmployeeIDs = _resultList.Select( item =>
				{
					return item.Id;
				} ).ToList();
				
				That.ManageDepartmentNames( department, _resultList );

				List<EmployeeHoliday> holidayInThatProfile = AbsentEmployeesQueries.GetHolidays( datToday ).ToList();
				bool holidayFound = holidayInThatProfile.Any();

				ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette = holidayInThatProfile.ToLookup( item => item.BesitzerId, item => item );
				
				// Holiday handling here keeps half-day cases: a half-day holiday can change the
				// text or remove the row, and a whole-day holiday removes it.
				AddNameInfoToResultList2( presentEmployeeIDs, holidayFound, holidayLookupByBetriebsstaette );

				AddKommunicationInfoToResult( presentEmployeeIDs );

				That.ManageMailPhoneForResultList(_resultList);

				// No profile filter is needed at the end, since every row already came from a
				// profile that works today.
				return _resultList;
			}

			protected virtual List<AbsentEmployeeInfo> CombinePresentEmployeeInfos( DateTime datToday, IEnumerable<UkarbeitsprofilEntity.IData> profilesWorkingToday, IEnumerable<DayBookingAbsences> hooks )
			{
				// A profile is kept when it has no hook, or when its first hook is not a whole day
				// and the part not booked is working time; the first two hooks are merged by
				// MixType, so amMorgen plus amNachmittag becomes ganzerTag and the profile is
				// dropped.
				return profilesWorkingToday
					.GroupJoin( hooks, profile => profile.MitarbeiterId, hook => hook.idEmployee, ( profile, hook ) => new { _p = profile, _h = hook } )
					.Where( t => ( t._h == null ) || !t._h.Any() || ( t._h.First().type != HooksTimeTypes.ganzerTag && Is_The_Not_Booked_Part_of_The_Day_Working_Time( t._p, new DayBookingAbsences { id = 0, idEmployee = t._h.First().idEmployee, type = AbsentEmployeesCalculation.GetPresentEmployeesImplementation.MixType( t._h.First().type, ( ( t._h.Count() > 1 ) ? t._h.ElementAt( 1 ).type : t._h.First().type ) ) }, datToday ) ) )
					.Select( x =>
					{
						// Example: one amMorgen hook on a profile that works both halves gives
						// (false, true), which reads "nachmittags anwesend".
						Tuple<bool, bool> presence = GetResultingPresence(x._p, x._h, datToday);
						return new AbsentEmployeeInfo
						{
							Id = x._p.MitarbeiterId ?? 0,
							DateFrom = datToday,
							DateTo = datToday,
							SubstituteStatus = SubstituteStatus.unknown,
							AbsenceType = PresenceTypeText( presence )
						};
					} ).ToList();
			}
			
			/// <summary>
			/// Returns those single half-day bookings whose other half is working time under
			/// today's profile of the same employee.
			/// </summary>
			internal static IEnumerable<DayBookingAbsences> Get_Half_Day_Partial_Present( AbsentEmployeesCalculation that, DateTime datToday, List<UkfehlzeitEntity.IData> absenceList )
			{
				var absPartial = AbsentEmployeesCalculation.GetPresentEmployeesImplementation.GetHalfDayBookingsIfThereIsOnlyOneBookingThatDay( absenceList );

				// Profiles for today of the employees with such a booking.
				var profilesWorkingToday = that.GetEmployeesNotWorkingTodayProfiles(datToday,
									absPartial.Select( x => x.idEmployee ).ToList() ).ToList();

				// Bookings without a matching profile drop out in the join.
				return absPartial.Join( profilesWorkingToday, azp => azp.idEmployee, abs => abs.MitarbeiterId
					, ( abs, azp ) => new { _abs = abs, _azp = azp } )
					.Where( x => Is_The_Not_Booked_Part_of_The_Day_Working_Time( x._azp, x._abs, datToday ) )
					.Select( x => x._abs );
			}

			/// <summary>
			/// True only if the booking is exactly one half and the profile works the other half
			/// today.
			/// </summary>
			private static Boolean Is_The_Not_Booked_Part_of_The_Day_Working_Time(UkarbeitsprofilEntity.IData azp, DayBookingAbsences abs, DateTime datToday)
			{
				// azpWorkingHoursOnThatDay muss entweder nachmittags oder vormittags den Wert 1 haben

				Tuple<bool, bool> t = Get_Tuple_Work_Morning_Work_Afternoon(azp, datToday);

				// A profile that works neither half cannot leave an unbooked working part.
				if ( !t.Item1 && !t.Item2 )
					return false;

				// Only a booking of exactly one half leaves the other half unbooked; a full-day type
				// (both bits) books the whole day.
				if ( ( abs.type == HooksTimeTypes.amMorgen ) && t.Item2 )
					return true; // nachmittags arbeiten

				if ( ( abs.type == HooksTimeTypes.amNachmittag ) && t.Item1 )
					return true; // vormittags arbeiten

				return false;
			}

			/// <summary>
			/// Reads only today's weekday field of the profile: with TageMode 1 any value above 0
			/// means both halves; otherwise bit 1 is the morning and bit 2 the afternoon. Example:
			/// value 2 gives (false, true) without TageMode 1 and (true, true) with it. TageMode
			/// and the weekday field must not be null, as Value throws InvalidOperationException on
			/// a null nullable.
			/// </summary>
			static internal Tuple<bool, bool> Get_Tuple_Work_Morning_Work_Afternoon(UkarbeitsprofilEntity.IData azp, DateTime datToday)
			{
				bool h1 = true;
				bool h2 = true;

				switch ( datToday.DayOfWeek )
				{
					case DayOfWeek.Sunday:

						if ( 1 == azp.TageMode.Value && azp.SonntagVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.SonntagVorNach.Value & 1 ) == 1;
							h2 = ( azp.SonntagVorNach.Value & 2 ) == 2;
						}
						break;
					case DayOfWeek.Monday:

						if ( 1 == azp.TageMode.Value && azp.MontagVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.MontagVorNach.Value & 1 ) == 1;
							h2 = ( azp.MontagVorNach.Value & 2 ) == 2;
						}
						break;

					case DayOfWeek.Tuesday:

						if ( 1 == azp.TageMode.Value && azp.DienstagVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.DienstagVorNach.Value & 1 ) == 1;
							h2 = ( azp.DienstagVorNach.Value & 2 ) == 2;
						}
						break;

					case DayOfWeek.Wednesday:

						if ( 1 == azp.TageMode.Value && azp.MittwochVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.MittwochVorNach.Value & 1 ) == 1;
							h2 = ( azp.MittwochVorNach.Value & 2 ) == 2;
						}
						break;
					case DayOfWeek.Thursday:

						if ( 1 == azp.TageMode.Value && azp.DonnerstagVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.DonnerstagVorNach.Value & 1 ) == 1;
							h2 = ( azp.DonnerstagVorNach.Value & 2 ) == 2;
						}
						break;
					case DayOfWeek.Friday:

						if ( 1 == azp.TageMode.Value && azp.FreitagVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.FreitagVorNach.Value & 1 ) == 1;
							h2 = ( azp.FreitagVorNach.Value & 2 ) == 2;
						}
						break;
					case DayOfWeek.Saturday:

						if ( 1 == azp.TageMode.Value && azp.SamstagVorNach.Value > 0 )
						{
							h1 = true;
							h2 = true;
						}
						else
						{
							h1 = ( azp.SamstagVorNach.Value & 1 ) == 1;
							h2 = ( azp.SamstagVorNach.Value & 2 ) == 2;
						}
						break;
				}

				return Tuple.Create( h1, h2 );
			}


			/// <summary>
			/// Adds each half-present employee's ID to presentEmployeeIDs and appends one result
			/// row for them.
			/// </summary>
			protected virtual void ConsiderAbsentEmployeeInfosForTheHalfDays( IList<AbsentEmployeeInfo> resultList, IEnumerable<DayBookingAbsences> oneDayBookingAbsences, List<int> presentEmployeeIDs, DateTime datToday )
			{
				oneDayBookingAbsences.ToList().ForEach( x =>
				{
					presentEmployeeIDs.Add( x.idEmployee );
				} );

				// A booking that has the morning bit means the employee is present in the
				// afternoon; any other booking means present in the morning.
				var abss = oneDayBookingAbsences.Select( x => new AbsentEmployeeInfo
				{
					Id = x.idEmployee,
					DateFrom = datToday,
					DateTo = datToday,
					SubstituteStatus = SubstituteStatus.unknown,
					AbsenceType = ( ( x.type & HooksTimeTypes.amMorgen ) == HooksTimeTypes.amMorgen ) ? "nachmittags anwesend" : "vormittags anwesend"
				} ).ToList();

				abss.ForEach( x =>
				{
					resultList.Add( x );
				} );
			}

			/// <summary>
			/// Takes single-day absences, meaning Von equals Bis, which under lifted equality also
			/// holds when both are null. It keeps those with a morning or afternoon bit and returns
			/// a booking only for employees who have exactly one such absence.
			/// </summary>
			private static IEnumerable<DayBookingAbsences> GetHalfDayBookingsIfThereIsOnlyOneBookingThatDay( List<UkfehlzeitEntity.IData> absenceList )
			{
				return absenceList
					.Where( x => x.Von == x.Bis )
					.Select( x => new DayBookingAbsences { id = x.FehlzeitId, idEmployee = x.MitarbeiterId ?? 0, type = AbsentEmployeesQueries.GetAbsenceTimeBookingType( x ) } )
					.Where( x => ( ( x.type & ( HooksTimeTypes.amMorgen ) ) == HooksTimeTypes.amMorgen ) || ( ( x.type & ( HooksTimeTypes.amNachmittag ) ) == HooksTimeTypes.amNachmittag ) )
					.GroupBy( abs => abs.idEmployee ).Where( a_s => a_s.Count() == 1 ).Select( a_s => a_s.First() );
			}

			/// <summary>
			/// Resolves the manager from the session instance on every access.
			/// </summary>
			private static IUkzfehlzeittagesangabenEntityManager FehlzeittagesangabenEntityManager
			{
				get
				{
					return SessionInstance.Instance.GetManager<IUkzfehlzeittagesangabenEntityManager>();
				}
			}

			static internal IEnumerable<DayBookingAbsences> GetBookingHooksForThatDay(DateTime datToday, List<UkfehlzeitEntity.IData> absenceList)
			{
#pragma warning disable 612
				// The day details are fetched in one query for all absence IDs and the date, then
				// matched per absence through the lookup.
				IList<ZFehlzeittagesangabenEntity> tmp = FehlzeittagesangabenEntityManager.RetrieveTagesangaben(datToday,
					absenceList.Select( x => x.FehlzeitId ) );
#pragma warning restore 612

				ILookup<int, ZFehlzeittagesangabenEntity> lookup2 = tmp.ToLookup( x => x.FehlzeitId );

				// An absence without detail rows gets an empty group, and its type comes from
				// GetAbsenceTimeBookingType3; results with ohneMittag are dropped.
				return absenceList.Select( a => new DayBookingAbsences
				{
					id = a.FehlzeitId,
					type = AbsentEmployeesQueries.GetAbsenceTimeBookingType3( datToday, lookup2[a.FehlzeitId] ),
					idEmployee = a.MitarbeiterId ?? 0,
					AbwesenheitsartId = a.FehlzeitartId ?? 0,
					RawAbsence = a,
					Von = a.Von ?? DateTime.MinValue,
					Bis = a.Bis ?? DateTime.MinValue
				} ).Where( h => h.type != HooksTimeTypes.ohneMittag );
			}

			/// <summary>
			/// Turns each profile work tuple into the hook type of the free part: no working half
			/// gives ganzerTag. Item1 is checked first, so any profile working the morning gets
			/// amNachmittag, and one working only the afternoon gets amMorgen.
			/// </summary>
			[SuppressMessage( "Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "datToday" )]
			static internal IEnumerable<DayBookingAbsences> GetFreeTimeHooksForThatDay(DateTime datToday, List<AbsenceWithTuple> absenceList)
			{
				return absenceList.Select( a => {
					HooksTimeTypes b = HooksTimeTypes.ohneMittag;

					if ( !a.TheTuple.Item1 && !a.TheTuple.Item2 )
					{
						b = HooksTimeTypes.ganzerTag; // frei!
					}
					else if ( a.TheTuple.Item1 )
					{
						b = HooksTimeTypes.amNachmittag;
					}
					else if ( a.TheTuple.Item2 )
					{
						b = HooksTimeTypes.amMorgen;
					}

					DayBookingAbsences newBooking = new DayBookingAbsences
					{
						id = a.Absence.FehlzeitId, 
						type = b, 
						idEmployee = a.Absence.MitarbeiterId ?? 0,										
						AbwesenheitsartId = a.Absence.FehlzeitartId ?? 0,
						RawAbsence = a.Absence,
						Von = a.Absence.Von ?? DateTime.MinValue,
						Bis = a.Absence.Bis ?? DateTime.MinValue
					};
					
					if ( ( newBooking.type & ( HooksTimeTypes.amMorgen | HooksTimeTypes.amNachmittag ) ) == 0 )
					{
						newBooking.Bis = new DateTime(1999, 12, 31); // irritierendes Datum für UI-Anzeige
					}

					return newBooking;
				} );
			}

			/// <summary>
			/// Sets company mail and phone on the result rows for the given IDs; the join is forced
			/// with ToList, and the last matching entry of each type wins.
			/// </summary>
			[SuppressMessage( "Microsoft.Performance", "CA1804:RemoveUnusedLocals", MessageId = "unused3" )]
			void AddKommunicationInfoToResult( List<int> presentEmployeeIDs )
			{
				IEnumerable<MitkommEntity.IData> forCommunication = That.Queries.GetCommunicationData(presentEmployeeIDs);

				_resultList.Join(forCommunication, left => left.Id, right => right.BesitzerId, (a, b) =>
				{
					if ( b.KommTypId == (int)KommIDs.companyemail )
						a.Mail = b.KommText;

					if ( b.KommTypId == (int)KommIDs.companytel )
						a.Phone = b.KommText;

					return a;
				} ).ToList();
			}

			/// <summary>
			/// Drops every employee whose site has a holiday today, then returns only rows with an
			/// employee record, named "Name, Vorname".
			/// </summary>
			void AddNameInfoToResultList( List<int> presentEmployeeIDs, bool holidayFound, ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette )
			{
				List<MitarbeiterEntity.IData> employees = That.Queries.GetMitarbeiterEntityS(presentEmployeeIDs).ToList();

				// A null site ID is looked up as site 0.
				employees = employees.Where( item =>
				{
					bool allowOutput = true;

					if ( holidayFound )
					{
						if ( holidayLookupByBetriebsstaette.Contains( item.BStaetteId ?? 0 ) )
							allowOutput = false;
					}

					return allowOutput;
				} ).ToList();

				_resultList = employees.Join(_resultList, left => left.MitarbeiterId, right => right.Id, (a, b) =>
				{
					string personName = string.Format( CultureInfo.InvariantCulture, "{1}, {0}", a.Vorname, a.Name );

					b.PersonName = personName;

					return b;
				} ).ToList();
			}
			
			/// <summary>
			/// Same as AddNameInfoToResultList, but a half-day holiday leaves the employee in,
			/// presenting the other half, unless they were present only during the holiday half.
			/// </summary>
			[SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )]
			void AddNameInfoToResultList2( List<int> presentEmployeeIDs, bool holidayFound, ILookup<int, EmployeeHoliday> holidayLookupByBetriebsstaette )
			{
				List<MitarbeiterEntity.IData> employees = That.Queries.GetMitarbeiterEntityS(presentEmployeeIDs).ToList();

				employees = employees.Where( item =>
				{
					bool allowOutput = true;

					if ( holidayFound )
					{
						if ( holidayLookupByBetriebsstaette.Contains( item.BStaetteId ?? 0 ) )
						{
							// Only the first holiday of the site decides.
							IEnumerable<EmployeeHoliday> tempHoliday = holidayLookupByBetriebsstaette[ item.BStaetteId ?? 0 ];
							
							if ( ( tempHoliday.First().Nachmittag ?? 0 ) > 0 && ( tempHoliday.First().Vormittag ?? 0 ) > 0 )
							{
								allowOutput = false;
							}
							else if ( ( tempHoliday.First().Vormittag ?? 0 ) > 0 )
							{
								// Only the employee's first result row is read and changed, as an
								// assignment made inside the Where while ToList runs.
								var employeeRows = from res 
											in _resultList
											where res.Id == item.MitarbeiterId
											select res;

								if ( employeeRows.Any() )
								{
									string t = employeeRows.First().AbsenceType;

									// Morning holiday: a row with no presence note becomes
									// "nachmittags anwesend", while "vormittags anwesend" means
									// present only during the holiday and the employee is removed.
									if ( t.Length == 0 )
									{
										employeeRows.First().AbsenceType = "nachmittags anwesend";
									}
									else
									{
										if ( t == "vormittags anwesend" )
											allowOutput = false;
									}
								}
							}
							else if ( ( tempHoliday.First().Nachmittag ?? 0 ) > 0 )
							{
								// Afternoon holiday, the mirror case: an empty or null note
								// becomes "vormittags anwesend", and "nachmittags anwesend"
								// removes the employee.
								var employeeRows = from res in _resultList
									where res.Id == item.MitarbeiterId
									select res;

								if ( employeeRows.Any() )
								{
									string t = employeeRows.First().AbsenceType;

									if ( string.IsNullOrEmpty( t ) )
									{
										employeeRows.First().AbsenceType = "vormittags anwesend";
									}
									else
									{
										if ( t == "nachmittags anwesend" )
											allowOutput = false;
									}
								}
							}
						}
					}

					return allowOutput;
				} ).ToList();

				// The inner join leaves out rows of removed employees and of employees without a
				// record.
				_resultList = employees.Join(_resultList, left => left.MitarbeiterId, right => right.Id, (a, b) =>
				{
					string personName = string.Format( CultureInfo.InvariantCulture, "{1}, {0}", a.Vorname, a.Name );

					b.PersonName = personName;

					return b;
				} ).ToList();
			}
		}
	}
}
