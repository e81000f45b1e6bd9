using System.Collections.Generic;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_AuditStampProperties object.
    /// </summary>
    public class AB_AuditStampProperties
    {
        #region Properties

        /// <summary>
        /// Gets or sets the ap_AllAuditStamps.
        /// </summary>
        /// <value>
        /// The ap_AllAuditStamps.
        /// </value>
        public Dictionary<string, PropertyInfo> ap_AllAuditStamps { get; set; }

        /// <summary>
        /// Gets or sets the ap_CreateDate.
        /// </summary>
        /// <value>
        /// The ap_CreateDate.
        /// </value>
        public PropertyInfo ap_CreateDate { get; set; }

        /// <summary>
        /// Gets or sets the ap_CreateTime.
        /// </summary>
        /// <value>
        /// The ap_CreateTime.
        /// </value>
        public PropertyInfo ap_CreateTime { get; set; }

        /// <summary>
        /// Gets or sets the ap_CreateUser.
        /// </summary>
        /// <value>
        /// The ap_CreateUser.
        /// </value>
        public PropertyInfo ap_CreateUser { get; set; }

        /// <summary>
        /// Gets or sets the ap_LastChangedDate.
        /// </summary>
        /// <value>
        /// The ap_LastChangedDate.
        /// </value>
        public PropertyInfo ap_LastChangedDate { get; set; }

        /// <summary>
        /// Gets or sets the ap_LastChangedTime.
        /// </summary>
        /// <value>
        /// The ap_LastChangedTime.
        /// </value>
        public PropertyInfo ap_LastChangedTime { get; set; }

        /// <summary>
        /// Gets or sets the ap_LastChangedUser.
        /// </summary>
        /// <value>
        /// The ap_LastChangedUser.
        /// </value>
        public PropertyInfo ap_LastChangedUser { get; set; }

        /// <summary>
        /// Gets or sets the ap_DeletedDate.
        /// </summary>
        /// <value>
        /// The ap_DeletedDate.
        /// </value>
        public PropertyInfo ap_DeletedDate { get; set; }

        /// <summary>
        /// Gets or sets the ap_DeletedTime.
        /// </summary>
        /// <value>
        /// The ap_DeletedTime.
        /// </value>
        public PropertyInfo ap_DeletedTime { get; set; }

        /// <summary>
        /// Gets or sets the ap_DeletedUser.
        /// </summary>
        /// <value>
        /// The ap_DeletedUser.
        /// </value>
        public PropertyInfo ap_DeletedUser { get; set; }

        /// <summary>
        /// Gets or sets the ap_DeletedFlag.
        /// </summary>
        /// <value>
        /// The ap_DeletedFlag.
        /// </value>
        public PropertyInfo ap_DeletedFlag { get; set; }

        /// <summary>
        /// Gets or sets the ap_ActiveValue.
        /// </summary>
        /// <value>
        /// The ap_ActiveValue.
        /// </value>
        public object ap_ActiveValue { get; set; }

        /// <summary>
        /// Gets or sets the ap_DeletedValue.
        /// </summary>
        /// <value>
        /// The ap_DeletedValue.
        /// </value>
        public object ap_DeletedValue { get; set; }

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the AB_AuditStampProperties class.
        /// </summary>
        public AB_AuditStampProperties()
        {
            this.ap_AllAuditStamps = new Dictionary<string, PropertyInfo>();
        }

        #endregion Constructors
    }
}
