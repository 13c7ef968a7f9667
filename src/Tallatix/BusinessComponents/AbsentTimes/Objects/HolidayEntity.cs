using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class HolidayEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private HolidayEntity.IData _data;
		private IEntityContext _context;
        private HolidayEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private HolidayEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        // Explicit interface implementations to get rid of public members
        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (HolidayEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public string Name
        {
            get { return _data.Name; }
            set { _data.Name = value; }
        }

        public DateTime Datum
        {
            get { return _data.Datum; }
            set { _data.Datum = value; }
        }

        public bool IsNachmittag
        {
            get { return _data.IsNachmittag; }
            set { _data.IsNachmittag = value; }
        }

        public bool IsVormittag
        {
            get { return _data.IsVormittag; }
            set { _data.IsVormittag = value; }
        }

        public int Userdefined
        {
            get { return _data.Userdefined; }
            set { _data.Userdefined = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<HolidayEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<HolidayEntity>(_context); } }

		#endregion

        #region Default values

        private void ResetId()
        {
            Id = default(int);
        }

        private void ResetName()
        {
            Name = default(string);
        }

        private void ResetDatum()
        {
            Datum = default(DateTime);
        }

        private void ResetIsNachmittag()
        {
            IsNachmittag = default(bool);
        }

        private void ResetIsVormittag()
        {
            IsVormittag = default(bool);
        }

        private void ResetUserdefined()
        {
            Userdefined = default(int);
        }
        #endregion

        #region Field declarations

        /// <summary>
        /// Encapsulates field declarations of type <see cref="HolidayEntity" />.
        /// Can be used to explicitely specify fields in persistence operations.
        /// </summary>
        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(HolidayEntity), "Id");
            public static IFieldInfo Id
            {
				get { return _id; }
            }

			private static IFieldInfo _name = new FieldInfo(typeof(HolidayEntity), "Name");
            public static IFieldInfo Name
            {
				get { return _name; }
            }

			private static IFieldInfo _datum = new FieldInfo(typeof(HolidayEntity), "Datum");
            public static IFieldInfo Datum
            {
				get { return _datum; }
            }

			private static IFieldInfo _isNachmittag = new FieldInfo(typeof(HolidayEntity), "IsNachmittag");
            public static IFieldInfo IsNachmittag
            {
				get { return _isNachmittag; }
            }

			private static IFieldInfo _isVormittag = new FieldInfo(typeof(HolidayEntity), "IsVormittag");
            public static IFieldInfo IsVormittag
            {
				get { return _isVormittag; }
            }

			private static IFieldInfo _userdefined = new FieldInfo(typeof(HolidayEntity), "Userdefined");
            public static IFieldInfo Userdefined
            {
				get { return _userdefined; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _name, _datum, _isNachmittag, _isVormittag, _userdefined, };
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
            string Name { get; set; }
            DateTime Datum { get; set; }
            bool IsNachmittag { get; set; }
            bool IsVormittag { get; set; }
            int Userdefined { get; set; }
        }
        #endregion
    }
}
