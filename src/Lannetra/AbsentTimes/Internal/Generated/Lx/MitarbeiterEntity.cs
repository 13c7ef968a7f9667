using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Lannetra.AbsentTimes.Internal.Generated.Lx
{
    /// <summary>
    /// Entity of an employee.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class MitarbeiterEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private MitarbeiterEntity.IData _data;
		private IEntityContext _context;
        private MitarbeiterEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private MitarbeiterEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (MitarbeiterEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int MitarbeiterId
        {
            get { return _data.MitarbeiterId; }
            set { _data.MitarbeiterId = value; }
        }

        public string Personalnummer
        {
            get { return _data.Personalnummer; }
            set { _data.Personalnummer = value; }
        }

        public string Name
        {
            get { return _data.Name; }
            set { _data.Name = value; }
        }

        public string Vorname
        {
            get { return _data.Vorname; }
            set { _data.Vorname = value; }
        }

        public DateTime? Geburtsdatum
        {
            get { return _data.Geburtsdatum; }
            set { _data.Geburtsdatum = value; }
        }

        public int? BStaetteId
        {
            get { return _data.BStaetteId; }
            set { _data.BStaetteId = value; }
        }

        public int? VorgesetzterId
        {
            get { return _data.VorgesetzterId; }
            set { _data.VorgesetzterId = value; }
        }

        public int Geloescht
        {
            get { return _data.Geloescht; }
            set { _data.Geloescht = value; }
        }

        public int Gesperrt
        {
            get { return _data.Gesperrt; }
            set { _data.Gesperrt = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<MitarbeiterEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<MitarbeiterEntity>(_context); } }

		#endregion

        #region Field declarations

        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _mitarbeiterId = new FieldInfo(typeof(MitarbeiterEntity), "MitarbeiterId");
            public static IFieldInfo MitarbeiterId
            {
				get { return _mitarbeiterId; }
            }

			private static IFieldInfo _personalnummer = new FieldInfo(typeof(MitarbeiterEntity), "Personalnummer");
            public static IFieldInfo Personalnummer
            {
				get { return _personalnummer; }
            }

			private static IFieldInfo _name = new FieldInfo(typeof(MitarbeiterEntity), "Name");
            public static IFieldInfo Name
            {
				get { return _name; }
            }

			private static IFieldInfo _vorname = new FieldInfo(typeof(MitarbeiterEntity), "Vorname");
            public static IFieldInfo Vorname
            {
				get { return _vorname; }
            }

			private static IFieldInfo _geburtsdatum = new FieldInfo(typeof(MitarbeiterEntity), "Geburtsdatum");
            public static IFieldInfo Geburtsdatum
            {
				get { return _geburtsdatum; }
            }

			private static IFieldInfo _bStaetteId = new FieldInfo(typeof(MitarbeiterEntity), "BStaetteId");
            public static IFieldInfo BStaetteId
            {
				get { return _bStaetteId; }
            }

			private static IFieldInfo _vorgesetzterId = new FieldInfo(typeof(MitarbeiterEntity), "VorgesetzterId");
            public static IFieldInfo VorgesetzterId
            {
				get { return _vorgesetzterId; }
            }

			private static IFieldInfo _geloescht = new FieldInfo(typeof(MitarbeiterEntity), "Geloescht");
            public static IFieldInfo Geloescht
            {
				get { return _geloescht; }
            }

			private static IFieldInfo _gesperrt = new FieldInfo(typeof(MitarbeiterEntity), "Gesperrt");
            public static IFieldInfo Gesperrt
            {
				get { return _gesperrt; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_mitarbeiterId, _personalnummer, _name, _vorname, _geburtsdatum, _bStaetteId, _vorgesetzterId, _geloescht, _gesperrt};
            public static System.Collections.Generic.IEnumerable<IFieldInfo> All { get { return _all; } }
        }

		#endregion

		#region Relation declarations

		public sealed class Relations
		{
            private Relations() { }

            private static IRelationInfo[] _all = new IRelationInfo[] { };
			public static System.Collections.Generic.IEnumerable<IRelationInfo> All { get { return _all; } }
		}
		#endregion

        #region IData declaration
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
            int MitarbeiterId { get; set; }
            string Personalnummer { get; set; }
            string Name { get; set; }
            string Vorname { get; set; }
            DateTime? Geburtsdatum { get; set; }
            int? BStaetteId { get; set; }
            int? VorgesetzterId { get; set; }
            int Geloescht { get; set; }
            int Gesperrt { get; set; }
        }
        #endregion
    }
}
