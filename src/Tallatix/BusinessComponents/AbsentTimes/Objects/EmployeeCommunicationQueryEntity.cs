using Valvavel.Core.Persistence;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    [System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeCommunicationQueryEntity : Valvavel.Core.Persistence.IQueryEntity, Valvavel.Core.Persistence.IQueryEntityDataHandler
    {
        private Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity.IData _data;

        private Valvavel.Core.Persistence.IEntityContext _context;

        private EmployeeCommunicationQueryEntity()
                : this(null)
        {
        }

        private EmployeeCommunicationQueryEntity(Valvavel.Core.Persistence.IEntityContext context)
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
                _data = (Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity.IData)value;
            }
        }

        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IQueryEntity.Context
        {
            get
            {
                return _context;
            }
        }

        public string PrivateTel
        {
            get
            {
                return _data.PrivateTel;
            }
        }

        public string CompanyTel
        {
            get
            {
                return _data.CompanyTel;
            }
        }

        public string PrivateEMail
        {
            get
            {
                return _data.PrivateEMail;
            }
        }

        public string CompanyEMail
        {
            get
            {
                return _data.CompanyEMail;
            }
        }

        public static Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity LoadEntityByEmployeeId(int id)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity.Parameters.Id, id));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity>().LoadEntity(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity.Selects.ByEmployeeId);
        }

        public static System.Collections.Generic.IList<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity> LoadEntitiesByEmployeeId(int id)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity.Parameters.Id, id));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity>().LoadEntities(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity.Selects.ByEmployeeId);
        }

        public sealed class Fields
        {
            private Fields()
            {
            }

            public static Valvavel.Core.Persistence.IFieldInfo PrivateTel
            {
                get
                {
                    return _privateTel;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo CompanyTel
            {
                get
                {
                    return _companyTel;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo PrivateEMail
            {
                get
                {
                    return _privateEMail;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo CompanyEMail
            {
                get
                {
                    return _companyEMail;
                }
            }

            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IFieldInfo> All
            {
                get
                {
                    return _all;
                }
            }

            private static Valvavel.Core.Persistence.IFieldInfo _privateTel = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity), "PrivateTel");
            private static Valvavel.Core.Persistence.IFieldInfo _companyTel = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity), "CompanyTel");
            private static Valvavel.Core.Persistence.IFieldInfo _privateEMail = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity), "PrivateEMail");
            private static Valvavel.Core.Persistence.IFieldInfo _companyEMail = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeCommunicationQueryEntity), "CompanyEMail");
            private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] { _privateTel, _companyTel, _privateEMail, _companyEMail };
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
            string PrivateTel
            {
                get;
            }

            string CompanyTel
            {
                get;
            }

            string PrivateEMail
            {
                get;
            }

            string CompanyEMail
            {
                get;
            }
        }
    }
}
