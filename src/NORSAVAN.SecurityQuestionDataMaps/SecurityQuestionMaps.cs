/*
 * Maps the columns of the FWSQ table to the properties of AB_SecurityQuestionEntity for the
 * AB_DataMaps base class. am_LoadFieldMaps sets the primary table and registers nine
 * column-to-property pairs, and each column name matches its property name.
 * am_LoadRelationshipMaps returns a relationship dictionary built from that same primary table and
 * adds no entries to it here.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

 

namespace NORSAVAN.SecurityQuestionDataMaps
{
    public class SecurityQuestionMaps : AB_DataMaps
    {
        private const string FWSQTableName = "FWSQ";

 

        public SecurityQuestionMaps()
        {

 

        }

 

        public SecurityQuestionMaps(string qualifier)
            : base(qualifier)
        {

 

        }

 

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // ap_PrimaryTable is assigned only in am_LoadFieldMaps in this class. The table this
            // dictionary receives therefore depends on the field maps having been loaded first.
            return new AB_RelationshipMapsDictionary(ap_PrimaryTable);
        }

 

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // The primary table is set before the dictionary is built because the dictionary
            // constructor takes it as its table name.
            ap_PrimaryTable = FWSQTableName;
            AB_DataMapsDictionary LB_Dict = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            LB_Dict.am_AddDataMap("SecurityQuestionId", AB_SecurityQuestionEntity.SecurityQuestionIdProperty);
            LB_Dict.am_AddDataMap("Question", AB_SecurityQuestionEntity.QuestionProperty);
            LB_Dict.am_AddDataMap("CreateDate", AB_SecurityQuestionEntity.CreateDateProperty);
            LB_Dict.am_AddDataMap("CreateUser", AB_SecurityQuestionEntity.CreateUserProperty);
            LB_Dict.am_AddDataMap("LastChangeDate", AB_SecurityQuestionEntity.LastChangeDateProperty);
            LB_Dict.am_AddDataMap("LastChangeUser", AB_SecurityQuestionEntity.LastChangeUserProperty);
            LB_Dict.am_AddDataMap("IsDeleted", AB_SecurityQuestionEntity.IsDeletedProperty);
            LB_Dict.am_AddDataMap("DeletedDate", AB_SecurityQuestionEntity.DeletedDateProperty);
            LB_Dict.am_AddDataMap("DeletedUser", AB_SecurityQuestionEntity.DeletedUserProperty);


 

            return LB_Dict.am_ToDictionary();
        }
    }
}
