using Valvavel.Core.Persistence;
using System;
using System.Collections.Generic;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    [System.CodeDom.Compiler.GeneratedCode("Tallatix EntityDesigner", "3.0")]
    public sealed class EmployeeHoliday : Valvavel.Core.Persistence.IQueryEntity, Valvavel.Core.Persistence.IQueryEntityDataHandler
    {
        private Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.IData _data;

        private Valvavel.Core.Persistence.IEntityContext _context;

        private EmployeeHoliday()
                : this(null)
        {
        }

        private EmployeeHoliday(Valvavel.Core.Persistence.IEntityContext context)
        {
            _context = context;
        }

        Valvavel.Core.Persistence.IQueryEntityData Valvavel.Core.Persistence.IQueryEntityDataHandler.Data
        {
            get
            {
                return _data;
            }

            set
            {
                _data = (Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.IData)value;
            }
        }

        Valvavel.Core.Persistence.IEntityContext Valvavel.Core.Persistence.IQueryEntity.Context
        {
            get
            {
                return _context;
            }
        }

        public System.Int32? BundeslandId
        {
            get
            {
                return _data.BundeslandId;
            }
        }

        public System.Int32? Userdefined
        {
            get
            {
                return _data.Userdefined;
            }
        }

        public System.Int32? Vormittag
        {
            get
            {
                return _data.Vormittag;
            }
        }

        public System.Int32? Nachmittag
        {
            get
            {
                return _data.Nachmittag;
            }
        }

        public System.DateTime? Datum
        {
            get
            {
                return _data.Datum;
            }
        }

        public System.Int32 FeiertagId
        {
            get
            {
                return _data.FeiertagId;
            }
        }

        public System.String Name
        {
            get
            {
                return _data.Name;
            }
        }

        public System.Int32 BesitzerId
        {
            get
            {
                return _data.BesitzerId;
            }
        }

        public System.Int32? lID_Bundesland
        {
            get
            {
                return _data.lID_Bundesland;
            }
        }

        public System.Int32? bUserdefined
        {
            get
            {
                return _data.bUserdefined;
            }
        }

        public System.Int32? bVormittag
        {
            get
            {
                return _data.bVormittag;
            }
        }

        public System.Int32? bNachmittag
        {
            get
            {
                return _data.bNachmittag;
            }
        }

        public System.DateTime? datDatum
        {
            get
            {
                return _data.datDatum;
            }
        }

        public System.Int32 lID_Feiertag
        {
            get
            {
                return _data.lID_Feiertag;
            }
        }

        public System.String szName
        {
            get
            {
                return _data.szName;
            }
        }

        public System.Int32 lID_Besitzer
        {
            get
            {
                return _data.lID_Besitzer;
            }
        }

        public static Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday LoadEntityDefault(System.String dATE)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Parameters.DATE, dATE));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday>().LoadEntity(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Selects.Default);
        }

        public static System.Collections.Generic.IList<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday> LoadEntitiesDefault(System.String dATE)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Parameters.DATE, dATE));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday>().LoadEntities(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Selects.Default);
        }

        public static Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday LoadEntitySelect1(System.String from, System.String to)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Parameters.From, from));
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Parameters.To, to));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday>().LoadEntity(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Selects.Select1);
        }

        public static System.Collections.Generic.IList<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday> LoadEntitiesSelect1(System.String from, System.String to)
        {
            var customParameters = new Valvavel.Core.Persistence.SqlParameterCollection();
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Parameters.From, from));
            customParameters.Add(new Valvavel.Core.Persistence.SqlParameter(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Parameters.To, to));
            return new Valvavel.Core.Persistence.QueryEntityAccessor<Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday>().LoadEntities(customParameters, Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday.Selects.Select1);
        }

        public sealed class Fields
        {
            private Fields()
            {
            }

            public static Valvavel.Core.Persistence.IFieldInfo BundeslandId
            {
                get
                {
                    return _bundeslandId;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Userdefined
            {
                get
                {
                    return _userdefined;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Vormittag
            {
                get
                {
                    return _vormittag;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Nachmittag
            {
                get
                {
                    return _nachmittag;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Datum
            {
                get
                {
                    return _datum;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo FeiertagId
            {
                get
                {
                    return _feiertagId;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo Name
            {
                get
                {
                    return _name;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo BesitzerId
            {
                get
                {
                    return _besitzerId;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo lID_Bundesland
            {
                get
                {
                    return _lID_Bundesland;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo bUserdefined
            {
                get
                {
                    return _bUserdefined;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo bVormittag
            {
                get
                {
                    return _bVormittag;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo bNachmittag
            {
                get
                {
                    return _bNachmittag;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo datDatum
            {
                get
                {
                    return _datDatum;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo lID_Feiertag
            {
                get
                {
                    return _lID_Feiertag;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo szName
            {
                get
                {
                    return _szName;
                }
            }

            public static Valvavel.Core.Persistence.IFieldInfo lID_Besitzer
            {
                get
                {
                    return _lID_Besitzer;
                }
            }

            public static System.Collections.Generic.IEnumerable<Valvavel.Core.Persistence.IFieldInfo> All
            {
                get
                {
                    return _all;
                }
            }

            private static Valvavel.Core.Persistence.IFieldInfo _bundeslandId = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "BundeslandId");
            private static Valvavel.Core.Persistence.IFieldInfo _userdefined = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "Userdefined");
            private static Valvavel.Core.Persistence.IFieldInfo _vormittag = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "Vormittag");
            private static Valvavel.Core.Persistence.IFieldInfo _nachmittag = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "Nachmittag");
            private static Valvavel.Core.Persistence.IFieldInfo _datum = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "Datum");
            private static Valvavel.Core.Persistence.IFieldInfo _feiertagId = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "FeiertagId");
            private static Valvavel.Core.Persistence.IFieldInfo _name = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "Name");
            private static Valvavel.Core.Persistence.IFieldInfo _besitzerId = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "BesitzerId");
            private static Valvavel.Core.Persistence.IFieldInfo _lID_Bundesland = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "lID_Bundesland");
            private static Valvavel.Core.Persistence.IFieldInfo _bUserdefined = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "bUserdefined");
            private static Valvavel.Core.Persistence.IFieldInfo _bVormittag = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "bVormittag");
            private static Valvavel.Core.Persistence.IFieldInfo _bNachmittag = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "bNachmittag");
            private static Valvavel.Core.Persistence.IFieldInfo _datDatum = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "datDatum");
            private static Valvavel.Core.Persistence.IFieldInfo _lID_Feiertag = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "lID_Feiertag");
            private static Valvavel.Core.Persistence.IFieldInfo _szName = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "szName");
            private static Valvavel.Core.Persistence.IFieldInfo _lID_Besitzer = new Valvavel.Core.Persistence.FieldInfo(typeof(Tallatix.BusinessComponents.AbsentTimes.Objects.EmployeeHoliday), "lID_Besitzer");
            private static Valvavel.Core.Persistence.IFieldInfo[] _all = new Valvavel.Core.Persistence.IFieldInfo[] { _bundeslandId, _userdefined, _vormittag, _nachmittag, _datum, _feiertagId, _name, _besitzerId, _lID_Bundesland, _bUserdefined, _bVormittag, _bNachmittag, _datDatum, _lID_Feiertag, _szName, _lID_Besitzer };
        }

        public sealed class Parameters
        {
            private Parameters()
            {
            }

            public static Valvavel.Core.Persistence.IParameterInfo DATE
            {
                get
                {
                    return _dATE;
                }
            }

            public static Valvavel.Core.Persistence.IParameterInfo From
            {
                get
                {
                    return _from;
                }
            }

            public static Valvavel.Core.Persistence.IParameterInfo To
            {
                get
                {
                    return _to;
                }
            }

            private static Valvavel.Core.Persistence.IParameterInfo _dATE = new Valvavel.Core.Persistence.ParameterInfo("DATE");
            private static Valvavel.Core.Persistence.IParameterInfo _from = new Valvavel.Core.Persistence.ParameterInfo("from");
            private static Valvavel.Core.Persistence.IParameterInfo _to = new Valvavel.Core.Persistence.ParameterInfo("to");
        }

        public sealed class Selects
        {
            private Selects()
            {
            }

            public static Valvavel.Core.Persistence.ISelectInfo Default
            {
                get
                {
                    return _default;
                }
            }

            public static Valvavel.Core.Persistence.ISelectInfo Select1
            {
                get
                {
                    return _select1;
                }
            }

            private static Valvavel.Core.Persistence.ISelectInfo _default = new Valvavel.Core.Persistence.SelectInfo("Default");
            private static Valvavel.Core.Persistence.ISelectInfo _select1 = new Valvavel.Core.Persistence.SelectInfo("Select1");
        }

        public interface IData : Valvavel.Core.Persistence.IQueryEntityData
        {
            System.Int32? BundeslandId
            {
                get;
            }

            System.Int32? Userdefined
            {
                get;
            }

            System.Int32? Vormittag
            {
                get;
            }

            System.Int32? Nachmittag
            {
                get;
            }

            System.DateTime? Datum
            {
                get;
            }

            System.Int32 FeiertagId
            {
                get;
            }

            System.String Name
            {
                get;
            }

            System.Int32 BesitzerId
            {
                get;
            }

            System.Int32? lID_Bundesland
            {
                get;
            }

            System.Int32? bUserdefined
            {
                get;
            }

            System.Int32? bVormittag
            {
                get;
            }

            System.Int32? bNachmittag
            {
                get;
            }

            System.DateTime? datDatum
            {
                get;
            }

            System.Int32 lID_Feiertag
            {
                get;
            }

            System.String szName
            {
                get;
            }

            System.Int32 lID_Besitzer
            {
                get;
            }
        }
    }
}
