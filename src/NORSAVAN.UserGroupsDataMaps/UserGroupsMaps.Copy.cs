/*
 * Maps UserGroupsEntity properties to column names for the AB_DataMaps base class.
 * am_LoadFieldMaps sets ap_PrimaryTable to FWUG and builds an AB_DataMapsDictionary for that table
 * and the given qualifier. It registers each column-to-property pair in turn and returns the
 * result as a plain dictionary. am_LoadRelationshipMaps defines no relationships and returns an
 * empty dictionary.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;

using NORSAVAN.UserGroupsDataEntity;

namespace NORSAVAN.UserGroupsDataMaps
{
    /// <summary>
    /// This class defines the mapping information to match sub-class entity
    /// properties with database field names.
    /// </summary>
    public class UserGroupsMaps : AB_DataMaps
    {
        /// <summary>
        /// Primary table name assigned at the start of am_LoadFieldMaps. Every mapped column begins
        /// with it except ACTIVE and the FWGU- and FWRU-prefixed ones.
        /// </summary>
        private const string FWUGTableName = "FWUG";


        public UserGroupsMaps()
            : base()
        {
        }

        // Constructor to override the qualifier
        public UserGroupsMaps(string qualifier)
            : base(qualifier)
        {
        }

        /// <summary>
        /// Returns a new, empty relationship map on every call, so user groups declare no
        /// relationship maps. The columns with other prefixes are mapped as plain fields in
        /// am_LoadFieldMaps instead.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, AB_RelationshipMap>
            am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> lo_RelationshipMaps
                = new Dictionary<string, AB_RelationshipMap>();

            return (lo_RelationshipMaps);
        }

        /// <summary>
        /// Builds a new dictionary on each call, so entries are not accumulated across calls.
        /// </summary>
        public override System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference>
            am_LoadFieldMaps(string qualifier)
        {
            // Must run before the dictionary is created, because its constructor is handed
            // ap_PrimaryTable as the table name.
            this.ap_PrimaryTable = UserGroupsMaps.FWUGTableName;

            var ldi_DataMapsDictionary = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            
            // Each entry pairs a column name with the entity's static property descriptor, using
            // the two-argument form when no extra settings are needed.
            ldi_DataMapsDictionary.am_AddDataMap("FWUGID", UserGroupsEntity.GroupIDProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGNM", UserGroupsEntity.NameProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGDS", UserGroupsEntity.DescriptionProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGACFL", UserGroupsEntity.ActiveFlagProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGSC", UserGroupsEntity.ScopeProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGSYFL", UserGroupsEntity.SystemFlagProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGTYPE", UserGroupsEntity.GroupTypeProperty);
            // The create and last-change date and time columns use the long overload only to name
            // AB_EntityFieldType.PackedDecimal. The positional arguments before it are passed as
            // false or null, and a new such column must keep the same order.
            ldi_DataMapsDictionary.am_AddDataMap("FWUGCRDT", UserGroupsEntity.CreateDateProperty, false, null, null, null, false, false, null,null, null, AB_EntityFieldType.PackedDecimal);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGCRTM", UserGroupsEntity.CreateTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.PackedDecimal);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGCRUS", UserGroupsEntity.CreateUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGCRSU", UserGroupsEntity.CreateSystemUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGCRJB", UserGroupsEntity.CreateJobProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGCRJN", UserGroupsEntity.CreateJobNumberProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGLCDT", UserGroupsEntity.LastChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.PackedDecimal);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGLCTM", UserGroupsEntity.LastChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.PackedDecimal);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGLCUS", UserGroupsEntity.LastChangeUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGLCSU", UserGroupsEntity.LastChangeSystemUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGLCJB", UserGroupsEntity.LastChangeJobProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGLCJN", UserGroupsEntity.LastChangeJobNumberProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGDLFL", UserGroupsEntity.DeleteFlagProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGDLUS", UserGroupsEntity.DeleteChangeUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGDLSU", UserGroupsEntity.DeleteChangeSystemUserProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGDLJB", UserGroupsEntity.DeleteChangeJobProperty);
            ldi_DataMapsDictionary.am_AddDataMap("FWUGDLJN", UserGroupsEntity.DeleteChangeJobNumberProperty);
            
            // new UserGroup column here
            ldi_DataMapsDictionary.am_AddDataMap("ACTIVE", UserGroupsEntity.IsActiveProperty,true);
            // associated members/users
            ldi_DataMapsDictionary.am_AddDataMap("FWGUUGID", UserGroupsEntity.GroupID2Property, true);
            // Like ACTIVE, these link columns pass true as a third argument, which the FWUG
            // columns do not.
            ldi_DataMapsDictionary.am_AddDataMap("FWGUUSID", UserGroupsEntity.UserIDProperty, true);
            // associated group users
            ldi_DataMapsDictionary.am_AddDataMap("FWRURSID", UserGroupsEntity.RecordSecurityIDProperty, true);
            // FWRUUGID feeds UserGroupIDProperty, while FWGUUGID feeds GroupID2Property, so each
            // group-ID column keeps its own value apart from GroupIDProperty.
            ldi_DataMapsDictionary.am_AddDataMap("FWRUUGID", UserGroupsEntity.UserGroupIDProperty, true);
            // associated apps
            ldi_DataMapsDictionary.am_AddDataMap("FWGUCLID", UserGroupsEntity.ClassIDProperty, true);
            ldi_DataMapsDictionary.am_AddDataMap("FWGUCLNMJ", UserGroupsEntity.ClassNameProperty, true);
            ldi_DataMapsDictionary.am_AddDataMap("FWGUCLDSJ", UserGroupsEntity.ClassDescriptionProperty, true);
            
            // am_ToDictionary turns the builder into the Dictionary type the override signature
            // declares.
            return (ldi_DataMapsDictionary.am_ToDictionary());
        }

    } // end of the class

}
