namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
	#pragma warning disable 618
	
	using System;
	using System.Collections.Generic;
	using Valvavel.Core.Persistence;
	using Valvavel.Core.Persistence.Runtime;
	
	/// <summary>
	/// Query Entity UserPasswordQueryEntity.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class UserPasswordQueryEntity : IQueryEntity, IQueryEntityDataHandler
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
		/// Gets the Password of this UserPasswordQueryEntity.
		/// </summary>
		public System.String Password
		{
			get
			{
				return _data.Password;
			}
		}
		
		/// <summary>
		/// Gets the USER_NAME of this UserPasswordQueryEntity.
		/// </summary>
		public System.String USER_NAME
		{
			get
			{
				return _data.USER_NAME;
			}
		}
		
		/// <summary>
		/// Gets the Userid of this UserPasswordQueryEntity.
		/// </summary>
		public System.Int32 Userid
		{
			get
			{
				return _data.Userid;
			}
		}
	
	
		/// <summary>
		/// Loads the first UserPasswordQueryEntity entity mathing the given criteria.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <returns>The UserPasswordQueryEntity entity or null.</returns>
		public static UserPasswordQueryEntity LoadEntityByUserId(System.Int32 userId)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			return new QueryEntityAccessor<UserPasswordQueryEntity>().LoadEntity(parameters, Selects.ByUserId);
		}
		
		/// <summary>
		/// Loads all UserPasswordQueryEntity entities mathing the given criteria.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <returns>The list of UserPasswordQueryEntity entities found.</returns>
		public static IList<UserPasswordQueryEntity> LoadEntitiesByUserId(System.Int32 userId)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.UserId, userId));
			return new QueryEntityAccessor<UserPasswordQueryEntity>().LoadEntities(parameters, Selects.ByUserId);
		}
	
	
		/// <summary>
		/// Loads the first UserPasswordQueryEntity entity mathing the given criteria.
		/// </summary>
		/// <param name="username">The username.</param>
		/// <returns>The UserPasswordQueryEntity entity or null.</returns>
		public static UserPasswordQueryEntity LoadEntityByUsername(System.String username)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.Username, username));
			return new QueryEntityAccessor<UserPasswordQueryEntity>().LoadEntity(parameters, Selects.ByUsername);
		}
		
		/// <summary>
		/// Loads all UserPasswordQueryEntity entities mathing the given criteria.
		/// </summary>
		/// <param name="username">The username.</param>
		/// <returns>The list of UserPasswordQueryEntity entities found.</returns>
		public static IList<UserPasswordQueryEntity> LoadEntitiesByUsername(System.String username)
		{
			ISqlParameterCollection parameters = new SqlParameterCollection();
			parameters.Add(new SqlParameter(Parameters.Username, username));
			return new QueryEntityAccessor<UserPasswordQueryEntity>().LoadEntities(parameters, Selects.ByUsername);
		}

		#region Implementation
		
		private IData _data;
		private IEntityContext _context;
		
		UserPasswordQueryEntity() : this(null)
		{
		}
		
		UserPasswordQueryEntity(IEntityContext context)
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
			/// Gets the info for the Password Field.
			/// </summary>
			public static IFieldInfo Password
			{
				get
				{	
					return _password;
				}
			}
			
			/// <summary>
			/// Gets the info for the USER_NAME Field.
			/// </summary>
			public static IFieldInfo USER_NAME
			{
				get
				{	
					return _uSER_NAME;
				}
			}
			
			/// <summary>
			/// Gets the info for the Userid Field.
			/// </summary>
			public static IFieldInfo Userid
			{
				get
				{	
					return _userid;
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
	
		    static IFieldInfo _password = new FieldInfo(typeof(UserPasswordQueryEntity), "Password");
			static IFieldInfo _uSER_NAME = new FieldInfo(typeof(UserPasswordQueryEntity), "USER_NAME");
			static IFieldInfo _userid = new FieldInfo(typeof(UserPasswordQueryEntity), "Userid");
			static IFieldInfo[] _all = { _password, _uSER_NAME, _userid };
		}
	
		/// <summary>
		/// Contains static information about Parameters.
		/// </summary>
		public sealed class Parameters
		{
			private Parameters() { }
			
			/// <summary>
			/// Gets the info for the UserId Parameter.
			/// </summary>
			public static IParameterInfo UserId
			{
				get
				{	
					return _userId;
				}
			}
			
			/// <summary>
			/// Gets the info for the Username Parameter.
			/// </summary>
			public static IParameterInfo Username
			{
				get
				{	
					return _username;
				}
			}
				
			static IParameterInfo _userId = new ParameterInfo("UserId");
			static IParameterInfo _username = new ParameterInfo("Username");
		}
		
		/// <summary>
		/// Contains static information about Selects.
		/// </summary>
		public sealed class Selects
		{
			private Selects() { }
			
			/// <summary>
			/// Gets the info for the ByUserId Select.
			/// </summary>
			public static ISelectInfo ByUserId
			{
				get
				{	
					return _byUserId;
				}
			}
			
			/// <summary>
			/// Gets the info for the ByUsername Select.
			/// </summary>
			public static ISelectInfo ByUsername
			{
				get
				{	
					return _byUsername;
				}
			}
				
			static ISelectInfo _byUserId = new SelectInfo("ByUserId");
			static ISelectInfo _byUsername = new SelectInfo("ByUsername");
		}
		
		/// <summary>
		/// Defines the actual data store for the UserPasswordQueryEntity entity.
		/// </summary>
		public interface IData : IQueryEntityData
		{
			#region Properties
			
			/// <summary>
			/// Gets the Password of this UserPasswordQueryEntity.
			/// </summary>
			System.String Password
			{
				get;
			}
						
			/// <summary>
			/// Gets the USER_NAME of this UserPasswordQueryEntity.
			/// </summary>
			System.String USER_NAME
			{
				get;
			}
						
			/// <summary>
			/// Gets the Userid of this UserPasswordQueryEntity.
			/// </summary>
			System.Int32 Userid
			{
				get;
			}

			#endregion
				            
	    }
		#endregion
	}
	
	#pragma warning restore 618
}
