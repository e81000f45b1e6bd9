/*
 * Declares how each property of the interface entity maps to a column, its field type and the
 * categories it belongs to, for the data access layer's queries. The two overrides supply the
 * field and relationship dictionaries to the AB_DataMaps base, and no relationships are defined.
 * Nearly all columns are tied to the primary table FWSB; the last three are built with no table
 * name.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.SBInterfaceDataMaps
{
    /// <summary>
    ///     This class defines the field mapping between a business entity and the underlying physical IBM System i data files.
    ///     This class inherits from the base class AB_DataMaps and must over-ride the following methods:
    ///         am_LoadFieldMaps
    ///         am_LoadRelationshipMaps
    /// </summary>
    public class SBInterfaceMaps : AB_DataMaps
    {
        /// <summary>
        /// Parameterless form, the one the DAL's static constructor uses; no qualifier is passed to
        /// the base.
        /// </summary>
        public SBInterfaceMaps()
        {
        }

        /// <summary>
        /// Passes the qualifier to the base; the am_LoadFieldMaps parameter of the same name is
        /// what reaches each field reference.
        /// </summary>
        public SBInterfaceMaps(string Qualifier) : base(Qualifier)
        {
        }

        /// <summary>
        ///     Over-ridden method to define the Relationship maps, in this case there are no complex relationships that need to
        ///     be defined
        /// </summary>
        /// <returns>RelationshipDicationary</returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Returned empty rather than null: the entity has no related tables to join.
            var RelationshipDictionary = new Dictionary<string, AB_RelationshipMap>();

            return RelationshipDictionary;
        }

        /// <summary>
        ///     Over-ridden method to define the Field Maps
        /// </summary>
        /// <returns></returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by column name; Dictionary.Add throws ArgumentException on a repeated key, so
            // each column name below may appear only once.
            var ReturnDictionary = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Set before any entry is built, because each primary-table entry below reads this
            // property as its table name.
            ap_PrimaryTable = "FWSB";
            // The category list decides where a field takes part. FWSBRFID alone also belongs to
            // SBInterfaceDD, the category whose fetches the DAL answers with a one-row select
            // filtered on this column.
            var NewElement =
                new AB_DataSourcePropertyReference("FWSBRFID", //Db2 field name
                    AB_StandardBaseInterfaceEntity.ReferenceIDProperty, //entity phys name
                    AB_EntityFieldType.AlphaNumeric, //property type, e.g. integer alphnum, date, etc
                    new List<string> { "*ALL", "SBInterfaceDD" },
                    ap_PrimaryTable, Qualifier); // physical file name
            // The key comes from the reference's ap_DbName instead of a repeated literal, which
            // keeps key and column name in step.
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Reference extension, the second key field that the DAL adds to ReferenceID when it
            // looks up the next sequence for a new record.
            NewElement = new AB_DataSourcePropertyReference("FWSBRFEX", AB_StandardBaseInterfaceEntity.ReferenceExtensionProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Mapped as a signed integer; the DAL's insert treats 0 as unassigned and replaces it
            // with one more than the highest stored value for the same reference.
            NewElement = new AB_DataSourcePropertyReference("FWSBSQNO", AB_StandardBaseInterfaceEntity.SequenceProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBNM", AB_StandardBaseInterfaceEntity.NameProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBDS", AB_StandardBaseInterfaceEntity.DescriptionProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // System, application and module numbers are the middle sort keys of views FWSBV02,
            // FWSBV04 and FWSBV06 in the DAL.
            NewElement = new AB_DataSourcePropertyReference("FWSBSYNO", AB_StandardBaseInterfaceEntity.SystemNumberProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBAPNO", AB_StandardBaseInterfaceEntity.ApplicationNumberProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBMDNO", AB_StandardBaseInterfaceEntity.ModuleNumberProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBPCMP", AB_StandardBaseInterfaceEntity.ParentComponentProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Display sequence is the last sort key of the FWSBVSY view; the DAL names it through
            // this same property descriptor.
            NewElement = new AB_DataSourcePropertyReference("FWSBDPSQ",
                AB_StandardBaseInterfaceEntity.DisplaySequenceProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBSYFL", AB_StandardBaseInterfaceEntity.SystemFlagProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Active flag is the first sort key in every view for which the DAL adds ordering, so
            // rows group by this value before any other key.
            NewElement = new AB_DataSourcePropertyReference("FWSBACFL", AB_StandardBaseInterfaceEntity.ActiveFlagProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Dates and times in this table are mapped as signed integers rather than a date type,
            // in the active change, create and last change groups alike.
            NewElement = new AB_DataSourcePropertyReference("FWSBACDT",
                AB_StandardBaseInterfaceEntity.ActiveChangeDateProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBACTM",
                AB_StandardBaseInterfaceEntity.ActiveChangeTimeProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Within each change group, the user, system user, job and job number columns are
            // mapped as alphanumeric.
            NewElement = new AB_DataSourcePropertyReference("FWSBACUS",
                AB_StandardBaseInterfaceEntity.ActiveChangeUserProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBACSU",
                AB_StandardBaseInterfaceEntity.ActiveChangeSystemUserProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBACJB",
                AB_StandardBaseInterfaceEntity.ActiveChangeJobProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBACJN",
                AB_StandardBaseInterfaceEntity.ActiveChangeJobNumberProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // The create group repeats the active change layout: date and time as integers, then
            // user, system user, job and job number as text.
            NewElement = new AB_DataSourcePropertyReference("FWSBCRDT", AB_StandardBaseInterfaceEntity.CreateDateProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBCRTM", AB_StandardBaseInterfaceEntity.CreateTimeProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBCRUS", AB_StandardBaseInterfaceEntity.CreateUserProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBCRSU", AB_StandardBaseInterfaceEntity.CreateSystemUserProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBCRJB", AB_StandardBaseInterfaceEntity.CreateJobProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBCRJN", AB_StandardBaseInterfaceEntity.CreateJobNumberProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // The last change group follows the same layout as the create group, with the same
            // field types in the same order.
            NewElement = new AB_DataSourcePropertyReference("FWSBLCDT",
                AB_StandardBaseInterfaceEntity.LastChangeDateProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBLCTM",
                AB_StandardBaseInterfaceEntity.LastChangeTimeProperty,
                AB_EntityFieldType.SignedInteger,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBLCUS",
                AB_StandardBaseInterfaceEntity.LastChangeUserProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBLCSU",
                AB_StandardBaseInterfaceEntity.LastChangeSystemUserProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBLCJB",
                AB_StandardBaseInterfaceEntity.LastChangeJobProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            NewElement = new AB_DataSourcePropertyReference("FWSBLCJN",
                AB_StandardBaseInterfaceEntity.LastChangeJobNumberProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                ap_PrimaryTable, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);


            //New for Accelerator - from SQL File
            NewElement = new AB_DataSourcePropertyReference("FWSBMDNMJ", AB_StandardBaseInterfaceEntity.ModulenameProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                null, Qualifier);
            // Passed a null table instead of ap_PrimaryTable, so this field is not tied to FWSB;
            // the next two entries are built the same way.
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Module description, alphanumeric, also with no table name.
            NewElement = new AB_DataSourcePropertyReference("FWSBMDDSJ",
                AB_StandardBaseInterfaceEntity.ModuledescriptionProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                null, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Run trigger flag, alphanumeric, the third entry with no table name.
            NewElement = new AB_DataSourcePropertyReference("FWSBTRFLV",
                AB_StandardBaseInterfaceEntity.RunTriggerFlagYNProperty,
                AB_EntityFieldType.AlphaNumeric,
                new List<string> { "*ALL" },
                null, Qualifier);
            ReturnDictionary.Add(NewElement.ap_DbName, NewElement);

            // Adding a column means one more reference and one more Add, with a column name not
            // already used as a key.
            return ReturnDictionary;
        }
    }
}
