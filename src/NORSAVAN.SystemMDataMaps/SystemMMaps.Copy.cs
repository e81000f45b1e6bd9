/*
 * Describes how a system record is read from table FWSY and its related FWSW table, for the
 * data-access base class AB_DataMaps. am_LoadRelationshipMaps declares the join between the two
 * tables and keys it by the FWSW table name. am_LoadFieldMaps names FWSY as the primary table and
 * builds the column-to-property list for AB_SystemEntity. The FWSW columns are written as
 * "FWSW.column" and tagged with that same table name, which ties them to the join entry.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SystemMDataMaps
{
    /// <summary>
    /// Apart from ap_PrimaryTable, which am_LoadFieldMaps sets on every call, both overrides build
    /// fresh dictionaries and keep no state between calls.
    /// </summary>
    public class SystemMMaps: AB_DataMaps
    {
        #region Constructors

        public SystemMMaps()
            : base()
        {
        }

        /// <summary>
        /// The constructor's qualifier is only passed on to the base class; am_LoadFieldMaps
        /// receives its own qualifier argument and hands that one to AB_DataMapsDictionary.
        /// </summary>
        public SystemMMaps(string qualifier)
            : base(qualifier)
        {
        }

        #endregion
         
        #region Properties

        /// <summary>
        /// These table names are shared by both methods, so the relationship key, the join fields
        /// and the qualified FWSW column names all line up.
        /// </summary>
        private const string FWSYTableName = "FWSY"; 
        private const string FWSWTableName = "FWSW";
        #endregion

        #region Methods

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> relationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            // Requests a left outer join from FWSY to FWSW with the FWSW fields selected, so the
            // FWSW columns mapped in am_LoadFieldMaps can be read through this relationship.
            AB_RelationshipMap relationshipMap = new AB_RelationshipMap(FWSYTableName, FWSWTableName, JoinType.LeftOuterJoin, selectFields: true);

            // The join condition is FWSY.FWSYNO = FWSW.FWSWSYNO.
            relationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField(FWSYTableName, "FWSYNO"),
                                                                      "=",
                                                                     new AB_QueryField(FWSWTableName, "FWSWSYNO")));

            // Keyed by the FWSW table name, the same value passed as sourceTableFK for the FWSW
            // field maps in am_LoadFieldMaps.
            relationshipMaps.Add(FWSWTableName, relationshipMap);

            return relationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // This must be set before the dictionary is built, because the constructor on the next
            // line reads ap_PrimaryTable.
            this.ap_PrimaryTable = FWSYTableName;

            AB_DataMapsDictionary dataMaps = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            #region System

            #region AB_SystemEntity

            dataMaps.am_AddDataMap("FWSYNO", AB_SystemEntity.SystemNumberProperty);

            dataMaps.am_AddDataMap("FWSYNM", AB_SystemEntity.SystemNameProperty);

            dataMaps.am_AddDataMap("FWSYDS", AB_SystemEntity.SystemDescriptionProperty);

            // For these flag-style properties the literals "Y" and "N" are passed positionally
            // after false and null, and am_AddDataMap decides how they are applied.
            dataMaps.am_AddDataMap("FWSYENUI", AB_SystemEntity.EnableForUniversalInterfaceProperty, false, null, "Y", "N");

            dataMaps.am_AddDataMap("FWSYENWN", AB_SystemEntity.EnableForWindowsProperty, false, null, "Y", "N");

            dataMaps.am_AddDataMap("FWSYENW3", AB_SystemEntity.EnableForWebProperty, false, null, "Y", "N");

            dataMaps.am_AddDataMap("FWSYFLTR", AB_SystemEntity.AllowFilterProperty, false, null, "Y", "N");

            dataMaps.am_AddDataMap("FWSYPOSN", AB_SystemEntity.AllowPositionToProperty, false, null, "Y", "N");

            dataMaps.am_AddDataMap("FWSYSYFL", AB_SystemEntity.SystemFlagProperty);

            dataMaps.am_AddDataMap("FWSYACFL", AB_SystemEntity.ActiveFlagProperty);

            // Date and time columns pass placeholder values positionally so that
            // AB_EntityFieldType.DateTime lands in the twelfth argument; the same pattern repeats
            // for the create and last-change columns.
            dataMaps.am_AddDataMap("FWSYACDT", AB_SystemEntity.ActiveChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.DateTime);

            dataMaps.am_AddDataMap("FWSYACTM", AB_SystemEntity.ActiveChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.DateTime);

            dataMaps.am_AddDataMap("FWSYACUS", AB_SystemEntity.ActiveChangeUserProperty);

            dataMaps.am_AddDataMap("FWSYACSU", AB_SystemEntity.ActiveChangeSystemUserProperty);

            dataMaps.am_AddDataMap("FWSYACJB", AB_SystemEntity.ActiveChangeJobProperty);

            dataMaps.am_AddDataMap("FWSYACJN", AB_SystemEntity.ActiveChangeJobNumberProperty);

            dataMaps.am_AddDataMap("FWSYCRDT", AB_SystemEntity.CreateDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.DateTime);

            dataMaps.am_AddDataMap("FWSYCRTM", AB_SystemEntity.CreateTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.DateTime);

            dataMaps.am_AddDataMap("FWSYCRUS", AB_SystemEntity.CreateUserProperty);

            dataMaps.am_AddDataMap("FWSYCRSU", AB_SystemEntity.CreateSystemUserProperty);

            dataMaps.am_AddDataMap("FWSYCRJB", AB_SystemEntity.CreateJobProperty);

            dataMaps.am_AddDataMap("FWSYCRJN", AB_SystemEntity.CreateJobNumberProperty);

            dataMaps.am_AddDataMap("FWSYLCDT", AB_SystemEntity.LastChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.DateTime);

            dataMaps.am_AddDataMap("FWSYLCTM", AB_SystemEntity.LastChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.DateTime);

            dataMaps.am_AddDataMap("FWSYLCUS", AB_SystemEntity.LastChangeUserProperty);

            dataMaps.am_AddDataMap("FWSYLCSU", AB_SystemEntity.LastChangeSystemUserProperty);

            dataMaps.am_AddDataMap("FWSYLCJB", AB_SystemEntity.LastChangeJobProperty);

            dataMaps.am_AddDataMap("FWSYLCJN", AB_SystemEntity.LastChangeJobNumberProperty);

            // Unlike the columns above, these entries pass true as the third argument, and their
            // keys, starting with FWXR or plain names such as IsSystemExcludedFromSecurity, do not
            // follow the FWSY column prefix.
            dataMaps.am_AddDataMap("FWXRSYNO", AB_SystemEntity.ExludeSystemReferenceSystemNumberProperty, true);

            dataMaps.am_AddDataMap("FWXRSYID", AB_SystemEntity.ExludeSystemReferenceSystemIDProperty, true);

            dataMaps.am_AddDataMap("FWXREXFL", AB_SystemEntity.ExcludeFlagProperty, true);            

            dataMaps.am_AddDataMap("IsSystemExcludedFromSecurity", AB_SystemEntity.IsSystemExcludedFromSecurityProperty, true);

            dataMaps.am_AddDataMap("FW_CHECK", AB_SystemEntity.CheckTrueFalseProperty, true);
            
            #endregion AB_SystemEntity

            #region AB_WindowsEntity

            // FWSW columns are keyed as "FWSW.FWSWSCTY" and similar via string.Format, and
            // sourceTableFK ties each one to the relationship map added under the same table name.
            dataMaps.am_AddDataMap(string.Format("{0}.{1}", FWSWTableName, "FWSWSCTY"), AB_SystemEntity.SecurityComponentProperty, sourceTableFK: FWSWTableName);

            dataMaps.am_AddDataMap(string.Format("{0}.{1}", FWSWTableName, "FWSWSWCM"), AB_SystemEntity.HelpAboutSplashComponentProperty, sourceTableFK: FWSWTableName);

            dataMaps.am_AddDataMap(string.Format("{0}.{1}", FWSWTableName, "FWSWIMGE"), AB_SystemEntity.ImageComponentProperty, sourceTableFK: FWSWTableName);

            dataMaps.am_AddDataMap(string.Format("{0}.{1}", FWSWTableName, "FWSWINCM"), AB_SystemEntity.InitializationComponentProperty, sourceTableFK: FWSWTableName);

            dataMaps.am_AddDataMap(string.Format("{0}.{1}", FWSWTableName, "FWSWNVCM"), AB_SystemEntity.NavigatorComponentProperty, sourceTableFK: FWSWTableName);

            #endregion AB_WindowsEntity

            #endregion System

            #region System Lockout

            // These lockout fields are the ones the SystemLockout window fills in, LockoutTime,
            // LockoutWarningMinutes and LockoutMessage, before it saves the entity.
            dataMaps.am_AddDataMap("FWSYSDTM", AB_SystemEntity.LockoutTimeProperty);

            dataMaps.am_AddDataMap("FWSYSDWR", AB_SystemEntity.LockoutWarningMinutesProperty);

            dataMaps.am_AddDataMap("FWSYSDMG", AB_SystemEntity.LockoutMessageProperty);

            // SystemStatus, like the other plain-named keys, passes true as the third argument.
            dataMaps.am_AddDataMap("SystemStatus", AB_SystemEntity.SystemStatusProperty, true);
            #endregion
            // The builder is converted to the plain dictionary the base class expects.
            return dataMaps.am_ToDictionary();
        }

        #endregion
    }
}
