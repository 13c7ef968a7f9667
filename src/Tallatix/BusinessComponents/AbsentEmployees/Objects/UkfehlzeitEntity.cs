using System;

namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    using System.CodeDom.Compiler;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;

    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class UkfehlzeitEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
    {
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int FehlzeitId { get; set; }
            int? FehlzeitartId { get; set; }
            int? MitarbeiterId { get; set; }
            DateTime? Von { get; set; }
            DateTime? Bis { get; set; }
            int? Zeiteinheit { get; set; }
            int? Gesamtzeit { get; set; }
            string Zusatzangabe { get; set; }
            string Notiz { get; set; }
            DateTime? AngelegtAm { get; set; }
            string AngelegtVon { get; set; }
            DateTime? BearbeitetAm { get; set; }
            string BearbeitetVon { get; set; }
            int? Zugehoerigkeit { get; set; }
            int? VisInfo { get; set; }
            int? IstGeplant { get; set; }
            double? Euctu1brutto { get; set; }
            double? Euctu1pauschal { get; set; }
            double? Euctu1svaganteil { get; set; }
            double? Euctu2zuschuss { get; set; }
            double? Euctu2pauschal { get; set; }
            int? Flags { get; set; }
            int? TextId { get; set; }
            string szFlags { get; set; }
            string KoalaGuid { get; set; }
            int? VertreterCheck { get; set; }
            int? MinBelCheck { get; set; }
            int? Noau { get; set; }
        }

        public sealed class Fields
        {
            static IFieldInfo _fehlzeitId = new FieldInfo(typeof(UkfehlzeitEntity), "FehlzeitId");
            static IFieldInfo _fehlzeitartId = new FieldInfo(typeof(UkfehlzeitEntity), "FehlzeitartId");
            static IFieldInfo _mitarbeiterId = new FieldInfo(typeof(UkfehlzeitEntity), "MitarbeiterId");
            static IFieldInfo _von = new FieldInfo(typeof(UkfehlzeitEntity), "Von");
            static IFieldInfo _bis = new FieldInfo(typeof(UkfehlzeitEntity), "Bis");
            static IFieldInfo _zeiteinheit = new FieldInfo(typeof(UkfehlzeitEntity), "Zeiteinheit");
            static IFieldInfo _gesamtzeit = new FieldInfo(typeof(UkfehlzeitEntity), "Gesamtzeit");
            static IFieldInfo _zusatzangabe = new FieldInfo(typeof(UkfehlzeitEntity), "Zusatzangabe");
            static IFieldInfo _notiz = new FieldInfo(typeof(UkfehlzeitEntity), "Notiz");
            static IFieldInfo _angelegtAm = new FieldInfo(typeof(UkfehlzeitEntity), "AngelegtAm");
            static IFieldInfo _angelegtVon = new FieldInfo(typeof(UkfehlzeitEntity), "AngelegtVon");
            static IFieldInfo _bearbeitetAm = new FieldInfo(typeof(UkfehlzeitEntity), "BearbeitetAm");
            static IFieldInfo _bearbeitetVon = new FieldInfo(typeof(UkfehlzeitEntity), "BearbeitetVon");
            static IFieldInfo _zugehoerigkeit = new FieldInfo(typeof(UkfehlzeitEntity), "Zugehoerigkeit");
            static IFieldInfo _visInfo = new FieldInfo(typeof(UkfehlzeitEntity), "VisInfo");
            static IFieldInfo _istGeplant = new FieldInfo(typeof(UkfehlzeitEntity), "IstGeplant");
            static IFieldInfo _euctu1brutto = new FieldInfo(typeof(UkfehlzeitEntity), "Euctu1brutto");
            static IFieldInfo _euctu1pauschal = new FieldInfo(typeof(UkfehlzeitEntity), "Euctu1pauschal");
            static IFieldInfo _euctu1svaganteil = new FieldInfo(typeof(UkfehlzeitEntity), "Euctu1svaganteil");
            static IFieldInfo _euctu2zuschuss = new FieldInfo(typeof(UkfehlzeitEntity), "Euctu2zuschuss");
            static IFieldInfo _euctu2pauschal = new FieldInfo(typeof(UkfehlzeitEntity), "Euctu2pauschal");
            static IFieldInfo _flags = new FieldInfo(typeof(UkfehlzeitEntity), "Flags");
            static IFieldInfo _textId = new FieldInfo(typeof(UkfehlzeitEntity), "TextId");
            static IFieldInfo _szFlags = new FieldInfo(typeof(UkfehlzeitEntity), "szFlags");
            static IFieldInfo _koalaGuid = new FieldInfo(typeof(UkfehlzeitEntity), "KoalaGuid");
            static IFieldInfo _vertreterCheck = new FieldInfo(typeof(UkfehlzeitEntity), "VertreterCheck");
            static IFieldInfo _minBelCheck = new FieldInfo(typeof(UkfehlzeitEntity), "MinBelCheck");
            static IFieldInfo _noau = new FieldInfo(typeof(UkfehlzeitEntity), "Noau");
            static IFieldInfo[] _all = new IFieldInfo[] { _fehlzeitId, _fehlzeitartId, _mitarbeiterId, _von, _bis, _zeiteinheit, _gesamtzeit, _zusatzangabe, _notiz, _angelegtAm, _angelegtVon, _bearbeitetAm, _bearbeitetVon, _zugehoerigkeit, _visInfo, _istGeplant, _euctu1brutto, _euctu1pauschal, _euctu1svaganteil, _euctu2zuschuss, _euctu2pauschal, _flags, _textId, _szFlags, _koalaGuid, _vertreterCheck, _minBelCheck, _noau };
            private Fields() { }
            public static IFieldInfo FehlzeitId { get { return _fehlzeitId; } }
            public static IFieldInfo FehlzeitartId { get { return _fehlzeitartId; } }
            public static IFieldInfo MitarbeiterId { get { return _mitarbeiterId; } }
            public static IFieldInfo Von { get { return _von; } }
            public static IFieldInfo Bis { get { return _bis; } }
            public static IFieldInfo Zeiteinheit { get { return _zeiteinheit; } }
            public static IFieldInfo Gesamtzeit { get { return _gesamtzeit; } }
            public static IFieldInfo Zusatzangabe { get { return _zusatzangabe; } }
            public static IFieldInfo Notiz { get { return _notiz; } }
            public static IFieldInfo AngelegtAm { get { return _angelegtAm; } }
            public static IFieldInfo AngelegtVon { get { return _angelegtVon; } }
            public static IFieldInfo BearbeitetAm { get { return _bearbeitetAm; } }
            public static IFieldInfo BearbeitetVon { get { return _bearbeitetVon; } }
            public static IFieldInfo Zugehoerigkeit { get { return _zugehoerigkeit; } }
            public static IFieldInfo VisInfo { get { return _visInfo; } }
            public static IFieldInfo IstGeplant { get { return _istGeplant; } }
            public static IFieldInfo Euctu1brutto { get { return _euctu1brutto; } }
            public static IFieldInfo Euctu1pauschal { get { return _euctu1pauschal; } }
            public static IFieldInfo Euctu1svaganteil { get { return _euctu1svaganteil; } }
            public static IFieldInfo Euctu2zuschuss { get { return _euctu2zuschuss; } }
            public static IFieldInfo Euctu2pauschal { get { return _euctu2pauschal; } }
            public static IFieldInfo Flags { get { return _flags; } }
            public static IFieldInfo TextId { get { return _textId; } }
            public static IFieldInfo szFlags { get { return _szFlags; } }
            public static IFieldInfo KoalaGuid { get { return _koalaGuid; } }
            public static IFieldInfo VertreterCheck { get { return _vertreterCheck; } }
            public static IFieldInfo MinBelCheck { get { return _minBelCheck; } }
            public static IFieldInfo Noau { get { return _noau; } }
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

        private UkfehlzeitEntity() : this(null)
        {}

        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();

        private UkfehlzeitEntity(IEntityContext context)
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
        /// Gets or sets the 'FehlzeitId' property.
        /// </summary>
        public int FehlzeitId
        {
            get { return _data.FehlzeitId; }
            set { _data.FehlzeitId = value; }
        }

        /// <summary>
        /// Gets or sets the 'FehlzeitartId' property.
        /// </summary>
        public int? FehlzeitartId
        {
            get { return _data.FehlzeitartId; }
            set { _data.FehlzeitartId = value; }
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
        /// Gets or sets the 'Zeiteinheit' property.
        /// </summary>
        public int? Zeiteinheit
        {
            get { return _data.Zeiteinheit; }
            set { _data.Zeiteinheit = value; }
        }

        /// <summary>
        /// Gets or sets the 'Gesamtzeit' property.
        /// </summary>
        public int? Gesamtzeit
        {
            get { return _data.Gesamtzeit; }
            set { _data.Gesamtzeit = value; }
        }

        /// <summary>
        /// Gets or sets the 'Zusatzangabe' property.
        /// </summary>
        public string Zusatzangabe
        {
            get { return _data.Zusatzangabe; }
            set { _data.Zusatzangabe = value; }
        }

        /// <summary>
        /// Gets or sets the 'Notiz' property.
        /// </summary>
        public string Notiz
        {
            get { return _data.Notiz; }
            set { _data.Notiz = value; }
        }

        /// <summary>
        /// Gets or sets the 'AngelegtAm' property.
        /// </summary>
        public DateTime? AngelegtAm
        {
            get { return _data.AngelegtAm; }
            set { _data.AngelegtAm = value; }
        }

        /// <summary>
        /// Gets or sets the 'AngelegtVon' property.
        /// </summary>
        public string AngelegtVon
        {
            get { return _data.AngelegtVon; }
            set { _data.AngelegtVon = value; }
        }

        /// <summary>
        /// Gets or sets the 'BearbeitetAm' property.
        /// </summary>
        public DateTime? BearbeitetAm
        {
            get { return _data.BearbeitetAm; }
            set { _data.BearbeitetAm = value; }
        }

        /// <summary>
        /// Gets or sets the 'BearbeitetVon' property.
        /// </summary>
        public string BearbeitetVon
        {
            get { return _data.BearbeitetVon; }
            set { _data.BearbeitetVon = value; }
        }

        /// <summary>
        /// Gets or sets the 'Zugehoerigkeit' property.
        /// </summary>
        public int? Zugehoerigkeit
        {
            get { return _data.Zugehoerigkeit; }
            set { _data.Zugehoerigkeit = value; }
        }

        /// <summary>
        /// Gets or sets the 'VisInfo' property.
        /// </summary>
        public int? VisInfo
        {
            get { return _data.VisInfo; }
            set { _data.VisInfo = value; }
        }

        /// <summary>
        /// Gets or sets the 'IstGeplant' property.
        /// </summary>
        public int? IstGeplant
        {
            get { return _data.IstGeplant; }
            set { _data.IstGeplant = value; }
        }

        /// <summary>
        /// Gets or sets the 'Euctu1brutto' property.
        /// </summary>
        public double? Euctu1brutto
        {
            get { return _data.Euctu1brutto; }
            set { _data.Euctu1brutto = value; }
        }

        /// <summary>
        /// Gets or sets the 'Euctu1pauschal' property.
        /// </summary>
        public double? Euctu1pauschal
        {
            get { return _data.Euctu1pauschal; }
            set { _data.Euctu1pauschal = value; }
        }

        /// <summary>
        /// Gets or sets the 'Euctu1svaganteil' property.
        /// </summary>
        public double? Euctu1svaganteil
        {
            get { return _data.Euctu1svaganteil; }
            set { _data.Euctu1svaganteil = value; }
        }

        /// <summary>
        /// Gets or sets the 'Euctu2zuschuss' property.
        /// </summary>
        public double? Euctu2zuschuss
        {
            get { return _data.Euctu2zuschuss; }
            set { _data.Euctu2zuschuss = value; }
        }

        /// <summary>
        /// Gets or sets the 'Euctu2pauschal' property.
        /// </summary>
        public double? Euctu2pauschal
        {
            get { return _data.Euctu2pauschal; }
            set { _data.Euctu2pauschal = value; }
        }

        /// <summary>
        /// Gets or sets the 'Flags' property.
        /// </summary>
        public int? Flags
        {
            get { return _data.Flags; }
            set { _data.Flags = value; }
        }

        /// <summary>
        /// Gets or sets the 'TextId' property.
        /// </summary>
        public int? TextId
        {
            get { return _data.TextId; }
            set { _data.TextId = value; }
        }

        /// <summary>
        /// Gets or sets the 'szFlags' property.
        /// </summary>
        public string szFlags
        {
            get { return _data.szFlags; }
            set { _data.szFlags = value; }
        }

        /// <summary>
        /// Gets or sets the 'KoalaGuid' property.
        /// </summary>
        public string KoalaGuid
        {
            get { return _data.KoalaGuid; }
            set { _data.KoalaGuid = value; }
        }

        /// <summary>
        /// Gets or sets the 'VertreterCheck' property.
        /// </summary>
        public int? VertreterCheck
        {
            get { return _data.VertreterCheck; }
            set { _data.VertreterCheck = value; }
        }

        /// <summary>
        /// Gets or sets the 'MinBelCheck' property.
        /// </summary>
        public int? MinBelCheck
        {
            get { return _data.MinBelCheck; }
            set { _data.MinBelCheck = value; }
        }

        /// <summary>
        /// Gets or sets the 'Noau' property.
        /// </summary>
        public int? Noau
        {
            get { return _data.Noau; }
            set { _data.Noau = value; }
        }

        /// <summary>
        /// Gets the related entity cache of the entity.
        /// </summary>
        System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get { return _relatedEntitiesCache; }
        }

        private IEntityManager<UkfehlzeitEntity> Manager
        {
            get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<UkfehlzeitEntity>(_context); }
        }

        void ResetFehlzeitId()
        {
            FehlzeitId = (int)0;
        }

        void ResetFehlzeitartId()
        {
            FehlzeitartId = (int?)0;
        }

        void ResetMitarbeiterId()
        {
            MitarbeiterId = (int?)0;
        }

        void ResetVon()
        {
            Von = (DateTime?)(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        void ResetBis()
        {
            Bis = (DateTime?)(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        void ResetZeiteinheit()
        {
            Zeiteinheit = (int?)0;
        }

        void ResetGesamtzeit()
        {
            Gesamtzeit = (int?)0;
        }

        void ResetZusatzangabe()
        {
            Zusatzangabe = (string)null;
        }

        void ResetNotiz()
        {
            Notiz = (string)null;
        }

        void ResetAngelegtAm()
        {
            AngelegtAm = (DateTime?)(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        void ResetAngelegtVon()
        {
            AngelegtVon = (string)null;
        }

        void ResetBearbeitetAm()
        {
            BearbeitetAm = (DateTime?)(new DateTime(1, 1, 1, 0, 0, 0, DateTimeKind.Unspecified));
        }

        void ResetBearbeitetVon()
        {
            BearbeitetVon = (string)null;
        }

        void ResetZugehoerigkeit()
        {
            Zugehoerigkeit = (int?)0;
        }

        void ResetVisInfo()
        {
            VisInfo = (int?)0;
        }

        void ResetIstGeplant()
        {
            IstGeplant = (int?)0;
        }

        void ResetEuctu1brutto()
        {
            Euctu1brutto = (double?)0;
        }

        void ResetEuctu1pauschal()
        {
            Euctu1pauschal = (double?)0;
        }

        void ResetEuctu1svaganteil()
        {
            Euctu1svaganteil = (double?)0;
        }

        void ResetEuctu2zuschuss()
        {
            Euctu2zuschuss = (double?)0;
        }

        void ResetEuctu2pauschal()
        {
            Euctu2pauschal = (double?)0;
        }

        void ResetFlags()
        {
            Flags = (int?)0;
        }

        void ResetTextId()
        {
            TextId = (int?)0;
        }

        void ResetszFlags()
        {
            szFlags = (string)null;
        }

        void ResetKoalaGuid()
        {
            KoalaGuid = (string)null;
        }

        void ResetVertreterCheck()
        {
            VertreterCheck = (int?)0;
        }

        void ResetMinBelCheck()
        {
            MinBelCheck = (int?)0;
        }

        void ResetNoau()
        {
            Noau = (int?)0;
        }

    }
}
