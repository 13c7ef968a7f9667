/*
 * Wraps a GroupPropertiesEntity, exposing its Id, GroupId and MinimumPresence by field name, and
 * offers the group's vacation blockers and minimum presence rules as child collections. Both
 * collections come through GetChildObjectEx, which receives the backing field by reference, a
 * property name and a private loader. Each loader asks the manager for the list that belongs to
 * this object. The entity and the manager are fixed in the constructor and used by the members
 * that follow.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    using Tallatix.BusinessComponents.Administration.PersManAbsenceInterals;
    using Tallatix.BusinessComponents.Core.Objects;

    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class GroupProperties : EditableObjectBase, IGroupProperties
    {
        #region Felder

        private GroupPropertiesEntity _data;
        private IVacationBlockerCollection _vacationBlockerCollection;
        private IMinimumPresenceRuleCollection _minimumPresenceRuleCollection;
        private AbsentTimesManager _manager;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// A null argument throws ArgumentNullException. The manager must be an AbsentTimesManager,
        /// or the cast throws InvalidCastException.
        /// </summary>
        public GroupProperties(ISessionInstance instance, Persister persister, IAbsentTimesManager manager)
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

            if (manager == null)
            {
                throw new ArgumentNullException("manager");
            }

            _data = (GroupPropertiesEntity)persister.Entity;
            _manager = (AbsentTimesManager)manager;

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

        public int GroupId
        {
            get
            {
                return this.GetPropertyEx<int>(_data, "GroupId");
            }
            set
            {
                this.SetPropertyEx(_data, "GroupId", value);
            }
        }

        /// <summary>
        /// Stored as a plain int; no range check is made here.
        /// </summary>
        public int MinimumPresence
        {
            get
            {
                return this.GetPropertyEx<int>(_data, "MinimumPresence");
            }
            set
            {
                this.SetPropertyEx(_data, "MinimumPresence", value);
            }
        }

        /// <summary>
        /// Read-only: callers work on the returned collection and cannot replace it.
        /// </summary>
        public IVacationBlockerCollection VacationBlockerList
        {
            get
            {
                return this.GetChildObjectEx(ref _vacationBlockerCollection,
                    "VacationBlockerList", GetVacationBlockerList);
            }
        }

        /// <summary>
        /// Kept as a method rather than a property because it is passed as a method group to
        /// GetChildObjectEx, and a property cannot be passed that way.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        private IVacationBlockerCollection GetVacationBlockerList()
        {
            return _manager.GetVacationBlockerList(this);
        }

        public IMinimumPresenceRuleCollection MinimumPresenceRuleList
        {
            get
            {
                return this.GetChildObjectEx(ref _minimumPresenceRuleCollection,
                    "MinimumPresenceRuleList", GetMinimumPresenceRuleList);
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
        private IMinimumPresenceRuleCollection GetMinimumPresenceRuleList()
        {
            return _manager.GetMinimumPresenceRuleList(this);
        }
        #endregion
    }
}
