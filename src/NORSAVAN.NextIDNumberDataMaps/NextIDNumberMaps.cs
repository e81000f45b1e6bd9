/*
 * Describes how NextIDNumberEntity properties map to columns of the table "FWNO" so the
 * AB_DataMaps base can move data between the two. am_LoadFieldMaps sets the primary table name,
 * then builds one AB_DataSourcePropertyReference per column and keys each by its ap_DbName.
 * am_LoadRelationshipMaps reports that the entity has no relationships. The class keeps no state
 * of its own beyond ap_PrimaryTable, which the field-map load writes before any reference is
 * built.
 */
namespace NORSAVAN.NextIDNumberDataMaps
{
    using OBMERA.Core.NORSAVAN.Base;
    using NORSAVAN.NextIDNumberDataEntity;
    using System.Collections.Generic;

    /// <summary>
    /// Only the two map-loading overrides are supplied; all other mapping behaviour comes from
    /// AB_DataMaps.
    /// </summary>
    public class NextIDNumberMaps : AB_DataMaps
    {
        /// <summary>
        /// Both constructors just forward to the matching base constructor, one without and one
        /// with a Qualifier, and add no setup of their own.
        /// </summary>
        public NextIDNumberMaps() : base() { }
        public NextIDNumberMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Builds and returns a new, empty dictionary on every call, so callers always get an empty
        /// relationship map rather than null.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> rmap = new Dictionary<string, AB_RelationshipMap>();

            return rmap;
        }

        /// <summary>
        /// Builds a fresh dictionary on every call, so each caller gets its own set of references.
        /// Because Dictionary.Add throws ArgumentException on a repeated key, two references that
        /// produced the same ap_DbName would make this method fail.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> DSMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must be assigned before the references below are built, because each of them reads
            // ap_PrimaryTable as its table argument; moving this line later would pass the earlier
            // value of the property instead.
            ap_PrimaryTable = "FWNO";

            // One variable is reused for every mapping: each reference is created, then added
            // under its own ap_DbName, before the next one replaces it. Every reference uses the
            // same { "*ALL" } list and the caller's Qualifier.
            AB_DataSourcePropertyReference m;
            m = new AB_DataSourcePropertyReference("FWNOFNM", NextIDNumberEntity.NumberFieldNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOSFNM", NextIDNumberEntity.NumberSubFieldNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOFDS", NextIDNumberEntity.NumberFieldDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            // The unit values, both this one and the increment on the next mapping, are typed
            // Decimal, while the name, sub-name and description columns above are String.
            m = new AB_DataSourcePropertyReference("FWNOLUV", NextIDNumberEntity.NumberLastUnitValueProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOIUV", NextIDNumberEntity.NumberIncrementUnitValueProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOACFL", NextIDNumberEntity.ActiveFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            // The date and time columns in the active, create and last-change groups are all typed
            // Decimal, while the matching user, system-user, job and job-number columns are
            // String.
            m = new AB_DataSourcePropertyReference("FWNOACDT", NextIDNumberEntity.ActiveChangeDateProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOACTM", NextIDNumberEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOACUS", NextIDNumberEntity.ActiveChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOACSU", NextIDNumberEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOACJB", NextIDNumberEntity.ActiveChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOACJN", NextIDNumberEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOCRDT", NextIDNumberEntity.CreateDateProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOCRTM", NextIDNumberEntity.CreateTimeProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOCRUS", NextIDNumberEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOCRSU", NextIDNumberEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOCRJB", NextIDNumberEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOCRJN", NextIDNumberEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOLCDT", NextIDNumberEntity.LastChangeDateProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOLCTM", NextIDNumberEntity.LastChangeTimeProperty, AB_EntityFieldType.Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOLCUS", NextIDNumberEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOLCSU", NextIDNumberEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOLCJB", NextIDNumberEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            m = new AB_DataSourcePropertyReference("FWNOLCJN", NextIDNumberEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            // This is the only mapping that passes null instead of ap_PrimaryTable as its table
            // argument; every other reference is tied to "FWNO".
            m = new AB_DataSourcePropertyReference("FWNOTRFLV", NextIDNumberEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, null, Qualifier);
            DSMaps.Add(m.ap_DbName, m);

            // The returned dictionary holds one entry per column mapping built above, keyed by
            // each reference's ap_DbName.
            return DSMaps;
        }
    }
}
