/*
 * Describes how view-column records are read from table FWSV, together with their parent view in
 * FWVW through a left outer join. It does this with one relationship map and a set of field maps,
 * each tying a database column to an entity property. According to the existing comments,
 * AB_DataMaps callers cache what am_LoadRelationshipMaps and am_LoadFieldMaps return. Most field
 * maps name the primary table FWSV and carry the caller's Qualifier. One flag column is read from
 * FWVW, so it depends on the join stored under the key "FWVW". Yes/no columns declare the database
 * text that stands for true and for false.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;

namespace NORSAVAN.ViewColumnsDataMaps
{
    public class ViewColumnsMaps: AB_DataMaps
    {
#pragma warning disable 1591
	    /// <summary>
	    /// Both constructors only defer to AB_DataMaps. The qualified one hands its Qualifier to
	    /// the base unchanged, while am_LoadFieldMaps receives its own Qualifier argument on each
	    /// call.
	    /// </summary>
	    public ViewColumnsMaps(): base() {}

// Sample Entity Qualified Datamaps Constructors	
	    public ViewColumnsMaps(String Qualifier): base(Qualifier) {}

// End Sample Entity Qualified Datamaps Constructors		
#pragma warning restore 1591

        /// <summary>
        /// Loads the available relationship maps.  These are cached and can be used to construct join statements
        /// that will SELECT the specified fields.
        /// </summary>
        /// <returns>Relationships that can be used to join tables.</returns>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // The map is keyed by the joined table name "FWVW", the same table named by the
            // inherit-view-flag field map in am_LoadFieldMaps. Adding a second map under the same
            // key would make Dictionary.Add throw ArgumentException.
            Dictionary<string, AB_RelationshipMap> Tables = new Dictionary<string, AB_RelationshipMap>();
            // View Columns  - parent Views
            AB_RelationshipMap __RelationDetailsViewsTable = new AB_RelationshipMap("FWSV", "FWVW", JoinType.LeftOuterJoin, true);
            // Each view-column row is matched to its parent view by name, FWSV.FWSVVWNM =
            // FWVW.FWVWNM. Because the join is left outer, a column row whose view name has no
            // FWVW row is still returned, with the FWVW fields empty.
            __RelationDetailsViewsTable.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWSV", "FWSVVWNM"), "=", new AB_QueryField("FWVW", "FWVWNM")));
			Tables.Add("FWVW", __RelationDetailsViewsTable);
            // View Columns  - parent Views End

            return Tables;
        }

        /// <summary>
        /// Loads the field maps for each relationship.  These will be cached and users of the cache
        /// can use them to construct select statements for specific relationships.
        /// </summary>
        /// <returns>A set of field maps that can be used to construct select statements for specific relationships.</returns>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(String Qualifier)
        {
			// Maps are keyed by each map's ap_DbName, so a column can be mapped only once. A
			// repeated name makes Dictionary.Add throw ArgumentException and the whole load fails.
			Dictionary<string, AB_DataSourcePropertyReference> Maps = new Dictionary<string, AB_DataSourcePropertyReference>();
            // This must run before any map is built, because each constructor call below reads
            // this.ap_PrimaryTable at that moment. Moving the line down would give earlier maps
            // whatever value the property held before.
            this.ap_PrimaryTable = "FWSV";


           // Every entry follows one pattern: column name, entity property, field type, the list {
           // "*ALL" }, source table and Qualifier, then Add under ap_DbName. To map a new column,
           // repeat the pattern with a column name not yet used.
           AB_DataSourcePropertyReference __ViewNamePropertyMap = new AB_DataSourcePropertyReference("FWSVVWNM", AB_ViewColumnEntity.ViewNameProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ViewNamePropertyMap.ap_DbName, __ViewNamePropertyMap);



           // The view field name is held as a String column of the primary table, beside the view
           // name that the join in am_LoadRelationshipMaps uses.
           AB_DataSourcePropertyReference __ViewFieldPropertyMap = new AB_DataSourcePropertyReference("FWSVFDNM", AB_ViewColumnEntity.ViewFieldProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ViewFieldPropertyMap.ap_DbName, __ViewFieldPropertyMap);



           // The user column is mapped as String, like the view name and field name before it.
           AB_DataSourcePropertyReference __UserPropertyMap = new AB_DataSourcePropertyReference("FWSVUS", AB_ViewColumnEntity.UserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__UserPropertyMap.ap_DbName, __UserPropertyMap);



           // The column description is a String. Whether the entity uses it or a default is
           // governed by the UseDefaultDescription flag mapped further down.
           AB_DataSourcePropertyReference __ColumnDescriptionPropertyMap = new AB_DataSourcePropertyReference("FWSVDS", AB_ViewColumnEntity.ColumnDescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ColumnDescriptionPropertyMap.ap_DbName, __ColumnDescriptionPropertyMap);



           // The display sequence is Numeric, as are the sort position and column width below. The
           // descriptive columns in this method use String.
           AB_DataSourcePropertyReference __DisplaySequencePropertyMap = new AB_DataSourcePropertyReference("FWSVDPOS", AB_ViewColumnEntity.DisplaySequenceProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__DisplaySequencePropertyMap.ap_DbName, __DisplaySequencePropertyMap);



           // The sort direction is stored as String. No true/false text is declared for it, unlike
           // the YesOrNo columns.
           AB_DataSourcePropertyReference __SortDirectionPropertyMap = new AB_DataSourcePropertyReference("FWSVSDIR", AB_ViewColumnEntity.SortDirectionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__SortDirectionPropertyMap.ap_DbName, __SortDirectionPropertyMap);



           // The sort position is Numeric, paired in the entity with the String sort direction
           // above.
           AB_DataSourcePropertyReference __SortPositionPropertyMap = new AB_DataSourcePropertyReference("FWSVSPOS", AB_ViewColumnEntity.SortPositionProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__SortPositionPropertyMap.ap_DbName, __SortPositionPropertyMap);



           // Visible stores its boolean as the words "TRUE" and "FALSE", unlike every other
           // YesOrNo column here, which uses "Y" and "N". So "FALSE" in FWSVVBLE is the database
           // text for false, not "N".
           AB_DataSourcePropertyReference __VisiblePropertyMap = new AB_DataSourcePropertyReference("FWSVVBLE", AB_ViewColumnEntity.VisibleProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __VisiblePropertyMap.ap_DbTrueEquivalent = "TRUE";
           __VisiblePropertyMap.ap_DbFalseEquivalent = "FALSE";
           Maps.Add(__VisiblePropertyMap.ap_DbName, __VisiblePropertyMap);



           // The column width is Numeric. Its width type is a separate String column, and
           // WidthAsString is mapped apart at the end of the method.
           AB_DataSourcePropertyReference __ColumnWidthPropertyMap = new AB_DataSourcePropertyReference("FWSVWDTH", AB_ViewColumnEntity.ColumnWidthProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ColumnWidthPropertyMap.ap_DbName, __ColumnWidthPropertyMap);



           // The width type is kept as String beside the Numeric width above.
           AB_DataSourcePropertyReference __WidthTypePropertyMap = new AB_DataSourcePropertyReference("FWSVWDTP", AB_ViewColumnEntity.WidthTypeProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__WidthTypePropertyMap.ap_DbName, __WidthTypePropertyMap);



           // This and the five UseDefault columns that follow (display position, sort, visible
           // state, column width, width type) are all YesOrNo, with "Y" and "N" as their database
           // text.
           AB_DataSourcePropertyReference __UseDefaultDescriptionPropertyMap = new AB_DataSourcePropertyReference("FWSVDSDF", AB_ViewColumnEntity.UseDefaultDescriptionProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __UseDefaultDescriptionPropertyMap.ap_DbTrueEquivalent = "Y";
           __UseDefaultDescriptionPropertyMap.ap_DbFalseEquivalent = "N";
           Maps.Add(__UseDefaultDescriptionPropertyMap.ap_DbName, __UseDefaultDescriptionPropertyMap);



           AB_DataSourcePropertyReference __UseDefaultDisplayPositionPropertyMap = new AB_DataSourcePropertyReference("FWSVDPDF", AB_ViewColumnEntity.UseDefaultDisplayPositionProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __UseDefaultDisplayPositionPropertyMap.ap_DbFalseEquivalent = "N";
           __UseDefaultDisplayPositionPropertyMap.ap_DbTrueEquivalent = "Y";
           Maps.Add(__UseDefaultDisplayPositionPropertyMap.ap_DbName, __UseDefaultDisplayPositionPropertyMap);



           AB_DataSourcePropertyReference __UseDefaultSortPropertyMap = new AB_DataSourcePropertyReference("FWSVSODF", AB_ViewColumnEntity.UseDefaultSortProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __UseDefaultSortPropertyMap.ap_DbTrueEquivalent = "Y";
           __UseDefaultSortPropertyMap.ap_DbFalseEquivalent = "N";
           Maps.Add(__UseDefaultSortPropertyMap.ap_DbName, __UseDefaultSortPropertyMap);



           // Like the other UseDefault maps, this one sets both the false and the true text before
           // the map is added, so the added map is complete.
           AB_DataSourcePropertyReference __UseDefaultVisibleStatePropertyMap = new AB_DataSourcePropertyReference("FWSVVBDF", AB_ViewColumnEntity.UseDefaultVisibleStateProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __UseDefaultVisibleStatePropertyMap.ap_DbFalseEquivalent = "N";
           __UseDefaultVisibleStatePropertyMap.ap_DbTrueEquivalent = "Y";
           Maps.Add(__UseDefaultVisibleStatePropertyMap.ap_DbName, __UseDefaultVisibleStatePropertyMap);



           AB_DataSourcePropertyReference __UseDefaultColumnWidthPropertyMap = new AB_DataSourcePropertyReference("FWSVWDDF", AB_ViewColumnEntity.UseDefaultColumnWidthProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __UseDefaultColumnWidthPropertyMap.ap_DbFalseEquivalent = "N";
           __UseDefaultColumnWidthPropertyMap.ap_DbTrueEquivalent = "Y";
           Maps.Add(__UseDefaultColumnWidthPropertyMap.ap_DbName, __UseDefaultColumnWidthPropertyMap);



           AB_DataSourcePropertyReference __UseDefaultWidthTypePropertyMap = new AB_DataSourcePropertyReference("FWSVWTDF", AB_ViewColumnEntity.UseDefaultWidthTypeProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __UseDefaultWidthTypePropertyMap.ap_DbTrueEquivalent = "Y";
           __UseDefaultWidthTypePropertyMap.ap_DbFalseEquivalent = "N";
           Maps.Add(__UseDefaultWidthTypePropertyMap.ap_DbName, __UseDefaultWidthTypePropertyMap);



           // The override caption type is a String column of the primary table.
           AB_DataSourcePropertyReference __OverrideCaptionTypePropertyMap = new AB_DataSourcePropertyReference("FWSVOCTF", AB_ViewColumnEntity.OverrideCaptionTypeProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__OverrideCaptionTypePropertyMap.ap_DbName, __OverrideCaptionTypePropertyMap);



           // The system and active flags are typed String, not YesOrNo, so no true/false text is
           // declared for them.
           AB_DataSourcePropertyReference __SystemFlagPropertyMap = new AB_DataSourcePropertyReference("FWSVSYFL", AB_ViewColumnEntity.SystemFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__SystemFlagPropertyMap.ap_DbName, __SystemFlagPropertyMap);



           AB_DataSourcePropertyReference __ActiveFlagPropertyMap = new AB_DataSourcePropertyReference("FWSVACFL", AB_ViewColumnEntity.ActiveFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveFlagPropertyMap.ap_DbName, __ActiveFlagPropertyMap);



           // The active-change, create and last-change groups each have the same layout: a Numeric
           // date column and a Numeric time column, followed by String user, system user, job and
           // job number columns.
           AB_DataSourcePropertyReference __ActiveChangeDatePropertyMap = new AB_DataSourcePropertyReference("FWSVACDT", AB_ViewColumnEntity.ActiveChangeDateProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveChangeDatePropertyMap.ap_DbName, __ActiveChangeDatePropertyMap);



           AB_DataSourcePropertyReference __ActiveChangeTimePropertyMap = new AB_DataSourcePropertyReference("FWSVACTM", AB_ViewColumnEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveChangeTimePropertyMap.ap_DbName, __ActiveChangeTimePropertyMap);



           // The active-change user, system user, job and job number are all String columns of
           // FWSV.
           AB_DataSourcePropertyReference __ActiveChangeUserPropertyMap = new AB_DataSourcePropertyReference("FWSVACUS", AB_ViewColumnEntity.ActiveChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveChangeUserPropertyMap.ap_DbName, __ActiveChangeUserPropertyMap);



           AB_DataSourcePropertyReference __ActiveChangeSystemUserPropertyMap = new AB_DataSourcePropertyReference("FWSVACSU", AB_ViewColumnEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveChangeSystemUserPropertyMap.ap_DbName, __ActiveChangeSystemUserPropertyMap);



           AB_DataSourcePropertyReference __ActiveChangeJobPropertyMap = new AB_DataSourcePropertyReference("FWSVACJB", AB_ViewColumnEntity.ActiveChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveChangeJobPropertyMap.ap_DbName, __ActiveChangeJobPropertyMap);



           AB_DataSourcePropertyReference __ActiveChangeJobNumberPropertyMap = new AB_DataSourcePropertyReference("FWSVACJN", AB_ViewColumnEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__ActiveChangeJobNumberPropertyMap.ap_DbName, __ActiveChangeJobNumberPropertyMap);



           // The create group repeats the active-change layout with the FWSVCR column prefix.
           AB_DataSourcePropertyReference __CreateDatePropertyMap = new AB_DataSourcePropertyReference("FWSVCRDT", AB_ViewColumnEntity.CreateDateProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__CreateDatePropertyMap.ap_DbName, __CreateDatePropertyMap);



           AB_DataSourcePropertyReference __CreateTimePropertyMap = new AB_DataSourcePropertyReference("FWSVCRTM", AB_ViewColumnEntity.CreateTimeProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__CreateTimePropertyMap.ap_DbName, __CreateTimePropertyMap);



           AB_DataSourcePropertyReference __CreateUserPropertyMap = new AB_DataSourcePropertyReference("FWSVCRUS", AB_ViewColumnEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__CreateUserPropertyMap.ap_DbName, __CreateUserPropertyMap);



           AB_DataSourcePropertyReference __CreateSystemUserPropertyMap = new AB_DataSourcePropertyReference("FWSVCRSU", AB_ViewColumnEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__CreateSystemUserPropertyMap.ap_DbName, __CreateSystemUserPropertyMap);



           AB_DataSourcePropertyReference __CreateJobPropertyMap = new AB_DataSourcePropertyReference("FWSVCRJB", AB_ViewColumnEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__CreateJobPropertyMap.ap_DbName, __CreateJobPropertyMap);



           AB_DataSourcePropertyReference __CreateJobNumberPropertyMap = new AB_DataSourcePropertyReference("FWSVCRJN", AB_ViewColumnEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__CreateJobNumberPropertyMap.ap_DbName, __CreateJobNumberPropertyMap);



           // The last-change group repeats the same layout with the FWSVLC column prefix.
           AB_DataSourcePropertyReference __LastChangeDatePropertyMap = new AB_DataSourcePropertyReference("FWSVLCDT", AB_ViewColumnEntity.LastChangeDateProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__LastChangeDatePropertyMap.ap_DbName, __LastChangeDatePropertyMap);



           AB_DataSourcePropertyReference __LastChangeTimePropertyMap = new AB_DataSourcePropertyReference("FWSVLCTM", AB_ViewColumnEntity.LastChangeTimeProperty, AB_EntityFieldType.Numeric, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__LastChangeTimePropertyMap.ap_DbName, __LastChangeTimePropertyMap);



           AB_DataSourcePropertyReference __LastChangeUserPropertyMap = new AB_DataSourcePropertyReference("FWSVLCUS", AB_ViewColumnEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__LastChangeUserPropertyMap.ap_DbName, __LastChangeUserPropertyMap);



           AB_DataSourcePropertyReference __LastChangeSystemUserPropertyMap = new AB_DataSourcePropertyReference("FWSVLCSU", AB_ViewColumnEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__LastChangeSystemUserPropertyMap.ap_DbName, __LastChangeSystemUserPropertyMap);



           AB_DataSourcePropertyReference __LastChangeJobPropertyMap = new AB_DataSourcePropertyReference("FWSVLCJB", AB_ViewColumnEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__LastChangeJobPropertyMap.ap_DbName, __LastChangeJobPropertyMap);



           AB_DataSourcePropertyReference __LastChangeJobNumberPropertyMap = new AB_DataSourcePropertyReference("FWSVLCJN", AB_ViewColumnEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__LastChangeJobNumberPropertyMap.ap_DbName, __LastChangeJobNumberPropertyMap);



           // This entry passes null instead of the primary table, so unlike its neighbours it
           // names no source table, even though its column name starts with FWSV.
           AB_DataSourcePropertyReference __RunTriggerFlagYNPropertyMap = new AB_DataSourcePropertyReference("FWSVTRFLV", AB_ViewColumnEntity.RunTriggerFlagYNProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    null, Qualifier); 
           Maps.Add(__RunTriggerFlagYNPropertyMap.ap_DbName, __RunTriggerFlagYNPropertyMap);



           // ShowInExtendedView is YesOrNo with "Y" and "N", matching the UseDefault flags rather
           // than Visible.
           AB_DataSourcePropertyReference __ShowInExtendedViewPropertyMap = new AB_DataSourcePropertyReference("FWSVSEXT", AB_ViewColumnEntity.ShowInExtendedViewProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier);
           __ShowInExtendedViewPropertyMap.ap_DbTrueEquivalent = "Y";
           __ShowInExtendedViewPropertyMap.ap_DbFalseEquivalent = "N";
           Maps.Add(__ShowInExtendedViewPropertyMap.ap_DbName, __ShowInExtendedViewPropertyMap);



           // The web markup extension is mapped as a plain String column of the primary table.
           AB_DataSourcePropertyReference __WebMarkupExtensionPropertyMap = new AB_DataSourcePropertyReference("FWSVWEXT", AB_ViewColumnEntity.WebMarkupExtensionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    this.ap_PrimaryTable, Qualifier); 
           Maps.Add(__WebMarkupExtensionPropertyMap.ap_DbName, __WebMarkupExtensionPropertyMap);



           // This entry maps a property of AB_ModuleExplorerViewEntity, not AB_ViewColumnEntity,
           // and names table "FWVW". Its value therefore comes from the parent view through the
           // left outer join in am_LoadRelationshipMaps. For a column row with no matching view,
           // the join leaves this column empty.
           AB_DataSourcePropertyReference __InheritViewFlagPropertyMap = new AB_DataSourcePropertyReference("FWVWIVFL", AB_ModuleExplorerViewEntity.InheritViewFlagProperty, AB_EntityFieldType.YesOrNo, new List<string> { "*ALL" },
                                                    "FWVW", Qualifier);
           __InheritViewFlagPropertyMap.ap_DbFalseEquivalent = "N";
           __InheritViewFlagPropertyMap.ap_DbTrueEquivalent = "Y";
           Maps.Add(__InheritViewFlagPropertyMap.ap_DbName, __InheritViewFlagPropertyMap);



           // WidthAsString uses the property's own name as its database name and a null table,
           // like the run-trigger map. Neither of the two is tied to an FWSV table.
           AB_DataSourcePropertyReference __WidthAsStringPropertyMap = new AB_DataSourcePropertyReference("WidthAsString", AB_ViewColumnEntity.WidthAsStringProperty, AB_EntityFieldType.String, new List<string> { "*ALL" },
                                                    null, Qualifier); 
           Maps.Add(__WidthAsStringPropertyMap.ap_DbName, __WidthAsStringPropertyMap);

			// A new dictionary is built and returned on every call.
			return Maps;
        }
#pragma warning restore 1591
    }
}
