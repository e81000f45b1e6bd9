using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace OBMERA.Core.MVC.LOB.Controllers
{
    public class AB_DataEntityColumn
    {
        //db schema info about the column referenced by this Model
        public AB_ViewColumnEntity Entity { get; private set; }
        //metadata about the column referenced by this Model
        public AB_IPropertyMetadata Metadata { get; private set; }
        //validation attributes to be applied to this Model when generating markup/data/etc.
        public List<AB_ValidationAttribute> ValidationAttributes { get; private set; }
        //flag indicating whether this column is one of the Audit Stamps columns
        public bool IsAuditStamp { get; private set; }

        //constructor
        public AB_DataEntityColumn(AB_ViewColumnEntity entity, AB_IPropertyMetadata metadata, List<AB_ValidationAttribute> validationAttributes = null, bool isAuditStamp = false)
        {
            Entity = entity;
            Metadata = metadata;
            ValidationAttributes = validationAttributes;
            IsAuditStamp = isAuditStamp;
        }
    }
}
