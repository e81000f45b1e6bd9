/*
 * Maps database columns to AB_SecurityQuestionEntity properties: am_LoadFieldMaps sets the primary
 * table, pairs each column name with an entity property and returns the pairs as a dictionary.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using FrameworkEntity = OBMERA.Core.NORSAVAN.FrameworkEntity;


namespace NORSAVAN.SecurityQuestionDataMaps
{
    /// <summary>
    /// Data mapping for SecurityQuestionEntity
    /// </summary>	
    public class SecurityQuestionMaps : AB_DataMaps
    {

        #region Constructors
        
            public SecurityQuestionMaps():base()
            {
            }

            /// <summary>
            /// Hands the qualifier to the base constructor.
            /// </summary>
            public SecurityQuestionMaps(String qualifier)
             : base(qualifier)
            {
            }
        

        #endregion



		#region Load FieldMaps

        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(String qualifier)
        {

            // Must come first, since the maps dictionary below is constructed with ap_PrimaryTable
            // as its table.
            ap_PrimaryTable = FWSQTableName;

            AB_DataMapsDictionary maps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

			// Each call pairs a column name with an entity property; the nine entries cover the
			// key, the question text and the create, change and delete audit fields.
			maps.am_AddDataMap("SecurityQuestionId", FrameworkEntity.AB_SecurityQuestionEntity.SecurityQuestionIdProperty);
            maps.am_AddDataMap("Question", FrameworkEntity.AB_SecurityQuestionEntity.QuestionProperty);
            maps.am_AddDataMap("CreateDate", FrameworkEntity.AB_SecurityQuestionEntity.CreateDateProperty);
            maps.am_AddDataMap("CreateUser", FrameworkEntity.AB_SecurityQuestionEntity.CreateUserProperty);
            maps.am_AddDataMap("LastChangeDate", FrameworkEntity.AB_SecurityQuestionEntity.LastChangeDateProperty);
            maps.am_AddDataMap("LastChangeUser", FrameworkEntity.AB_SecurityQuestionEntity.LastChangeUserProperty);
            maps.am_AddDataMap("IsDeleted", FrameworkEntity.AB_SecurityQuestionEntity.IsDeletedProperty);
            maps.am_AddDataMap("DeletedDate", FrameworkEntity.AB_SecurityQuestionEntity.DeletedDateProperty);
            maps.am_AddDataMap("DeletedUser", FrameworkEntity.AB_SecurityQuestionEntity.DeletedUserProperty);
            // Converts the collected maps into the dictionary type the override returns.
            return maps.am_ToDictionary();

        }

        #endregion
     

    }
}
