/*
 * Describes how the next-ID-number entity maps onto the FWNO table, as data the AB_DataMaps base
 * class receives through two overrides. am_LoadRelationshipMaps returns an empty relationship set.
 * am_LoadFieldMaps builds one AB_DataSourcePropertyReference per column, pairing a column name
 * with a NextIDNumberEntity property descriptor and a field type, and keys each one by its
 * ap_DbName. am_LoadFieldMaps also assigns ap_PrimaryTable before it builds anything, so this
 * class writes FWNO there only when that method runs.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.NextIDNumberDataEntity;

namespace NORSAVAN.NextIDNumberDataMaps
{
    /// <summary>
    /// Mapping for NextIDNumberEntity; all of its behaviour comes from the two overrides below, and
    /// the class adds no fields of its own.
    /// </summary>
    public class NextIDNumberMaps : AB_DataMaps
    {
        /// <summary>
        /// Keeps no state of its own; the field maps still take whatever Qualifier the caller
        /// passes to am_LoadFieldMaps.
        /// </summary>
        public NextIDNumberMaps() { }

        /// <summary>
        /// Hands Qualifier only to the base constructor; am_LoadFieldMaps has its own Qualifier
        /// parameter, and the references it builds receive that argument, not this one.
        /// </summary>
        public NextIDNumberMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Returns a new, empty, writable dictionary on each call, so this entity declares no
        /// relationships and callers get an empty map rather than null.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> _currentRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return _currentRelationshipMaps;
        }
        
        /// <summary>
        /// Builds 25 references, 24 on the primary table plus the trigger flag, and passes
        /// Qualifier through unchanged to each of them, null included when it is omitted.
        /// Dictionary.Add throws ArgumentException on a repeated key, so two references with the
        /// same ap_DbName would stop the build partway.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier = null)
        {
            Dictionary<string, AB_DataSourcePropertyReference> _currentFieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Must come before the references below, because each one reads ap_PrimaryTable as its
            // table argument; moved lower, they would receive the property's earlier value.
            ap_PrimaryTable = "FWNO";
            
			// A single variable is reused: each Add stores the current object before the next
			// assignment replaces the variable, so the constructor and Add steps must stay paired.
			AB_DataSourcePropertyReference _propertyReference = null;
		
            // Every entry follows the same pattern: column name, entity property descriptor, field
            // type, a one-item "*ALL" list, table and qualifier, then Add under ap_DbName.
            _propertyReference = new AB_DataSourcePropertyReference("FWNOFNM", NextIDNumberEntity.NumberFieldNameProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOSFNM", NextIDNumberEntity.NumberSubFieldNameProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOFDS", NextIDNumberEntity.NumberFieldDescriptionProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // The last unit value and the increment are both mapped as enm_Decimal, unlike the
            // name and description columns, which are strings.
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLUV", NextIDNumberEntity.NumberLastUnitValueProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOIUV", NextIDNumberEntity.NumberIncrementUnitValueProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // The active flag is mapped as a plain enm_String with no Y/N equivalents, so the
            // entity receives the stored text as-is.
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACFL", NextIDNumberEntity.ActiveFlagProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // Date and time columns here and in the create and last-change groups are mapped as
            // enm_Decimal rather than as a date type.
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACDT", NextIDNumberEntity.ActiveChangeDateProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACTM", NextIDNumberEntity.ActiveChangeTimeProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACUS", NextIDNumberEntity.ActiveChangeUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACSU", NextIDNumberEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACJB", NextIDNumberEntity.ActiveChangeJobProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOACJN", NextIDNumberEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOCRDT", NextIDNumberEntity.CreateDateProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOCRTM", NextIDNumberEntity.CreateTimeProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOCRUS", NextIDNumberEntity.CreateUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOCRSU", NextIDNumberEntity.CreateSystemUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOCRJB", NextIDNumberEntity.CreateJobProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOCRJN", NextIDNumberEntity.CreateJobNumberProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLCDT", NextIDNumberEntity.LastChangeDateProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLCTM", NextIDNumberEntity.LastChangeTimeProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLCUS", NextIDNumberEntity.LastChangeUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLCSU", NextIDNumberEntity.LastChangeSystemUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLCJB", NextIDNumberEntity.LastChangeJobProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWNOLCJN", NextIDNumberEntity.LastChangeJobNumberProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            
			// Unlike every other entry, this reference gets null as its table instead of
			// ap_PrimaryTable, so it is not tied to FWNO.
			_propertyReference = new AB_DataSourcePropertyReference("FWNOTRFLV", NextIDNumberEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, null, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);

            // The caller receives a newly built dictionary, so changes it makes do not affect the
            // next call.
            return _currentFieldMaps;
        }
        
    }
}
