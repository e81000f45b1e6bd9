/*
 * Maps AB_UserSecurityQuestionEntity properties to identically named columns of the FWUQ table for
 * the AB_DataMaps base class. am_LoadFieldMaps sets ap_PrimaryTable to FWUQ, registers one map per
 * column in the default two-argument form and returns the built dictionary.
 * am_LoadRelationshipMaps returns an empty relationship dictionary keyed to ap_PrimaryTable.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;

using NORSAVAN.AcceleratorShared;
using NORSAVAN.AcceleratorMaintenanceEntities;

using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.UserSecurityQuestionDataMaps
{
    /// <summary>
    /// This class defines the mapping information to match user entity
    /// properties with database field names.
    /// </summary>
    /// <remarks><para>If maps for database fields, which are not defined as
    /// entity properties, are needed to be included, then add map entries
    /// in the DataMaps constructor.
    /// </para></remarks>
    public class UserSecurityQuestionMaps : AB_DataMaps
    {
        private const string FWUQTableName = "FWUQ";

        public UserSecurityQuestionMaps()
            : base()
        {
        }

        // Constructor to override the qualifier
        public UserSecurityQuestionMaps(string qualifier)
            : base(qualifier)
        {
        }

        public override System.Collections.Generic.Dictionary<string, AB_RelationshipMap>
            am_LoadRelationshipMaps()
        {
            // Reads ap_PrimaryTable, which this class assigns only in am_LoadFieldMaps, so the
            // table name used here depends on that method having run first.
            var ldi_RelationshipMapsDictionary = new AB_RelationshipMapsDictionary(this.ap_PrimaryTable);

            return (ldi_RelationshipMapsDictionary);
        }

        public override System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>
            am_LoadFieldMaps(string qualifier)
        {
            // Assigned first because the dictionary below is constructed with ap_PrimaryTable, and
            // am_LoadRelationshipMaps reads the same value.
            this.ap_PrimaryTable = UserSecurityQuestionMaps.FWUQTableName;

            var ldi_DataMapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            // Each column name equals the entity property name without its Property suffix. No
            // entry passes a field type, unlike the packed-decimal date columns of the user-group
            // maps.
            ldi_DataMapsDictionary.am_AddDataMap("UserSecurityQuestionId", AB_UserSecurityQuestionEntity.UserSecurityQuestionIdProperty);
            ldi_DataMapsDictionary.am_AddDataMap("UserId", AB_UserSecurityQuestionEntity.UserIdProperty);
            ldi_DataMapsDictionary.am_AddDataMap("Question", AB_UserSecurityQuestionEntity.QuestionProperty);
            ldi_DataMapsDictionary.am_AddDataMap("Answer", AB_UserSecurityQuestionEntity.AnswerProperty);
            ldi_DataMapsDictionary.am_AddDataMap("CreateDate", AB_UserSecurityQuestionEntity.CreateDateProperty);
            ldi_DataMapsDictionary.am_AddDataMap("CreateUser", AB_UserSecurityQuestionEntity.CreateUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("LastChangeDate", AB_UserSecurityQuestionEntity.LastChangeDateProperty);
            ldi_DataMapsDictionary.am_AddDataMap("LastChangeUser", AB_UserSecurityQuestionEntity.LastChangeUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("IsDeleted", AB_UserSecurityQuestionEntity.IsDeletedProperty);
            ldi_DataMapsDictionary.am_AddDataMap("DeletedDate", AB_UserSecurityQuestionEntity.DeletedDateProperty);
            ldi_DataMapsDictionary.am_AddDataMap("DeletedUser", AB_UserSecurityQuestionEntity.DeletedUserProperty);

            // A new dictionary is built and returned on every call, in the Dictionary type the
            // override declares.
            return (ldi_DataMapsDictionary.am_ToDictionary());
        }

    } // end of the class
}
