/*
 * Wraps a persisted blocking period from BlockerBegin to BlockerEnd, with a Description. Each
 * property maps to the entity field named in its string. Only Id has no setter. The class reads
 * the same field names (Begin, End and Description) as MinimumPresenceRule.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;

    using Tallatix.BusinessComponents.Administration.PersManAbsenceInterals;
    using Tallatix.BusinessComponents.Core.Objects;

    /// <summary>
    /// Sperrzeit-Klasse für Urlaubsanspruch
    /// </summary>
    public class VacationBlocker : EditableObjectBase, IVacationBlocker
    {
        #region Felder

        private VacationBlockerEntity _data;

        #endregion

        /// <summary>
        /// Throws ArgumentNullException for a null instance or persister. The entity cast throws
        /// InvalidCastException for any other entity type.
        /// </summary>
        public VacationBlocker(ISessionInstance instance, Persister persister)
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

            _data = (VacationBlockerEntity)persister.Entity;
            Persister.OwningObject = this;
        }

        #region Properties

        public int Id
        {
            get
            {
                return GetPropertyEx<int>(_data, "Id");
            }
        }

        /// <summary>
        /// Begin and End are set independently; nothing here orders them or checks that End follows
        /// Begin.
        /// </summary>
        public DateTime BlockerBegin
        {
            get
            {
                return GetPropertyEx<DateTime>(_data, "Begin");
            }
            set
            {
                SetPropertyEx(_data, "Begin", value);
            }
        }

        public DateTime BlockerEnd
        {
            get
            {
                return GetPropertyEx<DateTime>(_data, "End");
            }
            set
            {
                SetPropertyEx(_data, "End", value);
            }
        }

        public String Description
        {
            get
            {
                return GetPropertyEx<String>(_data, "Description");
            }
            set
            {
                SetPropertyEx(_data, "Description", value);
            }
        }

        #endregion
    }
}
