/*
 * Holds a user account's profile, login and security fields as a serializable business entity.
 * Every property stores its value through the base class's am_GetPropertyValue and
 * am_SetPropertyValue, keyed by a string equal to the property's own name. No backing fields exist
 * here, so the base class holds all the values. Keeping each key equal to its property name is the
 * pattern every property follows, and a new property should repeat it.
 */
using System;
using System.Runtime.Serialization;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    [DataContract()]
    public class AB_UserEntity : AB_BusinessObjectEntityBase
    {
        #region Public Properties

        /// <summary>
        /// UserIDID and UserID are the only two properties in this class marked AB_DoNotCopy.
        /// </summary>
        [DataMemberAttribute]
        [AB_DoNotCopy()]
        public Nullable<int> UserIDID
        {
            // Passes null as the default for the nullable type, so reading an unset value relies
            // on the base getter's handling of that default.
            get { return this.am_GetPropertyValue<Nullable<int>>("UserIDID", default(Nullable<int>)); }
            set { this.am_SetPropertyValue<Nullable<int>>("UserIDID", value); }
        }

        [DataMemberAttribute]
        [AB_DoNotCopy()]
        public String UserID
        {
            get { return this.am_GetPropertyValue<String>("UserID", (string)null); }
            set { this.am_SetPropertyValue<String>("UserID", value); }
        }

        [DataMemberAttribute]
        public String Description
        {
            get { return this.am_GetPropertyValue<String>("Description", (string)null); }
            set { this.am_SetPropertyValue<String>("Description", value); }
        }

        /// <summary>
        /// A nullable bool has three states (true, false and null), so code reading it must handle
        /// null separately from false.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<bool> ActiveFlag
        {
            get { return this.am_GetPropertyValue<Nullable<bool>>("ActiveFlag", default(Nullable<bool>)); }
            set { this.am_SetPropertyValue<Nullable<bool>>("ActiveFlag", value); }
        }

        [DataMemberAttribute]
        public String Scope
        {
            get { return this.am_GetPropertyValue<String>("Scope", (string)null); }
            set { this.am_SetPropertyValue<String>("Scope", value); }
        }

        /// <summary>
        /// SystemFlag is held as a string, not a bool; any interpretation of its text happens
        /// outside this class.
        /// </summary>
        [DataMemberAttribute]
        public String SystemFlag
        {
            get { return this.am_GetPropertyValue<String>("SystemFlag", (string)null); }
            set { this.am_SetPropertyValue<String>("SystemFlag", value); }
        }

        [DataMemberAttribute]
        public String UserType
        {
            get { return this.am_GetPropertyValue<String>("UserType", (string)null); }
            set { this.am_SetPropertyValue<String>("UserType", value); }
        }

        /// <summary>
        /// Nullable, so a user can be stored with no parent id instead of a sentinel number.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> ParentUserID
        {
            get { return this.am_GetPropertyValue<Nullable<int>>("ParentUserID", default(Nullable<int>)); }
            set { this.am_SetPropertyValue<Nullable<int>>("ParentUserID", value); }
        }

        /// <summary>
        /// FirstName through Country are plain optional strings with null as the default, and each
        /// is set and read on its own.
        /// </summary>
        [DataMemberAttribute]
        public String FirstName
        {
            get { return this.am_GetPropertyValue<String>("FirstName", (string)null); }
            set { this.am_SetPropertyValue<String>("FirstName", value); }
        }

        [DataMemberAttribute]
        public String MiddleName
        {
            get { return this.am_GetPropertyValue<String>("MiddleName", (string)null); }
            set { this.am_SetPropertyValue<String>("MiddleName", value); }
        }

        [DataMemberAttribute]
        public String LastName
        {
            get { return this.am_GetPropertyValue<String>("LastName", (string)null); }
            set { this.am_SetPropertyValue<String>("LastName", value); }
        }

        [DataMemberAttribute]
        public Nullable<DateTime> DateOfBirth
        {
            get { return this.am_GetPropertyValue<Nullable<DateTime>>("DateOfBirth", default(Nullable<DateTime>)); }
            set { this.am_SetPropertyValue<Nullable<DateTime>>("DateOfBirth", value); }
        }

        [DataMemberAttribute]
        public String Company
        {
            get { return this.am_GetPropertyValue<String>("Company", (string)null); }
            set { this.am_SetPropertyValue<String>("Company", value); }
        }

        [DataMemberAttribute]
        public String JobTitle
        {
            get { return this.am_GetPropertyValue<String>("JobTitle", (string)null); }
            set { this.am_SetPropertyValue<String>("JobTitle", value); }
        }

        [DataMemberAttribute]
        public String Email
        {
            get { return this.am_GetPropertyValue<String>("Email", (string)null); }
            set { this.am_SetPropertyValue<String>("Email", value); }
        }

        [DataMemberAttribute]
        public String Phone
        {
            get { return this.am_GetPropertyValue<String>("Phone", (string)null); }
            set { this.am_SetPropertyValue<String>("Phone", value); }
        }

        [DataMemberAttribute]
        public String Fax
        {
            get { return this.am_GetPropertyValue<String>("Fax", (string)null); }
            set { this.am_SetPropertyValue<String>("Fax", value); }
        }

        [DataMemberAttribute]
        public String AddressLine1
        {
            get { return this.am_GetPropertyValue<String>("AddressLine1", (string)null); }
            set { this.am_SetPropertyValue<String>("AddressLine1", value); }
        }

        [DataMemberAttribute]
        public String AddressLine2
        {
            get { return this.am_GetPropertyValue<String>("AddressLine2", (string)null); }
            set { this.am_SetPropertyValue<String>("AddressLine2", value); }
        }

        [DataMemberAttribute]
        public String City
        {
            get { return this.am_GetPropertyValue<String>("City", (string)null); }
            set { this.am_SetPropertyValue<String>("City", value); }
        }

        [DataMemberAttribute]
        public String State
        {
            get { return this.am_GetPropertyValue<String>("State", (string)null); }
            set { this.am_SetPropertyValue<String>("State", value); }
        }

        [DataMemberAttribute]
        public String ZipCode
        {
            get { return this.am_GetPropertyValue<String>("ZipCode", (string)null); }
            set { this.am_SetPropertyValue<String>("ZipCode", value); }
        }

        [DataMemberAttribute]
        public String Country
        {
            get { return this.am_GetPropertyValue<String>("Country", (string)null); }
            set { this.am_SetPropertyValue<String>("Country", value); }
        }

        /// <summary>
        /// Status is free text here; no set of allowed values is enforced by this class.
        /// </summary>
        [DataMemberAttribute]
        public String Status
        {
            get { return this.am_GetPropertyValue<String>("Status", (string)null); }
            set { this.am_SetPropertyValue<String>("Status", value); }
        }

        [DataMemberAttribute]
        public DateTime DatePwWasLastChanged
        {
            // DateTime is not nullable here, so the default passed is DateTime.MinValue and an
            // unset value reads as that date rather than null, unlike DateOfBirth.
            get { return this.am_GetPropertyValue<DateTime>("DatePwWasLastChanged", DateTime.MinValue); }
            set { this.am_SetPropertyValue<DateTime>("DatePwWasLastChanged", value); }
        }

        /// <summary>
        /// Nullable, so an unset count has null as its default rather than 0; code that adds to it
        /// has to handle the null case first.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> InvalidLoginCount
        {
            get { return this.am_GetPropertyValue<Nullable<int>>("InvalidLoginCount", default(Nullable<int>)); }
            set { this.am_SetPropertyValue<Nullable<int>>("InvalidLoginCount", value); }
        }

        /// <summary>
        /// Stored as a nullable int and is not tied by this class to any system entity.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> LastLoginSystemNum
        {
            get { return this.am_GetPropertyValue<Nullable<int>>("LastLoginSystemNum", default(Nullable<int>)); }
            set { this.am_SetPropertyValue<Nullable<int>>("LastLoginSystemNum", value); }
        }

        /// <summary>
        /// FullName is stored separately; nothing here builds it from FirstName, MiddleName and
        /// LastName, so the values can differ.
        /// </summary>
        [DataMemberAttribute]
        public String FullName
        {
            get { return this.am_GetPropertyValue<String>("FullName", (string)null); }
            set { this.am_SetPropertyValue<String>("FullName", value); }
        }

        [DataMemberAttribute]
        public String Password
        {
            get { return this.am_GetPropertyValue<String>("Password", (string)null); }
            set { this.am_SetPropertyValue<String>("Password", value); }
        }

        [DataMemberAttribute]
        public DateTime LastLoginDate
        {
            // Same default as DatePwWasLastChanged: DateTime.MinValue stands in place of null when
            // nothing has been set.
            get { return this.am_GetPropertyValue<DateTime>("LastLoginDate", DateTime.MinValue); }
            set { this.am_SetPropertyValue<DateTime>("LastLoginDate", value); }
        }

        /// <summary>
        /// GroupUserUserGroupID and GroupUserClassID are held as separate nullable ids; this class
        /// does not check them against each other.
        /// </summary>
        [DataMemberAttribute]
        public Nullable<int> GroupUserUserGroupID
        {
            get { return this.am_GetPropertyValue<Nullable<int>>("GroupUserUserGroupID", default(Nullable<int>)); }
            set { this.am_SetPropertyValue<Nullable<int>>("GroupUserUserGroupID", value); }
        }

        [DataMemberAttribute]
        public Nullable<int> GroupUserClassID
        {
            get { return this.am_GetPropertyValue<Nullable<int>>("GroupUserClassID", default(Nullable<int>)); }
            set { this.am_SetPropertyValue<Nullable<int>>("GroupUserClassID", value); }
        }

        /// <summary>
        /// Declared with the string keyword, which is the same type as String, and stored under its
        /// own name like every other property.
        /// </summary>
        [DataMemberAttribute]
        public string UserSecurityQuestion
        {
            get { return this.am_GetPropertyValue<String>("UserSecurityQuestion", (string)null); }
            set { this.am_SetPropertyValue<String>("UserSecurityQuestion", value); }
        }

        [DataMemberAttribute]
        public string UserSecurityAnswer
        {
            get { return this.am_GetPropertyValue<String>("UserSecurityAnswer", (string)null); }
            set { this.am_SetPropertyValue<String>("UserSecurityAnswer", value); }
        }

        #endregion
    }
}
