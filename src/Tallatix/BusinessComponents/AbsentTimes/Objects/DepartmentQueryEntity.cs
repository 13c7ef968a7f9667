using System.CodeDom.Compiler;
using System.Collections.Generic;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to select functional departments (groups)
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class DepartmentQueryEntity : IQueryEntity, IQueryEntityDataHandler {
		private DepartmentQueryEntity() : this(null) {}

		private DepartmentQueryEntity(IEntityContext context) {
			_context = context;
		}

		public int Id {
			get { return _data.Id; }
		}

		public string Name {
			get { return _data.Name; }
		}

		public string ShortName {
			get { return _data.ShortName; }
		}

		public string Description {
			get { return _data.Description; }
		}

		IEntityContext IQueryEntity.Context {
			get { return _context; }
		}

		IQueryEntityData IQueryEntityDataHandler.Data {
			get { return _data; }
			set { _data = (IData)value; }
		}

		private IData _data;
		private IEntityContext _context;

		public sealed class Fields {
			private Fields() {}

			public static IFieldInfo Id { get { return _id; } }
			public static IFieldInfo Name { get { return _name; } }
			public static IFieldInfo ShortName { get { return _shortName; } }
			public static IFieldInfo Description { get { return _description; } }
			public static IEnumerable<IFieldInfo> All { get { return _all; } }

			private static IFieldInfo _id = new FieldInfo(typeof(DepartmentQueryEntity), "Id");
			private static IFieldInfo _name = new FieldInfo(typeof(DepartmentQueryEntity), "Name");
			private static IFieldInfo _shortName = new FieldInfo(typeof(DepartmentQueryEntity), "ShortName");
			private static IFieldInfo _description = new FieldInfo(typeof(DepartmentQueryEntity), "Description");
			private static IFieldInfo[] _all = new IFieldInfo[] { _id, _name, _shortName, _description };
		}

		public sealed class Parameters {
			private Parameters() {}

			public static IParameterInfo LMitarbeiter { get { return _lMitarbeiter; } }

			private static IParameterInfo _lMitarbeiter = new ParameterInfo("LMitarbeiter");
		}

		public sealed class Selects {
			private Selects() {}

			public static ISelectInfo SelectAll { get { return _selectAll; } }
			public static ISelectInfo ByStammgruppe { get { return _byStammgruppe; } }

			private static ISelectInfo _selectAll = new SelectInfo("SelectAll");
			private static ISelectInfo _byStammgruppe = new SelectInfo("ByStammgruppe");
		}

		public interface IData : IQueryEntityData {
			int Id { get; }
			string Name { get; }
			string ShortName { get; }
			string Description { get; }
		}
	}
}
