namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using Valvavel.Core.Persistence;

#pragma warning disable 1591

    /// <summary>
    /// Provides access to a query result entity.
    /// </summary>
    [GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class MiteinaustrQueryEntityFirstEntry : IQueryEntity, IQueryEntityDataHandler
    {
        private Tallatix.BusinessComponents.AbsentTimes.Objects.MiteinaustrQueryEntityFirstEntry.IData _data;
        private IEntityContext _context;

        private MiteinaustrQueryEntityFirstEntry() : this( (IEntityContext)null )
        {
        }

        private MiteinaustrQueryEntityFirstEntry( IEntityContext context )
        {
            _context = context;
        }

        IQueryEntityData IQueryEntityDataHandler.Data { get { return _data; } set { _data = (Tallatix.BusinessComponents.AbsentTimes.Objects.MiteinaustrQueryEntityFirstEntry.IData)value; } }
        IEntityContext IQueryEntity.Context { get { return _context; } }

        /// <summary>
        /// Gets the MitarbeiterId.
        /// </summary>
        public int MitarbeiterId
        {
            get { return _data.MitarbeiterId; }
        }

        /// <summary>
        /// Gets the Minein.
        /// </summary>
        public DateTime? Minein
        {
            get { return _data.Minein; }
        }

        /// <summary>
        /// Gets the Maxein.
        /// </summary>
        public DateTime? Maxein
        {
            get { return _data.Maxein; }
        }

        /// <summary>
        /// Gets the Maxaus.
        /// </summary>
        public DateTime? Maxaus
        {
            get { return _data.Maxaus; }
        }

        public static MiteinaustrQueryEntityFirstEntry LoadEntityDefault()
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            return new QueryEntityAccessor<MiteinaustrQueryEntityFirstEntry>().LoadEntity( parameters, Selects.Default );
        }

        public static IList<MiteinaustrQueryEntityFirstEntry> LoadEntitiesDefault()
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            return new QueryEntityAccessor<MiteinaustrQueryEntityFirstEntry>().LoadEntities( parameters, Selects.Default );
        }

#region Nested Types

        /// <summary>
        /// Provides access to query result entity fields.
        /// </summary>
        public sealed class Fields
        {
            private Fields()
            {
            }

            static IFieldInfo _mitarbeiterId = new FieldInfo( typeof( MiteinaustrQueryEntityFirstEntry ), "MitarbeiterId" );
            static IFieldInfo _minein = new FieldInfo( typeof( MiteinaustrQueryEntityFirstEntry ), "Minein" );
            static IFieldInfo _maxein = new FieldInfo( typeof( MiteinaustrQueryEntityFirstEntry ), "Maxein" );
            static IFieldInfo _maxaus = new FieldInfo( typeof( MiteinaustrQueryEntityFirstEntry ), "Maxaus" );

            static IFieldInfo[] _all = new IFieldInfo[]{ _mitarbeiterId, _minein, _maxein, _maxaus };

            /// <summary>
            /// Gets the field for the MitarbeiterId.
            /// </summary>
            public static IFieldInfo MitarbeiterId
            {
                get { return _mitarbeiterId; }
            }
            /// <summary>
            /// Gets the field for the Minein.
            /// </summary>
            public static IFieldInfo Minein
            {
                get { return _minein; }
            }
            /// <summary>
            /// Gets the field for the Maxein.
            /// </summary>
            public static IFieldInfo Maxein
            {
                get { return _maxein; }
            }
            /// <summary>
            /// Gets the field for the Maxaus.
            /// </summary>
            public static IFieldInfo Maxaus
            {
                get { return _maxaus; }
            }

            /// <summary>
            /// Gets the collection of all fields.
            /// </summary>
            public static IEnumerable<IFieldInfo> All
            {
                get { return _all; }
            }
        }
#pragma warning restore 419

        /// <summary>
        /// Provides access to query entity parameters.
        /// </summary>
        public sealed class Parameters
        {
            private Parameters()
            {
            }

        }

        /// <summary>
        /// Provides access to query entity select queries.
        /// </summary>
        public sealed class Selects
        {
            private Selects()
            {
            }

            private static ISelectInfo _default = new SelectInfo( "Default" );

            /// <summary>
            /// Gets the select query named 'Default'.
            /// </summary>
            public static ISelectInfo Default
            {
                get { return _default; }
            }

        }

        public interface IData : IQueryEntityData
        {

            int MitarbeiterId { get; }

            DateTime? Minein { get; }

            DateTime? Maxein { get; }

            DateTime? Maxaus { get; }

        }
#pragma warning restore 419
#endregion

    }
#pragma warning restore 1591
}
