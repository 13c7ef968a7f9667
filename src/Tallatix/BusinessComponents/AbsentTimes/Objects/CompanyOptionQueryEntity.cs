using System.CodeDom.Compiler;
using System.Collections.Generic;
using Valvavel.Core.Persistence;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// IQueryEntity to select the value of a company option
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class CompanyOptionQueryEntity : IQueryEntity, IQueryEntityDataHandler {
		private CompanyOptionQueryEntity() : this(null) {}

		private CompanyOptionQueryEntity(IEntityContext context) {
			_context = context;
		}

		public string Value {
			get { return _data.Value; }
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

			public static IFieldInfo Value { get { return _value; } }
			public static IEnumerable<IFieldInfo> All { get { return _all; } }

			private static IFieldInfo _value = new FieldInfo(typeof(CompanyOptionQueryEntity), "Value");
			private static IFieldInfo[] _all = new IFieldInfo[] { _value };
		}

		public sealed class Parameters {
			private Parameters() {}

			public static IParameterInfo Option { get { return _option; } }

			private static IParameterInfo _option = new ParameterInfo("Option");
		}

		public sealed class Selects {
			private Selects() {}

			public static ISelectInfo ByOption { get { return _byOption; } }

			private static ISelectInfo _byOption = new SelectInfo("ByOption");
		}

		public interface IData : IQueryEntityData {
			string Value { get; }
		}
	}
}
