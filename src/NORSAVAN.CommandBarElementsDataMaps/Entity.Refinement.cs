/*
 * Builds the data map for command bar element records: a primary table FWBE, two left-join
 * relationships to FWBC and FWCP, and a field map from database names to entity property
 * descriptors with their field types. am_LoadRelationshipMaps returns the joins keyed by joined
 * table name. am_LoadFieldMaps returns field references keyed by each reference's ap_DbName.
 * am_LoadFieldMaps sets ap_PrimaryTable before building any reference, because most references
 * take that value as their source table. The FWBC and FWCP columns name their joined table
 * instead, four references pass null, and three columns are Boolean with "TRUE"/"FALSE" text
 * equivalents.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.NextIDNumberDataEntity;
using NORSAVAN.MExtDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.AssignmentRefDataEntity;

namespace NORSAVAN.CommandBarElementsDataMaps
{
	/// <summary>
	/// Supplies the relationship and field maps for the command bar element entity to the
	/// AB_DataMaps base. Both load methods build a new dictionary on every call; the only member
	/// they assign is ap_PrimaryTable.
	/// </summary>
	public class CommandBarElementsMaps : OBMERA.Core.NORSAVAN.Base.AB_DataMaps
	{
		/// <summary>
		/// The parameterless form passes nothing to the base. am_LoadFieldMaps receives its own
		/// Qualifier argument and passes it into every field reference it creates.
		/// </summary>
		public CommandBarElementsMaps()
			: base()
		{ }
		/// <summary>
		/// Hands the qualifier to the base constructor; what the base does with it is not visible
		/// here.
		/// </summary>
		public  CommandBarElementsMaps(string Qualifier)
			:base(Qualifier)
		{
			
		}

		public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> am_LoadRelationshipMaps()
		{
			// A fresh dictionary on each call, so two calls never return the same instance. Keys
			// are joined table names, and Dictionary.Add throws ArgumentException if a key
			// repeats.
			Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap> outputMaps = new Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap>();
			
			//	FWBE : [LEFT JOIN] : FWBC	
			OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap r1 = new OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap("FWBE", "FWBC", OBMERA.Core.NORSAVAN.Base.JoinType.LeftJoin, true);
			// The single join condition is FWBE.FWBESMNO = FWBC.FWBCNO. As a left join, it keeps
			// FWBE rows even when no FWBC row matches.
			r1.ap_JoinConditions.Add(new OBMERA.Core.NORSAVAN.Base.AB_JoinCondition(new OBMERA.Core.NORSAVAN.Base.AB_QueryField("FWBE", "FWBESMNO"), "=", new OBMERA.Core.NORSAVAN.Base.AB_QueryField("FWBC", "FWBCNO")));
			// The key "FWBC" is the same table name that the FWBCNM and FWBCDS references give as
			// their source in am_LoadFieldMaps.
			outputMaps.Add("FWBC", r1);

			//	FWBE : [LEFT JOIN] : FWCP	
			OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap r2 = new OBMERA.Core.NORSAVAN.Base.AB_RelationshipMap("FWBE", "FWCP", OBMERA.Core.NORSAVAN.Base.JoinType.LeftJoin, true);
			// The second left join is FWBE.FWBECPID = FWCP.FWCPID. It links the component columns
			// FWCPRFNM, FWCPNM and FWCPDS mapped further down.
			r2.ap_JoinConditions.Add(new OBMERA.Core.NORSAVAN.Base.AB_JoinCondition(new OBMERA.Core.NORSAVAN.Base.AB_QueryField("FWBE", "FWBECPID"), "=", new OBMERA.Core.NORSAVAN.Base.AB_QueryField("FWCP", "FWCPID")));
			outputMaps.Add("FWCP", r2);

			// The result holds exactly two relationships, keyed "FWBC" and "FWCP"; no join is
			// declared for any other table.
			return outputMaps;
		}
		/// <summary>
		/// Each block below builds one AB_DataSourcePropertyReference from a database name, an
		/// entity property descriptor, a field type, a content-context list, a source table and the
		/// Qualifier. It then adds the reference to the output under its ap_DbName. Forty-eight
		/// references are built in all, and they are added in the order written.
		/// </summary>
		public override Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
		{
			// A new dictionary on every call, so editing the returned map does not change what the
			// next call produces.
			Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference> output = new Dictionary<string, OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference>();

			// Must stay ahead of the reference constructors, because they receive ap_PrimaryTable
			// as an argument. Moving it later would hand them whatever value the field held
			// before.
			ap_PrimaryTable = "FWBE";
			
				 // Command bar number is mapped as Numeric; the sequence and reference numbers
				 // further down follow the same pattern.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEBCNO = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEBCNO", 
			AB_CommandBarElementEntity.CommandBarNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				// Dictionary.Add throws ArgumentException if two references share an ap_DbName, so
				// any new block needs a distinct name.
				output.Add(fmFWBEBCNO.ap_DbName, fmFWBEBCNO);
				 // Element type is a String column from FWBE.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBETYPE = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBETYPE", 
			AB_CommandBarElementEntity.ElementTypeProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBETYPE.ap_DbName, fmFWBETYPE);
				 // Sequence number is a Numeric column from FWBE.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBESQNO = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBESQNO", 
			AB_CommandBarElementEntity.SequenceNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBESQNO.ap_DbName, fmFWBESQNO);
				 // Reference type and its extension are separate String columns; the reference
				 // number that follows is Numeric.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRTP = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRTP", 
			AB_CommandBarElementEntity.ReferenceTypeProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRTP.ap_DbName, fmFWBECRTP);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECREX = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECREX", 
			AB_CommandBarElementEntity.ReferenceTypeExtensionProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECREX.ap_DbName, fmFWBECREX);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBERFNO = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBERFNO", 
			AB_CommandBarElementEntity.ReferenceNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBERFNO.ap_DbName, fmFWBERFNO);
				 // Command ID is mapped as String, while the component ID in the next block is
				 // Numeric. That component ID is the left-hand side of the FWCP join.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECMID = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECMID", 
			AB_CommandBarElementEntity.CommandIDProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECMID.ap_DbName, fmFWBECMID);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECPID = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECPID", 
			AB_CommandBarElementEntity.ComponentIDProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECPID.ap_DbName, fmFWBECPID);
				 // FWBESMNO is also the left-hand side of the FWBC join, so this one value appears
				 // both as a mapped field and as the join key for the sub-menu name and
				 // description.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBESMNO = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBESMNO", 
			AB_CommandBarElementEntity.SubMenuPopupCommandBarNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBESMNO.ap_DbName, fmFWBESMNO);
				 // FWBECHCK, FWBESHIM and FWBESHTX are the only Boolean fields in this map. Each
				 // gets the same "TRUE"/"FALSE" pair of equivalents right after construction,
				 // before it is added.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECHCK = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECHCK", 
			AB_CommandBarElementEntity.CheckbuttonProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Boolean,	//Forcing the Boolean Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				fmFWBECHCK.ap_DbTrueEquivalent = "TRUE";	//Mapping the  Boolean True value.
				fmFWBECHCK.ap_DbFalseEquivalent = "FALSE";	//Mapping the Boolean False Value.
				output.Add(fmFWBECHCK.ap_DbName, fmFWBECHCK);
				 // Check group is Numeric and sits beside the Boolean check-button field.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECHGP = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECHGP", 
			AB_CommandBarElementEntity.CheckGroupProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECHGP.ap_DbName, fmFWBECHGP);
				 // Show-image flag follows the same Boolean pattern, with "TRUE" and "FALSE" as
				 // its stored text values.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBESHIM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBESHIM", 
			AB_CommandBarElementEntity.ShowImageProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Boolean,	//Forcing the Boolean Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				fmFWBESHIM.ap_DbTrueEquivalent = "TRUE";	//Mapping the  Boolean True value.
				fmFWBESHIM.ap_DbFalseEquivalent = "FALSE";	//Mapping the Boolean False Value.
				output.Add(fmFWBESHIM.ap_DbName, fmFWBESHIM);
				 // Show-text flag is the third Boolean and uses the same pair of equivalents.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBESHTX = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBESHTX", 
			AB_CommandBarElementEntity.ShowTextProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Boolean,	//Forcing the Boolean Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				fmFWBESHTX.ap_DbTrueEquivalent = "TRUE";	//Mapping the  Boolean True value.
				fmFWBESHTX.ap_DbFalseEquivalent = "FALSE";	//Mapping the Boolean False Value.
				output.Add(fmFWBESHTX.ap_DbName, fmFWBESHTX);
				 // Three selection-count columns, FWBE0SLT, FWBE1SLT and FWBEMSLT, are all mapped
				 // as String. The same holds for the open, new and display state columns.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBE0SLT = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBE0SLT", 
			AB_CommandBarElementEntity.ZeroItemsSelectedProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBE0SLT.ap_DbName, fmFWBE0SLT);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBE1SLT = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBE1SLT", 
			AB_CommandBarElementEntity.OneItemSelectedProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBE1SLT.ap_DbName, fmFWBE1SLT);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEMSLT = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEMSLT", 
			AB_CommandBarElementEntity.MultipleItemsSelectedProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEMSLT.ap_DbName, fmFWBEMSLT);
				 // Open state is forced to String, like the selection columns above it.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEOPEN = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEOPEN", 
			AB_CommandBarElementEntity.OpenStateProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEOPEN.ap_DbName, fmFWBEOPEN);
				 // New state is also forced to String.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBENEW = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBENEW", 
			AB_CommandBarElementEntity.NewStateProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBENEW.ap_DbName, fmFWBENEW);
				 // System flag and active flag are plain String columns from FWBE.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBESYFL = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBESYFL", 
			AB_CommandBarElementEntity.SystemFlagProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBESYFL.ap_DbName, fmFWBESYFL);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACFL = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACFL", 
			AB_CommandBarElementEntity.ActiveFlagProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACFL.ap_DbName, fmFWBEACFL);
				 // The active-change group starts here: date and time are Numeric, while user,
				 // system user, job and job number are String.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACDT = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACDT", 
			AB_CommandBarElementEntity.ActiveChangeDateProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACDT.ap_DbName, fmFWBEACDT);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACTM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACTM", 
			AB_CommandBarElementEntity.ActiveChangeTimeProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACTM.ap_DbName, fmFWBEACTM);
				 // Active-change user and system user are two separate String columns.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACUS = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACUS", 
			AB_CommandBarElementEntity.ActiveChangeUserProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACUS.ap_DbName, fmFWBEACUS);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACSU = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACSU", 
			AB_CommandBarElementEntity.ActiveChangeSystemUserProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACSU.ap_DbName, fmFWBEACSU);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACJB = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACJB", 
			AB_CommandBarElementEntity.ActiveChangeJobProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACJB.ap_DbName, fmFWBEACJB);
				 // Job number is forced to String, as its comment notes. The create and
				 // last-change job numbers below are handled the same way.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEACJN = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEACJN", 
			AB_CommandBarElementEntity.ActiveChangeJobNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEACJN.ap_DbName, fmFWBEACJN);
				 // The create group repeats the active-change layout: Numeric date and time, then
				 // user, system user, job and job number as String.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRDT = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRDT", 
			AB_CommandBarElementEntity.CreateDateProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRDT.ap_DbName, fmFWBECRDT);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRTM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRTM", 
			AB_CommandBarElementEntity.CreateTimeProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRTM.ap_DbName, fmFWBECRTM);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRUS = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRUS", 
			AB_CommandBarElementEntity.CreateUserProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRUS.ap_DbName, fmFWBECRUS);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRSU = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRSU", 
			AB_CommandBarElementEntity.CreateSystemUserProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRSU.ap_DbName, fmFWBECRSU);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRJB = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRJB", 
			AB_CommandBarElementEntity.CreateJobProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRJB.ap_DbName, fmFWBECRJB);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECRJN = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECRJN", 
			AB_CommandBarElementEntity.CreateJobNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBECRJN.ap_DbName, fmFWBECRJN);
				 // The last-change group follows the same six-field layout as the active-change
				 // and create groups.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBELCDT = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBELCDT", 
			AB_CommandBarElementEntity.LastChangeDateProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBELCDT.ap_DbName, fmFWBELCDT);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBELCTM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBELCTM", 
			AB_CommandBarElementEntity.LastChangeTimeProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.Numeric,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBELCTM.ap_DbName, fmFWBELCTM);
				 // Last-change user, system user and job are String columns from FWBE.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBELCUS = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBELCUS", 
			AB_CommandBarElementEntity.LastChangeUserProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBELCUS.ap_DbName, fmFWBELCUS);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBELCSU = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBELCSU", 
			AB_CommandBarElementEntity.LastChangeSystemUserProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBELCSU.ap_DbName, fmFWBELCSU);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBELCJB = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBELCJB", 
			AB_CommandBarElementEntity.LastChangeJobProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBELCJB.ap_DbName, fmFWBELCJB);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBELCJN = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBELCJN", 
			AB_CommandBarElementEntity.LastChangeJobNumberProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	//Forcing the String Data Type for Output DataSet.
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBELCJN.ap_DbName, fmFWBELCJN);
				 // FWBCNM and FWBCDS name FWBC as their source table. FWBC is reachable only
				 // through the relationship keyed "FWBC", which joins on FWBESMNO.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBCNM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBCNM", 
			AB_CommandBarElementEntity.SubMenuCommandBarNameProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			"FWBC", Qualifier);	//References from Child Table(FWBC)
				output.Add(fmFWBCNM.ap_DbName, fmFWBCNM);
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBCDS = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBCDS", 
			AB_CommandBarElementEntity.SubMenuCommandBarDescriptionProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			"FWBC", Qualifier);	//References from Child Table(FWBC)
				output.Add(fmFWBCDS.ap_DbName, fmFWBCDS);
				 // These three component fields name FWCP as their source. FWCP is reachable
				 // through the relationship keyed "FWCP", which joins on FWBECPID.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWCPRFNM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWCPRFNM", 
			AB_CommandBarElementEntity.ComponentReferenceNameProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			"FWCP", Qualifier);	//References from Child Table(FWCP)
				output.Add(fmFWCPRFNM.ap_DbName, fmFWCPRFNM);
				 // Component name is a String column from FWCP.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWCPNM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWCPNM", 
			AB_CommandBarElementEntity.ComponentNameProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			"FWCP", Qualifier);	//References from Child Table(FWCP)
				output.Add(fmFWCPNM.ap_DbName, fmFWCPNM);
				 // Component description is a String column from FWCP.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWCPDS = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWCPDS", 
			AB_CommandBarElementEntity.ComponentDescriptionProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			"FWCP", Qualifier);	//References from Child Table(FWCP)
				output.Add(fmFWCPDS.ap_DbName, fmFWCPDS);
				 // FWCMNM, FWCMDS, FWBETRFLV and FWBECMRFV are the only references that pass null
				 // as their source table. No relationship above names a table for them.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWCMNM = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWCMNM", 
			AB_CommandBarElementEntity.CommandNameProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			null, Qualifier);
				output.Add(fmFWCMNM.ap_DbName, fmFWCMNM);
				 // Command description also passes a null source table.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWCMDS = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWCMDS", 
			AB_CommandBarElementEntity.CommanddescriptionProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			null, Qualifier);
				output.Add(fmFWCMDS.ap_DbName, fmFWCMDS);
				 // The run-trigger flag is mapped as String with a null source table.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBETRFLV = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBETRFLV", 
			AB_CommandBarElementEntity.RunTriggerFlagYNProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			null, Qualifier);
				output.Add(fmFWBETRFLV.ap_DbName, fmFWBETRFLV);
				 // The element reference is mapped as String with a null source table.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBECMRFV = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBECMRFV", 
			AB_CommandBarElementEntity.ElementProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			null, Qualifier);
				output.Add(fmFWBECMRFV.ap_DbName, fmFWBECMRFV);
				 // Display state goes back to the primary table and is the last reference added.
				 OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference fmFWBEDISP = new OBMERA.Core.NORSAVAN.Base.AB_DataSourcePropertyReference("FWBEDISP", 
			AB_CommandBarElementEntity.DisplayStateProperty, 
			OBMERA.Core.NORSAVAN.Base.AB_EntityFieldType.String,	
			new List<string>() { "*ALL" },	//Content Context
			ap_PrimaryTable, Qualifier);	//References from Primary Table(FWBE)
				output.Add(fmFWBEDISP.ap_DbName, fmFWBEDISP);
				 
			// The dictionary holds 48 references keyed by ap_DbName, provided no Add above threw
			// on a duplicate key.
			return output;
		}
	}//Class End
}
