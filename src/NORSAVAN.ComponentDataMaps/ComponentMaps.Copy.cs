/*
 * Describes how the component entity is stored, for use by the AB_DataMaps base. The field-map
 * method builds a dictionary that links each column of table "FWCP" to a ComponentEntity property
 * and a field type. The relationship-map method reports no relationships. The field-map method
 * sets ap_PrimaryTable before building any reference, because each reference is given that table
 * name together with the caller's Qualifier. Both constructors forward to the base, and the second
 * passes its Qualifier along.
 */
#region using directives

using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;

#endregion using directives

namespace NORSAVAN.ComponentDataMaps
{
    using NORSAVAN.ComponentDataEntity;
    /// <summary>
    /// Supplies the component entity's mapping by overriding the base's two load methods. It
    /// declares no fields of its own and uses the inherited ap_PrimaryTable to carry the table name
    /// between steps.
    /// </summary>
    public class ComponentMaps : AB_DataMaps
    {
        #region Constructors
        /// <summary>
        /// The parameterless form leaves all qualifier handling to the base constructor.
        /// </summary>
        public ComponentMaps() : base() { }
        /// <summary>
        /// Passes Qualifier to the base unchanged; what happens to it is decided there.
        /// </summary>
        public ComponentMaps(string Qualifier) : base(Qualifier) { }
        #endregion

        #region AB_DataMaps implementations
        /// <summary>
        /// Components declare no relationships, so callers receive an empty dictionary rather than
        /// null and can enumerate it without a null check.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new instance is created on each call, so a caller that adds entries to one result
            // does not affect later calls.
            return new Dictionary<string, AB_RelationshipMap>();
        }

        /// <summary>
        /// Builds the column-to-property map for one Qualifier. Every reference gets the same
        /// table, the same "*ALL" list and the caller's Qualifier; only the column name, entity
        /// property and field type differ between entries. When no Add fails, the result holds 23
        /// entries.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> wRetVal = new Dictionary<string, AB_DataSourcePropertyReference>();

            // This must be assigned before the first reference is built, because every constructor
            // call below reads ap_PrimaryTable; moved later, earlier references would get whatever
            // value it held before. It writes instance state, so calling this method also changes
            // the table name that other users of this object see.
            ap_PrimaryTable = "FWCP";

            // One variable is reused for every entry. Each Add stores the current reference before
            // the variable is overwritten, so the dictionary ends up holding separate objects.
            AB_DataSourcePropertyReference wDataPropertyReference;
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPID", ComponentEntity.ComponentIDProperty, AB_EntityFieldType.Guid, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // The key comes from the reference's ap_DbName rather than from the literal passed to
            // the constructor. Dictionary.Add throws ArgumentException on a repeated key, so two
            // references that report the same name would abort the whole load.
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPRFNM", ComponentEntity.ComponentReferenceNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPNM", ComponentEntity.ComponentNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDS", ComponentEntity.DescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPCRUS", ComponentEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            // Creation date and time are mapped as two columns, typed Date and Time, so one moment
            // is split across CreateDateProperty and CreateTimeProperty. The last-change and
            // delete groups repeat this pairing.
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPCRDT", ComponentEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPCRTM", ComponentEntity.CreateTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPCRJB", ComponentEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPCRJN", ComponentEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPCRSU", ComponentEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPLCUS", ComponentEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPLCDT", ComponentEntity.LastChangeDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPLCTM", ComponentEntity.LastChangeTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPLCJB", ComponentEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPLCJN", ComponentEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPLCSU", ComponentEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            // DeleteFlagProperty is typed String, not a boolean type, so its value is carried as
            // text. The delete columns that follow mirror the create and last-change groups.
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLFL", ComponentEntity.DeleteFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLUS", ComponentEntity.DeleteUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLDT", ComponentEntity.DeleteDateProperty, AB_EntityFieldType.Date, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLTM", ComponentEntity.DeleteTimeProperty, AB_EntityFieldType.Time, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLJB", ComponentEntity.DeleteJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLJN", ComponentEntity.DeleteJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);
            // This is the last entry. A new column needs another construct-and-Add pair with a
            // distinct name, placed before the return.
            wDataPropertyReference = new AB_DataSourcePropertyReference("FWCPDLSU", ComponentEntity.DeleteSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            wRetVal.Add(wDataPropertyReference.ap_DbName, wDataPropertyReference);

            // The dictionary is built fresh on every call, so each Qualifier gets its own set of
            // reference objects.
            return wRetVal;
        }

        #endregion
    }
}
