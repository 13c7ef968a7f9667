namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.Collections.Generic;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;


    /// <summary>
    /// Entity type: VacationBlockerEntity
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class VacationBlockerEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
    {
        private IData _data;
        private IEntityContext _context;

        private VacationBlockerEntity()
            : this(null)
        {
        }

        private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private VacationBlockerEntity(IEntityContext context)
        {
            _context = context;
        }

        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        IEntityContext IEntity.Context
        {
            get { return _context; }
        }

        /// <summary>
        /// Gets the handle.
        /// </summary>
        /// <value>The handle.</value>
        public IEntityHandle Handle
        {
            get { return ((IEntityHandleProvider)_data).Handle; }
        }

        // Properties

        public System.Int32 Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public System.Int32 GroupPropertiesId
        {
            get { return _data.GroupPropertiesId; }
            set { _data.GroupPropertiesId = value; }
        }

        public System.DateTime Begin
        {
            get { return _data.Begin; }
            set { _data.Begin = value; }
        }

        public System.DateTime End
        {
            get { return _data.End; }
            set { _data.End = value; }
        }

        public System.String Description
        {
            get { return _data.Description; }
            set { _data.Description = value; }
        }

        public System.Boolean IsMinimumPresence
        {
            get { return _data.IsMinimumPresence; }
            set { _data.IsMinimumPresence = value; }
        }

        public System.Int32 MinimumPresence
        {
            get { return _data.MinimumPresence; }
            set { _data.MinimumPresence = value; }
        }

        public System.Boolean IsUnlimited
        {
            get { return _data.IsUnlimited; }
            set { _data.IsUnlimited = value; }
        }

        /// <summary>
        /// Gets the related entities cache.
        /// </summary>
        /// <value>The related entities cache.</value>
        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return _relatedEntitiesCache; }
        }

        private IEntityManager<VacationBlockerEntity> Manager
        {
            get
            {
                IEntityManagerFactory util = PersistenceKernel.Instance.GetService<IEntityManagerFactory>();
                return util.GetManager<VacationBlockerEntity>(_context);
            }
        }

        private void ResetId()
        {
            Id = default(System.Int32);
        }

        private void ResetGroupPropertiesId()
        {
            GroupPropertiesId = default(System.Int32);
        }

        private void ResetBegin()
        {
            Begin = default(System.DateTime);
        }

        private void ResetEnd()
        {
            End = default(System.DateTime);
        }

        private void ResetDescription()
        {
            Description = default(System.String);
        }

        private void ResetIsMinimumPresence()
        {
            IsMinimumPresence = default(System.Boolean);
        }

        private void ResetMinimumPresence()
        {
            MinimumPresence = default(System.Int32);
        }

        private void ResetIsUnlimited()
        {
            IsUnlimited = default(System.Boolean);
        }

        /// <summary>
        /// Provides IFieldInfo definitions for the Field Info objects of the entity VacationBlockerEntity.
        /// </summary>
        public sealed class Fields
        {
            private Fields()
            {
            }

            private static IFieldInfo _id = new FieldInfo(typeof(VacationBlockerEntity), "Id");
            private static IFieldInfo _groupPropertiesId = new FieldInfo(typeof(VacationBlockerEntity), "GroupPropertiesId");
            private static IFieldInfo _begin = new FieldInfo(typeof(VacationBlockerEntity), "Begin");
            private static IFieldInfo _end = new FieldInfo(typeof(VacationBlockerEntity), "End");
            private static IFieldInfo _description = new FieldInfo(typeof(VacationBlockerEntity), "Description");
            private static IFieldInfo _isMinimumPresence = new FieldInfo(typeof(VacationBlockerEntity), "IsMinimumPresence");
            private static IFieldInfo _minimumPresence = new FieldInfo(typeof(VacationBlockerEntity), "MinimumPresence");
            private static IFieldInfo _isUnlimited = new FieldInfo(typeof(VacationBlockerEntity), "IsUnlimited");
            private static IFieldInfo[] _all = new IFieldInfo[]{_id,
            _groupPropertiesId,
            _begin,
            _end,
            _description,
            _isMinimumPresence,
            _minimumPresence,
            _isUnlimited};

            /// <summary>
            /// Property Id (public System.Int32)
            /// </summary>
            public static IFieldInfo Id { get { return _id; } }

            /// <summary>
            /// Property GroupPropertiesId (public System.Int32)
            /// </summary>
            public static IFieldInfo GroupPropertiesId { get { return _groupPropertiesId; } }

            /// <summary>
            /// Property Begin (public System.DateTime)
            /// </summary>
            public static IFieldInfo Begin { get { return _begin; } }

            /// <summary>
            /// Property End (public System.DateTime)
            /// </summary>
            public static IFieldInfo End { get { return _end; } }

            /// <summary>
            /// Property Description (public System.String)
            /// </summary>
            public static IFieldInfo Description { get { return _description; } }

            /// <summary>
            /// Property IsMinimumPresence (public System.Boolean)
            /// </summary>
            public static IFieldInfo IsMinimumPresence { get { return _isMinimumPresence; } }

            /// <summary>
            /// Property MinimumPresence (public System.Int32)
            /// </summary>
            public static IFieldInfo MinimumPresence { get { return _minimumPresence; } }

            /// <summary>
            /// Property IsUnlimited (public System.Boolean)
            /// </summary>
            public static IFieldInfo IsUnlimited { get { return _isUnlimited; } }

            /// <summary>
            /// IFieldInfo array containing all IFieldInfo instances of this class.
            /// </summary>
            public static IEnumerable<IFieldInfo> All { get { return _all; } }
        }


        /// <summary>
        /// Provides IRelationInfo definitions for the relations the entity VacationBlockerEntity participates in.
        /// </summary>
        public sealed class Relations
        {
            private Relations()
            {
            }

            private static IRelationInfo[] _all = new IRelationInfo[0];

            /// <summary>
            /// IRelationInfo array containing all IRelationInfo instances of this class.
            /// </summary>
            public static IEnumerable<IRelationInfo> All { get { return _all; } }
        }

        /// <summary>
        /// Entity Data Interface for: VacationBlockerEntity
        /// </summary>
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {

            System.Int32 Id
            {
                get;
                set;
            }

            System.Int32 GroupPropertiesId
            {
                get;
                set;
            }

            System.DateTime Begin
            {
                get;
                set;
            }

            System.DateTime End
            {
                get;
                set;
            }

            System.String Description
            {
                get;
                set;
            }

            System.Boolean IsMinimumPresence
            {
                get;
                set;
            }

            System.Int32 MinimumPresence
            {
                get;
                set;
            }

            System.Boolean IsUnlimited
            {
                get;
                set;
            }
        }

    }

}
