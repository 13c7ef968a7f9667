/*
 * Carries one absence request as a data contract: the employee, absence type, period, superior,
 * comments and status, plus an array of per-period entries, each with a representative. The
 * DataMember names fix the serialized keys, so a property can be renamed without changing the
 * payload, but changing a Name breaks existing data. Clone returns a copy whose entry array and
 * entries are separate from the original's. DeputyList exposes that same entry array under the
 * IDateInfo interface.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Runtime.Serialization;

using Tallatix.BusinessComponents.AbsentTimes.Objects;

namespace Lannetra.Service.Intranet.Connection {
    [DataContract]
    internal class AbsenceRequestItem : IAbsenceRequestItem, ICloneable  {
        #region IAbsenceRequestItem Members
        [DataMember(Name = "absenceTypeId")]
        public long AbsenceTypeId { get; set; }
        [DataMember(Name = "absenceType")]
        public string AbsenceType { get; set; }
        [DataMember(Name = "companyId")]
        public long CompanyId { get; set; }
        [DataMember(Name = "employeeId")]
        public long EmployeeId { get; set; }
        [DataMember(Name = "employeeName")]
        public string EmployeeName { get; set; }
        [DataMember(Name = "halfDay")]
        public string HalfDay { get; set; }
        [DataMember(Name = "begin")]
        public DateTime Begin { get; set; }
        [DataMember(Name = "end")]
        public DateTime End { get; set; }

        [DataMember(Name = "dateInfoList")]
        public DateInfoList[] DateInfoList { get; set; }
        /// <summary>
        /// Not a DataMember, so it is not serialized. It returns the very array held by
        /// DateInfoList, or null when that is null, through array covariance. Edits to its elements
        /// therefore show up in DateInfoList, and storing an IDateInfo that is not a DateInfoList
        /// into it throws ArrayTypeMismatchException.
        /// </summary>
        public IDateInfo[] DeputyList {
            get {
                DateInfoList[] dilist = this.DateInfoList;
                return dilist;
            }
        }

        [DataMember(Name = "originalSuperiorId")]
        public long? OriginalSuperiorId { get; set; }
        [DataMember(Name = "superiorId")]
        public long SuperiorId { get; set; }
        [DataMember(Name = "superiorName")]
        public string SuperiorName { get; set; }
        [DataMember(Name = "comments")]
        public string Comments { get; set; }
        [DataMember(Name = "comments2")]
        public string Comments2 { get; set; }
        [DataMember(Name = "replyComments")]
        public string ReplyComments { get; set; }
        [DataMember(Name = "replyComments2")]
        public string ReplyComments2 { get; set; }
        [DataMember(Name = "status")]
        public string Status { get; set; }
        #endregion

        [DataMember(Name = "antragId")]
        public Guid AntragId { get; set; }

        /// <summary>
        /// Function to create a deep copy of an object. As all properties are plain value types, a memberwise copy
        /// is sufficient. For the DateInfolist a new copy must be created as arrays are reference types.
        /// see https://stackoverflow.com/questions/8796160/how-do-i-clone-an-array-of-objects
        /// </summary>
        /// <returns>New item with copied properties</returns>
        public object Clone() {
            // The memberwise copy leaves the clone pointing at the original's array. The loop
            // below swaps in a fresh array of cloned entries, so changing an entry of the copy
            // leaves the original untouched. A null list stays null, an empty one becomes a new
            // empty array, and a null element throws at dateInfo.Clone().
            AbsenceRequestItem newObject = (AbsenceRequestItem)this.MemberwiseClone();
            if (this.DateInfoList != null) {
                List<DateInfoList> cloneDateInfoList = new List<DateInfoList>();
                foreach (DateInfoList dateInfo in this.DateInfoList) {
                    cloneDateInfoList.Add((DateInfoList)dateInfo.Clone());
                }
                newObject.DateInfoList = cloneDateInfoList.ToArray();
            }
            return newObject;
        }
    }

    [DataContract]
    internal class DateInfoList : IDateInfo, INewDateInfo, ICloneable {
        [DataMember(Name = "begin")]
        public DateTime Begin { get; set; }

        [DataMember(Name = "end")]
        public DateTime End { get; set; }

        [DataMember(Name = "repId")]
        public long RepId { get; set; }

        [DataMember(Name = "repName")]
        public string RepName { get; set; }

        /// <returns>
        /// All properties are value types. Therefore a memberwise copy is sufficient.
        /// </returns>
        public object Clone() {
            return this.MemberwiseClone();
        }
    }
}
