/*
 * Declares the contracts for per-group absence settings. A group's properties carry a minimum
 * presence and two bindable lists, one of vacation blockers and one of minimum presence rules,
 * each entry spanning a begin and an end date. The properties and every entry can be saved and
 * deleted as editable business objects. IGroupPropertyManager loads the properties for an IGroup,
 * loads each list for given properties and creates new entries.
 */
namespace Tallatix.BusinessComponents.Administration.PersManAbsenceInterals
{
    using System;
    using Tallatix.BusinessComponents.Administration.Objects;
    using Tallatix.BusinessComponents.Core.Objects;

    public interface IVacationBlocker : IEditableBusinessObject
    {
        int Id { get; }

        DateTime BlockerBegin { get; set; }

        DateTime BlockerEnd { get; set; }

        string Description { get; set; }
    }

    public interface IMinimumPresenceRule : IEditableBusinessObject
    {
        int Id { get; }

        DateTime RuleBegin { get; set; }

        DateTime RuleEnd { get; set; }

        int MinimumPresence { get; set; }

        string Description { get; set; }
    }

    public interface IVacationBlockerCollection : IBusinessBindingList<IVacationBlocker>, System.Collections.Generic.IList<IVacationBlocker>
    {
    }

    public interface IMinimumPresenceRuleCollection : IBusinessBindingList<IMinimumPresenceRule>, System.Collections.Generic.IList<IMinimumPresenceRule>
    {
    }

    public interface IGroupProperties : IEditableBusinessObject
    {
        int Id { get; }

        int GroupId { get; set; }

        int MinimumPresence { get; set; }

        /// <summary>
        /// Read-only, so entries are added to and removed from this list in place rather than by
        /// assigning another list.
        /// </summary>
        IVacationBlockerCollection VacationBlockerList { get; }

        IMinimumPresenceRuleCollection MinimumPresenceRuleList { get; }
    }

    public interface IGroupPropertyManager
    {
        IGroupProperties GetGroupProperties(IGroup group);

        IVacationBlockerCollection GetVacationBlockerList(IGroupProperties groupProperties);

        IVacationBlocker CreateVacationBlocker();

        IMinimumPresenceRuleCollection GetMinimumPresenceRuleList(IGroupProperties groupProperties);

        IMinimumPresenceRule CreateMinimumPresenceRule();
    }
}
