/*
 * Maps command records between database columns and command-entity properties for the data-map
 * base class. The field-map method first sets the primary table to "FWCM". It then builds a new
 * dictionary keyed by each reference's ap_DbName. Each entry ties a column to an entity property,
 * a field type, a one-item "*ALL" list, a table and the caller's qualifier. The relationship-map
 * method returns an empty dictionary, so this map declares no relationships.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.Generic;

namespace NORSAVAN.CommandDataMaps
{
    /// <summary>
    /// Supplies the command table's column-to-property definitions by overriding the two loader
    /// methods of AB_DataMaps; both constructors only forward to the base class.
    /// </summary>
    public class CommandMaps : AB_DataMaps
    {
        /// <summary>
        /// Forwards to the base parameterless constructor; this class adds no state of its own.
        /// </summary>
        public CommandMaps() : base()
        {

        }

        /// <summary>
        /// Passes Qualifier to the base constructor unchanged. am_LoadFieldMaps takes its own
        /// Qualifier argument, so the value used for the field entries is whatever the caller
        /// passes there.
        /// </summary>
        public CommandMaps(string Qualifier) : base(Qualifier)
        {

        }

        /// <summary>
        /// Allocates and returns a new empty dictionary on every call, so callers get no
        /// relationship maps but never receive null.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> LAB_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return LAB_RelationshipMaps;
        }

        /// <summary>
        /// Builds a fresh dictionary on each call with 32 entries: 29 tied to the primary table and
        /// 3 with a null table. Every entry receives the same Qualifier argument and its own new
        /// "*ALL" list. Dictionary.Add throws ArgumentException on a repeated key, so adding a
        /// reference whose ap_DbName matches an existing one fails the whole load.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // One variable is reused for every entry. Each Add stores a reference to the current
            // object before the variable is pointed at a new one, so reassigning it never alters
            // entries already in the dictionary.
            AB_DataSourcePropertyReference LAB_DataSourcePropertyReference = null;
            Dictionary<string, AB_DataSourcePropertyReference> LAB_DataSourcePropertiesReference = new Dictionary<string, AB_DataSourcePropertyReference>();


            // This must stay ahead of the entries because each constructor call below reads
            // this.ap_PrimaryTable. Moving it later would hand the earlier entries whatever value
            // the property held before, and it also leaves the instance's primary table set as a
            // side effect of the load.
            this.ap_PrimaryTable = "FWCM";
            
            // Every entry follows the same pattern: construct a reference for one column, adjust
            // it if needed, then add it under its ap_DbName. The first argument in each call is
            // the column name, and the second is the static property descriptor on
            // AB_CommandEntity.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMID", AB_CommandEntity.CommandIDProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMNM", AB_CommandEntity.CommandNameProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMDS", AB_CommandEntity.CommandDescriptionProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            //small graphic
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMSMBM", AB_CommandEntity.BitmapProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // A FlagBoolean field whose database values are the strings "N" and "Y". The two
            // equivalents are set on the same object that is then added, so the stored entry
            // carries them.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMRSBM", AB_CommandEntity.AutoResizeImageProperty, AB_EntityFieldType.pub_FlagBoolean, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            LAB_DataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            //large graphic
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLGBM", AB_CommandEntity.IconProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // Mapped as plain AlphaNumeric with no true/false equivalents, unlike the resize flag
            // just above it.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMRLBM", AB_CommandEntity.ImageTypeProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            //shortcut
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMSCUT", AB_CommandEntity.CommandShortcutProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // Uses the same "N"/"Y" FlagBoolean setup as FWCMRSBM. Only these two entries in the
            // method are FlagBoolean.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCXFL", AB_CommandEntity.CommandExtensionFlagProperty, AB_EntityFieldType.pub_FlagBoolean, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            LAB_DataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // System and active flags are declared AlphaNumeric without Y/N equivalents, so the
            // mapping treats them as text rather than booleans. Switching them to FlagBoolean
            // would also require setting both equivalents, as the two flag entries above do.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMSYFL", AB_CommandEntity.SystemFlagProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACFL", AB_CommandEntity.ActiveFlagProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // Dates and times are separate columns, each typed pub_DateTime. The active-change,
            // create and last-change groups each have one date and one time column, giving six
            // DateTime entries in all.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACDT", AB_CommandEntity.ActiveChangeDateProperty, AB_EntityFieldType.pub_DateTime, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACTM", AB_CommandEntity.ActiveChangeTimeProperty, AB_EntityFieldType.pub_DateTime, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // The user, system user, job and job number columns are AlphaNumeric in each of the
            // three audit groups: active-change, create and last-change.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACUS", AB_CommandEntity.ActiveChangeUserProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACSU", AB_CommandEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACJB", AB_CommandEntity.ActiveChangeJobProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMACJN", AB_CommandEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // The create group repeats the active-change layout column for column: date, time,
            // user, system user, job and job number.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCRDT", AB_CommandEntity.CreateDateProperty, AB_EntityFieldType.pub_DateTime, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCRTM", AB_CommandEntity.CreateTimeProperty, AB_EntityFieldType.pub_DateTime, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCRUS", AB_CommandEntity.CreateUserProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCRSU", AB_CommandEntity.CreateSystemUserProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCRJB", AB_CommandEntity.CreateJobProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMCRJN", AB_CommandEntity.CreateJobNumberProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // The last-change group uses the same six-column layout as the create and
            // active-change groups.
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLCDT", AB_CommandEntity.LastChangeDateProperty, AB_EntityFieldType.pub_DateTime, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLCTM", AB_CommandEntity.LastChangeTimeProperty, AB_EntityFieldType.pub_DateTime, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLCUS", AB_CommandEntity.LastChangeUserProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLCSU", AB_CommandEntity.LastChangeSystemUserProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLCJB", AB_CommandEntity.LastChangeJobProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMLCJN", AB_CommandEntity.LastChangeJobNumberProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // This entry passes null as the table instead of this.ap_PrimaryTable. It is one of
            // the three entries in the method not tied to "FWCM".
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCMTRFLV", AB_CommandEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, null, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            //Extended Info
            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCXPATH", AB_CommandEntity.CommandPathProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, null, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            LAB_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWCXCMD", AB_CommandEntity.ExtensionCommandProperty, AB_EntityFieldType.pub_AlphaNumeric, new List<string> { "*ALL" }, null, Qualifier);
            LAB_DataSourcePropertiesReference.Add(LAB_DataSourcePropertyReference.ap_DbName, LAB_DataSourcePropertyReference);

            // Returns the dictionary built above. A fresh instance is returned each time, so
            // changes a caller makes to it do not affect later loads.
            return LAB_DataSourcePropertiesReference;
        }
    }
}
