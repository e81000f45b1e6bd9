/*
 * Describes one table, FWOG, to the AB_DataMaps framework by pairing its columns with properties
 * of AB_OptionTabEntity. The class adds no relationship maps and only builds field maps.
 * am_LoadFieldMaps sets ap_PrimaryTable first, and then every column reference is built against
 * that table and the caller's Qualifier. The result is a dictionary keyed by each reference's
 * ap_DbName, so callers look a column up by that name.
 */
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.OptionTabDataMaps
{
    /// <summary>
    /// The overrides below supply the maps that AB_DataMaps asks for; apart from ap_PrimaryTable,
    /// no instance state is kept here.
    /// </summary>
    public class OptionTabMaps : AB_DataMaps
    {
        /// <summary>
        /// Both constructors only forward to the base class; the overload that takes a Qualifier
        /// hands it to AB_DataMaps unchanged.
        /// </summary>
        public OptionTabMaps() : base() { }
        public OptionTabMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Returns a new, empty dictionary on each call, so callers get no relationship entries for
        /// this table and can change the result without affecting later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            return new Dictionary<string, AB_RelationshipMap>();
        }

        /// <summary>
        /// Qualifier is not checked here; it is passed unchanged to every reference built below,
        /// null included.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // A new dictionary is made on each call, so repeated calls return separate maps with
            // the same 27 entries.
            Dictionary<string, AB_DataSourcePropertyReference> m_FieldList = new Dictionary<string, AB_DataSourcePropertyReference>();

            // This must run before the references below are built, because each one is given
            // this.ap_PrimaryTable; calling the method also leaves the property set on the
            // instance as a side effect.
            this.ap_PrimaryTable = "FWOG";
            // One variable is reused for every column; each reference is added to the dictionary
            // before the variable is given the next one.
            AB_DataSourcePropertyReference m_FieldData;           
            // Every reference takes the same arguments in the same order: the column name, the
            // entity property it feeds, how the column is typed, a one-item list holding "*ALL",
            // the table and the qualifier.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.OptionGroupIDProperty, AB_EntityFieldType.TABLE_is_INT, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            // Dictionary.Add throws ArgumentException on a duplicate key, so two references that
            // report the same ap_DbName would stop the whole map from loading.
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);

            m_FieldData = new AB_DataSourcePropertyReference("FWOGTYPE", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.OptionTypeProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.NameProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DescriptionProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            // This column is typed TABLE_is_INT like FWOGID above and maps to
            // OptionGroupParentIDProperty, so a row can point at another option group.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGOGID", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.OptionGroupParentIDProperty, AB_EntityFieldType.TABLE_is_INT, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGIMNM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.ImageNameProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            // This is the only BOOLEAN_TYPE column in the map, and the next line gives it its
            // stored text values.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGSHFL", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.ShowonOptionDialogProperty, AB_EntityFieldType.BOOLEAN_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            // The two strings stand for false and true in the column; they are set after
            // construction but before the Add, so the dictionary entry already carries them.
            m_FieldData.ap_DbFalseEquivalent = "N"; m_FieldData.ap_DbTrueEquivalent = "Y";
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            // The create, last-changed and delete groups each split their timestamp into a
            // TABLE_is_DATE column and a TABLE_is_TIME column, alongside string columns for the
            // job, job number, system user and user.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGCRDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.CreateDateProperty, AB_EntityFieldType.TABLE_is_DATE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGCRJB", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.CreateJobProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGCRJN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.CreateJobNumberProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGCRSU", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.CreateSystemUserProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGCRTM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.CreateTimeProperty, AB_EntityFieldType.TABLE_is_TIME, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGCRUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.CreateUserProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            // The property name on this group's job number column is spelled
            // LastChnagedJobNumberProperty and is used as it stands.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGLCDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.LastChangedDateProperty, AB_EntityFieldType.TABLE_is_DATE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGLCJB", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.LastChangedJobProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGLCJN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGLCSU", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.LastChangedSystemUserProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGLCTM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.LastChangedTimeProperty, AB_EntityFieldType.TABLE_is_TIME, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGLCUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.LastChangedUserProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLDT", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeleteDateProperty, AB_EntityFieldType.TABLE_is_DATE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            // Unlike FWOGSHFL, this flag column is mapped as STRING_TYPE with no true or false
            // equivalents, so its stored text reaches DeletedFlagProperty unchanged.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLFL", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeletedFlagProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLJB", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeletedJobProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLJN", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeletedJobNumberProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLSU", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeletedSystemUserProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLTM", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeletedTimeProperty, AB_EntityFieldType.TABLE_is_TIME, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            m_FieldData = new AB_DataSourcePropertyReference("FWOGDLUS", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DeletedUserProperty, AB_EntityFieldType.STRING_TYPE, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);
            // The display sequence is the last entry added and is typed TABLE_is_INT, the same as
            // the two ID columns.
            m_FieldData = new AB_DataSourcePropertyReference("FWOGSQNO", OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionTabEntity.DisplaySequenceProperty, AB_EntityFieldType.TABLE_is_INT, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            m_FieldList.Add(m_FieldData.ap_DbName, m_FieldData);

            // The caller receives the dictionary itself, and the references inside it are the same
            // objects built above.
            return m_FieldList;
        }
    }
}
