/*
 * Declares how the FWHS table's columns map onto AB_HistoryEntity properties, for the history data
 * access class, which builds this set with the parameterless constructor and merges it into its
 * shared container. Field maps are produced by am_LoadFieldMaps and keyed by database column name,
 * and the relationship map set is empty. Each mapping records the column, the entity property, its
 * field type, the groups it belongs to, the primary table and the qualifier handed in by the
 * caller.
 */
using System;
using System.Collections.Generic;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.HistoryDataMaps
{
    /// <summary>
    /// Both constructors only forward to AB_DataMaps; every mapping lives in the overrides below.
    /// </summary>
    public class HistoryMaps : AB_DataMaps
    {
        //---------------------------------------------------------------------------------------------------------
        //  Method: HistoryMaps
        //  Purpose:
        //      Creates the data maps for the History table.
        //---------------------------------------------------------------------------------------------------------
        public HistoryMaps()
            : base()
        { // HistoryMaps.HistoryMaps
        }//HistoryMaps.HistoryMaps



        //---------------------------------------------------------------------------------------------------------
        //  Method: HistoryMaps
        //  Purpose:
        //      Creates the data maps for the History table using the given qualifier.
        //---------------------------------------------------------------------------------------------------------
        //  Parameters:
        //      Qualifier - the data source qualifier
        //---------------------------------------------------------------------------------------------------------
        public HistoryMaps(string Qualifier)
            : base(Qualifier)
        { // HistoryMaps.HistoryMaps
        }//HistoryMaps.HistoryMaps

        //---------------------------------------------------------------------------------------------------------
        // Method: am_LoadRelationshipMaps
        // Purpose:
        //  Returns the relationship maps for History
        //--------------------------------------------------------------------------------------------------------
        // Parameters:
        //  none
        // Return values:
        //  A dictionary of relationship maps (empty)
        //-------------------------------------------------------------------------------------------------------
        public override Dictionary<String, AB_RelationshipMap> am_LoadRelationshipMaps()
        { // HistoryMaps.am_LoadRelationshipMaps
            // create a list of mapped relationships
            Dictionary<String, AB_RelationshipMap> Results = new Dictionary<String, AB_RelationshipMap>();
            // History has no related tables, so an empty dictionary is returned rather than null.
            return Results;
        }//HistoryMaps.am_LoadRelationshipMaps

        //---------------------------------------------------------------------------------------------------------
        //  Method: am_LoadFieldMaps
        //  Purpose:
        //      Maps the fields of the History table to the entity properties
        //---------------------------------------------------------------------------------------------------------
        //  Parameters:
        //      Qualifier - the data source qualifier
        //  Return values:
        //      A dictionary of field maps keyed by database field name
        //---------------------------------------------------------------------------------------------------------
        public override Dictionary<String, AB_DataSourcePropertyReference> am_LoadFieldMaps(String Qualifier)
        { // HistoryMaps.am_LoadFieldMaps
            // create a list of mapped fields
            Dictionary<String, AB_DataSourcePropertyReference> Results = new Dictionary<String, AB_DataSourcePropertyReference>();

            // Set as a side effect before any mapping is built, because every reference below
            // reads it as its table name.
            ap_PrimaryTable = "FWHS";

            // FWHSID backs HistoryID; it is the only reference built with the trailing true
            // argument, which sets it apart from the rest.
            AB_DataSourcePropertyReference itm = new AB_DataSourcePropertyReference("FWHSID", AB_HistoryEntity.HistoryIDProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier, true);
            // Keyed by ap_DbName; Dictionary.Add throws ArgumentException on a repeated name, so
            // every column name must appear once.
            Results.Add(itm.ap_DbName, itm);
            // User name is a string column; the data access class trims trailing spaces from it
            // before matching on it.
            itm = new AB_DataSourcePropertyReference("FWHSUS", AB_HistoryEntity.UserNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // System number and user name together are the filter both delete commands use.
            itm = new AB_DataSourcePropertyReference("FWHSSYNO", AB_HistoryEntity.SystemNumberProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSAPNO", AB_HistoryEntity.ApplicationNumberProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // Module number is the only field in the "ByModule" group as well as "*ALL".
            itm = new AB_DataSourcePropertyReference("FWHSMDNO", AB_HistoryEntity.ModuleNumberProperty, AB_EntityFieldType.Integer, new List<String>() { "*ALL", "ByModule" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSFLNM", AB_HistoryEntity.FileObjectNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSFLKY", AB_HistoryEntity.FileObjectKeyProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // Title receives the miscellaneous input when an insert holds the {ModuleName}
            // placeholder.
            itm = new AB_DataSourcePropertyReference("FWHSTTL", AB_HistoryEntity.TitleProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSCTRL", AB_HistoryEntity.ControllerNameProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSDTLTP", AB_HistoryEntity.DetailTypeProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // The visit date is the only field in the "ByDate" group; CLEARHISTORY filters on it.
            itm = new AB_DataSourcePropertyReference("FWHSDT", AB_HistoryEntity.LastVisitedDateProperty, AB_EntityFieldType.Date, new List<String>() { "*ALL", "ByDate" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // The visit time uses the Time field type, unlike the create and last-changed times
            // below.
            itm = new AB_DataSourcePropertyReference("FWHSTM", AB_HistoryEntity.LastVisitedTimeProperty, AB_EntityFieldType.Time, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // CreateDate and CreateTime feed the ordering of the 90 and 91 views.
            itm = new AB_DataSourcePropertyReference("FWHSCRDT", AB_HistoryEntity.CreateDateProperty, AB_EntityFieldType.Date, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSCRJB", AB_HistoryEntity.CreateJobProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSCRJN", AB_HistoryEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSCRSU", AB_HistoryEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // CreateTime is mapped with the String field type, while FWHSTM above uses Time.
            itm = new AB_DataSourcePropertyReference("FWHSCRTM", AB_HistoryEntity.CreateTimeProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSCRUS", AB_HistoryEntity.CreateUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // LastChangedDate is what PURGEOLDHISTORY compares with the cutoff it receives from
            // am_Select.
            itm = new AB_DataSourcePropertyReference("FWHSLCDT", AB_HistoryEntity.LastChangedDateProperty, AB_EntityFieldType.Date, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSLCJB", AB_HistoryEntity.LastChangedJobProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // Bound to LastChnagedJobNumberProperty exactly as that property is named on the
            // entity.
            itm = new AB_DataSourcePropertyReference("FWHSLCJN", AB_HistoryEntity.LastChnagedJobNumberProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSLCSU", AB_HistoryEntity.LastChangedSystemUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // LastChangedTime is also String-typed and feeds the 92 and 93 view ordering.
            itm = new AB_DataSourcePropertyReference("FWHSLCTM", AB_HistoryEntity.LastChangedTimeProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            itm = new AB_DataSourcePropertyReference("FWHSLCUS", AB_HistoryEntity.LastChangedUserProperty, AB_EntityFieldType.String, new List<String>() { "*ALL" }, ap_PrimaryTable, Qualifier);
            Results.Add(itm.ap_DbName, itm);
            // Returns 24 mappings, one for each column listed above.
            return Results;
        }//HistoryMaps.am_LoadFieldMaps
    }//HistoryMaps
}
