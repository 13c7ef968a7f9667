using Valvavel.Core.Persistence;
using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    [System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeRepQueryEntity : Valvavel.Core.Persistence.IQueryEntity, Valvavel.Core.Persistence.IQueryEntityDataHandler
    {
        private Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity.IData _data;

        private Valvavel.Core.Persistence.IEntityContext _context;

        private EmployeeRepQueryEntity()
                : this(null)
        {
        }

        private EmployeeRepQueryEntity(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        Valvavel.Core.Persistence.IQueryEntityData Valvavel.Core.Persistence.IQueryEntityDataHandler.Data
        {
            get
            {
                return _data;
            }

            set
            {
                _data = (Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity.IData)value;
            }
        }

        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IQueryEntity.Context
        {
            get
            {
                return _context;
            }
        }

        public System.Int32 Id
        {
            get
            {
                return _data.Id;
            }
        }

        public System.String FirstName
        {
            get
            {
                return _data.FirstName;
            }
        }

        public System.String LastName
        {
            get
            {
                return _data.LastName;
            }
        }

        public System.String Number
        {
            get
            {
                return _data.Number;
            }
        }

        public static Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity LoadEntityByEmployeeId(int id)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity.Parameters.Id, id));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity>().LoadEntity(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity.Selects.ByEmployeeId);
        }

        public static System.Collections.Generic.IList<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity> LoadEntitiesByEmployeeId(int id)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity.Parameters.Id, id));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity>().LoadEntities(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity.Selects.ByEmployeeId);
        }

        public sealed class Fields
        {
            private Fields()
            {
            }

            public static Valvavel.Core.Persistence.IFieldInfo Id
            {
                get
                {
                    return _id;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo FirstName
            {
                get
                {
                    return _firstName;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo LastName
            {
                get
                {
                    return _lastName;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Number
            {
                get
                {
                    return _number;
                }
            }

            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IFieldInfo> All
            {
                get
                {
                    return _all;
                }
            }

            private static Valvavel.Core.Persistence.IFieldInfo _id = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity), "Id");
            private static Valvavel.Core.Persistence.IFieldInfo _firstName = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity), "FirstName");
            private static Valvavel.Core.Persistence.IFieldInfo _lastName = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity), "LastName");
            private static Valvavel.Core.Persistence.IFieldInfo _number = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeRepQueryEntity), "Number");
            private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] { _id, _firstName, _lastName, _number };
        }

        public sealed class Parameters
        {
            private Parameters()
            {
            }

            public static Valvavel.Core.Persistence.IParameterInfo Id
            {
                get
                {
                    return _id;
                }
            }

            private static Valvavel.Core.Persistence.IParameterInfo _id = new Valvavel.Core.Persistence.ParameterInfo("Id");
        }

        public sealed class Selects
        {
            private Selects()
            {
            }

            public static Valvavel.Core.Persistence.ISelectInfo ByEmployeeId
            {
                get
                {
                    return _byEmployeeId;
                }
            }

            private static Valvavel.Core.Persistence.ISelectInfo _byEmployeeId = new Valvavel.Core.Persistence.SelectInfo("ByEmployeeId");
        }

        public interface IData : Valvavel.Core.Persistence.IQueryEntityData
        {
            int Id
            {
                get;
            }

            string FirstName
            {
                get;
            }

            string LastName
            {
                get;
            }

            string Number
            {
                get;
            }
        }
    }
}
