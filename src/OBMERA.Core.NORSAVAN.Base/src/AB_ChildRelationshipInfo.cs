using System;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Defines the AB_ChildRelationshipInfo object.
    /// </summary>
    public class AB_ChildRelationshipInfo
    {
        #region Properties

        /// <summary>
        /// Gets or sets the child business process.
        /// </summary>
        /// <value>The child business process.</value>
        public AB_FrameworkBusinessObjectProcessBase ap_ChildBusinessProcess { get; set; }

        /// <summary>
        /// Gets or sets the ap_PropertyName.
        /// </summary>
        /// <value>
        /// The ap_PropertyName.
        /// </value>
        public string ap_PropertyName { get; set; }

        /// <summary>
        /// Gets the type of entity the child business object operates on
        /// </summary>
        /// <value>The type of the child entity.</value>
        public Type ap_ChildEntityType
        {
            get { return ap_ChildBusinessProcess.ap_EntityType; }
        }

        #endregion Properties

        /// <summary>
        /// Initializes a new instance of the AB_ChildRelationshipInfo class.
        /// </summary>
        /// <param name="PropertyName">Name of the property.</param>
        /// <param name="ChildBusinessProcess">The child business process.</param>
        public AB_ChildRelationshipInfo(string PropertyName, AB_FrameworkBusinessObjectProcessBase ChildBusinessProcess)
        {
            this.ap_PropertyName = PropertyName;
            this.ap_ChildBusinessProcess = ChildBusinessProcess;
        }
    }
}
