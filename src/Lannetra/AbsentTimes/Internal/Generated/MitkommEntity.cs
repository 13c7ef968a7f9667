using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Lannetra.AbsentTimes.Internal.Generated
{
    /// <summary>
    /// Entity of an employee's communication entry.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class MitkommEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private MitkommEntity.IData _data;
		private IEntityContext _context;
        private MitkommEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private MitkommEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (MitkommEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public int BesitzerId
        {
            get { return _data.BesitzerId; }
            set { _data.BesitzerId = value; }
        }

        public int KommTypId
        {
            get { return _data.KommTypId; }
            set { _data.KommTypId = value; }
        }

        public string KommText
        {
            get { return _data.KommText; }
            set { _data.KommText = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<MitkommEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<MitkommEntity>(_context); } }

		#endregion

        #region Field declarations

        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(MitkommEntity), "Id");
            public static IFieldInfo Id
            {
				get { return _id; }
            }

			private static IFieldInfo _besitzerId = new FieldInfo(typeof(MitkommEntity), "BesitzerId");
            public static IFieldInfo BesitzerId
            {
				get { return _besitzerId; }
            }

			private static IFieldInfo _kommTypId = new FieldInfo(typeof(MitkommEntity), "KommTypId");
            public static IFieldInfo KommTypId
            {
				get { return _kommTypId; }
            }

			private static IFieldInfo _kommText = new FieldInfo(typeof(MitkommEntity), "KommText");
            public static IFieldInfo KommText
            {
				get { return _kommText; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _besitzerId, _kommTypId, _kommText};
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
            int BesitzerId { get; set; }
            int KommTypId { get; set; }
            string KommText { get; set; }
        }
        #endregion
    }
}
