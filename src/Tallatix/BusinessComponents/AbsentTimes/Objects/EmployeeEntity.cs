using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    [System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {
        private Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity.IData _data;

        private Valvavel.Core.Persistence.IEntityContext _context;

        private System.Collections.Generic.Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection>();

        private EmployeeEntity()
                : this(null)
        {
        }

        private EmployeeEntity(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        Valvavel.Core.Persistence.IEntityData Valvavel.Core.Persistence.IEntityDataHandler.Data
        {
            get
            {
                return _data;
            }

            set
            {
                _data = (Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity.IData)value;
            }
        }

        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IEntity.Context
        {
            get
            {
                return _context;
            }
        }

        public Valvavel.Core.Persistence.IEntityHandle Handle
        {
            get
            {
                return _data.Handle;
            }
        }

        public int Id
        {
            get
            {
                return _data.Id;
            }

            set
            {
                _data.Id = value;
            }
        }

        public string Number
        {
            get
            {
                return _data.Number;
            }

            set
            {
                _data.Number = value;
            }
        }

        public string LastName
        {
            get
            {
                return _data.LastName;
            }

            set
            {
                _data.LastName = value;
            }
        }

        public string FirstName
        {
            get
            {
                return _data.FirstName;
            }

            set
            {
                _data.FirstName = value;
            }
        }

        System.Collections.Generic.Dictionary<Valvavel.Core.Persistence.IRelationInfo, Valvavel.Core.Persistence.IRelatedEntityCollection> Valvavel.Core.Persistence.IEntity.RelatedEntitiesCache
        {
            get
            {
                return _relatedEntitiesCache;
            }
        }

        private Valvavel.Core.Persistence.IEntityManager<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity> Manager
        {
            get
            {
                return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity>(_context);
            }
        }

        private void ResetId()
        {
            this.Id = 0;
        }

        private void ResetNumber()
        {
            this.Number = null;
        }

        private void ResetLastName()
        {
            this.LastName = null;
        }

        private void ResetFirstName()
        {
            this.FirstName = null;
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

            public static Valvavel.Core.Persistence.IFieldInfo Number
            {
                get
                {
                    return _number;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo LastName
            {
                get
                {
                    return _lastName;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo FirstName
            {
                get
                {
                    return _firstName;
                }
            }

            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IFieldInfo> All
            {
                get
                {
                    return _all;
                }
            }

            private static Valvavel.Core.Persistence.IFieldInfo _id = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity), "Id");
            private static Valvavel.Core.Persistence.IFieldInfo _number = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity), "Number");
            private static Valvavel.Core.Persistence.IFieldInfo _lastName = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity), "LastName");
            private static Valvavel.Core.Persistence.IFieldInfo _firstName = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeEntity), "FirstName");
            private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] { _id, _number, _lastName, _firstName };
        }

        public sealed class Relations
        {
            private Relations()
            {
            }

            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IRelationInfo> All
            {
                get
                {
                    return _all;
                }
            }

            private static Valvavel.Core.Persistence.IRelationInfo[] _all = new Valvavel.Core.Persistence.IRelationInfo[] {  };
        }

        public interface IData : Valvavel.Core.Persistence.IEntityData, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IModifiedFlagProvider
        {
            int Id
            {
                get;
                set;
            }

            string Number
            {
                get;
                set;
            }

            string LastName
            {
                get;
                set;
            }

            string FirstName
            {
                get;
                set;
            }
        }
    }
}
