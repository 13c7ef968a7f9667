/*
 * Wraps a persisted rule that gives a minimum presence value for the period from RuleBegin to
 * RuleEnd, together with a free-text Description. Each property reads or writes the entity field
 * named in its string. RuleBegin and RuleEnd therefore map to fields called Begin and End.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;

    using Tallatix.BusinessComponents.Administration.PersManAbsenceInterals;
    using Tallatix.BusinessComponents.Core.Objects;

    /// <summary>
    /// Mindestanwesenheitszeiten-Klasse für Urlaubsanspruch
    /// </summary>
    public class MinimumPresenceRule : EditableObjectBase, IMinimumPresenceRule
    {
        #region Felder

        /// <summary>
        /// Entity taken from persister.Entity in the constructor. The cast throws
        /// InvalidCastException if the entity has another type.
        /// </summary>
        private VacationBlockerEntity _data;

        #endregion

        public MinimumPresenceRule(ISessionInstance instance, Persister persister)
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
        /// Begin and End are set independently; nothing here orders them.
        /// </summary>
        public DateTime RuleBegin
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

        public DateTime RuleEnd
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

        /// <summary>
        /// Plain int stored as given; no range check is made here.
        /// </summary>
        public int MinimumPresence
        {
            get
            {
                return GetPropertyEx<int>(_data, "MinimumPresence");
            }
            set
            {
                SetPropertyEx(_data, "MinimumPresence", value);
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
