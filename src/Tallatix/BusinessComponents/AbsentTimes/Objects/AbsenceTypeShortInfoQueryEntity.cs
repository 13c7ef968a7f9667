using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to select an AbsenceType ShortInfo
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class AbsenceTypeShortInfoQueryEntity : IQueryEntity, IQueryEntityDataHandler {
		private AbsenceTypeShortInfoQueryEntity() : this(null) {}

		private AbsenceTypeShortInfoQueryEntity(IEntityContext context) {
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
		/// Property for Name.
		/// </summary>
		public string Name {
			get { return _data.Name; }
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
		/// Field infos for <see cref="AbsenceTypeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Fields {
			private Fields() {}

			/// <summary>
			/// Field info for <see cref="AbsenceTypeShortInfoQueryEntity.Id"/>.
			/// </summary>
			public static IFieldInfo Id {
				get { return _id; }
			}

			private static IFieldInfo _id = new FieldInfo(typeof(AbsenceTypeShortInfoQueryEntity), "Id");

			/// <summary>
			/// Field info for <see cref="AbsenceTypeShortInfoQueryEntity.Name"/>.
			/// </summary>
			public static IFieldInfo Name {
				get { return _name; }
			}

			private static IFieldInfo _name = new FieldInfo(typeof(AbsenceTypeShortInfoQueryEntity), "Name");

			/// <summary>
			/// Expands into all field infos for <see cref="AbsenceTypeShortInfoQueryEntity"/>.
			/// </summary>
			public static IEnumerable<IFieldInfo> All {
				get { return _all; }
			}
			
			private static IFieldInfo [] _all = new IFieldInfo[] {
				_id,
				_name
			};
		}
		#endregion

		#region Parameters

		/// <summary>
		/// Parameter infos for <see cref="AbsenceTypeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Parameters {
			private Parameters() {}
		}
		#endregion

		#region Selects

		/// <summary>
		/// Select infos for <see cref="AbsenceTypeShortInfoQueryEntity"/>.
		/// </summary>
		public sealed class Selects {
			private Selects() {}

			/// <summary>
			/// Select info for "OnlineAllowed".
			/// </summary>
			public static ISelectInfo OnlineAllowed {
				get { return _onlineAllowed; }
			}

			private static ISelectInfo _onlineAllowed = new SelectInfo("OnlineAllowed");
		}
		#endregion

		/// <summary>
		/// Select info for LoadEntity OnlineAllowed().
		/// </summary>
		public static AbsenceTypeShortInfoQueryEntity LoadEntityOnlineAllowed() {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			return new QueryEntityAccessor<AbsenceTypeShortInfoQueryEntity>().LoadEntity(parameters, AbsenceTypeShortInfoQueryEntity.Selects.OnlineAllowed);
		}

		/// <summary>
		/// Select info for LoadEntities OnlineAllowed().
		/// </summary>
		public static IList<AbsenceTypeShortInfoQueryEntity> LoadEntitiesOnlineAllowed() {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			return new QueryEntityAccessor<AbsenceTypeShortInfoQueryEntity>().LoadEntities(parameters, AbsenceTypeShortInfoQueryEntity.Selects.OnlineAllowed);
		}

		/// <summary>
		/// Typed interface IDataMembers for
		/// </summary>
		public interface IData: IQueryEntityData {
			int Id { get; }
			string Name { get; }
		}
	}
}
