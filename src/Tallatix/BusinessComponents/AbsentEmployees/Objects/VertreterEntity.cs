using System;

namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    using System.CodeDom.Compiler;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;

    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class VertreterEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
    {
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int MitarbeiterVertrId { get; set; }
            int? MitarbeiterId { get; set; }
            int? VertreterId { get; set; }
            DateTime? Von { get; set; }
            DateTime? Bis { get; set; }
            int? Staendig { get; set; }
            string Stext { get; set; }
            int? FehlzeitId { get; set; }
            int? Default { get; set; }
        }

        public sealed class Fields
        {
            static IFieldInfo _mitarbeiterVertrId = new FieldInfo(typeof(VertreterEntity), "MitarbeiterVertrId");
            static IFieldInfo _mitarbeiterId = new FieldInfo(typeof(VertreterEntity), "MitarbeiterId");
            static IFieldInfo _vertreterId = new FieldInfo(typeof(VertreterEntity), "VertreterId");
            static IFieldInfo _von = new FieldInfo(typeof(VertreterEntity), "Von");
            static IFieldInfo _bis = new FieldInfo(typeof(VertreterEntity), "Bis");
            static IFieldInfo _staendig = new FieldInfo(typeof(VertreterEntity), "Staendig");
            static IFieldInfo _stext = new FieldInfo(typeof(VertreterEntity), "Stext");
            static IFieldInfo _fehlzeitId = new FieldInfo(typeof(VertreterEntity), "FehlzeitId");
            static IFieldInfo _default = new FieldInfo(typeof(VertreterEntity), "Default");
            static IFieldInfo[] _all = new IFieldInfo[] { _mitarbeiterVertrId, _mitarbeiterId, _vertreterId, _von, _bis, _staendig, _stext, _fehlzeitId, _default };
            private Fields() { }
            public static IFieldInfo MitarbeiterVertrId { get { return _mitarbeiterVertrId; } }
            public static IFieldInfo MitarbeiterId { get { return _mitarbeiterId; } }
            public static IFieldInfo VertreterId { get { return _vertreterId; } }
            public static IFieldInfo Von { get { return _von; } }
            public static IFieldInfo Bis { get { return _bis; } }
            public static IFieldInfo Staendig { get { return _staendig; } }
            public static IFieldInfo Stext { get { return _stext; } }
            public static IFieldInfo FehlzeitId { get { return _fehlzeitId; } }
            public static IFieldInfo Default { get { return _default; } }
            /// <summary>Gets all field descriptors.</summary>
            public static System.Collections.Generic.IEnumerable<IFieldInfo> All { get { return _all; } }
        }

        public sealed class Relations
        {
            static IRelationInfo[] _all = new IRelationInfo[] {  };
            private Relations() { }
            /// <summary>Gets all relation descriptors.</summary>
            public static System.Collections.Generic.IEnumerable<IRelationInfo> All { get { return _all; } }
        }

        IData _data;
        IEntityContext _context;

        private VertreterEntity() : this(null)
        {}

        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private VertreterEntity(IEntityContext context)
        {
            _context = context;
        }

        /// <summary>
        /// Gets or sets the data object of the entity.
        /// </summary>
        IEntityData IEntityDataHandler.Data
        {
            get { return _data; }
            set { _data = (IData)value; }
        }

        /// <summary>
        /// Gets the context of the entity.
        /// </summary>
        IEntityContext IEntity.Context
        {
            get { return _context; }
        }

        /// <summary>
        /// Gets the handle of the entity.
        /// </summary>
        public IEntityHandle Handle
        {
            get { return ((IEntityHandleProvider)_data).Handle; }
        }

        /// <summary>
        /// Gets or sets the 'MitarbeiterVertrId' property.
        /// </summary>
        public int MitarbeiterVertrId
        {
            get { return _data.MitarbeiterVertrId; }
            set { _data.MitarbeiterVertrId = value; }
        }

        /// <summary>
        /// Gets or sets the 'MitarbeiterId' property.
        /// </summary>
        public int? MitarbeiterId
        {
            get { return _data.MitarbeiterId; }
            set { _data.MitarbeiterId = value; }
        }

        /// <summary>
        /// Gets or sets the 'VertreterId' property.
        /// </summary>
        public int? VertreterId
        {
            get { return _data.VertreterId; }
            set { _data.VertreterId = value; }
        }

        /// <summary>
        /// Gets or sets the 'Von' property.
        /// </summary>
        public DateTime? Von
        {
            get { return _data.Von; }
            set { _data.Von = value; }
        }

        /// <summary>
        /// Gets or sets the 'Bis' property.
        /// </summary>
        public DateTime? Bis
        {
            get { return _data.Bis; }
            set { _data.Bis = value; }
        }

        /// <summary>
        /// Gets or sets the 'Staendig' property.
        /// </summary>
        public int? Staendig
        {
            get { return _data.Staendig; }
            set { _data.Staendig = value; }
        }

        /// <summary>
        /// Gets or sets the 'Stext' property.
        /// </summary>
        public string Stext
        {
            get { return _data.Stext; }
            set { _data.Stext = value; }
        }

        /// <summary>
        /// Gets or sets the 'FehlzeitId' property.
        /// </summary>
        public int? FehlzeitId
        {
            get { return _data.FehlzeitId; }
            set { _data.FehlzeitId = value; }
        }

        /// <summary>
        /// Gets or sets the 'Default' property.
        /// </summary>
        public int? Default
        {
            get { return _data.Default; }
            set { _data.Default = value; }
        }

        /// <summary>
        /// Gets the related entity cache of the entity.
        /// </summary>
        System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return _relatedEntitiesCache; }
        }

        private IEntityManager<VertreterEntity> Manager
        {
            get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<VertreterEntity>(_context); }
        }

        void ResetMitarbeiterVertrId()
        {
            MitarbeiterVertrId = (int)0;
        }

        void ResetMitarbeiterId()
        {
            MitarbeiterId = (int?)0;
        }

        void ResetVertreterId()
        {
            VertreterId = (int?)0;
        }

        void ResetVon()
        {
            Von = (DateTime?)(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        void ResetBis()
        {
            Bis = (DateTime?)(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        void ResetStaendig()
        {
            Staendig = (int?)0;
        }

        void ResetStext()
        {
            Stext = (string)null;
        }

        void ResetFehlzeitId()
        {
            FehlzeitId = (int?)0;
        }

        void ResetDefault()
        {
            Default = (int?)0;
        }

    }
}
