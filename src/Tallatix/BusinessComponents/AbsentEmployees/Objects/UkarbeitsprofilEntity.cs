namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;
    

    #endregion

    /// <summary>
    /// Generated class to handle the database 'Entity' <c>UkarbeitsprofilEntity</c>.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class UkarbeitsprofilEntity : Valvavel.Core.Persistence.IEntity, Valvavel.Core.Persistence.IEntityHandleProvider, Valvavel.Core.Persistence.IEntityDataHandler
    {


        #region Construction and Initializing methods

        /// <summary>
        /// Hidden default constructor. 
        /// </summary>
        private UkarbeitsprofilEntity() : this(null)
        {
        }

        Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

        /// <summary>
        /// Hides the constructor.
        /// </summary>
        private UkarbeitsprofilEntity(IEntityContext context)
        {
            _context = context;
        }



        IEntityData IEntityDataHandler.Data
        {
        	get { return _data; }
        	set { _data = (IData) value; }
        }

        #endregion Construction and Initializing methods

        #region Implementation of IEntity

        IEntityContext IEntity.Context
        {
        	get { return _context; }
        }

        Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
        	get { return _relatedEntitiesCache; }
        }

        #endregion

        #region Implementation of IEntityHandleProvider

        /// <summary>
        /// Returns the handle of the entity.
        /// </summary>
        public IEntityHandle Handle
        {
            get { return ((IEntityHandleProvider) _data).Handle; }
        }

        #endregion

        #region Member Variables

        IData _data;
        IEntityContext _context;

        #endregion

        #region Properties

        /// <summary>
        /// Provides access to field ArbeitsprofilId.
        /// </summary>
        public int ArbeitsprofilId
        {
            get { return _data.ArbeitsprofilId; }
            set { _data.ArbeitsprofilId = value; }
        }

        /// <summary>
        /// Provides access to field MitarbeiterId.
        /// </summary>
        public int? MitarbeiterId
        {
            get { return _data.MitarbeiterId; }
            set { _data.MitarbeiterId = value; }
        }

        /// <summary>
        /// Provides access to field ArbeitstageProWoche.
        /// </summary>
        public double? ArbeitstageProWoche
        {
            get { return _data.ArbeitstageProWoche; }
            set { _data.ArbeitstageProWoche = value; }
        }

        /// <summary>
        /// Provides access to field ArbeitszeitProWocheMinuten.
        /// </summary>
        public int? ArbeitszeitProWocheMinuten
        {
            get { return _data.ArbeitszeitProWocheMinuten; }
            set { _data.ArbeitszeitProWocheMinuten = value; }
        }

        /// <summary>
        /// Provides access to field MontagVorNach.
        /// </summary>
        public int? MontagVorNach
        {
            get { return _data.MontagVorNach; }
            set { _data.MontagVorNach = value; }
        }

        /// <summary>
        /// Provides access to field DienstagVorNach.
        /// </summary>
        public int? DienstagVorNach
        {
            get { return _data.DienstagVorNach; }
            set { _data.DienstagVorNach = value; }
        }

        /// <summary>
        /// Provides access to field MittwochVorNach.
        /// </summary>
        public int? MittwochVorNach
        {
            get { return _data.MittwochVorNach; }
            set { _data.MittwochVorNach = value; }
        }

        /// <summary>
        /// Provides access to field DonnerstagVorNach.
        /// </summary>
        public int? DonnerstagVorNach
        {
            get { return _data.DonnerstagVorNach; }
            set { _data.DonnerstagVorNach = value; }
        }

        /// <summary>
        /// Provides access to field FreitagVorNach.
        /// </summary>
        public int? FreitagVorNach
        {
            get { return _data.FreitagVorNach; }
            set { _data.FreitagVorNach = value; }
        }

        /// <summary>
        /// Provides access to field SamstagVorNach.
        /// </summary>
        public int? SamstagVorNach
        {
            get { return _data.SamstagVorNach; }
            set { _data.SamstagVorNach = value; }
        }

        /// <summary>
        /// Provides access to field SonntagVorNach.
        /// </summary>
        public int? SonntagVorNach
        {
            get { return _data.SonntagVorNach; }
            set { _data.SonntagVorNach = value; }
        }

        /// <summary>
        /// Provides access to field MontagSollMinuten.
        /// </summary>
        public int? MontagSollMinuten
        {
            get { return _data.MontagSollMinuten; }
            set { _data.MontagSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field DienstagSollMinuten.
        /// </summary>
        public int? DienstagSollMinuten
        {
            get { return _data.DienstagSollMinuten; }
            set { _data.DienstagSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field MittwochSollMinuten.
        /// </summary>
        public int? MittwochSollMinuten
        {
            get { return _data.MittwochSollMinuten; }
            set { _data.MittwochSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field DonnerstagSollMinuten.
        /// </summary>
        public int? DonnerstagSollMinuten
        {
            get { return _data.DonnerstagSollMinuten; }
            set { _data.DonnerstagSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field FreitagSollMinuten.
        /// </summary>
        public int? FreitagSollMinuten
        {
            get { return _data.FreitagSollMinuten; }
            set { _data.FreitagSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field SamstagSollMinuten.
        /// </summary>
        public int? SamstagSollMinuten
        {
            get { return _data.SamstagSollMinuten; }
            set { _data.SamstagSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field SonntagSollMinuten.
        /// </summary>
        public int? SonntagSollMinuten
        {
            get { return _data.SonntagSollMinuten; }
            set { _data.SonntagSollMinuten = value; }
        }

        /// <summary>
        /// Provides access to field TageMode.
        /// </summary>
        public int? TageMode
        {
            get { return _data.TageMode; }
            set { _data.TageMode = value; }
        }

        /// <summary>
        /// Provides access to field GueltigVon.
        /// </summary>
        public DateTime? GueltigVon
        {
            get { return _data.GueltigVon; }
            set { _data.GueltigVon = value; }
        }

        /// <summary>
        /// Provides access to field GueltigBis.
        /// </summary>
        public DateTime? GueltigBis
        {
            get { return _data.GueltigBis; }
            set { _data.GueltigBis = value; }
        }

        /// <summary>
        /// Provides access to field AngelegtAm.
        /// </summary>
        public DateTime? AngelegtAm
        {
            get { return _data.AngelegtAm; }
            set { _data.AngelegtAm = value; }
        }

        /// <summary>
        /// Provides access to field AngelegtVon.
        /// </summary>
        public string AngelegtVon
        {
            get { return _data.AngelegtVon; }
            set { _data.AngelegtVon = value; }
        }

        /// <summary>
        /// Provides access to field BearbeitetAm.
        /// </summary>
        public DateTime? BearbeitetAm
        {
            get { return _data.BearbeitetAm; }
            set { _data.BearbeitetAm = value; }
        }

        /// <summary>
        /// Provides access to field BearbeitetVon.
        /// </summary>
        public string BearbeitetVon
        {
            get { return _data.BearbeitetVon; }
            set { _data.BearbeitetVon = value; }
        }

        /// <summary>
        /// Provides access to field SchwerB.
        /// </summary>
        public int? SchwerB
        {
            get { return _data.SchwerB; }
            set { _data.SchwerB = value; }
        }

        #endregion

        /// <summary>
        /// Sub-class representing all the 'Field'  of the generated 'Entity' <c>UkarbeitsprofilEntity</c>.
        /// This is done using the following approach:
        /// <example>  
        /// private static IFieldInfo _fieldname = new FieldInfo(typeof (UserEntity), "FieldName");
        /// </example>  
        /// </summary>
        public sealed class Fields
        {
            private Fields()
            {
            }


            /// <summary>
            /// Static info for the IEntityField ArbeitsprofilId. 
            /// </summary>
            public static IFieldInfo ArbeitsprofilId { get { return _arbeitsprofilId; } }

            /// <summary>
            /// Static info for the IEntityField MitarbeiterId. 
            /// </summary>
            public static IFieldInfo MitarbeiterId { get { return _mitarbeiterId; } }

            /// <summary>
            /// Static info for the IEntityField ArbeitstageProWoche. 
            /// </summary>
            public static IFieldInfo ArbeitstageProWoche { get { return _arbeitstageProWoche; } }

            /// <summary>
            /// Static info for the IEntityField ArbeitszeitProWocheMinuten. 
            /// </summary>
            public static IFieldInfo ArbeitszeitProWocheMinuten { get { return _arbeitszeitProWocheMinuten; } }

            /// <summary>
            /// Static info for the IEntityField MontagVorNach. 
            /// </summary>
            public static IFieldInfo MontagVorNach { get { return _montagVorNach; } }

            /// <summary>
            /// Static info for the IEntityField DienstagVorNach. 
            /// </summary>
            public static IFieldInfo DienstagVorNach { get { return _dienstagVorNach; } }

            /// <summary>
            /// Static info for the IEntityField MittwochVorNach. 
            /// </summary>
            public static IFieldInfo MittwochVorNach { get { return _mittwochVorNach; } }

            /// <summary>
            /// Static info for the IEntityField DonnerstagVorNach. 
            /// </summary>
            public static IFieldInfo DonnerstagVorNach { get { return _donnerstagVorNach; } }

            /// <summary>
            /// Static info for the IEntityField FreitagVorNach. 
            /// </summary>
            public static IFieldInfo FreitagVorNach { get { return _freitagVorNach; } }

            /// <summary>
            /// Static info for the IEntityField SamstagVorNach. 
            /// </summary>
            public static IFieldInfo SamstagVorNach { get { return _samstagVorNach; } }

            /// <summary>
            /// Static info for the IEntityField SonntagVorNach. 
            /// </summary>
            public static IFieldInfo SonntagVorNach { get { return _sonntagVorNach; } }

            /// <summary>
            /// Static info for the IEntityField MontagSollMinuten. 
            /// </summary>
            public static IFieldInfo MontagSollMinuten { get { return _montagSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField DienstagSollMinuten. 
            /// </summary>
            public static IFieldInfo DienstagSollMinuten { get { return _dienstagSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField MittwochSollMinuten. 
            /// </summary>
            public static IFieldInfo MittwochSollMinuten { get { return _mittwochSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField DonnerstagSollMinuten. 
            /// </summary>
            public static IFieldInfo DonnerstagSollMinuten { get { return _donnerstagSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField FreitagSollMinuten. 
            /// </summary>
            public static IFieldInfo FreitagSollMinuten { get { return _freitagSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField SamstagSollMinuten. 
            /// </summary>
            public static IFieldInfo SamstagSollMinuten { get { return _samstagSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField SonntagSollMinuten. 
            /// </summary>
            public static IFieldInfo SonntagSollMinuten { get { return _sonntagSollMinuten; } }

            /// <summary>
            /// Static info for the IEntityField TageMode. 
            /// </summary>
            public static IFieldInfo TageMode { get { return _tageMode; } }

            /// <summary>
            /// Static info for the IEntityField GueltigVon. 
            /// </summary>
            public static IFieldInfo GueltigVon { get { return _gueltigVon; } }

            /// <summary>
            /// Static info for the IEntityField GueltigBis. 
            /// </summary>
            public static IFieldInfo GueltigBis { get { return _gueltigBis; } }

            /// <summary>
            /// Static info for the IEntityField AngelegtAm. 
            /// </summary>
            public static IFieldInfo AngelegtAm { get { return _angelegtAm; } }

            /// <summary>
            /// Static info for the IEntityField AngelegtVon. 
            /// </summary>
            public static IFieldInfo AngelegtVon { get { return _angelegtVon; } }

            /// <summary>
            /// Static info for the IEntityField BearbeitetAm. 
            /// </summary>
            public static IFieldInfo BearbeitetAm { get { return _bearbeitetAm; } }

            /// <summary>
            /// Static info for the IEntityField BearbeitetVon. 
            /// </summary>
            public static IFieldInfo BearbeitetVon { get { return _bearbeitetVon; } }

            /// <summary>
            /// Static info for the IEntityField SchwerB. 
            /// </summary>
            public static IFieldInfo SchwerB { get { return _schwerB; } }


            /// <summary>
            /// All fields of entity definition ukarbeitsprofil
            /// </summary>
            public static IEnumerable<IFieldInfo> All { get { return _all; } }

            static IFieldInfo _arbeitsprofilId = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "ArbeitsprofilId");

            static IFieldInfo _mitarbeiterId = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "MitarbeiterId");

            static IFieldInfo _arbeitstageProWoche = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "ArbeitstageProWoche");

            static IFieldInfo _arbeitszeitProWocheMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "ArbeitszeitProWocheMinuten");

            static IFieldInfo _montagVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "MontagVorNach");

            static IFieldInfo _dienstagVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "DienstagVorNach");

            static IFieldInfo _mittwochVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "MittwochVorNach");

            static IFieldInfo _donnerstagVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "DonnerstagVorNach");

            static IFieldInfo _freitagVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "FreitagVorNach");

            static IFieldInfo _samstagVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "SamstagVorNach");

            static IFieldInfo _sonntagVorNach = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "SonntagVorNach");

            static IFieldInfo _montagSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "MontagSollMinuten");

            static IFieldInfo _dienstagSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "DienstagSollMinuten");

            static IFieldInfo _mittwochSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "MittwochSollMinuten");

            static IFieldInfo _donnerstagSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "DonnerstagSollMinuten");

            static IFieldInfo _freitagSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "FreitagSollMinuten");

            static IFieldInfo _samstagSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "SamstagSollMinuten");

            static IFieldInfo _sonntagSollMinuten = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "SonntagSollMinuten");

            static IFieldInfo _tageMode = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "TageMode");

            static IFieldInfo _gueltigVon = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "GueltigVon");

            static IFieldInfo _gueltigBis = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "GueltigBis");

            static IFieldInfo _angelegtAm = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "AngelegtAm");

            static IFieldInfo _angelegtVon = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "AngelegtVon");

            static IFieldInfo _bearbeitetAm = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "BearbeitetAm");

            static IFieldInfo _bearbeitetVon = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "BearbeitetVon");

            static IFieldInfo _schwerB = new FieldInfo(typeof (UkarbeitsprofilEntity)
            , "SchwerB");

            static IFieldInfo[] _all = new IFieldInfo[]
            {
            _arbeitsprofilId, _mitarbeiterId, _arbeitstageProWoche, _arbeitszeitProWocheMinuten, _montagVorNach, _dienstagVorNach, _mittwochVorNach, _donnerstagVorNach, _freitagVorNach, _samstagVorNach, _sonntagVorNach, _montagSollMinuten, _dienstagSollMinuten, _mittwochSollMinuten, _donnerstagSollMinuten, _freitagSollMinuten, _samstagSollMinuten, _sonntagSollMinuten, _tageMode, _gueltigVon, _gueltigBis, _angelegtAm, _angelegtVon, _bearbeitetAm, _bearbeitetVon, _schwerB
            };
        }

        /// <summary>
        /// Sub-class representing all the 'Relation' of the generated 'Entity' <c>UkarbeitsprofilEntity</c>.
        /// This is done using the following approach:
        /// <example>  
        /// private static IRelationInfo _relationname = new RelationInfo(typeof (UkarbeitsprofilEntity), "fieldName", "types");
        /// </example>  
        /// </summary>
        public sealed class Relations
        {
            private Relations()
            {
            }

            /// <summary>
            /// All relations of entity definition ukarbeitsprofil
            /// </summary>
            public static IEnumerable<IRelationInfo> All { get { return _all; } }

            static IRelationInfo[] _all = new IRelationInfo[0];
        }

        /// <summary>
        /// Interface which represents the data container of entity <c>UkarbeitsprofilEntity</c>.
        /// </summary>
        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {

            /// <summary>
            /// The property provides access to field ArbeitsprofilId.
            /// </summary>
            int ArbeitsprofilId { get; set; }

            /// <summary>
            /// The property provides access to field MitarbeiterId.
            /// </summary>
            int? MitarbeiterId { get; set; }
            
            /// <summary>
            /// The property provides access to field ArbeitstageProWoche.
            /// </summary>
            double? ArbeitstageProWoche { get; set; }
            
            /// <summary>
            /// The property provides access to field ArbeitszeitProWocheMinuten.
            /// </summary>
            int? ArbeitszeitProWocheMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field MontagVorNach.
            /// </summary>
            int? MontagVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field DienstagVorNach.
            /// </summary>
            int? DienstagVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field MittwochVorNach.
            /// </summary>
            int? MittwochVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field DonnerstagVorNach.
            /// </summary>
            int? DonnerstagVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field FreitagVorNach.
            /// </summary>
            int? FreitagVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field SamstagVorNach.
            /// </summary>
            int? SamstagVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field SonntagVorNach.
            /// </summary>
            int? SonntagVorNach { get; set; }
            
            /// <summary>
            /// The property provides access to field MontagSollMinuten.
            /// </summary>
            int? MontagSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field DienstagSollMinuten.
            /// </summary>
            int? DienstagSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field MittwochSollMinuten.
            /// </summary>
            int? MittwochSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field DonnerstagSollMinuten.
            /// </summary>
            int? DonnerstagSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field FreitagSollMinuten.
            /// </summary>
            int? FreitagSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field SamstagSollMinuten.
            /// </summary>
            int? SamstagSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field SonntagSollMinuten.
            /// </summary>
            int? SonntagSollMinuten { get; set; }
            
            /// <summary>
            /// The property provides access to field TageMode.
            /// </summary>
            int? TageMode { get; set; }

            /// <summary>
            /// The property provides access to field GueltigVon.
            /// </summary>
            DateTime? GueltigVon { get; set; }

            /// <summary>
            /// The property provides access to field GueltigBis.
            /// </summary>
            DateTime? GueltigBis { get; set; }

            /// <summary>
            /// The property provides access to field AngelegtAm.
            /// </summary>
            DateTime? AngelegtAm { get; set; }

            /// <summary>
            /// The property provides access to field AngelegtVon.
            /// </summary>
            string AngelegtVon { get; set; }

            /// <summary>
            /// The property provides access to field BearbeitetAm.
            /// </summary>
            DateTime? BearbeitetAm { get; set; }

            /// <summary>
            /// The property provides access to field BearbeitetVon.
            /// </summary>
            string BearbeitetVon { get; set; }
            
            /// <summary>
            /// The property provides access to field SchwerB.
            /// </summary>
            int? SchwerB { get; set; }
        }



        /// <summary>
        /// Returns the entity-manager for this entity.
        /// </summary>
        private IEntityManager<UkarbeitsprofilEntity> Manager
        {
        	get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<UkarbeitsprofilEntity>(_context); }
        }

        /// <summary>
        /// Resets the property 'ArbeitsprofilId' to it's default-value.  
        /// </summary>
        private void ResetArbeitsprofilId()
        {
            ArbeitsprofilId = default(int);
        }

        /// <summary>
        /// Resets the property 'MitarbeiterId' to it's default-value.  
        /// </summary>
        private void ResetMitarbeiterId()
        {
            MitarbeiterId = default(int);
        }

        /// <summary>
        /// Resets the property 'ArbeitstageProWoche' to it's default-value.  
        /// </summary>
        private void ResetArbeitstageProWoche()
        {
            ArbeitstageProWoche = default(double);
        }

        /// <summary>
        /// Resets the property 'ArbeitszeitProWocheMinuten' to it's default-value.  
        /// </summary>
        private void ResetArbeitszeitProWocheMinuten()
        {
            ArbeitszeitProWocheMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'MontagVorNach' to it's default-value.  
        /// </summary>
        private void ResetMontagVorNach()
        {
            MontagVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'DienstagVorNach' to it's default-value.  
        /// </summary>
        private void ResetDienstagVorNach()
        {
            DienstagVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'MittwochVorNach' to it's default-value.  
        /// </summary>
        private void ResetMittwochVorNach()
        {
            MittwochVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'DonnerstagVorNach' to it's default-value.  
        /// </summary>
        private void ResetDonnerstagVorNach()
        {
            DonnerstagVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'FreitagVorNach' to it's default-value.  
        /// </summary>
        private void ResetFreitagVorNach()
        {
            FreitagVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'SamstagVorNach' to it's default-value.  
        /// </summary>
        private void ResetSamstagVorNach()
        {
            SamstagVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'SonntagVorNach' to it's default-value.  
        /// </summary>
        private void ResetSonntagVorNach()
        {
            SonntagVorNach = default(int);
        }

        /// <summary>
        /// Resets the property 'MontagSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetMontagSollMinuten()
        {
            MontagSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'DienstagSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetDienstagSollMinuten()
        {
            DienstagSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'MittwochSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetMittwochSollMinuten()
        {
            MittwochSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'DonnerstagSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetDonnerstagSollMinuten()
        {
            DonnerstagSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'FreitagSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetFreitagSollMinuten()
        {
            FreitagSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'SamstagSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetSamstagSollMinuten()
        {
            SamstagSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'SonntagSollMinuten' to it's default-value.  
        /// </summary>
        private void ResetSonntagSollMinuten()
        {
            SonntagSollMinuten = default(int);
        }

        /// <summary>
        /// Resets the property 'TageMode' to it's default-value.  
        /// </summary>
        private void ResetTageMode()
        {
            TageMode = default(int);
        }

        /// <summary>
        /// Resets the property 'GueltigVon' to it's default-value.  
        /// </summary>
        private void ResetGueltigVon()
        {
            GueltigVon = default(DateTime);
        }

        /// <summary>
        /// Resets the property 'GueltigBis' to it's default-value.  
        /// </summary>
        private void ResetGueltigBis()
        {
            GueltigBis = default(DateTime);
        }

        /// <summary>
        /// Resets the property 'AngelegtAm' to it's default-value.  
        /// </summary>
        private void ResetAngelegtAm()
        {
            AngelegtAm = default(DateTime);
        }

        /// <summary>
        /// Resets the property 'AngelegtVon' to it's default-value.  
        /// </summary>
        private void ResetAngelegtVon()
        {
            AngelegtVon = default(string);
        }

        /// <summary>
        /// Resets the property 'BearbeitetAm' to it's default-value.  
        /// </summary>
        private void ResetBearbeitetAm()
        {
            BearbeitetAm = default(DateTime);
        }

        /// <summary>
        /// Resets the property 'BearbeitetVon' to it's default-value.  
        /// </summary>
        private void ResetBearbeitetVon()
        {
            BearbeitetVon = default(string);
        }

        /// <summary>
        /// Resets the property 'SchwerB' to it's default-value.  
        /// </summary>
        private void ResetSchwerB()
        {
            SchwerB = default(int);
        }
    }
}
