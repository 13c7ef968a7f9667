using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to check if RefreshItem of ID already exists.
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class HasARefreshItem : IQueryEntity, IQueryEntityDataHandler {
		private HasARefreshItem() : this(null) {}

		private HasARefreshItem(IEntityContext context) {
			_context = context;
		}

		#region Properties

		/// <summary>
		/// Property for Dexists.
		/// </summary>
		public int Dexists {
			get { return _data.Dexists; }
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
		/// Field infos for <see cref="HasARefreshItem"/>.
		/// </summary>
		public sealed class Fields {
			private Fields() {}

			/// <summary>
			/// Field info for <see cref="HasARefreshItem.Dexists"/>.
			/// </summary>
			public static IFieldInfo Dexists {
				get { return _dexists; }
			}

			private static IFieldInfo _dexists = new FieldInfo(typeof(HasARefreshItem), "Dexists");

			/// <summary>
			/// Expands into all field infos for <see cref="HasARefreshItem"/>.
			/// </summary>
			public static IEnumerable<IFieldInfo> All {
				get { return _all; }
			}
			
			private static IFieldInfo [] _all = new IFieldInfo[] {
				_dexists
			};
		}
		#endregion

		#region Parameters

		/// <summary>
		/// Parameter infos for <see cref="HasARefreshItem"/>.
		/// </summary>
		public sealed class Parameters {
			private Parameters() {}

			/// <summary>
			/// Parameter info for FOREIGNKEY.
			/// </summary>
			public static IParameterInfo FOREIGNKEY {
				get { return _fOREIGNKEY; }
			}

			private static IParameterInfo _fOREIGNKEY = new ParameterInfo("FOREIGNKEY ");

			/// <summary>
			/// Parameter info for IDUSER.
			/// </summary>
			public static IParameterInfo IDUSER {
				get { return _iDUSER; }
			}

			private static IParameterInfo _iDUSER = new ParameterInfo("IDUSER");
		}
		#endregion

		#region Selects

		/// <summary>
		/// Select infos for <see cref="HasARefreshItem"/>.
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
		/// Select info for LoadEntity Default(int fOREIGNKEY, int iDUSER).
		/// </summary>
		/// <param name="fOREIGNKEY">Value for parameter FOREIGNKEY.</param>
		/// <param name="iDUSER">Value for parameter IDUSER.</param>
		public static HasARefreshItem LoadEntityDefault(int fOREIGNKEY, int iDUSER) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(HasARefreshItem.Parameters.FOREIGNKEY, fOREIGNKEY));
			parameters.Add(new SqlParameter(HasARefreshItem.Parameters.IDUSER, iDUSER));
			return new QueryEntityAccessor<HasARefreshItem>().LoadEntity(parameters, HasARefreshItem.Selects.Default);
		}

		/// <summary>
		/// Select info for LoadEntities Default(int fOREIGNKEY, int iDUSER).
		/// </summary>
		/// <param name="fOREIGNKEY">Value for parameter FOREIGNKEY.</param>
		/// <param name="iDUSER">Value for parameter IDUSER.</param>
		public static IList<HasARefreshItem> LoadEntitiesDefault(int fOREIGNKEY, int iDUSER) {
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(HasARefreshItem.Parameters.FOREIGNKEY, fOREIGNKEY));
			parameters.Add(new SqlParameter(HasARefreshItem.Parameters.IDUSER, iDUSER));
			return new QueryEntityAccessor<HasARefreshItem>().LoadEntities(parameters, HasARefreshItem.Selects.Default);
		}

		/// <summary>
		/// Typed interface IDataMembers for
		/// </summary>
		public interface IData: IQueryEntityData {
			int Dexists { get; }
		}
	}
}
