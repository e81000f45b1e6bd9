/*
 * Describes how an application entity is stored: its properties come from table FWAP, plus two
 * image columns from a joined table FWAW. am_LoadRelationshipMaps declares one left outer join
 * from FWAP to FWAW that matches on the application number. am_LoadFieldMaps builds one property
 * reference per column, giving the entity property, field type and source table, and keys each by
 * its ap_DbName. The FWAW columns in the field map rely on the relationship keyed "FWAW". The same
 * method sets ap_PrimaryTable, which every FWAP reference reads as it is built.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.ApplicationMDataMaps
{
    /// <summary>
    /// Data map for the application entity; the base class AB_DataMaps holds ap_PrimaryTable and
    /// receives the qualifier given to the second constructor.
    /// </summary>
    public class ApplicationMMaps : AB_DataMaps
    {
        /// <summary>
        /// Default Constructor for this class.
        /// </summary>
        public ApplicationMMaps()
        {
           
        }

        /// <summary>
        /// Constructor for this class with QUALIFIER parameter.
        /// </summary>
        /// <param name="Qualifier">A3 Data QUALIFIER</param>
        public ApplicationMMaps(string Qualifier) : base(Qualifier)
        {
           
        }

        /// <summary>
        /// Returns a new dictionary on each call, holding one relationship keyed by the name of the
        /// table it joins in, "FWAW".
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> ls_Dictionary = new Dictionary<string, AB_RelationshipMap>();

            // Joins FWAP to FWAW as a left outer join, so an FWAP row with no matching FWAW row
            // still takes part, with the FWAW side empty. The final true is passed through to
            // AB_RelationshipMap unchanged.
            AB_RelationshipMap ls_RelationshipMap = new AB_RelationshipMap("FWAP", "FWAW", JoinType.LeftOuter, true);
            // The join condition pairs FWAP's application number FWAPNO with FWAWAPNO on FWAW;
            // further conditions added to ap_JoinConditions would have to hold together with this
            // one.
            ls_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWAP", "FWAPNO"), "=", new AB_QueryField("FWAW", "FWAWAPNO")));
            // The key "FWAW" is the same table name given to the image columns in
            // am_LoadFieldMaps; Dictionary.Add throws ArgumentException if a second relationship
            // uses this key.
            ls_Dictionary.Add("FWAW", ls_RelationshipMap);

            return ls_Dictionary;
        }
        /// <summary>
        /// Builds the column-to-property map on each call, passing the method's Qualifier argument,
        /// not the constructor's, to every reference, together with a one-item list holding "*ALL".
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> ls_Dictionary = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Must run before any reference is created, because each FWAP reference reads
            // this.ap_PrimaryTable at construction. Moving this line below them would tag those
            // columns with whatever value the field held before.
            this.ap_PrimaryTable = "FWAP";

            // One local variable is reused, but each assignment builds a new object, so references
            // already added to the dictionary are not changed by later steps.
            AB_DataSourcePropertyReference ls_PropertyReference;
            // The application number is typed InstanceIdentifer. The date and time columns below
            // (FWAPACDT, FWAPACTM, FWAPCRDT, FWAPCRTM, FWAPLCDT, FWAPLCTM) and FWSADPSQ use the
            // same field type.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPNO", AB_ApplicationEntity.ApplicationNumberProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            // Keys come from ap_DbName, so two references with the same ap_DbName make Add throw
            // ArgumentException and stop the whole map from loading.
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPUS", AB_ApplicationEntity.UserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPNM", AB_ApplicationEntity.ApplicationNameProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPDS", AB_ApplicationEntity.ApplicationDescriptionProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // Boolean columns hold the strings "Y" and "N". Setting both equivalents tells the
            // reference which stored value means true and which means false.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPENUI", AB_ApplicationEntity.EnableForUniversalInterfaceProperty, AB_EntityFieldType.Boolean, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_PropertyReference.ap_DbTrueEquivalent = "Y";
            ls_PropertyReference.ap_DbFalseEquivalent = "N";
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // Same Y/N boolean handling as FWAPENUI, for the Windows flag.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPENWN", AB_ApplicationEntity.EnableForWindowsProperty, AB_EntityFieldType.Boolean, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_PropertyReference.ap_DbTrueEquivalent = "Y";
            ls_PropertyReference.ap_DbFalseEquivalent = "N";
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // Same Y/N boolean handling, for the web flag.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPENW3", AB_ApplicationEntity.EnableForWebProperty, AB_EntityFieldType.Boolean, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_PropertyReference.ap_DbTrueEquivalent = "Y";
            ls_PropertyReference.ap_DbFalseEquivalent = "N";
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // The system and active flags are mapped as plain strings, with no true/false
            // equivalents set, unlike the three Enable columns above.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPSYFL", AB_ApplicationEntity.SystemFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // The FWAPAC* group records the active change: date, time, user, system user, job and
            // job number. The FWAPCR* and FWAPLC* groups below repeat this layout for creation and
            // last change.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACFL", AB_ApplicationEntity.ActiveFlagProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACDT", AB_ApplicationEntity.ActiveChangeDateProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACTM", AB_ApplicationEntity.ActiveChangeTimeProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACUS", AB_ApplicationEntity.ActiveChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACSU", AB_ApplicationEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACJB", AB_ApplicationEntity.ActiveChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPACJN", AB_ApplicationEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPCRDT", AB_ApplicationEntity.CreateDateProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPCRTM", AB_ApplicationEntity.CreateTimeProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPCRUS", AB_ApplicationEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPCRSU", AB_ApplicationEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPCRJB", AB_ApplicationEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPCRJN", AB_ApplicationEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPLCDT", AB_ApplicationEntity.LastChangeDateProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPLCTM", AB_ApplicationEntity.LastChangeTimeProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPLCUS", AB_ApplicationEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPLCSU", AB_ApplicationEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPLCJB", AB_ApplicationEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPLCJN", AB_ApplicationEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, this.ap_PrimaryTable, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // This reference and the FWSADPSQ one pass null as their table instead of
            // this.ap_PrimaryTable, so neither is tied to FWAP or FWAW.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAPTRFLV", AB_ApplicationEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, null, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);

            // FWSADPSQ does not carry the FWAP prefix used by the other null-table column, yet it
            // is mapped the same way, to DisplaySequenceProperty with a null table.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWSADPSQ", AB_ApplicationEntity.DisplaySequenceProperty, AB_EntityFieldType.InstanceIdentifer, new List<string>() { "*ALL" }, null, Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);
            

            // The closed and open image columns name table "FWAW", which matches the relationship
            // key from am_LoadRelationshipMaps. Under the left outer join, these two properties
            // can be empty for an application that has no FWAW row.
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAWTCIC", AB_ApplicationEntity.ClosedImageProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, "FWAW", Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);
            ls_PropertyReference = new AB_DataSourcePropertyReference("FWAWTOIC", AB_ApplicationEntity.OpenImageProperty, AB_EntityFieldType.String, new List<string>() { "*ALL" }, "FWAW", Qualifier);
            ls_Dictionary.Add(ls_PropertyReference.ap_DbName, ls_PropertyReference);
            

            // The map holds every column added above, keyed by ap_DbName. The caller gets a fresh
            // dictionary each time, and ap_PrimaryTable stays set to "FWAP" afterwards.
            return ls_Dictionary;
        }

    }
}
