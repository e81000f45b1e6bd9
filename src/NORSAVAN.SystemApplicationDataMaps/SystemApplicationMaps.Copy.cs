/*
 * Describes how the table "FWSA" maps onto SystemApplicationEntity for the framework. One list of
 * relationships joins FWSA to "FWAP" and "FWAW" on the application number, and one list of field
 * references binds 28 FWSA columns plus two each from FWAP and FWAW to entity properties. Each
 * field reference carries a framework field type, and Boolean columns also carry their database
 * text for true and false. Both dictionaries are built new on each call, so nothing is cached in
 * this class.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SystemApplicationDataEntity;

namespace NORSAVAN.SystemApplicationDataMaps
{
    public class SystemApplicationMaps : AB_DataMaps
    {
        public SystemApplicationMaps()
            : base()
        { }

        /// <summary>
        /// Passes Qualifier on to AB_DataMaps; am_LoadFieldMaps separately receives a Qualifier and
        /// hands it to every field reference it builds.
        /// </summary>
        public SystemApplicationMaps(string Qualifier)
            : base(Qualifier)
        { }

        /// <summary>
        /// Keys are the joined table names, the same names the joined field references pass as
        /// their table, so the "FWAP" and "FWAW" entries here line up with the columns at the end
        /// of am_LoadFieldMaps.
        /// </summary>
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            Dictionary<string, AB_RelationshipMap> RI_RelationshipMaps = new Dictionary<string, AB_RelationshipMap>();

            AB_RelationshipMap RI_AB_RelationshipMap;

            // FWSA is named first and FWAP second; JT_RightOuter asks for a right outer join
            // instead of an inner one, and in SQL terms rows of the right-hand table survive even
            // with no matching row on the other side.
            RI_AB_RelationshipMap = new AB_RelationshipMap("FWSA", "FWAP", JoinType.JT_RightOuter, true);
            // Joins on application number, FWSA.FWSAAPNO = FWAP.FWAPNO: for example an FWSA row
            // with FWSAAPNO 12 pairs with the FWAP row whose FWAPNO is 12.
            RI_AB_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWSA", "FWSAAPNO"), "=", new AB_QueryField("FWAP", "FWAPNO")));
            RI_RelationshipMaps.Add("FWAP", RI_AB_RelationshipMap);

            // Same shape as the FWAP join, but FWAW's matching column is FWAWAPNO; adding a second
            // entry under an existing key would make Dictionary.Add throw.
            RI_AB_RelationshipMap = new AB_RelationshipMap("FWSA", "FWAW", JoinType.JT_RightOuter, true);
            RI_AB_RelationshipMap.ap_JoinConditions.Add(new AB_JoinCondition(new AB_QueryField("FWSA", "FWSAAPNO"), "=", new AB_QueryField("FWAW", "FWAWAPNO")));
            RI_RelationshipMaps.Add("FWAW", RI_AB_RelationshipMap);

            return RI_RelationshipMaps;

        } //Override am_LoadRelationshipMaps

        /// <summary>
        /// Returns a map keyed by column name; each entry pairs a column with an entity property, a
        /// framework field type, the "*ALL" list, a table and the caller's Qualifier. Because keys
        /// come from ap_DbName, column names must be unique across all three tables or Add throws.
        /// </summary>
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            Dictionary<string, AB_DataSourcePropertyReference> RI_FieldMaps = new Dictionary<string, AB_DataSourcePropertyReference>();

            // Assigned before any reference is built, since the FWSA references read
            // ap_PrimaryTable as their table; as a side effect the instance keeps this value after
            // the call.
            ap_PrimaryTable = "FWSA";

            AB_DataSourcePropertyReference RI_DataSourcePropertyReference;

            #region "AB Framework Generated Code"
            // Int types FWSASYNO and FWSAAPNO as integers; FWSAAPNO is also the FWSA side of both
            // join conditions in am_LoadRelationshipMaps.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSASYNO", SystemApplicationEntity.SystemNumberProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAAPNO", SystemApplicationEntity.ApplicationNumberProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAUS", SystemApplicationEntity.UserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSASQNO", SystemApplicationEntity.SequenceNumberProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // The three Boolean columns map to "Y" and "N": ap_DbTrueEquivalent and
            // ap_DbFalseEquivalent give the framework both strings, so a true
            // EnableForUniversalInterface pairs with "Y" and false with "N". FWSAENWN and FWSAENW3
            // below repeat the same pair, and a new Boolean column here would need both set as
            // well.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAENUI", SystemApplicationEntity.EnableForUniversalInterfaceProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_DataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            RI_DataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAENWN", SystemApplicationEntity.EnableForWindowsProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_DataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            RI_DataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAENW3", SystemApplicationEntity.EnableForWebProperty, AB_EntityFieldType.Boolean, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_DataSourcePropertyReference.ap_DbTrueEquivalent = "Y";
            RI_DataSourcePropertyReference.ap_DbFalseEquivalent = "N";
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // FWSADPSQ is a separate Int from FWSASQNO, so display order is held apart from the
            // sequence number.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSADPSQ", SystemApplicationEntity.DisplaySequenceProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // FWSASYFL is typed String, not Boolean, so it gets no Y/N translation and the entity
            // receives the column text as it is; FWSAACFL further down is handled the same way.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSASYFL", SystemApplicationEntity.SystemFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // Dates and times are separate Int columns, not one DateTime; the create, last-change
            // and active-change groups each follow the same order of date, time, user, system
            // user, job and job number.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSACRDT", SystemApplicationEntity.CreateDateProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSACRTM", SystemApplicationEntity.CreateTimeProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSACRUS", SystemApplicationEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSACRSU", SystemApplicationEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // Job and job number are both typed String, so the job number is not handled as an
            // integer here.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSACRJB", SystemApplicationEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSACRJN", SystemApplicationEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSALCDT", SystemApplicationEntity.LastChangeDateProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSALCTM", SystemApplicationEntity.LastChangeTimeProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSALCUS", SystemApplicationEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSALCSU", SystemApplicationEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSALCJB", SystemApplicationEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSALCJN", SystemApplicationEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // The active flag comes just before its own group of change date, time, user, system
            // user, job and job number.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACFL", SystemApplicationEntity.ActiveFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACDT", SystemApplicationEntity.ActiveChangeDateProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACTM", SystemApplicationEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACUS", SystemApplicationEntity.ActiveChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACSU", SystemApplicationEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACJB", SystemApplicationEntity.ActiveChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWSAACJN", SystemApplicationEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // From here on the columns belong to the joined tables: the table argument is "FWAP"
            // or "FWAW" instead of ap_PrimaryTable, matching the keys used in
            // am_LoadRelationshipMaps.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWAPDS", SystemApplicationEntity.ApplicationDescriptionProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAP", Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWAPNM", SystemApplicationEntity.ApplicationNameProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAP", Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            // FWAWTCIC and FWAWTOIC supply the closed and open image properties as strings from
            // FWAW, reached through FWSAAPNO = FWAWAPNO.
            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWAWTCIC", SystemApplicationEntity.ClosedImageProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAW", Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);

            RI_DataSourcePropertyReference = new AB_DataSourcePropertyReference("FWAWTOIC", SystemApplicationEntity.OpenImageProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, "FWAW", Qualifier);
            RI_FieldMaps.Add(RI_DataSourcePropertyReference.ap_DbName, RI_DataSourcePropertyReference);
            #endregion


            // Callers get all 32 entries; a new column is added by building another reference and
            // adding it under its ap_DbName before this return.
            return RI_FieldMaps;
        } //Override method am_LoadFieldMaps
    } //Class SystemApplicationMaps : AB_DataMaps
} //Namespace
