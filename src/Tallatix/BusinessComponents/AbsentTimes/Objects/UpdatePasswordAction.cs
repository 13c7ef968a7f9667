namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
	#pragma warning disable 618
	
	using System;
	using Valvavel.Core.Persistence;
	
	/// <summary>
	/// Action UpdatePasswordAction.
	/// </summary>
	[System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
	public sealed class UpdatePasswordAction : IAction
	{
		UpdatePasswordAction()
		{
		}
				
		/// <summary>
		/// Updates the password of the user with the given user id.
		/// </summary>
		/// <param name="userId">The user id.</param>
		/// <param name="password">The new password.</param>
		/// <returns>The number of updated user password.</returns>
		public static System.Int32 ByUserId(System.Int32 userId, System.String password)
		{
	        ISqlParameterCollection parameters = new SqlParameterCollection();
	        parameters.Add(new SqlParameter(Parameters.UserId, userId));
	        parameters.Add(new SqlParameter(Parameters.Password, password));
	        return new ActionAccessor<UpdatePasswordAction>().Execute(Commands.ByUserId, parameters);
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
			/// Gets the info for the Password Parameter.
			/// </summary>
			public static IParameterInfo Password
			{
				get
				{	
					return _password;
				}
			}
				
			static IParameterInfo _userId = new ParameterInfo("UserId");
			static IParameterInfo _password = new ParameterInfo("Password");
		}
		
		/// <summary>
		/// Contains static information about Commands.
		/// </summary>
		public sealed class Commands
		{
			private Commands() { }
			
			/// <summary>
			/// Gets the info for the ByUserId Command.
			/// </summary>
			public static ICommandInfo ByUserId
			{
				get
				{	
					return _byUserId;
				}
			}
				
			static ICommandInfo _byUserId = new CommandInfo("ByUserId");
		}
		
		/// <summary>
		/// Contains static information about Stored Procedures.
		/// </summary>
		public sealed class StoredProcedures
		{
			private StoredProcedures() { }
		}
		
		#pragma warning restore 618
	}
}
