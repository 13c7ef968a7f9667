namespace Lannetra.Service.Intranet.Connection {
    internal partial class InboxItemV2 {
        /// <summary>
        /// Copies the stored item and attaches its list entry, which may be null.
        /// </summary>
        public InboxItemV2(InboxItemV1 item1, RequestListItem request)
            : base(item1.Guid, item1.Creation, item1.Modification ?? item1.Creation, item1.Domain, item1.Area,
                item1.Specifier, item1.CompanyId, item1.EmployeeIdTo, item1.EmployeeIdFrom, item1.Contents) {
            Request = request;
        }
    }
}
