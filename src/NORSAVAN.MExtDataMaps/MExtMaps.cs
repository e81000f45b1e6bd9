/*
 * Maps the AC_MultilingualExt table onto MExtEntity. am_LoadFieldMaps sets the primary table,
 * registers thirteen named columns against entity properties through an AB_DataMapsDictionary, and
 * converts the result into a plain dictionary. am_LoadRelationshipMaps builds its dictionary from
 * ap_PrimaryTable, so the table it receives depends on whether am_LoadFieldMaps has already run on
 * this instance.
 */
using System.Collections.Generic;
using NORSAVAN.MExtDataEntity;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.MExtDataMaps
{
    public class MExtMaps : AB_DataMaps
    {

        #region Constants

        private const string AC_MultilingualExtTableName = "AC_MultilingualExt";
        #endregion

        #region Constructors

        public MExtMaps() { }
        public MExtMaps(string qualifier) : base(qualifier) { }

        #endregion

        #region Public Methods

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // No relationship entries are added here; the dictionary gets only the current
            // ap_PrimaryTable.
            var relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);
            return relationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // Set before the dictionary is created, because its constructor is given this table
            // name.
            ap_PrimaryTable = AC_MultilingualExtTableName;
            // am_AddDataMap takes only a column name and a property, unlike the per-column type
            // and list arguments in InitSettingMaps.
            var reference = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            reference.am_AddDataMap("MultilingualExtId", MExtEntity.MultilingualExtIdProperty);
            reference.am_AddDataMap("ReferenceType", MExtEntity.ReferenceTypeProperty);
            reference.am_AddDataMap("ReferenceKey", MExtEntity.ReferenceKeyProperty);
            reference.am_AddDataMap("Culture", MExtEntity.CultureProperty);
            reference.am_AddDataMap("Name", MExtEntity.NameProperty);
            reference.am_AddDataMap("Description", MExtEntity.DescriptionProperty);
            reference.am_AddDataMap("CreateDateTime", MExtEntity.CreateDateTimeProperty);
            reference.am_AddDataMap("CreateUser", MExtEntity.CreateUserProperty);
            reference.am_AddDataMap("LastChangeDateTime", MExtEntity.LastChangeDateTimeProperty);
            reference.am_AddDataMap("LastChangeUser", MExtEntity.LastChangeUserProperty);
            reference.am_AddDataMap("IsDeleted", MExtEntity.IsDeletedProperty);
            reference.am_AddDataMap("DeletedDateTime", MExtEntity.DeletedDateTimeProperty);
            reference.am_AddDataMap("DeletedUser", MExtEntity.DeletedUserProperty);

            // am_ToDictionary yields the Dictionary type this override has to return.
            return reference.am_ToDictionary();
        }

        #endregion

    }
}
