using System.Reflection;
using System.Data;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// An instance who wants to participate in the behavior of "getting" a value from the entity to use with a DB operation  
    /// and then "setting" the property in the entity from the DB operation.
    /// 
    /// An instace of this interface must be supplied via the "ad_PropertyToAttributeContainer" attribute on a property in the entity class      
    /// and in the Field Maps Dictionary.
    /// 
    /// This has been obsolete, Converters has been moved to Entity meta data, while creating an attribute or a proeprty,
    ///  the person can call it and do the necessary actions. This also gives a very good control at Attribute / Property level. 
    /// </summary>
    [System.Obsolete]
    public interface AB_ISqlDbValueConverter
    {
        void am_SetPropertyInEntityFromDbValue(AB_BusinessObjectEntityBase Entity, IDataRecord DataRecord, int ColumnIndex, PropertyInfo PropertyToSet, AB_DataSourcePropertyReference DataSourcePropertyReference);

        string am_GetValueForDbFromEntityPropertyOrWhereClause(PropertyInfo PropertyToGet, AB_DataSourcePropertyReference DataSourcePropertyReference,
            AB_BusinessObjectEntityBase Entity = null, AB_QueryWhereClause WhereClause = null);
    }
}
