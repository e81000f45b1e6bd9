/*
 * Maps the FWAS table's columns onto properties of AB_AssemblyExtensionEntity. The parameterless
 * and qualifier constructors both defer to AB_DataMaps. The base class asks for two maps:
 * relationship maps, of which none are declared here, and field maps. The field maps pair each
 * FWAS-prefixed column with an entity property descriptor. The WPF drop-down's "FWAS" view name
 * matches this primary table.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using WPF.AssemblyExtension.Properties;

namespace NORSAVAN.AssemblyExtensionDataMaps
{
	public class AssemblyExtensionMaps : AB_DataMaps
	{
public AssemblyExtensionMaps(): base()
{
}

public AssemblyExtensionMaps(string qualifier): base(qualifier)
{
}

public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
{
	// No relationships are declared, so an empty dictionary is returned.
	return new Dictionary<string, AB_RelationshipMap>()
	{
	};
}
public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
{
	// Assigned before the dictionary is built because the AB_DataMapsDictionary constructor takes
	// the table name as an argument.
	ap_PrimaryTable = "FWAS";
	AB_DataMapsDictionary OutputMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
// These first three columns back the properties that AssemblyExtensionDropDown lists as its key
// dependency properties.
OutputMaps.am_AddDataMap("FWASRFID", AB_AssemblyExtensionEntity.ReferenceIDProperty);
OutputMaps.am_AddDataMap("FWASRFTYP", AB_AssemblyExtensionEntity.ReferenceTypeProperty);
OutputMaps.am_AddDataMap("FWASTAG", AB_AssemblyExtensionEntity.AssemblyTagProperty);
OutputMaps.am_AddDataMap("FWASNM", AB_AssemblyExtensionEntity.AssemblyNameProperty);
OutputMaps.am_AddDataMap("FWASVSN", AB_AssemblyExtensionEntity.AssemblyVersionProperty);
OutputMaps.am_AddDataMap("FWASNMSPC", AB_AssemblyExtensionEntity.NamespaceProperty);
OutputMaps.am_AddDataMap("FWASPKTN", AB_AssemblyExtensionEntity.PublicKeyTokenProperty);
OutputMaps.am_AddDataMap("FWASCLTR", AB_AssemblyExtensionEntity.CultureProperty);
// This uses the long overload so the column can be typed as AB_EntityFieldType.Date. The
// positional nulls and the false flags fill the intervening parameters, and isKey is explicitly
// false.
OutputMaps.am_AddDataMap("FWASCRDT", AB_AssemblyExtensionEntity.CreateDateProperty, readOnly: false, null, null, null, hasComplexMetaData: false, reloadOnSave: false, null, null, null, AB_EntityFieldType.Date, isKey: false);
OutputMaps.am_AddDataMap("FWASCRJB", AB_AssemblyExtensionEntity.CreateJobProperty);
OutputMaps.am_AddDataMap("FWASCRJN", AB_AssemblyExtensionEntity.CreateJobNumberProperty);
OutputMaps.am_AddDataMap("FWASCRSU", AB_AssemblyExtensionEntity.CreateSystemUserProperty);
OutputMaps.am_AddDataMap("FWASCRTM", AB_AssemblyExtensionEntity.CreateTimeProperty);
OutputMaps.am_AddDataMap("FWASCRUS", AB_AssemblyExtensionEntity.CreateUserProperty);
// This uses the same long-overload Date typing as the create date, applied to the last-changed
// date.
OutputMaps.am_AddDataMap("FWASLCDT", AB_AssemblyExtensionEntity.LastChangedDateProperty, readOnly: false, null, null, null, hasComplexMetaData: false, reloadOnSave: false, null, null, null, AB_EntityFieldType.Date, isKey: false);
OutputMaps.am_AddDataMap("FWASLCJB", AB_AssemblyExtensionEntity.LastChangedJobProperty);
OutputMaps.am_AddDataMap("FWASLCJN", AB_AssemblyExtensionEntity.LastChnagedJobNumberProperty);
OutputMaps.am_AddDataMap("FWASLCSU", AB_AssemblyExtensionEntity.LastChangedSystemUserProperty);
OutputMaps.am_AddDataMap("FWASLCTM", AB_AssemblyExtensionEntity.LastChangedTimeProperty);
OutputMaps.am_AddDataMap("FWASLCUS", AB_AssemblyExtensionEntity.LastChangedUserProperty);
return OutputMaps.am_ToDictionary();
}
	}
}
