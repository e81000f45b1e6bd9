using System.Runtime.Serialization;

using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.Core.NORSAVAN.FrameworkEntity
{
    /// <summary>
    /// Entity class for AB_NavigatorItem
    /// </summary>
    [DataContract]
    public class AB_NavigatorItemEntity : AB_BusinessObjectEntityBase
    {
        /// <summary>
        /// Gets or sets the SystemNumber property of the entity AB_NavigatorItem.
        /// </summary>
        [DataMember]
        public int ap_SystemNumber { get; set; }

        /// <summary>
        /// Gets or sets the ModuleNumber property of the entity AB_NavigatorItem.
        /// </summary>
        [DataMember]
        public int ap_ModuleNumber { get; set; }

        /// <summary>
        /// Gets or sets the ApplicationNumber property of the entity AB_NavigatorItem.
        /// </summary>
        [DataMember]
        public int ap_ApplicationNumber { get; set; }

        /// <summary>
        /// Gets or sets the UserID property of the entity AB_NavigatorItem.
        /// </summary>
        [DataMember]
        public string ap_UserID { get; set; }

        /// <summary>
        /// Gets or sets the SequenceNumber property of the entity AB_NavigatorItem.
        /// </summary>
        [DataMember]
        public int ap_SequenceNumber { get; set; }

        /// <summary>
        /// Gets or sets the Type property of the entity AB_NavigatorItem.
        /// </summary>
        [DataMember]
        public string ap_Type { get; set; }

        #region Constructor

        public AB_NavigatorItemEntity()
        {
        }

        #endregion


    }
}
