/*
 * Builds the field map for user security question records. It sets the primary table from
 * FWUQTableName and registers eleven field names, each against the matching
 * AB_UserSecurityQuestionEntity property reference. The map is scoped by a qualifier and returned
 * as a plain dictionary.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace NORSAVAN.UserSecurityQuestionDataMaps
{
    /// <summary>
    /// This class maps properities from AB_UserSecurityQuestionEntity
    /// </summary>
    public class UserSecurityQuestionMaps : AB_DataMaps
    {
        public UserSecurityQuestionMaps() : base() { }

        public UserSecurityQuestionMaps(string qualifier) : base(qualifier) { }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {

            // The primary table is set before the map dictionary is built because its constructor
            // reads this value. Calling the method therefore also changes ap_PrimaryTable.
            ap_PrimaryTable = FWUQTableName;

            // The qualifier passed to this method, not the one given to the constructor, is handed
            // to the dictionary.
            AB_DataMapsDictionary maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            maps.am_AddDataMap("UserSecurityQuestionId", AB_UserSecurityQuestionEntity.UserSecurityQuestionIdProperty);
            maps.am_AddDataMap("UserId", AB_UserSecurityQuestionEntity.UserIdProperty);
            maps.am_AddDataMap("Question", AB_UserSecurityQuestionEntity.QuestionProperty);
            maps.am_AddDataMap("Answer", AB_UserSecurityQuestionEntity.AnswerProperty);
            maps.am_AddDataMap("CreateDate", AB_UserSecurityQuestionEntity.CreateDateProperty);
            maps.am_AddDataMap("CreateUser", AB_UserSecurityQuestionEntity.CreateUserProperty);
            maps.am_AddDataMap("LastChangeDate", AB_UserSecurityQuestionEntity.LastChangeDateProperty);
            maps.am_AddDataMap("LastChangeUser", AB_UserSecurityQuestionEntity.LastChangeUserProperty);
            maps.am_AddDataMap("IsDeleted", AB_UserSecurityQuestionEntity.IsDeletedProperty);
            maps.am_AddDataMap("DeletedDate", AB_UserSecurityQuestionEntity.DeletedDateProperty);
            maps.am_AddDataMap("DeletedUser", AB_UserSecurityQuestionEntity.DeletedUserProperty);

            // Each call builds and returns a new dictionary.
            return maps.am_ToDictionary();
        }
    }
}
