using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Valvavel.Core.Persistence;
using Tallatix.BusinessComponents.Core.Objects;
using Valvavel.Core.Persistence.Runtime;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects {
	/// <summary>
	/// Entity for the (Organisational Structure) group properties
	/// </summary>
	[GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class GroupPropertiesEntity : IEntity, IEntityHandleProvider, IEntityDataHandler {
		private GroupPropertiesEntity() : this(null) {}

		private GroupPropertiesEntity(IEntityContext context) {
			_context = context;
		}

		#region Fields

		/// <summary>
		/// Field infos for <see cref="GroupPropertiesEntity"/>.
		/// </summary>
		public sealed class Fields {
			private Fields() {}

			/// <summary>
			/// Field info for <see cref="GroupPropertiesEntity.Id"/>.
			/// </summary>
			public static IFieldInfo Id {
				get { return _id; }
			}

			private static IFieldInfo _id = new FieldInfo(typeof(GroupPropertiesEntity), "Id");

			/// <summary>
			/// Field info for <see cref="GroupPropertiesEntity.MinimumPresence"/>.
			/// </summary>
			public static IFieldInfo MinimumPresence {
				get { return _minimumPresence; }
			}

			private static IFieldInfo _minimumPresence = new FieldInfo(typeof(GroupPropertiesEntity), "MinimumPresence");

			/// <summary>
			/// Field info for <see cref="GroupPropertiesEntity.GroupId"/>.
			/// </summary>
			public static IFieldInfo GroupId {
				get { return _groupId; }
			}

			private static IFieldInfo _groupId = new FieldInfo(typeof(GroupPropertiesEntity), "GroupId");

			/// <summary>
			/// Expands into all field infos for <see cref="GroupPropertiesEntity"/>.
			/// </summary>
			public static IEnumerable<IFieldInfo> All {
				get { return _all; }
			}

			private static IFieldInfo [] _all = new IFieldInfo[] {
				_id,
				_minimumPresence,
				_groupId
			};
		}
		#endregion

		#region Relations

		/// <summary>
		/// Relation infos for <see cref="GroupPropertiesEntity"/>.
		/// </summary>
		public sealed class Relations {
			private Relations() {}

			/// <summary>
			/// Expands into all relation infos for <see cref="GroupPropertiesEntity"/>.
			/// </summary>
			public static IEnumerable<IRelationInfo> All {
				get { return _all; }
			}

			private static IRelationInfo [] _all = new IRelationInfo[0];
		}
		#endregion

		#region IEntity Members

		IEntityContext IEntity.Context {
			get { return _context; }
		}

		Dictionary<IRelationInfo, IRelatedEntityCollection> IEntity.RelatedEntitiesCache {
			get { return _relatedEntitiesCache; }
		}

		#endregion

		#region IEntityHandleProvider Members

		/// <summary>
		/// Handle of the entity.
		/// </summary>
		public IEntityHandle Handle {
			get { return ((IEntityHandleProvider)_data).Handle; }
		}

		#endregion

		#region IEntityDataHandler Members

		IEntityData IEntityDataHandler.Data {
			get { return _data; }
			set { _data = (IData)value; }
		}

		#endregion

		private IData _data;
		private IEntityContext _context;
		private Dictionary<IRelationInfo, IRelatedEntityCollection> _relatedEntitiesCache = new Dictionary<IRelationInfo, IRelatedEntityCollection>();

		#region Properties

		/// <summary>
		/// Property for Id.
		/// </summary>
		public int Id {
			
			get { return _data.Id; }
			set { 
				
				_data.Id = value;
			
			}
		}
		private void ResetId() {
			Id = 0;
		}

		/// <summary>
		/// Property for MinimumPresence.
		/// </summary>
		public int MinimumPresence {
			
			get { return _data.MinimumPresence; }
			set { 
				
				_data.MinimumPresence = value;
			
			}
		}
		private void ResetMinimumPresence() {
			MinimumPresence = 0;
		}

		/// <summary>
		/// Property for GroupId.
		/// </summary>
		public int GroupId {
			
			get { return _data.GroupId; }
			set { 
				
				_data.GroupId = value;
			
			}
		}
		private void ResetGroupId() {
			GroupId = 0;
		}
		#endregion

		/// <summary>
		/// Typed interface IDataMembers for _GroupPropertiesEntity
		/// </summary>
		public interface IData: IEntityData, IEntityHandleProvider, IModifiedFlagProvider {
			int Id { get; set; }
			int MinimumPresence { get; set; }
			int GroupId { get; set; }
		}
		#region EntityManager

		private IEntityManager<GroupPropertiesEntity> Manager {
			get { return PersistenceKernel.Instance.GetService<IEntityManagerFactory>().GetManager<GroupPropertiesEntity>(_context); }
		}

		#endregion
	}
}
