/*
 * Maps the columns of the table FWOP onto the option entity's properties so that the AB_DataMaps
 * framework can move data between that table and option entities. Callers use the two overridden
 * loaders. am_LoadFieldMaps sets ap_PrimaryTable and then builds one
 * AB_DataSourcePropertyReference per column. Each reference carries the column name, the entity
 * property, a field type, a one-entry "*ALL" list, the table and the caller's Qualifier.
 * am_LoadRelationshipMaps returns an empty map, so no relationships to other tables are declared.
 * ap_PrimaryTable is shared state: the field loader must assign it before any reference is built,
 * because every reference reads it.
 */
using OBMERA.Core.NORSAVAN.Base;
using System;
using System.Collections.Generic;

using NORSAVAN.OptionDataMaps;

namespace NORSAVAN.OptionDataMaps
{
    /// <summary>
    /// Inherits the loading contract from AB_DataMaps and overrides only the two am_Load methods.
    /// All column knowledge sits in am_LoadFieldMaps, and this class adds no fields of its own.
    /// </summary>
    public class OptionMaps : AB_DataMaps
    {
        #region Constructors

        /// <summary>
        /// Adds no logic and leaves all construction to the parameterless base constructor, which
        /// receives no qualifier.
        /// </summary>
        public OptionMaps() : base() { }

        /// <summary>
        /// Hands Qualifier unchanged to the base constructor. What the base does with it is up to
        /// AB_DataMaps. am_LoadFieldMaps takes its own Qualifier argument and does not read one
        /// from here.
        /// </summary>
        public OptionMaps(string Qualifier) : base(Qualifier) {  }

        #endregion

        /// <summary>
        /// Declares that option rows join no other table. A new dictionary is returned on each
        /// call, so a caller that adds entries to it does not change the result of later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Returns an empty map rather than null, so callers can enumerate the result or look
            // up keys in it without a null check.
            return new Dictionary<string, AB_RelationshipMap>();
        }

        /// <summary>
        /// Builds the complete column-to-property map for FWOP, with 34 entries: 15 option-specific
        /// columns followed by 19 create, change and delete audit columns. Each entry is built and
        /// added before the next, and the dictionary is returned only after the last Add succeeds.
        /// If any Add throws, the caller gets no map at all.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Each entry is keyed by the reference's ap_DbName. Dictionary.Add throws
            // ArgumentException on a repeated key, so two columns that produce the same ap_DbName
            // make the whole load fail rather than silently replacing one mapping with the other.
            Dictionary<string, AB_DataSourcePropertyReference> dsPropertyReferences = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must run before the first reference is constructed, because every constructor call
            // below passes ap_PrimaryTable as its table argument. If this assignment were moved
            // after the first constructor, at least that reference would get whatever value the
            // property held before. The assignment also changes the inherited state of this
            // instance, not just a local value.
            ap_PrimaryTable = "FWOP";

            // Reused as a scratch variable for each column in turn. Each Add stores the current
            // reference before the variable is pointed at a new one, so reusing it does not
            // overwrite earlier entries.
            AB_DataSourcePropertyReference dbPropRef;

            // FWOPID is one of only two columns marked AB_EntityFieldType.Identity. The other is
            // FWOPCPID. Every other column is String, Date or Time. A new "*ALL" list is created
            // for each reference, so no two references share one list object.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPID", 
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionIDProperty, 
                        AB_EntityFieldType.Identity,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            // Uses the reference's ap_DbName as the key, not the literal "FWOPID" passed in.
            // Lookups must therefore use whatever form ap_DbName returns, which may depend on the
            // table and Qualifier given to the constructor.
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // FWOPTG through FWOPDS map the tag, name label and description hint as plain strings.
            // They follow the same pattern as the identity column: same "*ALL" list, same table,
            // same Qualifier.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPTG",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionTagProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPNM",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.NameLabelProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDS",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DescriptionHintProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // The four columns here and the two after them (FWOPOSPV to FWOPOTPV) describe the
            // option's scope, save location, location, visualization, data type and value type.
            // All six are declared String, so any conversion to another type is left to the entity
            // or to other code.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPOSPV",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionScopeProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPVSPV",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.ValueSaveLocationProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPOLPV",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionLocationProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPOVPV",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionVisualizationProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPODPV",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionDataTypeProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPOTPV",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.OptionValueTypeProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // The minimum, maximum and default values are also declared String, even though an
            // option's data type may be numeric. Comparing them as numbers or dates requires
            // parsing them first, guided by the value held in FWOPODPV.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPMNVL",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.MinValueProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPMXVL",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.MaxValueProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDTVL",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DefaultValueProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // The component name is a String column. Its matching component identifier, FWOPCPID,
            // is declared as Identity.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCPNM",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.ComponentNameProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // FWOPCPID is typed Identity, like FWOPID. Any code that treats Identity fields in a
            // special way therefore treats both columns that way, not only the option's own key.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCPID",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.ComponentIDProperty,
                        AB_EntityFieldType.Identity,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            #region CommonColumns

            // The audit columns start here. They come in three groups (create FWOPCR, last change
            // FWOPLC, delete FWOPDL), and each group splits the timestamp into a Date column and a
            // Time column, plus job, job number, system user and user strings.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCRDT",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.CreateDateProperty,
                        AB_EntityFieldType.Date,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCRJB",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.CreateJobProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCRJN",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.CreateJobNumberProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCRSU",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.CreateSystemUserProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // The creation time is its own Time field, separate from FWOPCRDT. Getting a full
            // creation timestamp requires combining the two columns.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCRTM",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.CreateTimeProperty,
                        AB_EntityFieldType.Time,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPCRUS",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.CreateUserProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // The last-change group has the same six columns as the create group: Date, job, job
            // number, system user, Time and user.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPLCDT",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.LastChangedDateProperty,
                        AB_EntityFieldType.Date,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPLCJB",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.LastChangedJobProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPLCJN",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.LastChangedJobNumberProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPLCSU",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.LastChangedSystemUserProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPLCTM",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.LastChangedTimeProperty,
                        AB_EntityFieldType.Time,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPLCUS",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.LastChangedUserProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // The delete group has seven columns, one more than the other two groups, because of
            // FWOPDLFL. Its date and time follow the same Date and Time split used for creation
            // and last change.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLDT",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeleteDateProperty,
                        AB_EntityFieldType.Date,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            // FWOPDLFL maps to DeletedFlagProperty as a String. Which values count as deleted is
            // decided outside this map.
            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLFL",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeletedFlagProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLJB",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeletedJobProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLJN",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeletedJobNumberProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLSU",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeletedSystemUserProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLTM",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeletedTimeProperty,
                        AB_EntityFieldType.Time,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            dbPropRef = new AB_DataSourcePropertyReference(
                        "FWOPDLUS",
                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionEntity.DeletedUserProperty,
                        AB_EntityFieldType.String,
                        new List<string>(new String[] { "*ALL" }),
                        ap_PrimaryTable,
                        Qualifier);
            dsPropertyReferences.Add(dbPropRef.ap_DbName, dbPropRef);

            #endregion CommonColumns

            // Returns the populated map once all 34 Adds have succeeded. A new dictionary is built
            // on each call, so each caller gets its own instance.
            return dsPropertyReferences;
        }
    }
}
