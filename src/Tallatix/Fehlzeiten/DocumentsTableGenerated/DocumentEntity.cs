namespace Tallatix.Fehlzeiten.DocumentsTableGenerated
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime;
    using Valvavel.Core.Persistence;
    using Valvavel.Core.Persistence.Runtime;
    // BC core
    using Tallatix.BusinessComponents.Core.Objects;


	[System.CodeDom.Compiler.GeneratedCodeAttribute( "Tallatix EntityDesigner", "3.0" )]
    public sealed class DocumentEntity : IEntity, IEntityHandleProvider, IEntityDataHandler
    {
        #region constructors
        private DocumentEntity() : this( null )
        {
        }

		private System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

    	private DocumentEntity( IEntityContext context )
        {
            _context = context;
        }
        #endregion


        #region Management of entity instance's component 'Data'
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

        private IData _data;
        #endregion


        #region Management of entity instance's component 'Context'
        IEntityContext IEntity.Context
        {
            get
            {
                return _context;
            }
        }

        private IEntityContext _context;
        #endregion


        #region properties of entity instance's component 'Data'
        public IEntityHandle Handle
        {
            get
            {
                return ((IEntityHandleProvider)_data).Handle;
            }
        }

        public int DocumentId
        {
            get
            {
                return _data.DocumentId;
            }
            
            set
            {
                _data.DocumentId = value;
            }
        }

        public int? MitarbeiterId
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

        public String Kennung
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

        public String PermanentId
        {
            get
            {
                return _data.PermanentId;
            }
            
            set
            {
                _data.PermanentId = value;
            }
        }

        public String FileName
        {
            get
            {
                return _data.FileName;
            }
            
            set
            {
                _data.FileName = value;
            }
        }

        public String FilePath
        {
            get
            {
                return _data.FilePath;
            }
            
            set
            {
                _data.FilePath = value;
            }
        }

        public DateTime? DaCreated
        {
            get
            {
                return _data.DaCreated;
            }
            
            set
            {
                _data.DaCreated = value;
            }
        }

        public String CreatedBy
        {
            get
            {
                return _data.CreatedBy;
            }
            
            set
            {
                _data.CreatedBy = value;
            }
        }

        public DateTime? DatChcnged
        {
            get
            {
                return _data.DatChcnged;
            }
            
            set
            {
                _data.DatChcnged = value;
            }
        }

        public String Changedby
        {
            get
            {
                return _data.Changedby;
            }
            
            set
            {
                _data.Changedby = value;
            }
        }

        #endregion


        #region properties of entity instance's component 'RelatedEntitiesCache'
		System.Collections.Generic.Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache
        {
            get
            {
                return _relatedEntitiesCache;
            }
        }
        #endregion


        #region persistence services
        private IEntityManager<DocumentEntity> Manager
        {
            get
            {
                return PersistenceKernel.Instance.GetService<IEntityManagerFactory>()
                    .GetManager<DocumentEntity>( _context );
            }
        }
        #endregion


		#region reset methods
        private void ResetDocumentId()
        {
            DocumentId = (int) 0;
        }

        private void ResetMitarbeiterId()
        {
            MitarbeiterId = (int?) 0;
        }

        private void ResetKennung()
        {
            Kennung = (String) null;
        }

        private void ResetPermanentId()
        {
            PermanentId = (String) null;
        }

        private void ResetFileName()
        {
            FileName = (String) null;
        }

        private void ResetFilePath()
        {
            FilePath = (String) null;
        }

        private void ResetDaCreated()
        {
            DaCreated = (DateTime?) ((DateTime) (new System.DateTime()));
        }

        private void ResetCreatedBy()
        {
            CreatedBy = (String) null;
        }

        private void ResetDatChcnged()
        {
            DatChcnged = (DateTime?) ((DateTime) (new System.DateTime()));
        }

        private void ResetChangedby()
        {
            Changedby = (String) null;
        }

		#endregion


        #region metadata access


        public sealed class Fields
        {
            private Fields()
            {
            }


            private static IFieldInfo _documentId =
				new FieldInfo(typeof(DocumentEntity), "DocumentId" );


            public static IFieldInfo DocumentId
            {
                get
                {
                    return _documentId;
                }
            }

            private static IFieldInfo _mitarbeiterId =
				new FieldInfo(typeof(DocumentEntity), "MitarbeiterId" );


            public static IFieldInfo MitarbeiterId
            {
                get
                {
                    return _mitarbeiterId;
                }
            }

            private static IFieldInfo _kennung =
				new FieldInfo(typeof(DocumentEntity), "Kennung" );


            public static IFieldInfo Kennung
            {
                get
                {
                    return _kennung;
                }
            }

            private static IFieldInfo _permanentId =
				new FieldInfo(typeof(DocumentEntity), "PermanentId" );


            public static IFieldInfo PermanentId
            {
                get
                {
                    return _permanentId;
                }
            }

            private static IFieldInfo _fileName =
				new FieldInfo(typeof(DocumentEntity), "FileName" );


            public static IFieldInfo FileName
            {
                get
                {
                    return _fileName;
                }
            }

            private static IFieldInfo _filePath =
				new FieldInfo(typeof(DocumentEntity), "FilePath" );


            public static IFieldInfo FilePath
            {
                get
                {
                    return _filePath;
                }
            }

            private static IFieldInfo _daCreated =
				new FieldInfo(typeof(DocumentEntity), "DaCreated" );


            public static IFieldInfo DaCreated
            {
                get
                {
                    return _daCreated;
                }
            }

            private static IFieldInfo _createdBy =
				new FieldInfo(typeof(DocumentEntity), "CreatedBy" );


            public static IFieldInfo CreatedBy
            {
                get
                {
                    return _createdBy;
                }
            }

            private static IFieldInfo _datChcnged =
				new FieldInfo(typeof(DocumentEntity), "DatChcnged" );


            public static IFieldInfo DatChcnged
            {
                get
                {
                    return _datChcnged;
                }
            }

            private static IFieldInfo _changedby =
				new FieldInfo(typeof(DocumentEntity), "Changedby" );


            public static IFieldInfo Changedby
            {
                get
                {
                    return _changedby;
                }
            }

            private static IFieldInfo[] _all =
                new IFieldInfo[]
                {  _documentId,  _mitarbeiterId,  _kennung,  _permanentId,  _fileName,  _filePath,  _daCreated,  _createdBy,  _datChcnged,  _changedby };


            public static System.Collections.Generic.IEnumerable<IFieldInfo> All
            {
                get
                {
                    return _all;
                }
            }
        }


        public sealed class Relations
        {
            private Relations()
            {
            }


			private static IRelationInfo[] _all =
                new IRelationInfo[]
                { };


            public static System.Collections.Generic.IEnumerable<IRelationInfo> All
            {
                get
                {
                    return _all;
                }
            }
        }
        #endregion


        public interface IData : IEntityData, IEntityHandleProvider, IModifiedFlagProvider
        {
    	    int DocumentId
        	{
            	get;
            
            	set;
        	}

    	    int? MitarbeiterId
        	{
            	get;
            
            	set;
        	}

    	    String Kennung
        	{
            	get;
            
            	set;
        	}

    	    String PermanentId
        	{
            	get;
            
            	set;
        	}

    	    String FileName
        	{
            	get;
            
            	set;
        	}

    	    String FilePath
        	{
            	get;
            
            	set;
        	}

    	    DateTime? DaCreated
        	{
            	get;
            
            	set;
        	}

    	    String CreatedBy
        	{
            	get;
            
            	set;
        	}

    	    DateTime? DatChcnged
        	{
            	get;
            
            	set;
        	}

    	    String Changedby
        	{
            	get;
            
            	set;
        	}

			
        }
    }


		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    	public class Document : EditableObjectBase, IDocument, IEditableBusinessObject
    	{
    		private readonly DocumentEntity _entity;


    		public Document( ISessionInstance sessionInstance, Persister persister )
    			: base( sessionInstance, persister )
    		{
    			if ( sessionInstance == null )
    			{
    				throw new System.ArgumentNullException( "sessionInstance" );
    			}

    			if ( persister == null )
    			{
    				throw new System.ArgumentNullException( "persister" );
    			}

    			_entity = ( DocumentEntity ) persister.Entity;
    		}


            public int DocumentId
            {
                get
                {
                    return GetPropertyEx<int>( _entity, "DocumentId" );
                }

                set
                {
                    SetPropertyEx<int>( _entity, "DocumentId", value );
                }
            }

            public int? MitarbeiterId
            {
                get
                {
                    return GetPropertyEx<int?>( _entity, "MitarbeiterId" );
                }

                set
                {
                    SetPropertyEx<int?>( _entity, "MitarbeiterId", value );
                }
            }

            public string Kennung
            {
                get
                {
                    return GetPropertyEx<string>( _entity, "Kennung" );
                }

                set
                {
                    SetPropertyEx<string>( _entity, "Kennung", value );
                }
            }

            public string PermanentId
            {
                get
                {
                    return GetPropertyEx<string>( _entity, "PermanentId" );
                }

                set
                {
                    SetPropertyEx<string>( _entity, "PermanentId", value );
                }
            }

            public string FileName
            {
                get
                {
                    return GetPropertyEx<string>( _entity, "FileName" );
                }

                set
                {
                    SetPropertyEx<string>( _entity, "FileName", value );
                }
            }

            public string FilePath
            {
                get
                {
                    return GetPropertyEx<string>( _entity, "FilePath" );
                }

                set
                {
                    SetPropertyEx<string>( _entity, "FilePath", value );
                }
            }

            public DateTime? DaCreated
            {
                get
                {
                    return GetPropertyEx<DateTime?>( _entity, "DaCreated" );
                }

                set
                {
                    SetPropertyEx<DateTime?>( _entity, "DaCreated", value );
                }
            }

            public string CreatedBy
            {
                get
                {
                    return GetPropertyEx<string>( _entity, "CreatedBy" );
                }

                set
                {
                    SetPropertyEx<string>( _entity, "CreatedBy", value );
                }
            }

            public DateTime? DatChcnged
            {
                get
                {
                    return GetPropertyEx<DateTime?>( _entity, "DatChcnged" );
                }

                set
                {
                    SetPropertyEx<DateTime?>( _entity, "DatChcnged", value );
                }
            }

            public string Changedby
            {
                get
                {
                    return GetPropertyEx<string>( _entity, "Changedby" );
                }

                set
                {
                    SetPropertyEx<string>( _entity, "Changedby", value );
                }
            }

			
    	}


		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    	public class DocumentCollection : BusinessBaseCollection<DocumentCollection, IDocument>, IDocumentCollection
    	{
    		private readonly UkdocumentEntityManagerBase _manager;


    		public DocumentCollection( UkdocumentEntityManagerBase manager )
    		{
    			if ( manager == null )
    			{
    				throw new System.ArgumentNullException( "manager" );
    			}

    			_manager = manager;

    			RaiseListChangedEvents = false;

    			AllowEdit = true;
    			AllowNew = true;
    			AllowRemove = true;

    			RaiseListChangedEvents = true;
    		}

			[System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0" )]
			protected override void OnAddingNew( System.ComponentModel.AddingNewEventArgs e )
    		{
    			e.NewObject = _manager.CreateDocument();
    		}

    		IDocument IBusinessBindingList<IDocument>.AddNew()
    		{
    			return AddNew();
    		}

    		bool IBusinessBindingList<IDocument>.AllowSort
    		{
				get
				{
					return base.AllowSort;
				}

				set
				{
					base.AllowSort = value;
				}
    		}

    		void IBusinessBindingList<IDocument>.Sort( string propertyName, System.ComponentModel.ListSortDirection direction )
    		{
    			base.Sort( propertyName, direction );
    		}
    	}
	}
