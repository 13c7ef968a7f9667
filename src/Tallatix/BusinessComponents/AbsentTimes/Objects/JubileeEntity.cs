using System;
using System.CodeDom.Compiler;
using Valvavel.Core.Persistence;
using Valvavel.Core.Persistence.Runtime;
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class JubileeEntity: IEntity, IEntityHandleProvider, IEntityDataHandler
	{
        private JubileeEntity.IData _data;
		private IEntityContext _context;
        private JubileeEntity() : this(null){}
        private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection>();
        private JubileeEntity(IEntityContext context)
        {
			_context = context;
        }
        #region IEntity implementation

        // Explicit interface implementations to get rid of public members
        IEntityData IEntityDataHandler.Data { get { return _data; } set { _data = (JubileeEntity.IData)value; } }
        IEntityContext IEntity.Context { get { return _context; } }

        public IEntityHandle Handle { get { return _data.Handle; } }
        #endregion

        #region Properties

        public int Id
        {
            get { return _data.Id; }
            set { _data.Id = value; }
        }

        public int? MitarbeeiterId
        {
            get { return _data.MitarbeeiterId; }
            set { _data.MitarbeeiterId = value; }
        }

        public int? IDType
        {
            get { return _data.IDType; }
            set { _data.IDType = value; }
        }

        public DateTime? Day
        {
            get { return _data.Day; }
            set { _data.Day = value; }
        }

        public DateTime? ToShow
        {
            get { return _data.ToShow; }
            set { _data.ToShow = value; }
        }

        public int? IsDone
        {
            get { return _data.IsDone; }
            set { _data.IsDone = value; }
        }

        public string AngelegtVon
        {
            get { return _data.AngelegtVon; }
            set { _data.AngelegtVon = value; }
        }

        public string BearbeitetVon
        {
            get { return _data.BearbeitetVon; }
            set { _data.BearbeitetVon = value; }
        }

        public DateTime? AngelegtAm
        {
            get { return _data.AngelegtAm; }
            set { _data.AngelegtAm = value; }
        }

        public DateTime? BearbeitetAm
        {
            get { return _data.BearbeitetAm; }
            set { _data.BearbeitetAm = value; }
        }

        public int? IdUser
        {
            get { return _data.IdUser; }
            set { _data.IdUser = value; }
        }

        public DateTime? datOrigin
        {
            get { return _data.datOrigin; }
            set { _data.datOrigin = value; }
        }

        public int? IdJubileeForeignKey
        {
            get { return _data.IdJubileeForeignKey; }
            set { _data.IdJubileeForeignKey = value; }
        }

        public string szinterval
        {
            get { return _data.szinterval; }
            set { _data.szinterval = value; }
        }

        public int? showJubilee
        {
            get { return _data.showJubilee; }
            set { _data.showJubilee = value; }
        }

        public int? showBirthday
        {
            get { return _data.showBirthday; }
            set { _data.showBirthday = value; }
        }

        public int? daysBeforeJubilee
        {
            get { return _data.daysBeforeJubilee; }
            set { _data.daysBeforeJubilee = value; }
        }

        public int? daysBeforeBirthday
        {
            get { return _data.daysBeforeBirthday; }
            set { _data.daysBeforeBirthday = value; }
        }

		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache { get { return _relatedEntitiesCache; } }

        #endregion

        #region Manager

		private IEntityManager<JubileeEntity> Manager { get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<JubileeEntity>(_context); } }

		#endregion

        #region Default values

        private void ResetId()
        {
            Id = default(int);
        }

        private void ResetMitarbeeiterId()
        {
            MitarbeeiterId = default(int);
        }

        private void ResetIDType()
        {
            IDType = default(int);
        }

        private void ResetDay()
        {
            Day = default(DateTime);
        }

        private void ResetToShow()
        {
            ToShow = default(DateTime);
        }

        private void ResetIsDone()
        {
            IsDone = default(int);
        }

        private void ResetAngelegtVon()
        {
            AngelegtVon = default(string);
        }

        private void ResetBearbeitetVon()
        {
            BearbeitetVon = default(string);
        }

        private void ResetAngelegtAm()
        {
            AngelegtAm = default(DateTime);
        }

        private void ResetBearbeitetAm()
        {
            BearbeitetAm = default(DateTime);
        }

        private void ResetIdUser()
        {
            IdUser = default(int);
        }

        private void ResetdatOrigin()
        {
            datOrigin = default(DateTime);
        }

        private void ResetIdJubileeForeignKey()
        {
            IdJubileeForeignKey = default(int);
        }

        private void Resetszinterval()
        {
            szinterval = default(string);
        }

        private void ResetshowJubilee()
        {
            showJubilee = default(int);
        }

        private void ResetshowBirthday()
        {
            showBirthday = default(int);
        }

        private void ResetdaysBeforeJubilee()
        {
            daysBeforeJubilee = default(int);
        }

        private void ResetdaysBeforeBirthday()
        {
            daysBeforeBirthday = default(int);
        }
        #endregion

        #region Field declarations

        /// <summary>
        /// Encapsulates field declarations of type <see cref="JubileeEntity" />.
        /// Can be used to explicitely specify fields in persistence operations.
        /// </summary>
        public sealed class Fields
        {
            private Fields() { }

			private static IFieldInfo _id = new FieldInfo(typeof(JubileeEntity), "Id");
            public static IFieldInfo Id
            {
				get { return _id; }
            }

			private static IFieldInfo _mitarbeeiterId = new FieldInfo(typeof(JubileeEntity), "MitarbeeiterId");
            public static IFieldInfo MitarbeeiterId
            {
				get { return _mitarbeeiterId; }
            }

			private static IFieldInfo _iDType = new FieldInfo(typeof(JubileeEntity), "IDType");
            public static IFieldInfo IDType
            {
				get { return _iDType; }
            }

			private static IFieldInfo _day = new FieldInfo(typeof(JubileeEntity), "Day");
            public static IFieldInfo Day
            {
				get { return _day; }
            }

			private static IFieldInfo _toShow = new FieldInfo(typeof(JubileeEntity), "ToShow");
            public static IFieldInfo ToShow
            {
				get { return _toShow; }
            }

			private static IFieldInfo _isDone = new FieldInfo(typeof(JubileeEntity), "IsDone");
            public static IFieldInfo IsDone
            {
				get { return _isDone; }
            }

			private static IFieldInfo _angelegtVon = new FieldInfo(typeof(JubileeEntity), "AngelegtVon");
            public static IFieldInfo AngelegtVon
            {
				get { return _angelegtVon; }
            }

			private static IFieldInfo _bearbeitetVon = new FieldInfo(typeof(JubileeEntity), "BearbeitetVon");
            public static IFieldInfo BearbeitetVon
            {
				get { return _bearbeitetVon; }
            }

			private static IFieldInfo _angelegtAm = new FieldInfo(typeof(JubileeEntity), "AngelegtAm");
            public static IFieldInfo AngelegtAm
            {
				get { return _angelegtAm; }
            }

			private static IFieldInfo _bearbeitetAm = new FieldInfo(typeof(JubileeEntity), "BearbeitetAm");
            public static IFieldInfo BearbeitetAm
            {
				get { return _bearbeitetAm; }
            }

			private static IFieldInfo _idUser = new FieldInfo(typeof(JubileeEntity), "IdUser");
            public static IFieldInfo IdUser
            {
				get { return _idUser; }
            }

			private static IFieldInfo _datOrigin = new FieldInfo(typeof(JubileeEntity), "datOrigin");
            public static IFieldInfo datOrigin
            {
				get { return _datOrigin; }
            }

			private static IFieldInfo _idJubileeForeignKey = new FieldInfo(typeof(JubileeEntity), "IdJubileeForeignKey");
            public static IFieldInfo IdJubileeForeignKey
            {
				get { return _idJubileeForeignKey; }
            }

			private static IFieldInfo _szinterval = new FieldInfo(typeof(JubileeEntity), "szinterval");
            public static IFieldInfo szinterval
            {
				get { return _szinterval; }
            }

			private static IFieldInfo _showJubilee = new FieldInfo(typeof(JubileeEntity), "showJubilee");
            public static IFieldInfo showJubilee
            {
				get { return _showJubilee; }
            }

			private static IFieldInfo _showBirthday = new FieldInfo(typeof(JubileeEntity), "showBirthday");
            public static IFieldInfo showBirthday
            {
				get { return _showBirthday; }
            }

			private static IFieldInfo _daysBeforeJubilee = new FieldInfo(typeof(JubileeEntity), "daysBeforeJubilee");
            public static IFieldInfo daysBeforeJubilee
            {
				get { return _daysBeforeJubilee; }
            }

			private static IFieldInfo _daysBeforeBirthday = new FieldInfo(typeof(JubileeEntity), "daysBeforeBirthday");
            public static IFieldInfo daysBeforeBirthday
            {
				get { return _daysBeforeBirthday; }
            }

			private static IFieldInfo[] _all = new IFieldInfo[] {_id, _mitarbeeiterId, _iDType, _day, _toShow, _isDone, _angelegtVon, _bearbeitetVon, _angelegtAm, _bearbeitetAm, _idUser, _datOrigin, _idJubileeForeignKey, _szinterval, _showJubilee, _showBirthday, _daysBeforeJubilee, _daysBeforeBirthday, };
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
            int? MitarbeeiterId { get; set; }
            int? IDType { get; set; }
            DateTime? Day { get; set; }
            DateTime? ToShow { get; set; }
            int? IsDone { get; set; }
            string AngelegtVon { get; set; }
            string BearbeitetVon { get; set; }
            DateTime? AngelegtAm { get; set; }
            DateTime? BearbeitetAm { get; set; }
            int? IdUser { get; set; }
            DateTime? datOrigin { get; set; }
            int? IdJubileeForeignKey { get; set; }
            string szinterval { get; set; }
            int? showJubilee { get; set; }
            int? showBirthday { get; set; }
            int? daysBeforeJubilee { get; set; }
            int? daysBeforeBirthday { get; set; }
        }
        #endregion
    }
}
