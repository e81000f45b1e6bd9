/*
 * Describes how the columns of one database table map onto the properties of
 * ModuleWindowsExtEntity, for the AB_DataMaps base class. am_LoadFieldMaps first fixes the primary
 * table name. It then builds one AB_DataSourcePropertyReference per column, each tied to an entity
 * property, a field type, a list holding "*ALL", that table and the caller's qualifier. It returns
 * these keyed by ap_DbName. am_LoadRelationshipMaps returns an empty dictionary, so no
 * relationships are declared here. The empty first partial declaration adds nothing; the second
 * supplies the base class and every member.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ModuleWindowsExtDataEntity;

namespace NORSAVAN.ModuleWindowsExtDataMaps
{
    public partial class ModuleWindowsExtMaps
    {
    }

    public partial class ModuleWindowsExtMaps : AB_DataMaps
    {
        //RFID-160:ConstructorMethodsStart
        public ModuleWindowsExtMaps() { }
        /// <summary>
        /// The qualifier goes to the base constructor unchanged, while am_LoadFieldMaps takes its
        /// own Qualifier argument and stamps that value onto every field reference it creates.
        /// </summary>
        public ModuleWindowsExtMaps(string Qualifier) : base(Qualifier) { }
        //RFID-160:ConstructorMethodsEnd

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // A new empty dictionary is built on each call, so callers receive no relationship
            // entries and can add to the result without affecting later calls.
            Dictionary<string, AB_RelationshipMap> relationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return relationshipMaps;
        }

        //RFID-200:Field_PropertyMapsStart
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            // Keyed by each reference's ap_DbName. Dictionary.Add throws ArgumentException on a
            // repeated key, so two references sharing an ap_DbName would make the whole load fail
            // rather than have one overwrite the other.
            Dictionary<string, AB_DataSourcePropertyReference> fieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must be set before any reference is built, because each constructor call reads
            // this.ap_PrimaryTable at that moment. Assigning it afterwards would leave every
            // reference holding whatever value the property had before.
            this.ap_PrimaryTable = "FWMW";
            // The module number is one of the IntegerF columns. The other IntegerF entries are the
            // create, last-change and active-change date and time columns, and all remaining
            // columns use StringC.
            AB_DataSourcePropertyReference map = new AB_DataSourcePropertyReference("FWMWMDNO", ModuleWindowsExtEntity.ModuleNumberProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            // The same local is reused for every column. Each reference is added before map is
            // reassigned, so the dictionary keeps one distinct object per column.
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWSMIC", ModuleWindowsExtEntity.ImageProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWSMBM", ModuleWindowsExtEntity.SmallBitmapProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            // Small and large bitmaps each have a separate resized column, giving four bitmap
            // entries next to the image column; nothing in this map links them to one another.
            map = new AB_DataSourcePropertyReference("FWMWRSBM", ModuleWindowsExtEntity.ResizeSmallBitmapProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLGBM", ModuleWindowsExtEntity.LargeBitmapProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWRLBM", ModuleWindowsExtEntity.ResizeLargeBitmapProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWSCTY", ModuleWindowsExtEntity.SecurityComponentProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWCMID", ModuleWindowsExtEntity.DefaultCommandIDProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWSYFL", ModuleWindowsExtEntity.SystemFlagProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWBXNM", ModuleWindowsExtEntity.BxControllerNameProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWDTLNM", ModuleWindowsExtEntity.DetailNameProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            // From here the columns come in three audit groups of six in the same order: date,
            // time, user, system user, job, job number. The groups cover create, last change and
            // active change, with the active flag placed just before the third group.
            map = new AB_DataSourcePropertyReference("FWMWCRDT", ModuleWindowsExtEntity.CreateDateProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWCRTM", ModuleWindowsExtEntity.CreateTimeProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWCRUS", ModuleWindowsExtEntity.CreateUserProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWCRSU", ModuleWindowsExtEntity.CreateSystemUserProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWCRJB", ModuleWindowsExtEntity.CreateJobProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWCRJN", ModuleWindowsExtEntity.CreateJobNumberProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLCDT", ModuleWindowsExtEntity.LastChangeDateProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLCTM", ModuleWindowsExtEntity.LastChangeTimeProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLCUS", ModuleWindowsExtEntity.LastChangeUserProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLCSU", ModuleWindowsExtEntity.LastChangeSystemUserProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLCJB", ModuleWindowsExtEntity.LastChangeJobProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWLCJN", ModuleWindowsExtEntity.LastChangeJobNumberProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            // The active flag is a StringC column, while the active-change date and time that
            // follow it are IntegerF like the other audit dates and times.
            map = new AB_DataSourcePropertyReference("FWMWACFL", ModuleWindowsExtEntity.ActiveFlagProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWACDT", ModuleWindowsExtEntity.ActiveChangeDateProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWACTM", ModuleWindowsExtEntity.ActiveChangeTimeProperty, AB_EntityFieldType.IntegerF, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWACUS", ModuleWindowsExtEntity.ActiveChangeUserProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWACSU", ModuleWindowsExtEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWACJB", ModuleWindowsExtEntity.ActiveChangeJobProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            map = new AB_DataSourcePropertyReference("FWMWACJN", ModuleWindowsExtEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.StringC, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            fieldMaps.Add(map.ap_DbName, map);
            // Thirty Add calls precede this, so the result holds 30 entries when every ap_DbName
            // is distinct; otherwise the method throws before reaching here.
            return fieldMaps;
        }
        //RFID-200:Field_PropertyMapsEnd

        //RFID-210:QueryMapsStart
        //RFID-210:QueryMapsEnd

        //RFID-220:VariableRelationshipsMaps_SQLStart
        //RFID-220:VariableRelationshipsMaps_SQLEnd

        //RFID-250:QueryMapsStart
        //RFID-250:QueryMapsEnd
        //RFID-270:EnumListsStart
        //RFID-270:EnumListsEnd
    }

}
