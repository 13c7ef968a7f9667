using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Lannetra.AbsentTimes.Internal.Generated
{
    /// <summary>
    /// Entity of a group (department) below its parent group.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class GruppeEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private GruppeEntity.IData _data;
		private IEntityContext _context;
        private GruppeEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private GruppeEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (GruppeEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int GruppeId
        {
            get { return _data.GruppeId; }
            set { _data.GruppeId = value; }
        }

        public string Name
        {
            get { return _data.Name; }
            set { _data.Name = value; }
        }

        public int? ObergruppeId
        {
            get { return _data.ObergruppeId; }
            set { _data.ObergruppeId = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<GruppeEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<GruppeEntity>(_context); } }

		#endregion

        #region Field declarations

        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _gruppeId = new FieldInfo(typeof(GruppeEntity), "GruppeId");
            public static IFieldInfo GruppeId
            {
				get { return _gruppeId; }
            }

			private static IFieldInfo _name = new FieldInfo(typeof(GruppeEntity), "Name");
            public static IFieldInfo Name
            {
				get { return _name; }
            }

			private static IFieldInfo _obergruppeId = new FieldInfo(typeof(GruppeEntity), "ObergruppeId");
            public static IFieldInfo ObergruppeId
            {
				get { return _obergruppeId; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_gruppeId, _name, _obergruppeId};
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
            int GruppeId { get; set; }
            string Name { get; set; }
            int? ObergruppeId { get; set; }
        }
        #endregion
    }
}
