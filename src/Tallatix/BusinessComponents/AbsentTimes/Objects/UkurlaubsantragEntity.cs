namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
	#pragma warning disable 618
	
	using System;
	using System.Collections.Generic;
	using Valvavel.Core.Persistence;
	using Valvavel.Core.Persistence.Runtime;
	
	/// <summary>
	/// Entity UkurlaubsantragEntity.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class UkurlaubsantragEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
	{
	    IEntityData IEntityDataHandler.Data
	    {
			get
			{
				return _data;
			}
			
			set
			{
				_data = (IData)value;
			}
	    }
		
		IEntityContext IEntity.Context
		{
			get
			{
				return _context;
			}
		}
		
		/// <summary>
		/// The dynamic entity handle to identify this instance and manage concurrency.
		/// </summary>
		public IEntityHandle Handle
		{
			get
			{
				return _data.Handle;
			}
		}
		
		/// <summary>
		/// Gets or sets the UrlaubsantragId of this UkurlaubsantragEntity.
		/// </summary>
		public System.Int32 UrlaubsantragId
		{
			get
			{
				return _data.UrlaubsantragId;
			}
			
			set
			{
				_data.UrlaubsantragId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the MitarbeiterId of this UkurlaubsantragEntity.
		/// </summary>
		public System.Int32 MitarbeiterId
		{
			get
			{
				return _data.MitarbeiterId;
			}
			
			set
			{
				_data.MitarbeiterId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the FehlzeitartId of this UkurlaubsantragEntity.
		/// </summary>
		public System.Int32 FehlzeitartId
		{
			get
			{
				return _data.FehlzeitartId;
			}
			
			set
			{
				_data.FehlzeitartId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the FehlzeitId of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.Int32> FehlzeitId
		{
			get
			{
				return _data.FehlzeitId;
			}
			
			set
			{
				_data.FehlzeitId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the TextId of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.Int32> TextId
		{
			get
			{
				return _data.TextId;
			}
			
			set
			{
				_data.TextId = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Von of this UkurlaubsantragEntity.
		/// </summary>
		public System.DateTime Von
		{
			get
			{
				return _data.Von;
			}
			
			set
			{
				_data.Von = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Bis of this UkurlaubsantragEntity.
		/// </summary>
		public System.DateTime Bis
		{
			get
			{
				return _data.Bis;
			}
			
			set
			{
				_data.Bis = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Kennung of this UkurlaubsantragEntity.
		/// </summary>
		public System.String Kennung
		{
			get
			{
				return _data.Kennung;
			}
			
			set
			{
				_data.Kennung = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Status of this UkurlaubsantragEntity.
		/// </summary>
		public System.String Status
		{
			get
			{
				return _data.Status;
			}
			
			set
			{
				_data.Status = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Flags of this UkurlaubsantragEntity.
		/// </summary>
		public System.String Flags
		{
			get
			{
				return _data.Flags;
			}
			
			set
			{
				_data.Flags = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the PersNr of this UkurlaubsantragEntity.
		/// </summary>
		public System.String PersNr
		{
			get
			{
				return _data.PersNr;
			}
			
			set
			{
				_data.PersNr = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the AngelegtAm of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.DateTime> AngelegtAm
		{
			get
			{
				return _data.AngelegtAm;
			}
			
			set
			{
				_data.AngelegtAm = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the AngelegtVon of this UkurlaubsantragEntity.
		/// </summary>
		public System.String AngelegtVon
		{
			get
			{
				return _data.AngelegtVon;
			}
			
			set
			{
				_data.AngelegtVon = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the BearbeitetAm of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.DateTime> BearbeitetAm
		{
			get
			{
				return _data.BearbeitetAm;
			}
			
			set
			{
				_data.BearbeitetAm = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the BearbeitetVon of this UkurlaubsantragEntity.
		/// </summary>
		public System.String BearbeitetVon
		{
			get
			{
				return _data.BearbeitetVon;
			}
			
			set
			{
				_data.BearbeitetVon = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Permanentid of this UkurlaubsantragEntity.
		/// </summary>
		public System.String Permanentid
		{
			get
			{
				return _data.Permanentid;
			}
			
			set
			{
				_data.Permanentid = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Onlinestatus of this UkurlaubsantragEntity.
		/// </summary>
		public System.String Onlinestatus
		{
			get
			{
				return _data.Onlinestatus;
			}
			
			set
			{
				_data.Onlinestatus = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the lStatus of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.Int32> lStatus
		{
			get
			{
				return _data.lStatus;
			}
			
			set
			{
				_data.lStatus = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Notified of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.Int32> Notified
		{
			get
			{
				return _data.Notified;
			}
			
			set
			{
				_data.Notified = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Vorgesetzter of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.Int32> Vorgesetzter
		{
			get
			{
				return _data.Vorgesetzter;
			}
			
			set
			{
				_data.Vorgesetzter = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the Typ of this UkurlaubsantragEntity.
		/// </summary>
		public System.Nullable<System.Int32> Typ
		{
			get
			{
				return _data.Typ;
			}
			
			set
			{
				_data.Typ = value;
			}
		}
			#region Implementation
		
		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
		{
			get
			{
				return _relatedEntitiesCache;
			}
		}
	
		IEntityManager<UkurlaubsantragEntity> Manager
		{
			get
			{
	            return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<UkurlaubsantragEntity>(_context);
			}
		}
		
		void ResetUrlaubsantragId() { UrlaubsantragId = default(System.Int32); }

		void ResetMitarbeiterId() { MitarbeiterId = default(System.Int32); }

		void ResetFehlzeitartId() { FehlzeitartId = default(System.Int32); }

		void ResetFehlzeitId() { FehlzeitId = default(System.Int32); }

		void ResetTextId() { TextId = default(System.Int32); }

		void ResetVon() { Von = default(System.DateTime); }

		void ResetBis() { Bis = default(System.DateTime); }

		void ResetKennung() { Kennung = default(System.String); }

		void ResetStatus() { Status = default(System.String); }

		void ResetFlags() { Flags = default(System.String); }

		void ResetPersNr() { PersNr = default(System.String); }

		void ResetAngelegtAm() { AngelegtAm = default(System.DateTime); }

		void ResetAngelegtVon() { AngelegtVon = default(System.String); }

		void ResetBearbeitetAm() { BearbeitetAm = default(System.DateTime); }

		void ResetBearbeitetVon() { BearbeitetVon = default(System.String); }

		void ResetPermanentid() { Permanentid = default(System.String); }

		void ResetOnlinestatus() { Onlinestatus = default(System.String); }

		void ResetlStatus() { lStatus = default(System.Int32); }

		void ResetNotified() { Notified = default(System.Int32); }

		void ResetVorgesetzter() { Vorgesetzter = default(System.Int32); }

		void ResetTyp() { Typ = default(System.Int32); }

		private IData _data;
		private IEntityContext _context;
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();
		
		UkurlaubsantragEntity() : this(null)
		{
		}
		
		UkurlaubsantragEntity(IEntityContext context)
		{
			_context = context;
		}
		
		/// <summary>
		/// Contains static information about Fields.
		/// </summary>
		public sealed class Fields
		{
			private Fields() { }
			
			/// <summary>
			/// Gets the info for the UrlaubsantragId Field.
			/// </summary>
			public static IFieldInfo UrlaubsantragId
			{
				get
				{	
					return _urlaubsantragId;
				}
			}
			
			/// <summary>
			/// Gets the info for the MitarbeiterId Field.
			/// </summary>
			public static IFieldInfo MitarbeiterId
			{
				get
				{	
					return _mitarbeiterId;
				}
			}
			
			/// <summary>
			/// Gets the info for the FehlzeitartId Field.
			/// </summary>
			public static IFieldInfo FehlzeitartId
			{
				get
				{	
					return _fehlzeitartId;
				}
			}
			
			/// <summary>
			/// Gets the info for the FehlzeitId Field.
			/// </summary>
			public static IFieldInfo FehlzeitId
			{
				get
				{	
					return _fehlzeitId;
				}
			}
			
			/// <summary>
			/// Gets the info for the TextId Field.
			/// </summary>
			public static IFieldInfo TextId
			{
				get
				{	
					return _textId;
				}
			}
			
			/// <summary>
			/// Gets the info for the Von Field.
			/// </summary>
			public static IFieldInfo Von
			{
				get
				{	
					return _von;
				}
			}
			
			/// <summary>
			/// Gets the info for the Bis Field.
			/// </summary>
			public static IFieldInfo Bis
			{
				get
				{	
					return _bis;
				}
			}
			
			/// <summary>
			/// Gets the info for the Kennung Field.
			/// </summary>
			public static IFieldInfo Kennung
			{
				get
				{	
					return _kennung;
				}
			}
			
			/// <summary>
			/// Gets the info for the Status Field.
			/// </summary>
			public static IFieldInfo Status
			{
				get
				{	
					return _status;
				}
			}
			
			/// <summary>
			/// Gets the info for the Flags Field.
			/// </summary>
			public static IFieldInfo Flags
			{
				get
				{	
					return _flags;
				}
			}
			
			/// <summary>
			/// Gets the info for the PersNr Field.
			/// </summary>
			public static IFieldInfo PersNr
			{
				get
				{	
					return _persNr;
				}
			}
			
			/// <summary>
			/// Gets the info for the AngelegtAm Field.
			/// </summary>
			public static IFieldInfo AngelegtAm
			{
				get
				{	
					return _angelegtAm;
				}
			}
			
			/// <summary>
			/// Gets the info for the AngelegtVon Field.
			/// </summary>
			public static IFieldInfo AngelegtVon
			{
				get
				{	
					return _angelegtVon;
				}
			}
			
			/// <summary>
			/// Gets the info for the BearbeitetAm Field.
			/// </summary>
			public static IFieldInfo BearbeitetAm
			{
				get
				{	
					return _bearbeitetAm;
				}
			}
			
			/// <summary>
			/// Gets the info for the BearbeitetVon Field.
			/// </summary>
			public static IFieldInfo BearbeitetVon
			{
				get
				{	
					return _bearbeitetVon;
				}
			}
			
			/// <summary>
			/// Gets the info for the Permanentid Field.
			/// </summary>
			public static IFieldInfo Permanentid
			{
				get
				{	
					return _permanentid;
				}
			}
			
			/// <summary>
			/// Gets the info for the Onlinestatus Field.
			/// </summary>
			public static IFieldInfo Onlinestatus
			{
				get
				{	
					return _onlinestatus;
				}
			}
			
			/// <summary>
			/// Gets the info for the lStatus Field.
			/// </summary>
			public static IFieldInfo lStatus
			{
				get
				{	
					return _lStatus;
				}
			}
			
			/// <summary>
			/// Gets the info for the Notified Field.
			/// </summary>
			public static IFieldInfo Notified
			{
				get
				{	
					return _notified;
				}
			}
			
			/// <summary>
			/// Gets the info for the Vorgesetzter Field.
			/// </summary>
			public static IFieldInfo Vorgesetzter
			{
				get
				{	
					return _vorgesetzter;
				}
			}
			
			/// <summary>
			/// Gets the info for the Typ Field.
			/// </summary>
			public static IFieldInfo Typ
			{
				get
				{	
					return _typ;
				}
			}
				
			/// <summary>
			/// Gets a list of all Fields.
			/// </summary>
			public static IEnumerable<IFieldInfo> All
			{
				get
				{
					return _all;
				}
			}
	
		    static IFieldInfo _urlaubsantragId = new FieldInfo(typeof(UkurlaubsantragEntity), "UrlaubsantragId");
			static IFieldInfo _mitarbeiterId = new FieldInfo(typeof(UkurlaubsantragEntity), "MitarbeiterId");
			static IFieldInfo _fehlzeitartId = new FieldInfo(typeof(UkurlaubsantragEntity), "FehlzeitartId");
			static IFieldInfo _fehlzeitId = new FieldInfo(typeof(UkurlaubsantragEntity), "FehlzeitId");
			static IFieldInfo _textId = new FieldInfo(typeof(UkurlaubsantragEntity), "TextId");
			static IFieldInfo _von = new FieldInfo(typeof(UkurlaubsantragEntity), "Von");
			static IFieldInfo _bis = new FieldInfo(typeof(UkurlaubsantragEntity), "Bis");
			static IFieldInfo _kennung = new FieldInfo(typeof(UkurlaubsantragEntity), "Kennung");
			static IFieldInfo _status = new FieldInfo(typeof(UkurlaubsantragEntity), "Status");
			static IFieldInfo _flags = new FieldInfo(typeof(UkurlaubsantragEntity), "Flags");
			static IFieldInfo _persNr = new FieldInfo(typeof(UkurlaubsantragEntity), "PersNr");
			static IFieldInfo _angelegtAm = new FieldInfo(typeof(UkurlaubsantragEntity), "AngelegtAm");
			static IFieldInfo _angelegtVon = new FieldInfo(typeof(UkurlaubsantragEntity), "AngelegtVon");
			static IFieldInfo _bearbeitetAm = new FieldInfo(typeof(UkurlaubsantragEntity), "BearbeitetAm");
			static IFieldInfo _bearbeitetVon = new FieldInfo(typeof(UkurlaubsantragEntity), "BearbeitetVon");
			static IFieldInfo _permanentid = new FieldInfo(typeof(UkurlaubsantragEntity), "Permanentid");
			static IFieldInfo _onlinestatus = new FieldInfo(typeof(UkurlaubsantragEntity), "Onlinestatus");
			static IFieldInfo _lStatus = new FieldInfo(typeof(UkurlaubsantragEntity), "lStatus");
			static IFieldInfo _notified = new FieldInfo(typeof(UkurlaubsantragEntity), "Notified");
			static IFieldInfo _vorgesetzter = new FieldInfo(typeof(UkurlaubsantragEntity), "Vorgesetzter");
			static IFieldInfo _typ = new FieldInfo(typeof(UkurlaubsantragEntity), "Typ");
			static IFieldInfo[] _all = { _urlaubsantragId, _mitarbeiterId, _fehlzeitartId, _fehlzeitId, _textId, _von, _bis, _kennung, _status, _flags, _persNr, _angelegtAm, _angelegtVon, _bearbeitetAm, _bearbeitetVon, _permanentid, _onlinestatus, _lStatus, _notified, _vorgesetzter, _typ };
		}
		
		/// <summary>
		/// Contains static information about Relations.
		/// </summary>
		public sealed class Relations
		{
			private Relations() { }
			
						
			/// <summary>
			/// Gets a list of all Relations.
			/// </summary>
			public static IEnumerable<IRelationInfo> All
			{
				get
				{
					return _all;
				}
			}
	
			static IRelationInfo[] _all = {  };
		}
		
		/// <summary>
		/// Defines the actual data store for the UkurlaubsantragEntity entity.
		/// </summary>
		public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
		{
			#region Properties
			
			/// <summary>
			/// Gets or sets the UrlaubsantragId of this UkurlaubsantragEntity.
			/// </summary>
			System.Int32 UrlaubsantragId
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the MitarbeiterId of this UkurlaubsantragEntity.
			/// </summary>
			System.Int32 MitarbeiterId
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the FehlzeitartId of this UkurlaubsantragEntity.
			/// </summary>
			System.Int32 FehlzeitartId
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the FehlzeitId of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.Int32> FehlzeitId
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the TextId of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.Int32> TextId
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Von of this UkurlaubsantragEntity.
			/// </summary>
			System.DateTime Von
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Bis of this UkurlaubsantragEntity.
			/// </summary>
			System.DateTime Bis
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Kennung of this UkurlaubsantragEntity.
			/// </summary>
			System.String Kennung
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Status of this UkurlaubsantragEntity.
			/// </summary>
			System.String Status
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Flags of this UkurlaubsantragEntity.
			/// </summary>
			System.String Flags
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the PersNr of this UkurlaubsantragEntity.
			/// </summary>
			System.String PersNr
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the AngelegtAm of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.DateTime> AngelegtAm
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the AngelegtVon of this UkurlaubsantragEntity.
			/// </summary>
			System.String AngelegtVon
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the BearbeitetAm of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.DateTime> BearbeitetAm
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the BearbeitetVon of this UkurlaubsantragEntity.
			/// </summary>
			System.String BearbeitetVon
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Permanentid of this UkurlaubsantragEntity.
			/// </summary>
			System.String Permanentid
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Onlinestatus of this UkurlaubsantragEntity.
			/// </summary>
			System.String Onlinestatus
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the lStatus of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.Int32> lStatus
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Notified of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.Int32> Notified
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Vorgesetzter of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.Int32> Vorgesetzter
			{
				get;
				set;
			}
						
			/// <summary>
			/// Gets or sets the Typ of this UkurlaubsantragEntity.
			/// </summary>
			System.Nullable<System.Int32> Typ
			{
				get;
				set;
			}

			#endregion
				            
	    }
		#endregion
	}
	
	#pragma warning restore 618
}
