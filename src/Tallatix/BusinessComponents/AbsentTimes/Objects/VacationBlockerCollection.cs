/*
 * Binding list of vacation blockers that allows editing, adding and removing items. Adding goes
 * through OnAddingNew, which takes the new item from the manager's CreateVacationBlocker. The
 * explicit IBusinessBindingList members pass AddNew, AllowSort and Sort straight to the base
 * collection. Code that holds only the interface type therefore gets the base behaviour.
 */
using System;
using System.ComponentModel;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Administration.PersManAbsenceInterals;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using Tallatix.BusinessComponents.AbsentTimes.Objects.AbsentTimesCenter;
using Tallatix.BusinessComponents.Administration.Objects;
using Tallatix.BusinessComponents.Core.Objects;

namespace Tallatix.BusinessComponents.AbsentTimes.Objects
{
    public class VacationBlockerCollection
        : BusinessBaseCollection<VacationBlockerCollection, IVacationBlocker>,
            IVacationBlockerCollection
    {
        // Felder
        private AbsentTimesManager _manager;

        #region Konstruktoren
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Scope = "member", Target = "Tallatix.BusinessComponents.Personnel.Objects.RemunerationClassScheduleCollection..ctor(Tallatix.BusinessComponents.Personnel.Objects.InsuranceCompanyManagerBase)")]
        public VacationBlockerCollection(AbsentTimesManager manager)
        {
            _manager = manager;
            // Off while the Allow flags are set, so setting them sends no list-changed
            // notifications. It is on again afterwards so later edits do.
            RaiseListChangedEvents = false;
            AllowEdit = true;
            AllowNew = true;
            AllowRemove = true;
            RaiseListChangedEvents = true;
        }

        #endregion

        #region Methoden

        protected override void OnAddingNew(AddingNewEventArgs e)
        {
            if (e == null)
            {
                // Thrown on null event arguments, because NewObject is set on them below.
                throw new ArgumentNullException("e");
            }

            e.NewObject = _manager.CreateVacationBlocker();
        }

        IVacationBlocker IBusinessBindingList<IVacationBlocker>.AddNew()
        {
            return AddNew();
        }

        bool IBusinessBindingList<IVacationBlocker>.AllowSort
        {
            get
            {
                return base.AllowSort;
            }
            set
            {
                base.AllowSort = value;
            }
        }
        void IBusinessBindingList<IVacationBlocker>.Sort(string propertyName, ListSortDirection direction)
        {
            // Sorts by the named property in the given direction, just as the base collection
            // does.
            base.Sort(propertyName, direction);
        }
        #endregion

    }
}
