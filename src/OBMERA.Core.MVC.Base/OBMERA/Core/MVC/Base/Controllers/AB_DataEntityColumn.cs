using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.MVC.Base.Controllers
{
    /// <summary>
    /// Stores information about a column, to pass to the view. It combines the data from all layers of the framework: Module, Entity, View
    /// </summary>
    public class AB_DataEntityColumn
    {
        /// <summary>
        /// View layer information regarding the column
        /// </summary>
        public AB_ViewColumnEntity Entity { get; private set; }
        /// <summary>
        /// Entity layer information regarding the column
        /// </summary>
        public AB_IPropertyMetadata Metadata { get; private set; }
        /// <summary>
        /// Entity layer validation attributes for the column
        /// </summary>
        public List<AB_ValidationAttribute> ValidationAttributes {get; private set;}
        /// <summary>
        /// True if data is automatically generated/recorded via sql triggers (e.g. columns that record user/time insert/update data stamps)
        /// </summary>
        public bool IsAuditStamp { get; private set; }

        public AB_DataEntityColumn(AB_ViewColumnEntity entity, AB_IPropertyMetadata metadata, List<AB_ValidationAttribute> validationAttributes = null, bool isAuditStamp = false)
        {
            this.Entity = entity;
            this.Metadata = metadata;
            this.ValidationAttributes = validationAttributes;
            this.IsAuditStamp = isAuditStamp;
        }
    }
}
