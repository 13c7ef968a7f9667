using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to select an Employee ShortInfo
	///
	/// selects 
	///     Employee (Vacation Group, Substitute, Working Days per Week)
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class EmployeeShortInfoQueryEntity : IQueryEntity, IQueryEntityDataHandler {
		private EmployeeShortInfoQueryEntity() : this(null) {}

		private EmployeeShortInfoQueryEntity(IEntityContext context) {
			_context = context;
		}

		#region Properties

		/// <summary>
		/// Property for Id.
		/// </summary>
		public int Id {
			get { return _data.Id; }
		}

		/// <summary>
		/// Property for VacationGroupName.
		/// </summary>
		public string VacationGroupName {
			get { return _data.VacationGroupName; }
		}

		/// <summary>
		/// Property for WorkingDaysPerWeek.
		/// </summary>
		public double WorkingDaysPerWeek {
			get { return _data.WorkingDaysPerWeek; }
		}

		/// <summary>
		/// Property for WorkingTimePerWeekInMinutes.
		/// </summary>
		public double WorkingTimePerWeekInMinutes {
			get { return _data.WorkingTimePerWeekInMinutes; }
		}

		/// <summary>
		/// Property for SubstituteName.
		/// </summary>
		public string SubstituteName {
			get { return _data.SubstituteName; }
		}

		/// <summary>
		/// Property for SubstituteFirstName.
		/// </summary>
		public string SubstituteFirstName {
			get { return _data.SubstituteFirstName; }
		}

		/// <summary>
		/// Property for fzArtZu.
		/// </summary>
		public int fzArtZu {
			get { return _data.fzArtZu; }
		}
		#endregion

		#region IQueryEntity Members

		IEntityContext IQueryEntity.Context {
			get { return _context; }
		}

		#endregion

		#region IQueryEntityDataHandler Members

		IQueryEntityData IQueryEntityDataHandler.Data {
			get { return _data; }
			set { _data = (IData)value; }
		}

		#endregion

		private IData _data;
		private IEntityContext _context;

		#region Fields

		/// <summary>
		/// Field infos for <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Fields {
			private Fields() {}

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.Id"/>.
			/// </summary>
			public static IFieldInfo Id {
				get { return _id; }
			}

			private static IFieldInfo _id = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "Id");

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.VacationGroupName"/>.
			/// </summary>
			public static IFieldInfo VacationGroupName {
				get { return _vacationGroupName; }
			}

			private static IFieldInfo _vacationGroupName = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "VacationGroupName");

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.WorkingDaysPerWeek"/>.
			/// </summary>
			public static IFieldInfo WorkingDaysPerWeek {
				get { return _workingDaysPerWeek; }
			}

			private static IFieldInfo _workingDaysPerWeek = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "WorkingDaysPerWeek");

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.WorkingTimePerWeekInMinutes"/>.
			/// </summary>
			public static IFieldInfo WorkingTimePerWeekInMinutes {
				get { return _workingTimePerWeekInMinutes; }
			}

			private static IFieldInfo _workingTimePerWeekInMinutes = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "WorkingTimePerWeekInMinutes");

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.SubstituteName"/>.
			/// </summary>
			public static IFieldInfo SubstituteName {
				get { return _substituteName; }
			}

			private static IFieldInfo _substituteName = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "SubstituteName");

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.SubstituteFirstName"/>.
			/// </summary>
			public static IFieldInfo SubstituteFirstName {
				get { return _substituteFirstName; }
			}

			private static IFieldInfo _substituteFirstName = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "SubstituteFirstName");

			/// <summary>
			/// Field info for <see cref="EmployeeShortInfoQueryEntity.fzArtZu"/>.
			/// </summary>
			public static IFieldInfo fzArtZu {
				get { return _fzArtZu; }
			}

			private static IFieldInfo _fzArtZu = new FieldInfo(typeof(EmployeeShortInfoQueryEntity), "fzArtZu");

			/// <summary>
			/// Expands into all field infos for <see cref="EmployeeShortInfoQueryEntity"/>.
			/// </summary>
			public static IEnumerable<IFieldInfo> All {
				get { return _all; }
			}
			
			private static IFieldInfo [] _all = new IFieldInfo[] {
				_id,
				_vacationGroupName,
				_workingDaysPerWeek,
				_workingTimePerWeekInMinutes,
				_substituteName,
				_substituteFirstName,
				_fzArtZu
			};
		}
		#endregion

		#region Parameters

		/// <summary>
		/// Parameter infos for <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Parameters {
			private Parameters() {}
		}
		#endregion

		#region Selects

		/// <summary>
		/// Select infos for <see cref="EmployeeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Selects {
			private Selects() {}

			/// <summary>
			/// Select info for "Default".
			/// </summary>
			public static ISelectInfo Default {
				get { return _default; }
			}

			private static ISelectInfo _default = new SelectInfo("Default");
		}
		#endregion

		/// <summary>
		/// Select info for LoadEntity Default().
		/// </summary>
		public static EmployeeShortInfoQueryEntity LoadEntityDefault() {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			return new QueryEntityAccessor<EmployeeShortInfoQueryEntity>().LoadEntity(parameters, EmployeeShortInfoQueryEntity.Selects.Default);
		}

		/// <summary>
		/// Select info for LoadEntities Default().
		/// </summary>
		public static IList<EmployeeShortInfoQueryEntity> LoadEntitiesDefault() {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			return new QueryEntityAccessor<EmployeeShortInfoQueryEntity>().LoadEntities(parameters, EmployeeShortInfoQueryEntity.Selects.Default);
		}

		/// <summary>
		/// Typed interface IDataMembers for
		/// </summary>
		public interface IData: IQueryEntityData {
			int Id { get; }
			string VacationGroupName { get; }
			double WorkingDaysPerWeek { get; }
			double WorkingTimePerWeekInMinutes { get; }
			string SubstituteName { get; }
			string SubstituteFirstName { get; }
			int fzArtZu { get; }
		}
	}
}
