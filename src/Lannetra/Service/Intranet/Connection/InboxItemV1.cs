/*
 * Builds a version 1 inbox entry: every constructor argument except modification goes to the
 * InboxItem base, and only afterwards is Version fixed at 1 and Modification set from the
 * argument.
 */
using System;
using System.Runtime.Serialization;
using Tallatix.BusinessComponents.AbsentTimes.Objects;

namespace Lannetra.Service.Intranet.Connection {
    [DataContract]
    internal class InboxItemV1 : InboxItem, IInboxItemV1 {
        public InboxItemV1(string guid, DateTime creation, DateTime modification, string domain, string area,
            string specifier, string companyId, string employeeIdTo, string employeeIdFrom, string contents)
                : base(guid, creation, domain, area, specifier, companyId, employeeIdTo, employeeIdFrom, contents) {
            this.Version = 1;
            this.Modification = modification;
        }
    }
}
