/*
 * Describes how the application entity is stored in the database, using two dictionaries built
 * fresh on each call. am_LoadRelationshipMaps declares that table FWAP is joined to table FWAW on
 * the application number. am_LoadFieldMaps pairs each column with an AB_ApplicationEntity property
 * and a field type, keyed by each reference's ap_DbName. It names the table each column comes
 * from: FWAP through ap_PrimaryTable, FWAW for the two image columns, or null. That method also
 * assigns the shared ap_PrimaryTable field before building any reference, so the value it sets is
 * the one passed into every FWAP reference.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ApplicationMDataMaps
{
    /// <summary>
    /// Object type "ApplicationMMaps".
    /// </summary>
    public class ApplicationMMaps : AB_DataMaps
    {
        /// <summary> Default qualifier constructor defined explicitly. </summary>
        public ApplicationMMaps() : base() { }

        /// <summary> One-argument constructor that passes the qualifier. </summary>
        /// <param name="Qualifier">Qualifier parameter from the caller.</param>
        public ApplicationMMaps( string Qualifier ) : base(Qualifier) { }
	
        /// <summary> Overrides the default implementation:
	    /// Returns a dictionary of database table name and join conditions that allow identification of connected rows, and extension
	    /// joins. The field reference will provide a reference to the owning entity, the name of the owning table, and a
	    /// field type and true/false equivalents when the data is Boolean.
        /// </summary>
	    public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps() 
	    { 
	        // A new dictionary is built on every call, so callers never share or see changes to an
	        // earlier result; it is keyed by the name of the table being joined.
	        Dictionary<string, AB_RelationshipMap> relMaps = new Dictionary<string, AB_RelationshipMap>();
	        AB_RelationshipMap rel;
	        // Declares the link from FWAP to FWAW as an inner join; the final argument is passed
	        // through to AB_RelationshipMap unchanged.
	        rel = new AB_RelationshipMap("FWAP","FWAW",JoinType.InnerJoin, true);
	        // The join matches FWAP.FWAPNO against FWAW.FWAWAPNO, so each application row lines up
	        // with the FWAW rows that carry its number; FWAPNO is also the first field mapped in
	        // am_LoadFieldMaps.
	        rel.ap_JoinConditions.Add( new AB_JoinCondition(new AB_QueryField("FWAP","FWAPNO"), "=", new AB_QueryField("FWAW","FWAWAPNO")) );
	        // The key "FWAW" is the same table name handed to the two image references in
	        // am_LoadFieldMaps, which is how those columns are tied to this join; Dictionary.Add
	        // throws if the same key is added twice.
	        relMaps.Add("FWAW", rel);
            return relMaps;
        }

        /// <summary> Overrides the default implementation returning the data maps. </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
	        // Entries are keyed by each reference's ap_DbName, so two references with the same
	        // database name would make Add throw rather than overwrite.
	        Dictionary<string, AB_DataSourcePropertyReference> maps;
            maps = new Dictionary<string,AB_DataSourcePropertyReference>();
	        // Must run before any reference is built, because each FWAP column below reads
	        // ap_PrimaryTable as its table argument; moving it later would pass the previous or
	        // default value instead.
	        ap_PrimaryTable = "FWAP";
	        AB_DataSourcePropertyReference drMap;
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPNO", AB_ApplicationEntity.ApplicationNumberProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier, true);
            // drMap is reassigned for every column, so each reference has to be added here, and
            // any extra settings applied, before the next constructor call replaces it.
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPUS", AB_ApplicationEntity.UserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPNM", AB_ApplicationEntity.ApplicationNameProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPDS", AB_ApplicationEntity.ApplicationDescriptionProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Boolean field
	        drMap = new AB_DataSourcePropertyReference("FWAPENUI", AB_ApplicationEntity.EnableForUniversalInterfaceProperty, AB_EntityFieldType.YNBool, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
	        // For YNBool fields the stored text is translated to a Boolean, so a column value of
	        // "Y" becomes true and "N" becomes false; these must be set before the Add below,
	        // while drMap still points to this reference.
	        drMap.ap_DbTrueEquivalent = "Y";
	        drMap.ap_DbFalseEquivalent = "N";
            maps.Add(drMap.ap_DbName, drMap);
            // Added Boolean field
	        drMap = new AB_DataSourcePropertyReference("FWAPENWN", AB_ApplicationEntity.EnableForWindowsProperty, AB_EntityFieldType.YNBool, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
	        // Same "Y"/"N" pairing as the universal interface flag, applied to the Windows flag.
	        drMap.ap_DbTrueEquivalent = "Y";
	        drMap.ap_DbFalseEquivalent = "N";
            maps.Add(drMap.ap_DbName, drMap);
            // Added Boolean field
	        drMap = new AB_DataSourcePropertyReference("FWAPENW3", AB_ApplicationEntity.EnableForWebProperty, AB_EntityFieldType.YNBool, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
	        // Same "Y"/"N" pairing again, for the web flag; all three YNBool columns use identical
	        // equivalents.
	        drMap.ap_DbTrueEquivalent = "Y";
	        drMap.ap_DbFalseEquivalent = "N";
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPSYFL", AB_ApplicationEntity.SystemFlagProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACFL", AB_ApplicationEntity.ActiveFlagProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACDT", AB_ApplicationEntity.ActiveChangeDateProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACTM", AB_ApplicationEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACUS", AB_ApplicationEntity.ActiveChangeUserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACSU", AB_ApplicationEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACJB", AB_ApplicationEntity.ActiveChangeJobProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPACJN", AB_ApplicationEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPCRDT", AB_ApplicationEntity.CreateDateProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPCRTM", AB_ApplicationEntity.CreateTimeProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPCRUS", AB_ApplicationEntity.CreateUserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPCRSU", AB_ApplicationEntity.CreateSystemUserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPCRJB", AB_ApplicationEntity.CreateJobProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPCRJN", AB_ApplicationEntity.CreateJobNumberProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPLCDT", AB_ApplicationEntity.LastChangeDateProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPLCTM", AB_ApplicationEntity.LastChangeTimeProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPLCUS", AB_ApplicationEntity.LastChangeUserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPLCSU", AB_ApplicationEntity.LastChangeSystemUserProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPLCJB", AB_ApplicationEntity.LastChangeJobProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPLCJN", AB_ApplicationEntity.LastChangeJobNumberProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, ap_PrimaryTable, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWAPTRFLV", AB_ApplicationEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, null, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Normal field
	        drMap = new AB_DataSourcePropertyReference("FWSADPSQ", AB_ApplicationEntity.DisplaySequenceProperty, AB_EntityFieldType.Numeric, new List<string>{"*ALL"}, null, Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Blob field
	        drMap = new AB_DataSourcePropertyReference("FWAWTCIC", AB_ApplicationEntity.ClosedImageProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, "FWAW", Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // Added Blob field
	        drMap = new AB_DataSourcePropertyReference("FWAWTOIC", AB_ApplicationEntity.OpenImageProperty, AB_EntityFieldType.Normal, new List<string>{"*ALL"}, "FWAW", Qualifier);
            maps.Add(drMap.ap_DbName, drMap);
            // After 31 Add calls the dictionary holds one entry per distinct ap_DbName; the
            // ap_PrimaryTable assignment made above stays on the instance after this method
            // returns.
            return maps; 
        }

    }
}
