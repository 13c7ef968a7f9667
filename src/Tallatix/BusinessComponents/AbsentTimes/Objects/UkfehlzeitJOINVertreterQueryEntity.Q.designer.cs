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
    public sealed class UkfehlzeitJOINVertreterQueryEntity : IQueryEntity, IQueryEntityDataHandler
    {
        private Tallatix.BusinessComponents.AbsentTimes.Objects.UkfehlzeitJOINVertreterQueryEntity.IData _data;
        private IEntityContext _context;

        private UkfehlzeitJOINVertreterQueryEntity() : this( (IEntityContext)null )
        {
        }

        private UkfehlzeitJOINVertreterQueryEntity( IEntityContext context )
        {
            _context = context;
        }

        IQueryEntityData IQueryEntityDataHandler.Data { get { return _data; } set { _data = (Tallatix.BusinessComponents.AbsentTimes.Objects.UkfehlzeitJOINVertreterQueryEntity.IData)value; } }
        IEntityContext IQueryEntity.Context { get { return _context; } }

        /// <summary>
        /// Gets the id_f.
        /// </summary>
        public int id_f
        {
            get { return _data.id_f; }
        }

        /// <summary>
        /// Gets the id_v.
        /// </summary>
        public int? id_v
        {
            get { return _data.id_v; }
        }

        /// <summary>
        /// Gets the Fehlzeitart_id.
        /// </summary>
        public int? Fehlzeitart_id
        {
            get { return _data.Fehlzeitart_id; }
        }

        /// <summary>
        /// Gets the Von_f.
        /// </summary>
        public DateTime Von_f
        {
            get { return _data.Von_f; }
        }

        /// <summary>
        /// Gets the Bis_f.
        /// </summary>
        public DateTime Bis_f
        {
            get { return _data.Bis_f; }
        }

        /// <summary>
        /// Gets the Von_v.
        /// </summary>
        public DateTime? Von_v
        {
            get { return _data.Von_v; }
        }

        /// <summary>
        /// Gets the Bis_v.
        /// </summary>
        public DateTime? Bis_v
        {
            get { return _data.Bis_v; }
        }

        /// <summary>
        /// Gets the Mitarbeiter_id.
        /// </summary>
        public int Mitarbeiter_id
        {
            get { return _data.Mitarbeiter_id; }
        }

        /// <summary>
        /// Gets the Vertreter_id.
        /// </summary>
        public int? Vertreter_id
        {
            get { return _data.Vertreter_id; }
        }

        /// <summary>
        /// Gets the AbsenceType.
        /// </summary>
        public string AbsenceType
        {
            get { return _data.AbsenceType; }
        }

        /// <summary>
        /// Gets the Vertreterfzartid.
        /// </summary>
        public int? Vertreterfzartid
        {
            get { return _data.Vertreterfzartid; }
        }

        public static UkfehlzeitJOINVertreterQueryEntity LoadEntityByDateAndDepartment( string dATE, int departmentId )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.DATE, dATE ) );
            parameters.Add( new SqlParameter( Parameters.DepartmentId, departmentId ) );
            return new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>().LoadEntity( parameters, Selects.ByDateAndDepartment );
        }

        public static IList<UkfehlzeitJOINVertreterQueryEntity> LoadEntitiesByDateAndDepartment( string dATE, int departmentId )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.DATE, dATE ) );
            parameters.Add( new SqlParameter( Parameters.DepartmentId, departmentId ) );
            return new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>().LoadEntities( parameters, Selects.ByDateAndDepartment );
        }

        public static UkfehlzeitJOINVertreterQueryEntity LoadEntityByDate( string dATE )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.DATE, dATE ) );
            return new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>().LoadEntity( parameters, Selects.ByDate );
        }

        public static IList<UkfehlzeitJOINVertreterQueryEntity> LoadEntitiesByDate( string dATE )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.DATE, dATE ) );
            return new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>().LoadEntities( parameters, Selects.ByDate );
        }

        public static UkfehlzeitJOINVertreterQueryEntity LoadEntityByDateAndSuperior( string dATE, int superiorId, string supervisorId )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.DATE, dATE ) );
            parameters.Add( new SqlParameter( Parameters.SuperiorId, superiorId ) );
            parameters.Add( new SqlParameter( Parameters.SupervisorId, supervisorId ) );
            return new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>().LoadEntity( parameters, Selects.ByDateAndSuperior );
        }

        public static IList<UkfehlzeitJOINVertreterQueryEntity> LoadEntitiesByDateAndSuperior( string dATE, int superiorId, string supervisorId )
        {
            ISqlParameterCollection parameters = new SqlParameterCollection();
            parameters.Add( new SqlParameter( Parameters.DATE, dATE ) );
            parameters.Add( new SqlParameter( Parameters.SuperiorId, superiorId ) );
            parameters.Add( new SqlParameter( Parameters.SupervisorId, supervisorId ) );
            return new QueryEntityAccessor<UkfehlzeitJOINVertreterQueryEntity>().LoadEntities( parameters, Selects.ByDateAndSuperior );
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

            static IFieldInfo _id_f = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "id_f" );
            static IFieldInfo _id_v = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "id_v" );
            static IFieldInfo _fehlzeitart_id = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Fehlzeitart_id" );
            static IFieldInfo _von_f = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Von_f" );
            static IFieldInfo _bis_f = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Bis_f" );
            static IFieldInfo _von_v = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Von_v" );
            static IFieldInfo _bis_v = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Bis_v" );
            static IFieldInfo _mitarbeiter_id = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Mitarbeiter_id" );
            static IFieldInfo _vertreter_id = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Vertreter_id" );
            static IFieldInfo _absenceType = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "AbsenceType" );
            static IFieldInfo _vertreterfzartid = new FieldInfo( typeof( UkfehlzeitJOINVertreterQueryEntity ), "Vertreterfzartid" );

            static IFieldInfo[] _all = new IFieldInfo[]{ _id_f, _id_v, _fehlzeitart_id, _von_f, _bis_f, _von_v, _bis_v, _mitarbeiter_id, _vertreter_id, _absenceType, _vertreterfzartid };

            /// <summary>
            /// Gets the field for the id_f.
            /// </summary>
            public static IFieldInfo id_f
            {
                get { return _id_f; }
            }
            /// <summary>
            /// Gets the field for the id_v.
            /// </summary>
            public static IFieldInfo id_v
            {
                get { return _id_v; }
            }
            /// <summary>
            /// Gets the field for the Fehlzeitart_id.
            /// </summary>
            public static IFieldInfo Fehlzeitart_id
            {
                get { return _fehlzeitart_id; }
            }
            /// <summary>
            /// Gets the field for the Von_f.
            /// </summary>
            public static IFieldInfo Von_f
            {
                get { return _von_f; }
            }
            /// <summary>
            /// Gets the field for the Bis_f.
            /// </summary>
            public static IFieldInfo Bis_f
            {
                get { return _bis_f; }
            }
            /// <summary>
            /// Gets the field for the Von_v.
            /// </summary>
            public static IFieldInfo Von_v
            {
                get { return _von_v; }
            }
            /// <summary>
            /// Gets the field for the Bis_v.
            /// </summary>
            public static IFieldInfo Bis_v
            {
                get { return _bis_v; }
            }
            /// <summary>
            /// Gets the field for the Mitarbeiter_id.
            /// </summary>
            public static IFieldInfo Mitarbeiter_id
            {
                get { return _mitarbeiter_id; }
            }
            /// <summary>
            /// Gets the field for the Vertreter_id.
            /// </summary>
            public static IFieldInfo Vertreter_id
            {
                get { return _vertreter_id; }
            }
            /// <summary>
            /// Gets the field for the AbsenceType.
            /// </summary>
            public static IFieldInfo AbsenceType
            {
                get { return _absenceType; }
            }
            /// <summary>
            /// Gets the field for the Vertreterfzartid.
            /// </summary>
            public static IFieldInfo Vertreterfzartid
            {
                get { return _vertreterfzartid; }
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

            private static IParameterInfo _dATE = new ParameterInfo( "DATE" );
            private static IParameterInfo _departmentId = new ParameterInfo( "DepartmentId" );
            private static IParameterInfo _superiorId = new ParameterInfo( "SuperiorId" );
            private static IParameterInfo _supervisorId = new ParameterInfo( "SupervisorId" );

            /// <summary>
            /// Gets the parameter 'DATE'.
            /// </summary>
            public static IParameterInfo DATE
            {
                get { return _dATE; }
            }
            /// <summary>
            /// Gets the parameter 'DepartmentId'.
            /// </summary>
            public static IParameterInfo DepartmentId
            {
                get { return _departmentId; }
            }
            /// <summary>
            /// Gets the parameter 'SuperiorId'.
            /// </summary>
            public static IParameterInfo SuperiorId
            {
                get { return _superiorId; }
            }
            /// <summary>
            /// Gets the parameter 'SupervisorId'.
            /// </summary>
            public static IParameterInfo SupervisorId
            {
                get { return _supervisorId; }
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

            private static ISelectInfo _byDateAndDepartment = new SelectInfo( "ByDateAndDepartment" );
            private static ISelectInfo _byDate = new SelectInfo( "ByDate" );
            private static ISelectInfo _byDateAndSuperior = new SelectInfo( "ByDateAndSuperior" );

            /// <summary>
            /// Gets the select query named 'ByDateAndDepartment'.
            /// </summary>
            public static ISelectInfo ByDateAndDepartment
            {
                get { return _byDateAndDepartment; }
            }
            /// <summary>
            /// Gets the select query named 'ByDate'.
            /// </summary>
            public static ISelectInfo ByDate
            {
                get { return _byDate; }
            }
            /// <summary>
            /// Gets the select query named 'ByDateAndSuperior'.
            /// </summary>
            public static ISelectInfo ByDateAndSuperior
            {
                get { return _byDateAndSuperior; }
            }

        }

        public interface IData : IQueryEntityData
        {

            int id_f { get; }

            int? id_v { get; }

            int? Fehlzeitart_id { get; }

            DateTime Von_f { get; }

            DateTime Bis_f { get; }

            DateTime? Von_v { get; }

            DateTime? Bis_v { get; }

            int Mitarbeiter_id { get; }

            int? Vertreter_id { get; }

            string AbsenceType { get; }

            int? Vertreterfzartid { get; }

        }
#pragma warning restore 419
#endregion

    }
#pragma warning restore 1591
}
