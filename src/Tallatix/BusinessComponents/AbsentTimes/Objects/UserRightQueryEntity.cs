namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
	#pragma warning disable 618
	
	using System;
	using System.Collections.Generic;
	using Valvavel.Core.Persistence;
	using Valvavel.Core.Persistence.Runtime;
	
	/// <summary>
	/// Query Entity UserRightQueryEntity.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class UserRightQueryEntity : IQueryEntity, IQueryEntityDataHandler
	{
	    IQueryEntityData IQueryEntityDataHandler.Data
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
		
		IEntityContext IQueryEntity.Context
		{
			get
			{
				return _context;
			}
		}
		
		/// <summary>
		/// Gets the RightValue of this UserRightQueryEntity.
		/// </summary>
		public System.Int32 RightValue
		{
			get
			{
				return _data.RightValue;
			}
		}
		
		/// <summary>
		/// Gets the IsGroup of this UserRightQueryEntity.
		/// </summary>
		public System.Int32 IsGroup
		{
			get
			{
				return _data.IsGroup;
			}
		}
	
	
		/// <summary>
		/// Loads the first UserRightQueryEntity entity mathing the given criteria.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="rightId">The right id.</param>
		/// <returns>The UserRightQueryEntity entity or null.</returns>
		public static UserRightQueryEntity LoadEntityByUserIdAndRight(System.Int32 id, System.Int32 rightId)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.Id, id));
			parameters.Add(new SqlParameter(Parameters.RightId, rightId));
			return new QueryEntityAccessor<UserRightQueryEntity>().LoadEntity(parameters, Selects.ByUserIdAndRight);
		}
		
		/// <summary>
		/// Loads all UserRightQueryEntity entities mathing the given criteria.
		/// </summary>
		/// <param name="id">The id.</param>
		/// <param name="rightId">The right id.</param>
		/// <returns>The list of UserRightQueryEntity entities found.</returns>
		public static IList<UserRightQueryEntity> LoadEntitiesByUserIdAndRight(System.Int32 id, System.Int32 rightId)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.Id, id));
			parameters.Add(new SqlParameter(Parameters.RightId, rightId));
			return new QueryEntityAccessor<UserRightQueryEntity>().LoadEntities(parameters, Selects.ByUserIdAndRight);
		}

		#region Implementation
		
		private IData _data;
		private IEntityContext _context;
		
		UserRightQueryEntity() : this(null)
		{
		}
		
		UserRightQueryEntity(IEntityContext context)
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
			/// Gets the info for the RightValue Field.
			/// </summary>
			public static IFieldInfo RightValue
			{
				get
				{	
					return _rightValue;
				}
			}
			
			/// <summary>
			/// Gets the info for the IsGroup Field.
			/// </summary>
			public static IFieldInfo IsGroup
			{
				get
				{	
					return _isGroup;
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
	
		    static IFieldInfo _rightValue = new FieldInfo(typeof(UserRightQueryEntity), "RightValue");
			static IFieldInfo _isGroup = new FieldInfo(typeof(UserRightQueryEntity), "IsGroup");
			static IFieldInfo[] _all = { _rightValue, _isGroup };
		}
	
		/// <summary>
		/// Contains static information about Parameters.
		/// </summary>
		public sealed class Parameters
		{
			private Parameters() { }
			
			/// <summary>
			/// Gets the info for the Id Parameter.
			/// </summary>
			public static IParameterInfo Id
			{
				get
				{	
					return _id;
				}
			}
			
			/// <summary>
			/// Gets the info for the RightId Parameter.
			/// </summary>
			public static IParameterInfo RightId
			{
				get
				{	
					return _rightId;
				}
			}
				
			static IParameterInfo _id = new ParameterInfo("Id");
			static IParameterInfo _rightId = new ParameterInfo("RightId");
		}
		
		/// <summary>
		/// Contains static information about Selects.
		/// </summary>
		public sealed class Selects
		{
			private Selects() { }
			
			/// <summary>
			/// Gets the info for the ByUserIdAndRight Select.
			/// </summary>
			public static ISelectInfo ByUserIdAndRight
			{
				get
				{	
					return _byUserIdAndRight;
				}
			}
				
			static ISelectInfo _byUserIdAndRight = new SelectInfo("ByUserIdAndRight");
		}
		
		/// <summary>
		/// Defines the actual data store for the UserRightQueryEntity entity.
		/// </summary>
		public interface IData : IQueryEntityData
		{
			#region Properties
			
			/// <summary>
			/// Gets the RightValue of this UserRightQueryEntity.
			/// </summary>
			System.Int32 RightValue
			{
				get;
			}
						
			/// <summary>
			/// Gets the IsGroup of this UserRightQueryEntity.
			/// </summary>
			System.Int32 IsGroup
			{
				get;
			}

			#endregion
				            
	    }
		#endregion
	}
	
	#pragma warning restore 618
}
