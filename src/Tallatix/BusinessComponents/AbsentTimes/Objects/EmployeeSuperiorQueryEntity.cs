using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to select all superiors of an employee
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class EmployeeSuperiorQueryEntity : IQueryEntity, IQueryEntityDataHandler {
		private EmployeeSuperiorQueryEntity() : this(null) {}

		private EmployeeSuperiorQueryEntity(IEntityContext context) {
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
		/// Property for FirstName.
		/// </summary>
		public string FirstName {
			get { return _data.FirstName; }
		}

		/// <summary>
		/// Property for LastName.
		/// </summary>
		public string LastName {
			get { return _data.LastName; }
		}

		/// <summary>
		/// Property for Number.
		/// </summary>
		public string Number {
			get { return _data.Number; }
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
		/// Field infos for <see cref="EmployeeSuperiorQueryEntity"/>.
		/// </summary>
		public sealed class Fields {
			private Fields() {}

			/// <summary>
			/// Field info for <see cref="EmployeeSuperiorQueryEntity.Id"/>.
			/// </summary>
			public static IFieldInfo Id {
				get { return _id; }
			}

			private static IFieldInfo _id = new FieldInfo(typeof(EmployeeSuperiorQueryEntity), "Id");

			/// <summary>
			/// Field info for <see cref="EmployeeSuperiorQueryEntity.FirstName"/>.
			/// </summary>
			public static IFieldInfo FirstName {
				get { return _firstName; }
			}

			private static IFieldInfo _firstName = new FieldInfo(typeof(EmployeeSuperiorQueryEntity), "FirstName");

			/// <summary>
			/// Field info for <see cref="EmployeeSuperiorQueryEntity.LastName"/>.
			/// </summary>
			public static IFieldInfo LastName {
				get { return _lastName; }
			}

			private static IFieldInfo _lastName = new FieldInfo(typeof(EmployeeSuperiorQueryEntity), "LastName");

			/// <summary>
			/// Field info for <see cref="EmployeeSuperiorQueryEntity.Number"/>.
			/// </summary>
			public static IFieldInfo Number {
				get { return _number; }
			}

			private static IFieldInfo _number = new FieldInfo(typeof(EmployeeSuperiorQueryEntity), "Number");

			/// <summary>
			/// Expands into all field infos for <see cref="EmployeeSuperiorQueryEntity"/>.
			/// </summary>
			public static IEnumerable<IFieldInfo> All {
				get { return _all; }
			}
			
			private static IFieldInfo [] _all = new IFieldInfo[] {
				_id,
				_firstName,
				_lastName,
				_number
			};
		}
		#endregion

		#region Parameters

		/// <summary>
		/// Parameter infos for <see cref="EmployeeSuperiorQueryEntity"/>.
		/// </summary>
		public sealed class Parameters {
			private Parameters() {}

			/// <summary>
			/// Parameter info for Id.
			/// </summary>
			public static IParameterInfo Id {
				get { return _id; }
			}

			private static IParameterInfo _id = new ParameterInfo("Id");

			/// <summary>
			/// Parameter info for SuperiorId.
			/// </summary>
			public static IParameterInfo SuperiorId {
				get { return _superiorId; }
			}

			private static IParameterInfo _superiorId = new ParameterInfo("SuperiorId");
		}
		#endregion

		#region Selects

		/// <summary>
		/// Select infos for <see cref="EmployeeSuperiorQueryEntity"/>.
		/// </summary>
		public sealed class Selects {
			private Selects() {}

			/// <summary>
			/// Select info for "ByEmployeeId".
			/// </summary>
			public static ISelectInfo ByEmployeeId {
				get { return _byEmployeeId; }
			}

			private static ISelectInfo _byEmployeeId = new SelectInfo("ByEmployeeId");

			/// <summary>
			/// Select info for "BySuperiorId".
			/// </summary>
			public static ISelectInfo BySuperiorId {
				get { return _bySuperiorId; }
			}

			private static ISelectInfo _bySuperiorId = new SelectInfo("BySuperiorId");
		}
		#endregion

		/// <summary>
		/// Select info for LoadEntity ByEmployeeId(int id).
		/// </summary>
		/// <param name="id">Value for parameter Id.</param>
		public static EmployeeSuperiorQueryEntity LoadEntityByEmployeeId(int id) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(EmployeeSuperiorQueryEntity.Parameters.Id, id));
			return new QueryEntityAccessor<EmployeeSuperiorQueryEntity>().LoadEntity(parameters, EmployeeSuperiorQueryEntity.Selects.ByEmployeeId);
		}

		/// <summary>
		/// Select info for LoadEntities ByEmployeeId(int id).
		/// </summary>
		/// <param name="id">Value for parameter Id.</param>
		public static IList<EmployeeSuperiorQueryEntity> LoadEntitiesByEmployeeId(int id) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(EmployeeSuperiorQueryEntity.Parameters.Id, id));
			return new QueryEntityAccessor<EmployeeSuperiorQueryEntity>().LoadEntities(parameters, EmployeeSuperiorQueryEntity.Selects.ByEmployeeId);
		}

		/// <summary>
		/// Select info for LoadEntity BySuperiorId(int superiorId).
		/// </summary>
		/// <param name="superiorId">Value for parameter SuperiorId.</param>
		public static EmployeeSuperiorQueryEntity LoadEntityBySuperiorId(int superiorId) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(EmployeeSuperiorQueryEntity.Parameters.SuperiorId, superiorId));
			return new QueryEntityAccessor<EmployeeSuperiorQueryEntity>().LoadEntity(parameters, EmployeeSuperiorQueryEntity.Selects.BySuperiorId);
		}

		/// <summary>
		/// Select info for LoadEntities BySuperiorId(int superiorId).
		/// </summary>
		/// <param name="superiorId">Value for parameter SuperiorId.</param>
		public static IList<EmployeeSuperiorQueryEntity> LoadEntitiesBySuperiorId(int superiorId) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(EmployeeSuperiorQueryEntity.Parameters.SuperiorId, superiorId));
			return new QueryEntityAccessor<EmployeeSuperiorQueryEntity>().LoadEntities(parameters, EmployeeSuperiorQueryEntity.Selects.BySuperiorId);
		}

		/// <summary>
		/// Typed interface IDataMembers for
		/// </summary>
		public interface IData: IQueryEntityData {
			int Id { get; }
			string FirstName { get; }
			string LastName { get; }
			string Number { get; }
		}
	}
}
