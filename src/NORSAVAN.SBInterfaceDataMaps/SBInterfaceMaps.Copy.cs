/*
 * Maps the columns of one primary table onto properties of AB_StandardBaseInterfaceEntity, giving
 * AB_DataMaps a set of field references and an empty set of relationships. Field loading runs in a
 * fixed order: the primary table name is set first, then each field reference is built with that
 * name, then it is stored under its own ap_DbName. The field map method writes ap_PrimaryTable on
 * the instance as a side effect, so that property is only "FWSB" after am_LoadFieldMaps has run.
 * Each call builds and returns a new dictionary, so callers do not share one instance between
 * calls.
 */
namespace NORSAVAN.SBInterfaceDataMaps
{
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

    /// <summary>
    /// Supplies the base class with a fixed set of mappings and declares no state of its own;
    /// everything it sets lives in the base class.
    /// </summary>
    public class SBInterfaceMaps : AB_DataMaps
    {
        /// <summary>
        /// Adds nothing to the base class's default setup.
        /// </summary>
        public SBInterfaceMaps() : base() { }
        /// <summary>
        /// Hands Qualifier straight to the base class. This value is separate from the Qualifier
        /// argument that am_LoadFieldMaps later receives and passes to each field reference.
        /// </summary>
        public SBInterfaceMaps(String Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Returns a new, empty dictionary on every call, so this map declares no relationships.
        /// Callers that enumerate the result get zero entries rather than null.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> ldic_ReturnValue
                = new Dictionary<string, AB_RelationshipMap>();
            return ldic_ReturnValue;
        }

        /// <summary>
        /// Builds 33 field references. Thirty are bound to the primary table and three pass a null
        /// table. Each reference is keyed by its ap_DbName. Dictionary.Add throws ArgumentException
        /// on a duplicate key, so if two references ever report the same ap_DbName, the whole load
        /// fails. It does not overwrite the earlier entry.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> ldic_ReturnValue
                = new Dictionary<string, AB_DataSourcePropertyReference>();
            
            // This must run before any reference below is built, because each one reads
            // ap_PrimaryTable at construction. If the line were moved lower, the earlier
            // references would be created with whatever table value the instance held before.
            this.ap_PrimaryTable = "FWSB";
            // This one variable is reassigned for every column. Each value is added to the
            // dictionary before the next assignment, so no reference is lost.
            AB_DataSourcePropertyReference ldto_Field;

            // The arguments are: the column name, the entity property it fills, a field type, a
            // list of strings, the table, and the qualifier. This first entry alone carries
            // "SBInterfaceDD" in its list besides "*ALL". Every later entry carries only "*ALL",
            // and each gets a new List instance.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBRFID", AB_StandardBaseInterfaceEntity.ReferenceIDProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL","SBInterfaceDD"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBRFEX", AB_StandardBaseInterfaceEntity.ReferenceExtensionProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // The sequence, system, application, module and display-sequence numbers are typed
            // NumberInt. Most text-like columns in this method use NotRelevant instead. Changing a
            // type here alters only what is handed to AB_DataSourcePropertyReference.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBSQNO", AB_StandardBaseInterfaceEntity.SequenceProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBNM", AB_StandardBaseInterfaceEntity.NameProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBDS", AB_StandardBaseInterfaceEntity.DescriptionProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBSYNO", AB_StandardBaseInterfaceEntity.SystemNumberProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBAPNO", AB_StandardBaseInterfaceEntity.ApplicationNumberProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBMDNO", AB_StandardBaseInterfaceEntity.ModuleNumberProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBPCMP", AB_StandardBaseInterfaceEntity.ParentComponentProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBDPSQ", AB_StandardBaseInterfaceEntity.DisplaySequenceProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBSYFL", AB_StandardBaseInterfaceEntity.SystemFlagProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACFL", AB_StandardBaseInterfaceEntity.ActiveFlagProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // The active-change group runs from date and time through user, system user, job and
            // job number. Only the date and time columns are NumberInt. The four identity columns
            // after them are NotRelevant.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACDT", AB_StandardBaseInterfaceEntity.ActiveChangeDateProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACTM", AB_StandardBaseInterfaceEntity.ActiveChangeTimeProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACUS", AB_StandardBaseInterfaceEntity.ActiveChangeUserProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACSU", AB_StandardBaseInterfaceEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACJB", AB_StandardBaseInterfaceEntity.ActiveChangeJobProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBACJN", AB_StandardBaseInterfaceEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // The create group repeats the active-change pattern. Its date and time columns are
            // NumberInt, and its user, system user, job and job number columns are NotRelevant.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBCRDT", AB_StandardBaseInterfaceEntity.CreateDateProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBCRTM", AB_StandardBaseInterfaceEntity.CreateTimeProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBCRUS", AB_StandardBaseInterfaceEntity.CreateUserProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBCRSU", AB_StandardBaseInterfaceEntity.CreateSystemUserProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBCRJB", AB_StandardBaseInterfaceEntity.CreateJobProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBCRJN", AB_StandardBaseInterfaceEntity.CreateJobNumberProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // The last-change group follows the same six-column pattern and the same typing. It is
            // the final block bound to ap_PrimaryTable; the three entries after it pass no table.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBLCDT", AB_StandardBaseInterfaceEntity.LastChangeDateProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBLCTM", AB_StandardBaseInterfaceEntity.LastChangeTimeProperty, AB_EntityFieldType.NumberInt, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBLCUS", AB_StandardBaseInterfaceEntity.LastChangeUserProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBLCSU", AB_StandardBaseInterfaceEntity.LastChangeSystemUserProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBLCJB", AB_StandardBaseInterfaceEntity.LastChangeJobProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBLCJN", AB_StandardBaseInterfaceEntity.LastChangeJobNumberProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, this.ap_PrimaryTable, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // From here on the table argument is null instead of ap_PrimaryTable. The three
            // remaining entries still use "*ALL", NotRelevant and the method's Qualifier, and they
            // still go through the same Add. A duplicate ap_DbName among them would fail in the
            // same way as above.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBMDNMJ", AB_StandardBaseInterfaceEntity.ModulenameProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, null, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            ldto_Field = new AB_DataSourcePropertyReference("FWSBMDDSJ", AB_StandardBaseInterfaceEntity.ModuledescriptionProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, null, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // This is the last mapping added. It fills RunTriggerFlagYNProperty and, like the two
            // entries before it, passes no table.
            ldto_Field = new AB_DataSourcePropertyReference("FWSBTRFLV", AB_StandardBaseInterfaceEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.NotRelevant, new List<String>{"*ALL"}, null, Qualifier); 
            ldic_ReturnValue.Add(ldto_Field.ap_DbName, ldto_Field); 
            // The caller receives 33 entries, assuming every ap_DbName was distinct. The instance
            // keeps ap_PrimaryTable set to "FWSB" after the method returns.
            return ldic_ReturnValue;
        }
    }

}
