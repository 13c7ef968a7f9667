using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Lannetra.AbsentTimes.Internal.Generated
{
    /// <summary>
    /// Entity of the details of one day of an absence.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class ZFehlzeittagesangabenEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private ZFehlzeittagesangabenEntity.IData _data;
		private IEntityContext _context;
        private ZFehlzeittagesangabenEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private ZFehlzeittagesangabenEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (ZFehlzeittagesangabenEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public int FehlzeitId
        {
            get { return _data.FehlzeitId; }
            set { _data.FehlzeitId = value; }
        }

        public DateTime? Datum
        {
            get { return _data.Datum; }
            set { _data.Datum = value; }
        }

        public int? Fvormittag
        {
            get { return _data.Fvormittag; }
            set { _data.Fvormittag = value; }
        }

        public int? Fnachmittag
        {
            get { return _data.Fnachmittag; }
            set { _data.Fnachmittag = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<ZFehlzeittagesangabenEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<ZFehlzeittagesangabenEntity>(_context); } }

		#endregion

        #region Field declarations

        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(ZFehlzeittagesangabenEntity), "Id");
            public static IFieldInfo Id
            {
				get { return _id; }
            }

			private static IFieldInfo _fehlzeitId = new FieldInfo(typeof(ZFehlzeittagesangabenEntity), "FehlzeitId");
            public static IFieldInfo FehlzeitId
            {
				get { return _fehlzeitId; }
            }

			private static IFieldInfo _datum = new FieldInfo(typeof(ZFehlzeittagesangabenEntity), "Datum");
            public static IFieldInfo Datum
            {
				get { return _datum; }
            }

			private static IFieldInfo _fvormittag = new FieldInfo(typeof(ZFehlzeittagesangabenEntity), "Fvormittag");
            public static IFieldInfo Fvormittag
            {
				get { return _fvormittag; }
            }

			private static IFieldInfo _fnachmittag = new FieldInfo(typeof(ZFehlzeittagesangabenEntity), "Fnachmittag");
            public static IFieldInfo Fnachmittag
            {
				get { return _fnachmittag; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _fehlzeitId, _datum, _fvormittag, _fnachmittag};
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
            int Id { get; set; }
            int FehlzeitId { get; set; }
            DateTime? Datum { get; set; }
            int? Fvormittag { get; set; }
            int? Fnachmittag { get; set; }
        }
        #endregion
    }
}
