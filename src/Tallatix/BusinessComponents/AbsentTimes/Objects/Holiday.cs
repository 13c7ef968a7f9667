/*
 * Wraps a HolidayEntity and maps each property to an entity field through GetPropertyEx and
 * SetPropertyEx, with Id read-only. Datum carries the date. IsVormittag and IsNachmittag are two
 * separate flags, and nothing here ties one to the other. The class takes no manager and loads
 * nothing lazily.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using Tallatix.BusinessComponents.Core.Objects;

    public class Holiday : EditableObjectBase, IHoliday
    {
        #region Felder

        private HolidayEntity _data;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Throws ArgumentNullException on a null instance or persister, and InvalidCastException
        /// if the persister's entity is not a HolidayEntity.
        /// </summary>
        public Holiday(ISessionInstance instance, Persister persister)
            : base(instance, persister)
        {
            if (instance == null)
            {
                throw new ArgumentNullException("instance");
            }

            if (persister == null)
            {
                throw new ArgumentNullException("persister");
            }

            _data = (HolidayEntity)persister.Entity;

            Persister.OwningObject = this;
        }

        #endregion

        #region Properties

        public int Id
        {
            get
            {
                return this.GetPropertyEx<int>(_data, "Id");
            }
        }

        public string Name
        {
            get
            {
                return this.GetPropertyEx<string>(_data, "Name");
            }
            set
            {
                this.SetPropertyEx(_data, "Name", value);
            }
        }

        public DateTime Datum
        {
            get
            {
                return this.GetPropertyEx<DateTime>(_data, "Datum");
            }
            set
            {
                this.SetPropertyEx(_data, "Datum", value);
            }
        }

        public bool IsNachmittag
        {
            get
            {
                return this.GetPropertyEx<bool>(_data, "IsNachmittag");
            }
            set
            {
                this.SetPropertyEx(_data, "IsNachmittag", value);
            }
        }

        public bool IsVormittag
        {
            get
            {
                return this.GetPropertyEx<bool>(_data, "IsVormittag");
            }
            set
            {
                this.SetPropertyEx(_data, "IsVormittag", value);
            }
        }

        public int UserDefined
        {
            get
            {
                // The field name is spelled "Userdefined", with a different casing from the
                // property. The string, not the property name, selects the entity field, so it
                // must stay as written in both accessors.
                return this.GetPropertyEx<int>(_data, "Userdefined");
            }
            set
            {
                this.SetPropertyEx(_data, "Userdefined", value);
            }
        }
        #endregion
    }
}
