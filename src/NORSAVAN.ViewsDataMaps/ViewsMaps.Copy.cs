/*
 * Describes how the module-explorer view entity maps onto the FWVW table, following the same
 * pattern as the other data-map classes derived from AB_DataMaps. am_LoadRelationshipMaps returns
 * an empty relationship set. am_LoadFieldMaps sets ap_PrimaryTable, then builds one
 * AB_DataSourcePropertyReference per column, each linking a column name to an
 * AB_ModuleExplorerViewEntity property descriptor and a field type, and keys it by ap_DbName.
 * Three inherit flags are mapped as booleans with N and Y as their stored equivalents. The
 * remaining flags stay plain strings.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewsDataMaps
{
    /// <summary>
    /// Mapping for AB_ModuleExplorerViewEntity; it holds no fields and works only through the two
    /// overrides.
    /// </summary>
    public class ViewsMaps : AB_DataMaps
    {
        /// <summary>
        /// Sets nothing itself, so the qualifier used for the field references is only the argument
        /// later passed to am_LoadFieldMaps.
        /// </summary>
        public ViewsMaps() { }

        /// <summary>
        /// Forwards Qualifier to the base constructor only; the references built in
        /// am_LoadFieldMaps use that method's own Qualifier parameter instead.
        /// </summary>
        public ViewsMaps(string Qualifier) : base(Qualifier) { }

        /// <summary>
        /// Creates and returns an empty dictionary on each call, so no relationships are declared
        /// for views, and callers always get a non-null map they can modify.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> _currentRelationshipMaps = new Dictionary<string, AB_RelationshipMap>();
            return _currentRelationshipMaps;
        }
        
        /// <summary>
        /// Builds 25 references, 24 on FWVW plus the trigger flag, passing Qualifier unchanged to
        /// each, null when omitted. Dictionary.Add throws ArgumentException on a duplicate key, so
        /// a repeated ap_DbName would abort the method before it returns.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier = null)
        {
            Dictionary<string, AB_DataSourcePropertyReference> _currentFieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // Set first because every following reference reads ap_PrimaryTable as its table
            // argument; placed later, those references would get whatever value the property held
            // before.
            ap_PrimaryTable = "FWVW";
            
			// The same variable is reassigned for each column, so each Add must follow its own
			// constructor call before the variable is overwritten.
			AB_DataSourcePropertyReference _propertyReference = null;
		
            // Each entry has the same form: column name, entity property descriptor, field type, a
            // one-item "*ALL" list, table and qualifier.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWNM", AB_ModuleExplorerViewEntity.ViewNameProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWDS", AB_ModuleExplorerViewEntity.ViewDescriptionProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // The selection function and filter function columns are mapped as plain strings like
            // the name and description.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWFUNC", AB_ModuleExplorerViewEntity.SelectionFunctionProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWFLTR", AB_ModuleExplorerViewEntity.SelectionFilterFunctionProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // First of three enm_Bool columns; only these three receive true and false
            // equivalents, which is what lets a boolean property line up with a column holding
            // text.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWIVFL", AB_ModuleExplorerViewEntity.InheritViewFlagProperty, AB_EntityFieldType.enm_Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            	// The equivalents are set on the new reference before it is added, so the entry
            	// stored under FWVWIVFL carries N for false and Y for true; a boolean column added
            	// without them would have no such pair set.
            	_propertyReference.ap_DbFalseEquivalent = "N"; _propertyReference.ap_DbTrueEquivalent = "Y";
            
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWIVNM", AB_ModuleExplorerViewEntity.InheritViewNameProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // Same boolean mapping as the inherit-view flag, with N for false and Y for true set
            // before the Add.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWISFL", AB_ModuleExplorerViewEntity.InheritServerFunctionsProperty, AB_EntityFieldType.enm_Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            	_propertyReference.ap_DbFalseEquivalent = "N"; _propertyReference.ap_DbTrueEquivalent = "Y";
            
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // Third boolean column, configured the same way; a new Y/N flag column that should be
            // a bool needs both equivalent lines as well as enm_Bool.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWICFL", AB_ModuleExplorerViewEntity.InheritColumnFlagProperty, AB_EntityFieldType.enm_Bool, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            	_propertyReference.ap_DbFalseEquivalent = "N"; _propertyReference.ap_DbTrueEquivalent = "Y";
            
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // The system and active flags are mapped as enm_String with no equivalents, so the
            // entity sees their stored text rather than a bool.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWSYFL", AB_ModuleExplorerViewEntity.SystemFlagProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACFL", AB_ModuleExplorerViewEntity.ActiveFlagProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            // The active-change, create and last-change date and time columns are all mapped as
            // enm_Decimal, not as a date type.
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACDT", AB_ModuleExplorerViewEntity.ActiveChangeDateProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACTM", AB_ModuleExplorerViewEntity.ActiveChangeTimeProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACUS", AB_ModuleExplorerViewEntity.ActiveChangeUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACSU", AB_ModuleExplorerViewEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACJB", AB_ModuleExplorerViewEntity.ActiveChangeJobProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWACJN", AB_ModuleExplorerViewEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWCRDT", AB_ModuleExplorerViewEntity.CreateDateProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWCRTM", AB_ModuleExplorerViewEntity.CreateTimeProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWCRUS", AB_ModuleExplorerViewEntity.CreateUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWCRSU", AB_ModuleExplorerViewEntity.CreateSystemUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWCRJB", AB_ModuleExplorerViewEntity.CreateJobProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWCRJN", AB_ModuleExplorerViewEntity.CreateJobNumberProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWLCDT", AB_ModuleExplorerViewEntity.LastChangeDateProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWLCTM", AB_ModuleExplorerViewEntity.LastChangeTimeProperty, AB_EntityFieldType.enm_Decimal, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWLCUS", AB_ModuleExplorerViewEntity.LastChangeUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWLCSU", AB_ModuleExplorerViewEntity.LastChangeSystemUserProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWLCJB", AB_ModuleExplorerViewEntity.LastChangeJobProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            _propertyReference = new AB_DataSourcePropertyReference("FWVWLCJN", AB_ModuleExplorerViewEntity.LastChangeJobNumberProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);
            
			// This entry alone passes null as its table instead of ap_PrimaryTable, so it is not
			// attached to FWVW.
			_propertyReference = new AB_DataSourcePropertyReference("FWVWTRFLV", AB_ModuleExplorerViewEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.enm_String, new List<string>() { "*ALL" }, null, Qualifier);
            _currentFieldMaps.Add(_propertyReference.ap_DbName, _propertyReference);

            // Each call returns a freshly built dictionary, so edits by one caller do not carry
            // over to the next load.
            return _currentFieldMaps;
        }
        
    }
}
