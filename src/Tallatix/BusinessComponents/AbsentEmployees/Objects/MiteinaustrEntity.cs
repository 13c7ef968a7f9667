using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Tallatix.BusinessComponents.AbsentEmployees.Objects
{
    /// <summary>
    /// Entity of an employment period (entry and exit).
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class MiteinaustrEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private MiteinaustrEntity.IData _data;
		private IEntityContext _context;
        private MiteinaustrEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private MiteinaustrEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (MiteinaustrEntity.IData)value; } }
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

        public DateTime? Eintritt
        {
            get { return _data.Eintritt; }
            set { _data.Eintritt = value; }
        }

        public DateTime? Austritt
        {
            get { return _data.Austritt; }
            set { _data.Austritt = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<MiteinaustrEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<MiteinaustrEntity>(_context); } }

		#endregion

        #region Field declarations

        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(MiteinaustrEntity), "Id");
            public static IFieldInfo Id
            {
				get { return _id; }
            }

			private static IFieldInfo _mitarbeiterId = new FieldInfo(typeof(MiteinaustrEntity), "MitarbeiterId");
            public static IFieldInfo MitarbeiterId
            {
				get { return _mitarbeiterId; }
            }

			private static IFieldInfo _eintritt = new FieldInfo(typeof(MiteinaustrEntity), "Eintritt");
            public static IFieldInfo Eintritt
            {
				get { return _eintritt; }
            }

			private static IFieldInfo _austritt = new FieldInfo(typeof(MiteinaustrEntity), "Austritt");
            public static IFieldInfo Austritt
            {
				get { return _austritt; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _mitarbeiterId, _eintritt, _austritt};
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
            DateTime? Eintritt { get; set; }
            DateTime? Austritt { get; set; }
        }
        #endregion
    }
}
