using System;
using System.Runtime.Serialization;

namespace Lannetra.Service.Intranet.Connection
{
    /// <summary>
    /// Represents an item of the Lannetra service user account's InBox.
    /// </summary>
    [DataContract]
    internal class InboxItem : IComparable<InboxItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InboxItem"/> class.
        /// </summary>
        /// <param name="guid">Contains the globally unique identifier of the item.</param>
        /// <param name="creation">Contains the timestamp of the item's creation.</param>
        /// <param name="domain">Contains the name of the item's domain.</param>
        /// <param name="area">Contains the name of the item's area.</param>
        /// <param name="specifier">Contains a specific identifier within the domain and area.</param>
        /// <param name="companyId">Contains the ID of the proper company.</param>
        /// <param name="employeeIdTo">Contains the ID of the emplyee which the item is adressed to.</param>
        /// <param name="employeeIdFrom">Contains the ID of the emplyee which the item comes from.</param>
        /// <param name="contents">Contains the item's text.</param>
        public InboxItem(string guid, DateTime creation, string domain, string area, string specifier, string companyId, string employeeIdTo, string employeeIdFrom, string contents)
        {
            // Version and Modification are not set here, so a new item starts with Version 0 and
            // Modification null. DataContractSerializer does not run this constructor when it
            // reads an item; every field either comes from the stream or stays at its default.
            Guid = guid;
            // A Creation of default(DateTime) is left out of the serialized form because its
            // DataMember sets EmitDefaultValue to false. When the item is read back, the missing
            // value stays at its default.
            Creation = creation;
            Domain = domain;
            Area = area;
            Specifier = specifier;
            CompanyId = companyId;
            EmployeeIdTo = employeeIdTo;
            EmployeeIdFrom = employeeIdFrom;
            Contents = contents;
        }

        /// <summary>
        /// Gets or sets the version of the serialized type.
        /// </summary>
        /// <value>
        ///   <c>int</c> containing the version of the serialized type.
        /// </value>
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// Gets or sets the globally unique identifier of the item.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the globally unique identifier of the item.
        /// </value>
        [DataMember]
        public string Guid { get; set; }

        /// <summary>
        /// Gets or sets the timestamp of the item's creation.
        /// </summary>
        /// <value>
        ///   <c>DateTime</c> containing the timestamp of the item's creation.
        /// </value>
        [DataMember(IsRequired = false, EmitDefaultValue = false)]
        public DateTime Creation { get; set; }

        /// <summary>
        /// Gets or sets the name of the item's domain.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the name of the item's domain.
        /// </value>
        [DataMember]
        public string Domain { get; set; }

        /// <summary>
        /// Gets or sets the name of the item's area.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the name of the item's area.
        /// </value>
        [DataMember]
        public string Area { get; set; }

        /// <summary>
        /// Gets or sets a specific identifier within the domain and area.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the specifier of item within the domain and area.
        /// </value>
        [DataMember]
        public string Specifier { get; set; }

        /// <summary>
        /// Gets or sets the ID of the proper company.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the ID of the proper company.
        /// </value>
        [DataMember]
        public string CompanyId { get; set; }

        /// <summary>
        /// Gets or sets the ID of the emplyee which the item is adressed to.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the ID of the emplyee which the item is adressed to.
        /// </value>
        [DataMember]
        public string EmployeeIdTo { get; set; }

        /// <summary>
        /// Gets or sets the ID of the emplyee which the item comes from.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the ID of the emplyee which the item comes from.
        /// </value>
        [DataMember]
        public string EmployeeIdFrom { get; set; }

        /// <summary>
        /// Gets or sets the item's text.
        /// </summary>
        /// <value>
        ///   <c>string</c> containing the item's text.
        /// </value>
        [DataMember]
        public string Contents { get; set; }

        /// <summary>
        /// Gets or sets the timestamp of the item's last modification.
        /// </summary>
        /// <value>
        /// <c>Nullable&lt;DateTime&gt;</c> containing the item's last modification.
        /// </value>
        [DataMember(IsRequired = false)]
        public Nullable<DateTime> Modification { get; set; }

        /// <summary>
        /// Compares two objects of the type <see cref="InboxItem"/>.
        /// </summary>
        /// <param name="other">The object to be compared with.</param>
        /// <returns>Returns 0 in case both objects have the same creation time stamp, 
        /// 1 in case the current objects's creation time stamp is smaller
        /// and -1 in case it is greater than the other object's creation time stamp.</returns>
        /// <exception cref="System.ArgumentNullException">Indicates the other instance is <c>null</c>.</exception>
        public int CompareTo(InboxItem other)
        {
            // This calls the overloaded ==, which returns true for a null other without coming
            // back here. That operator only calls Equals when its left side is not null.
            if (other == (InboxItem)null)
            {
                throw new ArgumentNullException("other");
            }
            // The order is reversed so that newer items sort first. An item from 09:00 compared to
            // one from 10:00 returns 1, so List.Sort places the 10:00 item ahead of it.
            if (this.Creation < other.Creation)
            {
                return 1;
            }
            if (this.Creation > other.Creation)
            {
                return -1;
            }
            // Only Creation decides the result. Two items with different Guid or Contents but the
            // same timestamp compare as 0.
            return 0;
        }

        /// <summary>
        /// Compares this object to another one and indicates whether they are the same.
        /// </summary>
        /// <param name="obj">The object to be compared with.</param>
        /// <returns>Returns <c>true</c> in case both objects are the same; otherwise <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            // obj is typed as object here, so this is a plain reference check and not the
            // overloaded operator.
            if (obj == null)
            {
                return false;
            }
            InboxItem inboxItem = obj as InboxItem;
            // The cast to object keeps this from calling the overloaded ==, which would recurse
            // into Equals.
            if ((object)inboxItem == null)
            {
                return false;
            }
            // Equality therefore means equal Creation only, and == and != inherit that rule.
            return this.CompareTo(inboxItem) == 0;
        }

        /// <summary>
        /// Compares the passed objects of the type <see cref="InboxItem"/>.
        /// </summary>
        /// <param name="left">The first object to be compared.</param>
        /// <param name="right">The second object to be compared.</param>
        /// <returns>Returns 0 in case both objects have the same creation time stamp, 
        /// 1 in case the left hand object's creation time stamp is smaller
        /// and -1 in case it is greater than the right hand object's creation time stamp.</returns>
        /// <exception cref="System.ArgumentNullException">Indicates the left instance is <c>null</c>.</exception>
        public static int Compare(InboxItem left, InboxItem right)
        {
            // Only left is checked here. A null right reaches CompareTo and throws
            // ArgumentNullException for "other".
            if (left == (InboxItem)null)
            {
                throw new ArgumentNullException("left");
            }
            return left.CompareTo(right);
        }

        /// <summary>
        /// Compares two objects of the type <see cref="InboxItem"/> for their equality.
        /// </summary>
        /// <param name="left">The first object to be compared.</param>
        /// <param name="right">The second object to be compared.</param>
        /// <returns>Returns <c>true</c> in case both objects are the same; otherwise <c>false</c>.</returns>
        public static bool operator ==(InboxItem left, InboxItem right)
        {
            // Both operands null gives true; only left null gives false.
            if ((object)left != null)
            {
                return left.Equals((object)right);
            }
            return (object)right == null;
        }

        /// <summary>
        /// Compares two objects of the type <see cref="InboxItem"/> for their inequality.
        /// </summary>
        /// <param name="left">The first object to be compared.</param>
        /// <param name="right">The second object to be compared.</param>
        /// <returns>Returns <c>false</c> in case both objects are the same; otherwise <c>true</c>.</returns>
        public static bool operator !=(InboxItem left, InboxItem right)
        {
            return !(left == right);
        }

        /// <summary>
        /// Compares two objects of the type <see cref="InboxItem"/> and indicates wheter the left hand operand is lesser.
        /// </summary>
        /// <param name="left">The first object to be compared.</param>
        /// <param name="right">The second object to be compared.</param>
        /// <returns>Returns <c>true</c> in case the left hand operand is lesser; otherwise <c>false</c>.</returns>
        public static bool operator <(InboxItem left, InboxItem right)
        {
            // Because the order is reversed, left < right is true when left was created later than
            // right.
            return InboxItem.Compare(left, right) < 0;
        }

        /// <summary>
        /// Compares two objects of the type <see cref="InboxItem"/> and indicates wheter the left hand operand is greater.
        /// </summary>
        /// <param name="left">The first object to be compared.</param>
        /// <param name="right">The second object to be compared.</param>
        /// <returns>Returns <c>true</c> in case the left hand operand is greater; otherwise <c>false</c>.</returns>
        public static bool operator >(InboxItem left, InboxItem right)
        {
            return InboxItem.Compare(left, right) > 0;
        }

        /// <summary>
        /// Gets the hash code of this object.
        /// </summary>
        /// <returns>Returns the object's hash code.</returns>
        public override int GetHashCode()
        {
            // From Creation alone, as Equals compares.
            return Creation.GetHashCode();
        }
    }
}
