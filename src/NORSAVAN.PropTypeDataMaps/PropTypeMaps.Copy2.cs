/*
 * Describes how one entity type is stored: which table holds it and which column backs each entity
 * property, for the data-access layer built on AB_DataMaps. The class adds no relationship maps.
 * All of its content comes from am_LoadFieldMaps, which first sets ap_PrimaryTable on the base
 * class and then builds one AB_DataSourcePropertyReference per column. Each reference pairs a
 * column name with a PropTypeEntity dependency property, a field kind, the "*ALL" list, the table
 * and the caller's Qualifier. The references are collected into a dictionary keyed by ap_DbName.
 */
#pragma warning disable
#region Usings
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WPF;
using OBMERA.Core.WPF.Base.WPF.Attributes;
using OBMERA.Core.WPF.Base.WPF.Collections;
using OBMERA.Core.WPF.Base.WPF.Controls;
using OBMERA.Core.WPF.Base.WPF.Theme.MetroDark;
using OBMERA.Core.WPF.Base.WPF.ViewModel;
using OBMERA.Core.WPF.Base.WPF.Windows;
using OBMERA.Core.WPF.Base.Wrappers;
using System.Collections.Generic;
using NORSAVAN.ModuleDataMaps;
using NORSAVAN.Base;
using NORSAVAN.PropTypeDataEntity;
#endregion

namespace NORSAVAN.PropTypeDataMaps
{
// **** Code Expansion Start: Namespace ****

public class PropTypeMaps:OBMERA.Core.NORSAVAN.Base.AB_DataMaps
{
 				 				 				 				 /// <summary>
 				 				 				 				 /// Adds no setup of its own, so any default state
 				 				 				 				 /// comes from the base constructor.
 				 				 				 				 /// </summary>
 				 				 				 				 public PropTypeMaps():base()
				 				 				 				 {
				 				 				 				 }
				 				 				 				 
				 				 /// <summary>
				 				 /// Hands the qualifier to the base class only. The qualifier that
				 				 /// am_LoadFieldMaps passes into each field reference arrives as
				 				 /// that method's own parameter, not from this value.
				 				 /// </summary>
				 				 public PropTypeMaps(string Qualifier):base(Qualifier)
				 {
				 
				 }			 
 				 
				 /// <summary>
				 /// Declares no relationships for this entity.
				 /// </summary>
				 public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> am_LoadRelationshipMaps()
				 {
				 	// A new empty dictionary is built on every call, so callers can add to the
				 	// result without touching any shared instance.
				 	return new Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap>();
				 
				 }			 
 				 
				 
				 			
				
				
				/// <summary>
				/// Builds the full column-to-property map in a fixed order and returns it. It also
				/// assigns ap_PrimaryTable as a side effect, so that base property holds "FWPT"
				/// after the first call.
				/// </summary>
				public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
				{
					// Keyed by ap_DbName, which lets a caller look up the reference for a column
					// name.
					Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> localFields = new Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference>();
				// Reused for every entry. Each iteration assigns a fresh reference before adding
				// it, so no entry is shared.
				OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference localField;
				// Must be set before any reference is constructed, because every constructor call
				// below reads ap_PrimaryTable as its table argument. Moving this line later would
				// give the early references the previous value.
				ap_PrimaryTable = "FWPT";
								 
				// The only entry marked PrimaryKeyField; every other column is a data, date or
				// time field.
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTID", NORSAVAN.PropTypeDataEntity.PropTypeEntity.PropertyTypeIDProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.PrimaryKeyField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					// Dictionary.Add throws ArgumentException if a key is already present. A new
					// column whose ap_DbName repeats an existing one therefore makes the whole
					// load fail rather than silently replacing the earlier entry.
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTNM", NORSAVAN.PropTypeDataEntity.PropTypeEntity.PropertyTypeProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDS", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DescriptionProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTCRUS", NORSAVAN.PropTypeDataEntity.PropTypeEntity.CreateUserProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				// Marked DateField. Its companion below, CreateTimeProperty, is marked TimeField,
				// so the framework receives the date and the time of the same event as two
				// separately typed columns.
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTCRDT", NORSAVAN.PropTypeDataEntity.PropTypeEntity.CreateDateProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DateField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTCRTM", NORSAVAN.PropTypeDataEntity.PropTypeEntity.CreateTimeProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.TimeField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				// Plain DataField, like the user, job, job-number and system-user columns in each
				// group.
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTCRJB", NORSAVAN.PropTypeDataEntity.PropTypeEntity.CreateJobProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTCRJN", NORSAVAN.PropTypeDataEntity.PropTypeEntity.CreateJobNumberProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTCRSU", NORSAVAN.PropTypeDataEntity.PropTypeEntity.CreateSystemUserProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTLCUS", NORSAVAN.PropTypeDataEntity.PropTypeEntity.LastChangeUserProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				// Same date/time split as the create group, applied to the last-change columns.
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTLCDT", NORSAVAN.PropTypeDataEntity.PropTypeEntity.LastChangeDateProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DateField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTLCTM", NORSAVAN.PropTypeDataEntity.PropTypeEntity.LastChangeTimeProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.TimeField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTLCJB", NORSAVAN.PropTypeDataEntity.PropTypeEntity.LastChangeJobProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTLCJN", NORSAVAN.PropTypeDataEntity.PropTypeEntity.LastChangeJobNumberProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTLCSU", NORSAVAN.PropTypeDataEntity.PropTypeEntity.LastChangeSystemUserProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				// Begins the third group of columns. DeleteFlagProperty is a plain DataField, and
				// the rest of the group repeats the user, date, time, job, job-number and
				// system-user layout of the create and last-change groups.
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLFL", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteFlagProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLUS", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteUserProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				// Date and time are again split across a DateField and a TimeField entry.
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLDT", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteDateProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DateField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLTM", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteTimeProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.TimeField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLJB", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteJobProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLJN", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteJobNumberProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								 
				localField = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWPTDLSU", NORSAVAN.PropTypeDataEntity.PropTypeEntity.DeleteSystemUserProperty, OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.DataField, new List<string>(){"*ALL"}, ap_PrimaryTable, Qualifier);
					localFields.Add(localField.ap_DbName, localField); 
								// Returns 22 entries: one primary key, three date fields, three
								// time fields and fifteen data fields, all pointing at the same
								// table and qualifier.
								return localFields;
				}

				 
				
			
// **** Code Expansion End: Namespace ****
					

		#pragma warning restore

	} //end of class
}//end of root namespace
