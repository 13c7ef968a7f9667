namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System.CodeDom.Compiler;
    using Valvavel.Core.Persistence;

#pragma warning disable 1591

    /// <summary>
    /// Provides access to the action component ResetPasswordMustBeChanged.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class ResetPasswordMustBeChangedAction : IAction
    {
        private ResetPasswordMustBeChangedAction() {}

        public static int ByUserId( int userId )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.UserId, userId ) );
            return new ActionAccessor<ResetPasswordMustBeChangedAction>().Execute( Commands.ByUserId, parameters );
        }

#region Nested Types

        /// <summary>
        /// Provides access to the parameters.
        /// </summary>
        public sealed class Parameters
        {
            private Parameters()
            {
            }

            private static IParameterInfo _userId = new ParameterInfo( "UserId" );

            /// <summary>
            /// Gets the parameter 'UserId'.
            /// </summary>
            public static IParameterInfo UserId
            {
                get { return _userId; }
            }

        }

        /// <summary>
        /// Provides access to the commands.
        /// </summary>
        public sealed class Commands
        {
            private Commands() {}
            
            private static ICommandInfo _byUserId = new CommandInfo( "ByUserId" );

            /// <summary>
            /// Gets the command 'ByUserId'.
            /// </summary>
            public static ICommandInfo ByUserId
            {
                get { return _byUserId; }
            }

        }

        /// <summary>
        /// Provides access to the stored procedures.
        /// </summary>
        public sealed class StoredProcedures
        {
            private StoredProcedures() {}
        }

        
#pragma warning restore 419
#endregion
    }
#pragma warning restore 1591
}
