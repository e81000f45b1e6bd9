/*
 * Contract for a record that supplies a custom-field namespace and key and holds its
 * CF_CustomFieldValuesEntity values.
 */
using System.Collections.Generic;

namespace OBMERA.CF.NORSAVAN.CF_CustomFieldValuesDataEntity
{
    public interface AB_IEntityWithCustomFields
    {
        string CustomFieldReferenceNamespace { get; }
        string CustomFieldReferenceKey { get; }
        IEnumerable<CF_CustomFieldValuesEntity> CustomFieldValueEntities { get; set; }
	}
}
