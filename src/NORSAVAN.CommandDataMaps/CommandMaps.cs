/*
 * Builds the mapping between database columns and AB_CommandEntity properties so that a data layer
 * can move values between rows and entities. am_LoadFieldMaps first sets ap_PrimaryTable to
 * "FWCM". It then creates thirty-two AB_DataSourcePropertyReference objects, each pairing a column
 * name with a static property descriptor, a field type, a one-element "*ALL" list, a table
 * argument and the caller's Qualifier, and stores them in a new dictionary keyed by ap_DbName. Two
 * references are Boolean with "N"/"Y" equivalents, six are AuditAction, and three take a null
 * table. am_LoadRelationshipMaps returns an empty dictionary, so this entity defines no
 * relationships.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.CommandDataMaps
{
    /// <summary>
    /// Concrete AB_DataMaps for the command entity. It declares no fields of its own, and all of
    /// its behaviour is in the two overridden loaders, which build a fresh dictionary on every
    /// call.
    /// </summary>
    public class CommandMaps : AB_DataMaps
    {
        /// <summary>
        /// The parameterless constructor has an empty body, so any setup comes from the base
        /// class's parameterless constructor.
        /// </summary>
        public CommandMaps() { }

        /// <summary>
        /// Passes Qualifier to the base constructor unchanged. am_LoadFieldMaps uses only its own
        /// Qualifier parameter when it builds references, so the value given here and the value
        /// applied to each field can differ if callers pass different strings.
        /// </summary>
        public CommandMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Returns a map with no relationships: callers get a non-null map with a count of zero
        /// rather than null, and any lookup by key finds nothing.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // Each call allocates a new empty dictionary, and nothing is stored on the instance.
            Dictionary<string, AB_RelationshipMap> relationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            // A new instance is returned each time, so a caller that adds entries changes only its
            // own copy.
            return relationshipMaps;
        }

        /// <summary>
        /// Builds and returns the full field map for the command entity. The Qualifier argument is
        /// passed unchanged to every reference constructor and is neither checked nor trimmed, so a
        /// null or empty value reaches each reference as given. Calling this method also overwrites
        /// ap_PrimaryTable as a side effect.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keys are the references' ap_DbName values, and the dictionary uses the default
            // string comparer, so lookups are case-sensitive: a key that matches a stored name
            // only when case is ignored will not find that entry.
            Dictionary<string, AB_DataSourcePropertyReference> _PropMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            
            // Must be assigned before any reference is built, because the first twenty-nine
            // constructors below read ap_PrimaryTable as their table argument. Moving this line
            // lower would hand those constructors whatever value the property held before.
            ap_PrimaryTable = "FWCM";

            ///////////   FWCMID   ///////////
            AB_DataSourcePropertyReference _PropertyReference0000 = new AB_DataSourcePropertyReference("FWCMID",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CommandIDProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // Dictionary.Add throws ArgumentException when a key already exists. If two references
            // ever report the same ap_DbName, the whole load fails at the second one instead of
            // keeping one of them, so every new column block needs a name not already in the map.
            _PropMaps.Add(_PropertyReference0000.ap_DbName, _PropertyReference0000);

            ///////////   FWCMNM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0001 = new AB_DataSourcePropertyReference("FWCMNM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CommandNameProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // The name and description references repeat the plain pattern: NoChange type, a
            // one-element "*ALL" list, ap_PrimaryTable as the table, and the method's Qualifier.
            _PropMaps.Add(_PropertyReference0001.ap_DbName, _PropertyReference0001);

            ///////////   FWCMDS   ///////////
            AB_DataSourcePropertyReference _PropertyReference0002 = new AB_DataSourcePropertyReference("FWCMDS",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CommandDescriptionProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0002.ap_DbName, _PropertyReference0002);

            ///////////   FWCMSMBM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0003 = new AB_DataSourcePropertyReference("FWCMSMBM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.BitmapProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // Of the image-related references (BitmapProperty here, IconProperty and
            // ImageTypeProperty below), only AutoResizeImageProperty is typed Boolean; the other
            // three are NoChange.
            _PropMaps.Add(_PropertyReference0003.ap_DbName, _PropertyReference0003);

            ///////////   FWCMRSBM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0004 = new AB_DataSourcePropertyReference("FWCMRSBM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.AutoResizeImageProperty,
                                                                                                        AB_EntityFieldType.Boolean,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Because this reference is built with AB_EntityFieldType.Boolean, it also gets the
            // two database strings paired with false and true: false pairs with "N" and true with
            // "Y", so an entity value of true corresponds to a stored "Y".
            _PropertyReference0004.ap_DbFalseEquivalent = "N";
            _PropertyReference0004.ap_DbTrueEquivalent = "Y";

            // Added only after both equivalents are set, so each Boolean block configures its
            // reference completely before it enters the map.
            _PropMaps.Add(_PropertyReference0004.ap_DbName, _PropertyReference0004);

            ///////////   FWCMLGBM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0005 = new AB_DataSourcePropertyReference("FWCMLGBM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.IconProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0005.ap_DbName, _PropertyReference0005);

            ///////////   FWCMRLBM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0006 = new AB_DataSourcePropertyReference("FWCMRLBM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ImageTypeProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0006.ap_DbName, _PropertyReference0006);

            ///////////   FWCMSCUT   ///////////
            AB_DataSourcePropertyReference _PropertyReference0007 = new AB_DataSourcePropertyReference("FWCMSCUT",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CommandShortcutProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // CommandShortcutProperty is mapped like the plain text fields above, with NoChange
            // and no extra settings.
            _PropMaps.Add(_PropertyReference0007.ap_DbName, _PropertyReference0007);

            ///////////   FWCMCXFL   ///////////
            AB_DataSourcePropertyReference _PropertyReference0008 = new AB_DataSourcePropertyReference("FWCMCXFL",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CommandExtensionFlagProperty,
                                                                                                        AB_EntityFieldType.Boolean,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _PropertyReference0008.ap_DbFalseEquivalent = "N";
            _PropertyReference0008.ap_DbTrueEquivalent = "Y";

            // Second and last Boolean reference in this map, repeating the "N"/"Y" pair. A new
            // Boolean column added here would follow the same steps: construct it with Boolean,
            // set both equivalents, then Add.
            _PropMaps.Add(_PropertyReference0008.ap_DbName, _PropertyReference0008);

            ///////////   FWCMSYFL   ///////////
            AB_DataSourcePropertyReference _PropertyReference0009 = new AB_DataSourcePropertyReference("FWCMSYFL",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.SystemFlagProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // Unlike the two Boolean entries, this reference and the active-flag reference below
            // use NoChange and set no false/true equivalents. Changing either of them to Boolean
            // would mean setting both equivalents as the earlier blocks do.
            _PropMaps.Add(_PropertyReference0009.ap_DbName, _PropertyReference0009);

            ///////////   FWCMACFL   ///////////
            AB_DataSourcePropertyReference _PropertyReference0010 = new AB_DataSourcePropertyReference("FWCMACFL",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveFlagProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0010.ap_DbName, _PropertyReference0010);

            ///////////   FWCMACDT   ///////////
            AB_DataSourcePropertyReference _PropertyReference0011 = new AB_DataSourcePropertyReference("FWCMACDT",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveChangeDateProperty,
                                                                                                        AB_EntityFieldType.AuditAction,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // The date and time columns for active change, creation and last change are the only
            // AuditAction references, six in all. The user, system user, job and job number
            // columns beside them stay NoChange.
            _PropMaps.Add(_PropertyReference0011.ap_DbName, _PropertyReference0011);

            ///////////   FWCMACTM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0012 = new AB_DataSourcePropertyReference("FWCMACTM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveChangeTimeProperty,
                                                                                                        AB_EntityFieldType.AuditAction,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0012.ap_DbName, _PropertyReference0012);

            ///////////   FWCMACUS   ///////////
            AB_DataSourcePropertyReference _PropertyReference0013 = new AB_DataSourcePropertyReference("FWCMACUS",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveChangeUserProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // The active-change group continues with four NoChange references for user, system
            // user, job and job number, ending at FWCMACJN, before the creation group starts.
            _PropMaps.Add(_PropertyReference0013.ap_DbName, _PropertyReference0013);

            ///////////   FWCMACSU   ///////////
            AB_DataSourcePropertyReference _PropertyReference0014 = new AB_DataSourcePropertyReference("FWCMACSU",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveChangeSystemUserProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0014.ap_DbName, _PropertyReference0014);

            ///////////   FWCMACJB   ///////////
            AB_DataSourcePropertyReference _PropertyReference0015 = new AB_DataSourcePropertyReference("FWCMACJB",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveChangeJobProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0015.ap_DbName, _PropertyReference0015);

            ///////////   FWCMACJN   ///////////
            AB_DataSourcePropertyReference _PropertyReference0016 = new AB_DataSourcePropertyReference("FWCMACJN",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ActiveChangeJobNumberProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0016.ap_DbName, _PropertyReference0016);

            ///////////   FWCMCRDT   ///////////
            AB_DataSourcePropertyReference _PropertyReference0017 = new AB_DataSourcePropertyReference("FWCMCRDT",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CreateDateProperty,
                                                                                                        AB_EntityFieldType.AuditAction,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // Creation group: CreateDateProperty and CreateTimeProperty use AuditAction like the
            // active-change pair above, and the four create user and job references that follow
            // use NoChange.
            _PropMaps.Add(_PropertyReference0017.ap_DbName, _PropertyReference0017);

            ///////////   FWCMCRTM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0018 = new AB_DataSourcePropertyReference("FWCMCRTM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CreateTimeProperty,
                                                                                                        AB_EntityFieldType.AuditAction,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0018.ap_DbName, _PropertyReference0018);

            ///////////   FWCMCRUS   ///////////
            AB_DataSourcePropertyReference _PropertyReference0019 = new AB_DataSourcePropertyReference("FWCMCRUS",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CreateUserProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0019.ap_DbName, _PropertyReference0019);

            ///////////   FWCMCRSU   ///////////
            AB_DataSourcePropertyReference _PropertyReference0020 = new AB_DataSourcePropertyReference("FWCMCRSU",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CreateSystemUserProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0020.ap_DbName, _PropertyReference0020);

            ///////////   FWCMCRJB   ///////////
            AB_DataSourcePropertyReference _PropertyReference0021 = new AB_DataSourcePropertyReference("FWCMCRJB",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CreateJobProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0021.ap_DbName, _PropertyReference0021);

            ///////////   FWCMCRJN   ///////////
            AB_DataSourcePropertyReference _PropertyReference0022 = new AB_DataSourcePropertyReference("FWCMCRJN",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CreateJobNumberProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0022.ap_DbName, _PropertyReference0022);

            ///////////   FWCMLCDT   ///////////
            AB_DataSourcePropertyReference _PropertyReference0023 = new AB_DataSourcePropertyReference("FWCMLCDT",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.LastChangeDateProperty,
                                                                                                        AB_EntityFieldType.AuditAction,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // The last-change group follows the same split as the creation group: date and time
            // are AuditAction, and the user and job details are NoChange.
            _PropMaps.Add(_PropertyReference0023.ap_DbName, _PropertyReference0023);

            ///////////   FWCMLCTM   ///////////
            AB_DataSourcePropertyReference _PropertyReference0024 = new AB_DataSourcePropertyReference("FWCMLCTM",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.LastChangeTimeProperty,
                                                                                                        AB_EntityFieldType.AuditAction,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0024.ap_DbName, _PropertyReference0024);

            ///////////   FWCMLCUS   ///////////
            AB_DataSourcePropertyReference _PropertyReference0025 = new AB_DataSourcePropertyReference("FWCMLCUS",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.LastChangeUserProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0025.ap_DbName, _PropertyReference0025);

            ///////////   FWCMLCSU   ///////////
            AB_DataSourcePropertyReference _PropertyReference0026 = new AB_DataSourcePropertyReference("FWCMLCSU",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.LastChangeSystemUserProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0026.ap_DbName, _PropertyReference0026);

            ///////////   FWCMLCJB   ///////////
            AB_DataSourcePropertyReference _PropertyReference0027 = new AB_DataSourcePropertyReference("FWCMLCJB",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.LastChangeJobProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            _PropMaps.Add(_PropertyReference0027.ap_DbName, _PropertyReference0027);

            ///////////   FWCMLCJN   ///////////
            AB_DataSourcePropertyReference _PropertyReference0028 = new AB_DataSourcePropertyReference("FWCMLCJN",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.LastChangeJobNumberProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);

            // This is the last reference built against ap_PrimaryTable; the three that follow pass
            // null as the table argument instead.
            _PropMaps.Add(_PropertyReference0028.ap_DbName, _PropertyReference0028);

            ///////////   FWCMTRFLV   ///////////
            AB_DataSourcePropertyReference _PropertyReference0029 = new AB_DataSourcePropertyReference("FWCMTRFLV",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.RunTriggerFlagYNProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, null, Qualifier);


            // RunTriggerFlagYNProperty gets null in place of ap_PrimaryTable, so unlike the
            // twenty-nine entries above, this map does not tie it to the "FWCM" table. It is also
            // NoChange rather than Boolean, so no "N"/"Y" equivalents are set.
            _PropMaps.Add(_PropertyReference0029.ap_DbName, _PropertyReference0029);

            ///////////   FWCXPATH   ///////////
            AB_DataSourcePropertyReference _PropertyReference0030 = new AB_DataSourcePropertyReference("FWCXPATH",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.CommandPathProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, null, Qualifier);


            // CommandPathProperty is also built with a null table argument, placing it with the
            // other two non-table entries in this final section.
            _PropMaps.Add(_PropertyReference0030.ap_DbName, _PropertyReference0030);

            ///////////   FWCXCMD   ///////////
            AB_DataSourcePropertyReference _PropertyReference0031 = new AB_DataSourcePropertyReference("FWCXCMD",
                                                                                                        OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandEntity.ExtensionCommandProperty,
                                                                                                        AB_EntityFieldType.NoChange,
                                                                                                        new List<string>() { "*ALL" }, null, Qualifier);


            // ExtensionCommandProperty is the third and final null-table reference, bringing the
            // map to thirty-two entries.
            _PropMaps.Add(_PropertyReference0031.ap_DbName, _PropertyReference0031);

            // Returns the freshly built map. Nothing here caches the result, so every call repeats
            // all thirty-two constructions and reassigns ap_PrimaryTable.
            return _PropMaps;
        }

    }
}
