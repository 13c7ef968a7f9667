/*
 * Extends the version 1 entry with a request summary and a list of attachment strings, both
 * serialized under their property names.
 */
using System.Collections.Generic;
using Tallatix.BusinessComponents.AbsentTimes.Objects;
using System.Runtime.Serialization;

namespace Lannetra.Service.Intranet.Connection {
    [DataContract]
    internal partial class InboxItemV2 : InboxItemV1 {
        [DataMember]
        public RequestListItem Request { get; set; }

        [DataMember]
        public IList<string> AttachmentList { get; set; }
    }
}
