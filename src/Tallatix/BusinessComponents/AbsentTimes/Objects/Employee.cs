/*
 * Wraps an EmployeeEntity held by a Persister and exposes its Id, Number and name fields through
 * GetPropertyEx and SetPropertyEx, each addressed by field name. The superior, the
 * representatives, colleagues and subordinates, and the communication data are not read from the
 * entity. Each is fetched on first read and kept in a private field. The constructor sets _data
 * and _manager, which every getter uses, and registers this object as the persister's
 * OwningObject.
 */
namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using Tallatix.BusinessComponents.AbsentEmployees.Objects;
    using Tallatix.BusinessComponents.Core.Objects;

    /// <summary>
    /// Mitarbeiter-Klasse
    /// </summary>
    [SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly")]
    public class Employee : EditableObjectBase, IEmployee
    {
        #region Felder

        /// <summary>
        /// Entity that the scalar properties read and write; it is taken from persister.Entity in
        /// the constructor.
        /// </summary>
        private EmployeeEntity _data;
        private AbsentTimesManager _manager;
        /// <summary>
        /// Lazy caches for the related-people and communication properties. Each stays null until
        /// first read. If the fetch returns null, the field stays null and the next read fetches
        /// again.
        /// </summary>
        private EmployeeShortInfo _superior;
        private IList<EmployeeShortInfo> _representativeList;
        private IList<EmployeeShortInfo> _colleagueList;
        private IList<EmployeeShortInfo> _subEmployeeList;
        private ICommunication _communication;
        #endregion

        #region Konstruktoren

        /// <summary>
        /// A null argument throws ArgumentNullException. The casts below throw InvalidCastException
        /// if persister.Entity is not an EmployeeEntity or manager is not an AbsentTimesManager.
        /// </summary>
        public Employee(ISessionInstance instance, Persister persister, IAbsentTimesManager manager)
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

            _data = (EmployeeEntity)persister.Entity;
            _manager = (AbsentTimesManager)manager;

            // Registers this object as the owner of the persister's entity.
            Persister.OwningObject = this;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read-only: there is no setter, so the value only comes from the entity.
        /// </summary>
        public int Id
        {
            get
            {
                return this.GetPropertyEx<int>(_data, "Id");
            }
        }

        public string Number
        {
            get
            {
                return this.GetPropertyEx<string>(_data, "Number");
            }
            set
            {
                this.SetPropertyEx(_data, "Number", value);
            }
        }

        public string FirstName
        {
            get
            {
                return this.GetPropertyEx<string>(_data, "FirstName");
            }
            set
            {
                this.SetPropertyEx(_data, "FirstName", value);
            }
        }

        public string LastName
        {
            get
            {
                return this.GetPropertyEx<string>(_data, "LastName");
            }
            set
            {
                this.SetPropertyEx(_data, "LastName", value);
            }
        }

        public EmployeeShortInfo Superior
        {
            get
            {
                if (_superior == null)
                {
                    // Once a value is stored, later reads return it and do not fetch again.
                    _superior = AbsentTimesManager.GetSuperior(this);
                }

                return _superior;
            }
        }

        [PropertySpec(PropertySpec.LoadOnDemand)]
        public IList<EmployeeShortInfo> RepresentativeList
        {
            get
            {
                if (_representativeList == null)
                {
                    _representativeList = AbsentTimesManager.GetRepresentativeList(this);
                }

                return _representativeList;
            }
        }

        [PropertySpec(PropertySpec.LoadOnDemand)]
        public IList<EmployeeShortInfo> SubEmployeeList
        {
            get
            {
                if(_subEmployeeList == null)
                {
                    _subEmployeeList = AbsentTimesManager.GetSubEmployeeList(this);
                }

                return _subEmployeeList;
            }
        }

        [PropertySpec(PropertySpec.LoadOnDemand)]
        public IList<EmployeeShortInfo> ColleagueList
        {
            get
            {
                if(_colleagueList == null)
                {
                    // Unlike the other lazy properties, this one goes through the manager instance
                    // passed to the constructor rather than through AbsentTimesManager.
                    _colleagueList = _manager.GetColleagueList(this);

                }
                return _colleagueList;
            }
        }

        public ICommunication Communication
        {
            get
            {
                if (_communication == null)
                {
                    _communication = AbsentTimesManager.GetCommunication(this);
                }
                return this._communication;
            }
        }

        #endregion
    }
}
