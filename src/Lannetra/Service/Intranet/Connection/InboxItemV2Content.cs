/*
 * Adds the full absence request to a version 2 entry; the constructor stores the given object
 * reference, not a copy, so later changes to it show here.
 */
using System.Runtime.Serialization;
using Tallatix.BusinessComponents.AbsentTimes.Objects;

namespace Lannetra.Service.Intranet.Connection
{
    [DataContract]
    internal class InboxItemV2Content : InboxItemV2, IInboxItemV2Content {
        public InboxItemV2Content(InboxItemV1 item1, RequestListItem resultItem, AbsenceRequestItem absenceRequestItem) : base(item1, resultItem) {
            ContentAsItem = absenceRequestItem;
        }

        [DataMember]
        public IAbsenceRequestItem ContentAsItem { get; set; }
    }
}
