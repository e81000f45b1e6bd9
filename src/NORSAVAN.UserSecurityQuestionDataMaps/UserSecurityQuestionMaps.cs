using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

 

namespace NORSAVAN.UserSecurityQuestionDataMaps
{
    public class UserSecurityQuestionMaps : AB_DataMaps
    {
        private const string FWUQTableName = "FWUQ";

        /// <summary>
        /// Initializes a new instance of the UserSecurityQuestionMaps class.
        /// </summary>
        public UserSecurityQuestionMaps()
        {

        }

        /// <summary>
        /// Initializes a new instance of the UserSecurityQuestionMaps class.
        /// </summary>
        /// <param name="qualifier">Database qualifier for this data maps.</param>
        public UserSecurityQuestionMaps(string qualifier)
            : base(qualifier)
        {

        }

 

        /// <summary>
        /// The system invoke this method to load relationship maps.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
        }

        /// <summary>
        /// The system invoke this method to load field maps.
        /// </summary>
        /// <param name="qualifier">The database qualifier</param>
        /// <returns>The dictionary of property name and AB_DataSourcePropertyReference</returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = FWUQTableName;
            AB_DataMapsDictionary LB_Dict = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            LB_Dict.am_AddDataMap("UserSecurityQuestionId", AB_UserSecurityQuestionEntity.UserSecurityQuestionIdProperty);
            LB_Dict.am_AddDataMap("UserId", AB_UserSecurityQuestionEntity.UserIdProperty);
            LB_Dict.am_AddDataMap("Question", AB_UserSecurityQuestionEntity.QuestionProperty);
            LB_Dict.am_AddDataMap("Answer", AB_UserSecurityQuestionEntity.AnswerProperty);
           
            LB_Dict.am_AddDataMap("CreateDate", AB_UserSecurityQuestionEntity.CreateDateProperty);
            LB_Dict.am_AddDataMap("CreateUser", AB_UserSecurityQuestionEntity.CreateUserProperty);
            LB_Dict.am_AddDataMap("LastChangeDate", AB_UserSecurityQuestionEntity.LastChangeDateProperty);
            LB_Dict.am_AddDataMap("LastChangeUser", AB_UserSecurityQuestionEntity.LastChangeUserProperty);
            LB_Dict.am_AddDataMap("IsDeleted", AB_UserSecurityQuestionEntity.IsDeletedProperty);
            LB_Dict.am_AddDataMap("DeletedDate", AB_UserSecurityQuestionEntity.DeletedDateProperty);
            LB_Dict.am_AddDataMap("DeletedUser", AB_UserSecurityQuestionEntity.DeletedUserProperty);
            return LB_Dict.am_ToDictionary();
        }
    }
}
