/*
 * Maps database columns to properties of ModuleWindowsExtEntity for the data-access base class
 * AB_DataMaps, which calls its overrides. am_LoadFieldMaps sets the inherited primary table to
 * "FWMW". It then builds one AB_DataSourcePropertyReference per column, thirty in all, keyed by
 * each reference's ap_DbName. am_LoadRelationshipMaps contributes no relationships. The class
 * keeps no state of its own apart from the inherited ap_PrimaryTable, which the field-map method
 * assigns before any reference is built.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ModuleWindowsExtDataEntity;

namespace NORSAVAN.ModuleWindowsExtDataMaps
{
    /// <summary>
    /// Concrete map for the single table "FWMW". Every column it declares starts with that same
    /// four-letter prefix.
    /// </summary>
    public class ModuleWindowsExtMaps : AB_DataMaps
    {
        /// <summary>
        /// Parameterless form, which defers entirely to the base constructor.
        /// </summary>
        public ModuleWindowsExtMaps() : base() { }

        /// <summary>
        /// Forwards Qualifier to the base unchanged. am_LoadFieldMaps receives its own Qualifier
        /// argument and uses that one when building references.
        /// </summary>
        public ModuleWindowsExtMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Returns a new, empty dictionary on every call, so callers get no relationship entries
        /// for this entity and may add to the result without affecting later calls.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            var verrMap = new Dictionary<String, AB_RelationshipMap>();

            return verrMap;
        }

        /// <summary>
        /// Builds a fresh dictionary on each call, so repeated calls produce independent maps. Keys
        /// are the column names, so a lookup by database column yields the entity property, its
        /// field type and the table.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            var verrMap = new Dictionary<String, AB_DataSourcePropertyReference>();

            // This must be assigned before the references below, because each one is constructed
            // with ap_PrimaryTable. Calling this method also changes the inherited property as a
            // side effect.
            ap_PrimaryTable = "FWMW";
            // The key column FWMWMDNO maps to ModuleNumberProperty as a Number. Every reference in
            // this method gets the same list { "*ALL" }, the same table and the caller's
            // Qualifier; only the column, the property and the field type vary.
            var vrefMap = new AB_DataSourcePropertyReference("FWMWMDNO",
                ModuleWindowsExtEntity.ModuleNumberProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Entries are keyed by ap_DbName rather than by the literal passed in. Dictionary.Add
            // throws ArgumentException on a duplicate key, so two references resolving to the same
            // column name would make the whole load fail.
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWSMIC",
                ModuleWindowsExtEntity.ImageProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // The four bitmap columns map to small, resize-small, large and resize-large bitmap
            // properties, all typed Char.
            vrefMap = new AB_DataSourcePropertyReference("FWMWSMBM",
                ModuleWindowsExtEntity.SmallBitmapProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWRSBM",
                ModuleWindowsExtEntity.ResizeSmallBitmapProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWLGBM",
                ModuleWindowsExtEntity.LargeBitmapProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWRLBM",
                ModuleWindowsExtEntity.ResizeLargeBitmapProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // The security component, default command ID, system flag, controller name and detail
            // name columns that follow are all Char.
            vrefMap = new AB_DataSourcePropertyReference("FWMWSCTY",
                ModuleWindowsExtEntity.SecurityComponentProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWCMID",
                ModuleWindowsExtEntity.DefaultCommandIDProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWSYFL",
                ModuleWindowsExtEntity.SystemFlagProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWBXNM",
                ModuleWindowsExtEntity.BxControllerNameProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWDTLNM",
                ModuleWindowsExtEntity.DetailNameProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // The creation audit block starts here. Its date and time columns are Number, while
            // user, system user, job and job number are Char. The last-change and active-change
            // blocks below repeat the same pattern.
            vrefMap = new AB_DataSourcePropertyReference("FWMWCRDT",
                ModuleWindowsExtEntity.CreateDateProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWCRTM",
                ModuleWindowsExtEntity.CreateTimeProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWCRUS",
                ModuleWindowsExtEntity.CreateUserProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWCRSU",
                ModuleWindowsExtEntity.CreateSystemUserProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWCRJB",
                ModuleWindowsExtEntity.CreateJobProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWCRJN",
                ModuleWindowsExtEntity.CreateJobNumberProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // The last-change block mirrors the creation block column for column, using the LC
            // infix in place of CR.
            vrefMap = new AB_DataSourcePropertyReference("FWMWLCDT",
                ModuleWindowsExtEntity.LastChangeDateProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWLCTM",
                ModuleWindowsExtEntity.LastChangeTimeProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWLCUS",
                ModuleWindowsExtEntity.LastChangeUserProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWLCSU",
                ModuleWindowsExtEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWLCJB",
                ModuleWindowsExtEntity.LastChangeJobProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWLCJN",
                ModuleWindowsExtEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // Active flag (Char), followed by the matching active-change date, time, user, system
            // user, job and job number columns, with the same types as the other audit blocks.
            vrefMap = new AB_DataSourcePropertyReference("FWMWACFL",
                ModuleWindowsExtEntity.ActiveFlagProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWACDT",
                ModuleWindowsExtEntity.ActiveChangeDateProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWACTM",
                ModuleWindowsExtEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Number, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWACUS",
                ModuleWindowsExtEntity.ActiveChangeUserProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWACSU",
                ModuleWindowsExtEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            vrefMap = new AB_DataSourcePropertyReference("FWMWACJB",
                ModuleWindowsExtEntity.ActiveChangeJobProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // Final entry. In total seven columns are typed Number: the module number and the
            // three date/time pairs. The other twenty-three are Char.
            vrefMap = new AB_DataSourcePropertyReference("FWMWACJN",
                ModuleWindowsExtEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.Char, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            verrMap.Add(vrefMap.ap_DbName, vrefMap);
            // The caller receives all thirty mappings. If any Add threw earlier, no partial map is
            // returned, although ap_PrimaryTable has already been set.
            return verrMap;
        }
    }
}
