/*
 * Typed view over the Object-based field: values are stored as Object and cast to T on read, and
 * Value writes only the proposed value, leaving the original until the base class accepts a
 * change.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;
namespace OBMERA.Core.NORSAVAN.Base
{
    public class AB_BusinessObjectField<T> : AB_BusinessObjectField, AB_IBusinessObjectFieldBase
    {
        public AB_BusinessObjectField(T originalValue)
        {
            // Both start equal, so a new field reports no change.
            this.ap_OriginalValue = (Object)originalValue;
            this.ap_ProposedValue = (Object)originalValue;
        }

        public T OriginalValue
        {
            get
            {
                return (T)(this.ap_OriginalValue);
            }
        }

        public T ProposedValue
        {
            get
            {
                return (T)(this.ap_ProposedValue);
            }
        }

        public T Value
        {
            get
            {
                return (T)(this.ap_ProposedValue);
            }
            set
            {
                this.ap_ProposedValue = (Object)value;
            }
        }
    }
}
