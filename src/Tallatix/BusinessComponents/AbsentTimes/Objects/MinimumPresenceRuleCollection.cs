/*
 * Binding list of minimum presence rules that allows editing, adding and removing items. New items
 * come from the manager: AddNew leads to OnAddingNew, which puts the rule created by the manager
 * into the event arguments. The explicit IBusinessBindingList members pass AddNew, AllowSort and
 * Sort to the base collection, so code that holds only the interface type can reach them.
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
    public class MinimumPresenceRuleCollection
        : BusinessBaseCollection<MinimumPresenceRuleCollection, IMinimumPresenceRule>,
            IMinimumPresenceRuleCollection
    {
        // Felder
        private AbsentTimesManager _manager;

        #region Konstruktoren
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Scope = "member", Target = "Tallatix.BusinessComponents.Personnel.Objects.RemunerationClassScheduleCollection..ctor(Tallatix.BusinessComponents.Personnel.Objects.InsuranceCompanyManagerBase)")]
        public MinimumPresenceRuleCollection(AbsentTimesManager manager)
        {
            _manager = manager;
            // Turned off while the Allow flags are set, so those changes raise no list-changed
            // notifications. It is turned on again so later edits do.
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
                throw new ArgumentNullException("e");
            }

            // Supplies the new element instead of letting the base collection create one. Whatever
            // the manager returns is what AddNew adds.
            e.NewObject = _manager.CreateMinimumPresenceRule();
        }

        IMinimumPresenceRule IBusinessBindingList<IMinimumPresenceRule>.AddNew()
        {
            // Calls the base AddNew, which goes through OnAddingNew above.
            return AddNew();
        }

        bool IBusinessBindingList<IMinimumPresenceRule>.AllowSort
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
        void IBusinessBindingList<IMinimumPresenceRule>.Sort(string propertyName, ListSortDirection direction)
        {
            base.Sort(propertyName, direction);
        }
        #endregion
    }
}
