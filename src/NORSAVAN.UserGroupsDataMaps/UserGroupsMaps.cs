/*
 * Maps FWUG table columns to UserGroupsEntity properties for the AB_DataMaps base class.
 * am_LoadFieldMaps sets FWUG as the primary table and registers several groups of entries: the
 * group's own columns, then the creation, last-change and delete audit columns, and finally eight
 * entries whose names don't use the FWUG prefix and which are added with an extra true argument.
 * am_LoadRelationshipMaps returns an empty plain dictionary, so this map defines no relationships.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UserGroupsDataEntity;

 

namespace NORSAVAN.UserGroupsDataMaps
{
    public class UserGroupsMaps : AB_DataMaps
    {
        private const string FWUGTableName = "FWUG";
        /// <summary>
        /// Initializes a new instance of the UserGroupsMaps class.
        /// </summary>
        public UserGroupsMaps()
        {

        }
        /// <summary>
        /// Initializes a new instance of the UserGroupsMaps class.
        /// </summary>
        /// <param name="qualifier">The user groups qualifier.</param>
        public UserGroupsMaps(string qualifier)
            : base(qualifier)
        {

        }
        /// <summary>
        /// Loads the relationship maps.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // This returns a new empty Dictionary rather than one built from ap_PrimaryTable, so
            // it does not depend on am_LoadFieldMaps having run.
            return new Dictionary<string, AB_RelationshipMap>();
        }
        /// <summary>
        /// Loads the field maps.
        /// </summary>
        /// <param name="qualifier">The user groups qualifier.</param>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = FWUGTableName;
            AB_DataMapsDictionary LB_Dict = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

 

            // Keys here are the FWUG-prefixed column names, unlike the security question maps,
            // where column names match property names.
            LB_Dict.am_AddDataMap("FWUGID", UserGroupsEntity.GroupIDProperty);
            LB_Dict.am_AddDataMap("FWUGNM", UserGroupsEntity.NameProperty);
            LB_Dict.am_AddDataMap("FWUGDS", UserGroupsEntity.DescriptionProperty);
            LB_Dict.am_AddDataMap("FWUGACFL", UserGroupsEntity.ActiveFlagProperty);
            LB_Dict.am_AddDataMap("FWUGSC", UserGroupsEntity.ScopeProperty);
            LB_Dict.am_AddDataMap("FWUGSYFL", UserGroupsEntity.SystemFlagProperty);
            LB_Dict.am_AddDataMap("FWUGTYPE", UserGroupsEntity.GroupTypeProperty);




            // The create date and time use the long overload only to set the field type to
            // AB_EntityFieldType.Decimal; every other argument passed is false or null. The
            // last-change date and time repeat this pattern, while the user, job and job-number
            // columns use the short overload.
            LB_Dict.am_AddDataMap("FWUGCRDT", UserGroupsEntity.CreateDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.Decimal, false);
            LB_Dict.am_AddDataMap("FWUGCRTM", UserGroupsEntity.CreateTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.Decimal, false);
            LB_Dict.am_AddDataMap("FWUGCRUS", UserGroupsEntity.CreateUserProperty);
            LB_Dict.am_AddDataMap("FWUGCRSU", UserGroupsEntity.CreateSystemUserProperty);
            LB_Dict.am_AddDataMap("FWUGCRJB", UserGroupsEntity.CreateJobProperty);
            LB_Dict.am_AddDataMap("FWUGCRJN", UserGroupsEntity.CreateJobNumberProperty);




            LB_Dict.am_AddDataMap("FWUGLCDT", UserGroupsEntity.LastChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.Decimal, false);
            LB_Dict.am_AddDataMap("FWUGLCTM", UserGroupsEntity.LastChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.Decimal, false);
            LB_Dict.am_AddDataMap("FWUGLCUS", UserGroupsEntity.LastChangeUserProperty);
            LB_Dict.am_AddDataMap("FWUGLCSU", UserGroupsEntity.LastChangeSystemUserProperty);
            LB_Dict.am_AddDataMap("FWUGLCJB", UserGroupsEntity.LastChangeJobProperty);
            LB_Dict.am_AddDataMap("FWUGLCJN", UserGroupsEntity.LastChangeJobNumberProperty);




            // The delete group maps no date or time column; it maps only the flag, user, system
            // user, job and job number.
            LB_Dict.am_AddDataMap("FWUGDLFL", UserGroupsEntity.DeleteFlagProperty);
            LB_Dict.am_AddDataMap("FWUGDLUS", UserGroupsEntity.DeleteChangeUserProperty);
            LB_Dict.am_AddDataMap("FWUGDLSU", UserGroupsEntity.DeleteChangeSystemUserProperty);
            LB_Dict.am_AddDataMap("FWUGDLJB", UserGroupsEntity.DeleteChangeJobProperty);
            LB_Dict.am_AddDataMap("FWUGDLJN", UserGroupsEntity.DeleteChangeJobNumberProperty);

 

            // Only these entries pass true as a third argument. GroupID2Property is a second group
            // id kept apart from GroupIDProperty.
            LB_Dict.am_AddDataMap("ACTIVE", UserGroupsEntity.IsActiveProperty, true);
            LB_Dict.am_AddDataMap("FWGUUGID", UserGroupsEntity.GroupID2Property, true);
            LB_Dict.am_AddDataMap("FWGUUSID", UserGroupsEntity.UserIDProperty, true);
            LB_Dict.am_AddDataMap("FWRURSID", UserGroupsEntity.RecordSecurityIDProperty, true);
            LB_Dict.am_AddDataMap("FWRUUGID", UserGroupsEntity.UserGroupIDProperty, true);


            LB_Dict.am_AddDataMap("FWGUCLID", UserGroupsEntity.ClassIDProperty, true);
            LB_Dict.am_AddDataMap("FWGUCLNMJ", UserGroupsEntity.ClassNameProperty, true);
            LB_Dict.am_AddDataMap("FWGUCLDSJ", UserGroupsEntity.ClassDescriptionProperty, true);



            return LB_Dict.am_ToDictionary();
        }
    }
}
