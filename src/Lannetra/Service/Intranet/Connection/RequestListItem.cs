/*
 * Holds one row of a request list: lowercase members serialized under the same lowercase names,
 * plus Specifier, Guid and Area.
 */
using System;

using System.Runtime.Serialization;
using Tallatix.BusinessComponents.AbsentTimes.Objects;

namespace Lannetra.Service.Intranet.Connection
{
    [DataContract]
    internal class RequestListItem {
        #region As needed by internet request service
        [DataMember]
        public string absenceType { get; set; }

        [DataMember]
        public string employeeName { get; set; }

        [DataMember]
        public string superiorName { get; set; }

        [DataMember]
        public string status { get; set; }

        /// <summary>
        /// With EmitDefaultValue false, a date left at default(DateTime) (0001-01-01 00:00) is
        /// omitted from the output. With IsRequired false, a payload without the key still
        /// deserializes and the property keeps that default.
        /// </summary>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime begin { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime end { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime written { get; set; }

        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime changed { get; set; }
        #endregion

        #region Properties as implemented by Tallatix
        [DataMember]
        public string Specifier { get; set; }
        [DataMember]
        public string Guid { get; set; }
        [DataMember]
        public string Area { get; set; }
        #endregion
    }
}
