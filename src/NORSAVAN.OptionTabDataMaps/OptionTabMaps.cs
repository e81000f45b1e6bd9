/*
 * Supplies the mapping between an option-group entity and the columns of one database table for
 * the data-mapping base class. am_LoadFieldMaps builds one property reference per column, pairing
 * a column name with an AB_OptionTabEntity property and a field type, and returns them keyed by
 * each reference's ap_DbName. Along the way it sets the inherited ap_PrimaryTable, which every
 * reference it builds is then given. am_LoadRelationshipMaps contributes no relationships, so
 * these maps describe a single table with no links to others.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.OptionTabDataMaps
{
    /// <summary>
    /// Overrides the two loader methods of AB_DataMaps and keeps no state of its own beyond the
    /// inherited ap_PrimaryTable.
    /// </summary>
    public class OptionTabMaps : AB_DataMaps
    {
        /// <summary>
        /// Leaves the base class's parameterless setup as it is, so no qualifier is passed to the
        /// base at construction.
        /// </summary>
        public OptionTabMaps()
        {
        }

        /// <summary>
        /// Hands the qualifier to the base constructor; am_LoadFieldMaps also takes its own
        /// Qualifier argument, which it passes to every reference it builds.
        /// </summary>
        public OptionTabMaps(string Qualifier)
            : base (Qualifier)
        {
        }

        /// <summary>
        /// Returns a new, empty dictionary on every call, so callers get a non-null map with zero
        /// entries rather than null.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> l_dic_Return = new Dictionary<string, AB_RelationshipMap>();
            return l_dic_Return;
        }

        /// <summary>
        /// Builds 27 column references in a fixed order and returns a new dictionary on each call,
        /// so nothing is shared between calls except ap_PrimaryTable.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> l_dic_MapReference = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must run before any reference is created, because each constructor call below reads
            // ap_PrimaryTable; it also overwrites whatever table name the base held before this
            // call.
            ap_PrimaryTable = "FWOG";


            // Each reference passes the same single-item list { "*ALL" } and the same table and
            // qualifier, so the mappings differ only in column name, entity property and field
            // type.
            AB_DataSourcePropertyReference propRef = new AB_DataSourcePropertyReference("FWOGID", AB_OptionTabEntity.OptionGroupIDProperty, AB_EntityFieldType.Int, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws ArgumentException on a repeated key, so if two references ever
            // yield the same ap_DbName, the whole load fails instead of one mapping replacing the
            // other.
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGTYPE", AB_OptionTabEntity.OptionTypeProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGNM", AB_OptionTabEntity.NameProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDS", AB_OptionTabEntity.DescriptionProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            // Maps a second Int column to the parent option-group ID, giving groups a parent link
            // through a field here, since am_LoadRelationshipMaps declares no relationships.
            propRef = new AB_DataSourcePropertyReference("FWOGOGID", AB_OptionTabEntity.OptionGroupParentIDProperty, AB_EntityFieldType.Int, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGIMNM", AB_OptionTabEntity.ImageNameProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            // This is the only column typed TrueFalseInd, and the only one whose stored true and
            // false values are set explicitly.
            propRef = new AB_DataSourcePropertyReference("FWOGSHFL", AB_OptionTabEntity.ShowonOptionDialogProperty, AB_EntityFieldType.TrueFalseInd, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // With these two settings, a stored "Y" is paired with true and "N" with false for the
            // ShowonOptionDialog property.
            propRef.ap_DbFalseEquivalent = "N";
            propRef.ap_DbTrueEquivalent = "Y";
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            // The create, last-changed and delete groups each follow the same pattern: a CYMD
            // date, a Time time and Character job, job number, system user and user fields.
            propRef = new AB_DataSourcePropertyReference("FWOGCRDT", AB_OptionTabEntity.CreateDateProperty, AB_EntityFieldType.CYMD, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGCRJB", AB_OptionTabEntity.CreateJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGCRJN", AB_OptionTabEntity.CreateJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGCRSU", AB_OptionTabEntity.CreateSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGCRTM", AB_OptionTabEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGCRUS", AB_OptionTabEntity.CreateUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGLCDT", AB_OptionTabEntity.LastChangedDateProperty, AB_EntityFieldType.CYMD, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGLCJB", AB_OptionTabEntity.LastChangedJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGLCJN", AB_OptionTabEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGLCSU", AB_OptionTabEntity.LastChangedSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGLCTM", AB_OptionTabEntity.LastChangedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGLCUS", AB_OptionTabEntity.LastChangedUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDLDT", AB_OptionTabEntity.DeleteDateProperty, AB_EntityFieldType.CYMD, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            // The deleted flag is typed Character with no true or false equivalents set, so it
            // reaches the entity as its raw stored text rather than through a Y/N translation.
            propRef = new AB_DataSourcePropertyReference("FWOGDLFL", AB_OptionTabEntity.DeletedFlagProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDLJB", AB_OptionTabEntity.DeletedJobProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDLJN", AB_OptionTabEntity.DeletedJobNumberProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDLSU", AB_OptionTabEntity.DeletedSystemUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDLTM", AB_OptionTabEntity.DeletedTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            propRef = new AB_DataSourcePropertyReference("FWOGDLUS", AB_OptionTabEntity.DeletedUserProperty, AB_EntityFieldType.Character, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);

            // Maps the display sequence as an Int; it is the last of the 27 references added.
            propRef = new AB_DataSourcePropertyReference("FWOGSQNO", AB_OptionTabEntity.DisplaySequenceProperty, AB_EntityFieldType.Int, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            l_dic_MapReference.Add(propRef.ap_DbName, propRef);
            // The caller receives the filled dictionary, and ap_PrimaryTable stays set to the
            // table name assigned at the start of this method.
            return l_dic_MapReference;
        }
    }
}
