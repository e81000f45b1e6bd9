/*
 * Describes to the AB_DataMaps base how the command bar entity is stored. It supplies one
 * relationship that left-joins table FWBC to table FWBR on the command bar number. It also builds
 * a dictionary that maps each database column name to an entity property, together with its field
 * type, table and qualifier. Both dictionaries are built fresh on every call and handed back to
 * the caller. am_LoadFieldMaps sets the base's primary table to FWBC before building any
 * reference, because each FWBC column reference reads that value. The FWBR columns and the
 * FWBCTRFLV column are given a null table instead.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Linq;

namespace NORSAVAN.CommandBarDataMaps
{
    /// <summary>
    /// Holds no state of its own; everything it produces comes from the two overrides, and the
    /// primary table it sets lives on the base.
    /// </summary>
    public class CommandBarMaps : AB_DataMaps
    {
        public CommandBarMaps() : base() { }
        /// <summary>
        /// The stored qualifier goes to the base, while am_LoadFieldMaps uses its own Qualifier
        /// argument for every reference it builds, so both must agree for the maps to be
        /// consistent.
        /// </summary>
        public CommandBarMaps(string Qualifier) : base(Qualifier) { }
        /// <summary>
        /// Returns a new dictionary on each call, keyed by the joined table name, with one entry
        /// that links the FWBC header rows to their FWBR rows.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> lv_RelationshipDictionary = new Dictionary<string, AB_RelationshipMap>();
           

            #region The Metadata for command bar links
            // FWBC is the driving table and FWBR the joined one; a left join keeps a FWBC row even
            // when it has no matching FWBR row, in which case the FWBR columns come back empty.
            var detailMap1 = new AB_RelationshipMap("FWBC", "FWBR", JoinType.LeftJoin, true);
            // The join matches FWBC.FWBCNO to FWBR.FWBRBCNO with "=", so a command bar with number
            // N is paired with every FWBR row whose FWBRBCNO is N.
            detailMap1.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWBC", "FWBCNO"), "=", new AB_QueryField("FWBR", "FWBRBCNO")));
            // The key "FWBR" names the joined table; Dictionary.Add throws if the same key is
            // added twice, so a second relationship to FWBR would need a different key.
            lv_RelationshipDictionary.Add("FWBR", detailMap1);
            #endregion

            

            // Contains exactly one relationship.
            return lv_RelationshipDictionary;
        }

        #region Loads mapping of properties to DataBase Fields for each Entity used
        /// <summary>
        /// Builds the column-to-property map for both the header table and the joined table and
        /// keys each entry by its ap_DbName. Qualifier is forwarded unchanged into every reference.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> lv_MapDictionary = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must run before the references below are created, because each FWBC reference
            // receives the current ap_PrimaryTable value as its table argument; moving this line
            // down would hand them whatever value the base held before.
            base.ap_PrimaryTable = "FWBC";

            #region COMMAND BAR Entity Map
            // One variable is reused for every entry: each line creates a reference and adds it
            // straight away, so only the most recent reference is still held here.
            AB_DataSourcePropertyReference propertyReferenceFault;
            // The command bar number is the join column used by the relationship map and is typed
            // UserAssigned, unlike most of the other header columns, which are General.
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCNO", AB_CommandBarEntity.CommandBarNumberProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCTYPE", AB_CommandBarEntity.CommandBarTypeProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCNM", AB_CommandBarEntity.CommandBarNameProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCDS", AB_CommandBarEntity.CommandBarDescriptionProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCMP", AB_CommandBarEntity.CommandBarComponentProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBC0SLT", AB_CommandBarEntity.ZeroItemsSelectedDefaultProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBC1SLT", AB_CommandBarEntity.OneItemsSelectedDefaultProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCMSLT", AB_CommandBarEntity.MultipleItemsSelectedDefaultProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCSYFL", AB_CommandBarEntity.SystemFlagProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACFL", AB_CommandBarEntity.ActiveFlagProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            // The change date and time columns, like the create and last-change date and time
            // columns further down, are typed UserAssigned, while the matching user, system user,
            // job and job number columns stay General.
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACDT", AB_CommandBarEntity.ActiveChangeDateProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACTM", AB_CommandBarEntity.ActiveChangeTimeProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACUS", AB_CommandBarEntity.ActiveChangeUserProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACSU", AB_CommandBarEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACJB", AB_CommandBarEntity.ActiveChangeJobProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCACJN", AB_CommandBarEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCRDT", AB_CommandBarEntity.CreateDateProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCRTM", AB_CommandBarEntity.CreateTimeProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCRUS", AB_CommandBarEntity.CreateUserProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCRSU", AB_CommandBarEntity.CreateSystemUserProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCRJB", AB_CommandBarEntity.CreateJobProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCCRJN", AB_CommandBarEntity.CreateJobNumberProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCLCDT", AB_CommandBarEntity.LastChangeDateProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCLCTM", AB_CommandBarEntity.LastChangeTimeProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCLCUS", AB_CommandBarEntity.LastChangeUserProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCLCSU", AB_CommandBarEntity.LastChangeSystemUserProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCLCJB", AB_CommandBarEntity.LastChangeJobProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCLCJN", AB_CommandBarEntity.LastChangeJobNumberProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            // Unlike the other header columns, this one is built with a null table rather than
            // ap_PrimaryTable, even though its name carries the FWBC prefix.
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBCTRFLV", AB_CommandBarEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, null, Qualifier);
            lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            #endregion

            #region COMMAND BAR ELEMENT Entity Map--> Buttons
            // The columns in this block come from the joined FWBR table and are all built with a
            // null table rather than a table name. The four enable columns are typed Boolean
            // without explicit database true or false values, so they rely on whatever the
            // reference defaults to.
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRLWIN", AB_CommandBarEntity.EnableForDaltavoWindowsProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRLWEB", AB_CommandBarEntity.EnableForDaltavoWebProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRWPF", AB_CommandBarEntity.EnableForWPFProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRSILV", AB_CommandBarEntity.EnableForSilverlightProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRTYPE", AB_CommandBarEntity.ReferenceTypeProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRTPEX", AB_CommandBarEntity.ReferenceTypeExtensionProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            // The reference number is the only UserAssigned column among the FWBR fields; the
            // sequence number stays General.
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRRFNO", AB_CommandBarEntity.ReferenceNumberProperty, AB_EntityFieldType.UserAssigned, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRSQNO", AB_CommandBarEntity.SequenceNumberProperty, AB_EntityFieldType.General, new List<string> { "*ALL" }, null, Qualifier); lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            // This Boolean column spells out its database values, unlike the other Boolean columns
            // above it.
            propertyReferenceFault = new AB_DataSourcePropertyReference("FWBRRPFL", AB_CommandBarEntity.CommandBarReplaceFlagProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, null, Qualifier);
            // Maps false to "N" and true to "Y", so a replace flag of true is stored as "Y" and a
            // stored "N" reads back as false.
            propertyReferenceFault.ap_DbFalseEquivalent = "N"; propertyReferenceFault.ap_DbTrueEquivalent = "Y";
            lv_MapDictionary.Add(propertyReferenceFault.ap_DbName, propertyReferenceFault);
            #endregion


            
            // Holds 29 header columns and 9 joined-table columns, each keyed by its database name.
            return lv_MapDictionary;
        }

        #endregion

       
    }
}
