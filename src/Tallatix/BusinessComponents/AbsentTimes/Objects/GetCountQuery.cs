using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to select a Count (existing entry)
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class GetCountQuery : IQueryEntity, IQueryEntityDataHandler {
		private GetCountQuery() : this(null) {}

		private GetCountQuery(IEntityContext context) {
			_context = context;
		}

		#region Properties

		/// <summary>
		/// Property for Count.
		/// </summary>
		public int? Count {
			get { return _data.Count; }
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
		/// Field infos for <see cref="GetCountQuery"/>.
		/// </summary>
		public sealed class Fields {
			private Fields() {}

			/// <summary>
			/// Field info for <see cref="GetCountQuery.Count"/>.
			/// </summary>
			public static IFieldInfo Count {
				get { return _count; }
			}

			private static IFieldInfo _count = new FieldInfo(typeof(GetCountQuery), "Count");

			/// <summary>
			/// Expands into all field infos for <see cref="GetCountQuery"/>.
			/// </summary>
			public static IEnumerable<IFieldInfo> All {
				get { return _all; }
			}
			
			private static IFieldInfo [] _all = new IFieldInfo[] {
				_count
			};
		}
		#endregion

		#region Parameters

		/// <summary>
		/// Parameter infos for <see cref="GetCountQuery"/>.
		/// </summary>
		public sealed class Parameters {
			private Parameters() {}
		}
		#endregion

		#region Selects

		/// <summary>
		/// Select infos for <see cref="GetCountQuery"/>.
		/// </summary>
		public sealed class Selects {
			private Selects() {}

			/// <summary>
			/// Select info for "GetCount".
			/// </summary>
			public static ISelectInfo GetCount {
				get { return _getCount; }
			}

			private static ISelectInfo _getCount = new SelectInfo("GetCount");
		}
		#endregion

		/// <summary>
		/// Select info for LoadEntity GetCount().
		/// </summary>
		public static GetCountQuery LoadEntityGetCount() {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			return new QueryEntityAccessor<GetCountQuery>().LoadEntity(parameters, GetCountQuery.Selects.GetCount);
		}

		/// <summary>
		/// Select info for LoadEntities GetCount().
		/// </summary>
		public static IList<GetCountQuery> LoadEntitiesGetCount() {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			return new QueryEntityAccessor<GetCountQuery>().LoadEntities(parameters, GetCountQuery.Selects.GetCount);
		}

		/// <summary>
		/// Typed interface IDataMembers for
		/// </summary>
		public interface IData: IQueryEntityData {
			int? Count { get; }
		}
	}
}
