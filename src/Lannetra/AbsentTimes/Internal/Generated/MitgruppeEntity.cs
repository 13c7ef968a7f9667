using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Lannetra.AbsentTimes.Internal.Generated
{
    /// <summary>
    /// Entity of an employee's membership in a group.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class MitgruppeEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private MitgruppeEntity.IData _data;
		private IEntityContext _context;
        private MitgruppeEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private MitgruppeEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (MitgruppeEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public int MitarbeiterId
        {
            get { return _data.MitarbeiterId; }
            set { _data.MitarbeiterId = value; }
        }

        public int GruppeId
        {
            get { return _data.GruppeId; }
            set { _data.GruppeId = value; }
        }

        public int FlagStammgruppe
        {
            get { return _data.FlagStammgruppe; }
            set { _data.FlagStammgruppe = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<MitgruppeEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<MitgruppeEntity>(_context); } }

		#endregion

        #region Field declarations

        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(MitgruppeEntity), "Id");
            public static IFieldInfo Id
            {
				get { return _id; }
            }

			private static IFieldInfo _mitarbeiterId = new FieldInfo(typeof(MitgruppeEntity), "MitarbeiterId");
            public static IFieldInfo MitarbeiterId
            {
				get { return _mitarbeiterId; }
            }

			private static IFieldInfo _gruppeId = new FieldInfo(typeof(MitgruppeEntity), "GruppeId");
            public static IFieldInfo GruppeId
            {
				get { return _gruppeId; }
            }

			private static IFieldInfo _flagStammgruppe = new FieldInfo(typeof(MitgruppeEntity), "FlagStammgruppe");
            public static IFieldInfo FlagStammgruppe
            {
				get { return _flagStammgruppe; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _mitarbeiterId, _gruppeId, _flagStammgruppe};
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
            int MitarbeiterId { get; set; }
            int GruppeId { get; set; }
            int FlagStammgruppe { get; set; }
        }
        #endregion
    }
}
