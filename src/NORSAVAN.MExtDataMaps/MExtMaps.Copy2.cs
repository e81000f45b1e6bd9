/*
 * Maps the AC_MultilingualExt table to MExtEntity properties, one column per property, with
 * matching names. It declares no joins. The relationship dictionary is built from ap_PrimaryTable,
 * and that value is only set to AC_MultilingualExt inside am_LoadFieldMaps. Timestamps here are
 * single DateTime columns, not the separate date and time pairs used by the FWCP mapping.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.Collections.Generic;

namespace NORSAVAN.MExtDataMaps
{
    public class MExtMaps : AB_DataMaps
    {
        public MExtMaps() { }
        public MExtMaps(string qualifier) : base(qualifier) { }

        #region Variables
        private const string AC_MultilingualExtTableName = "AC_MultilingualExt";
        #endregion

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The dictionary is returned empty, but it is bound to the current ap_PrimaryTable.
            // That value may not be AC_MultilingualExt until am_LoadFieldMaps has run.
            return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // This must come before the helper is created, because the helper captures the table
            // name when it is constructed.
            ap_PrimaryTable = AC_MultilingualExtTableName;
            AB_DataMapsDictionary tempDict = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            // ReferenceType, ReferenceKey and Culture, mapped just below this key, tie each row to
            // another record and a culture. Name and Description carry the text.
            tempDict.am_AddDataMap("MultilingualExtId", NORSAVAN.MExtDataEntity.MExtEntity.MultilingualExtIdProperty);
            tempDict.am_AddDataMap("ReferenceType", NORSAVAN.MExtDataEntity.MExtEntity.ReferenceTypeProperty);
            tempDict.am_AddDataMap("ReferenceKey", NORSAVAN.MExtDataEntity.MExtEntity.ReferenceKeyProperty);
            tempDict.am_AddDataMap("Culture", NORSAVAN.MExtDataEntity.MExtEntity.CultureProperty);
            tempDict.am_AddDataMap("Name", NORSAVAN.MExtDataEntity.MExtEntity.NameProperty);
            tempDict.am_AddDataMap("Description", NORSAVAN.MExtDataEntity.MExtEntity.DescriptionProperty);
            // Each audit moment is one DateTime column, so create, change and delete times map to
            // one property each.
            tempDict.am_AddDataMap("CreateDateTime", NORSAVAN.MExtDataEntity.MExtEntity.CreateDateTimeProperty);
            tempDict.am_AddDataMap("CreateUser", NORSAVAN.MExtDataEntity.MExtEntity.CreateUserProperty);
            tempDict.am_AddDataMap("LastChangeDateTime", NORSAVAN.MExtDataEntity.MExtEntity.LastChangeDateTimeProperty);
            tempDict.am_AddDataMap("LastChangeUser", NORSAVAN.MExtDataEntity.MExtEntity.LastChangeUserProperty);
            tempDict.am_AddDataMap("IsDeleted", NORSAVAN.MExtDataEntity.MExtEntity.IsDeletedProperty);
            tempDict.am_AddDataMap("DeletedDateTime", NORSAVAN.MExtDataEntity.MExtEntity.DeletedDateTimeProperty);
            tempDict.am_AddDataMap("DeletedUser", NORSAVAN.MExtDataEntity.MExtEntity.DeletedUserProperty);
            return tempDict.am_ToDictionary();
        }
    }
}
