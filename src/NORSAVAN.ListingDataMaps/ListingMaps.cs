/*
 * Maps the FWLI table to ListingEntity through the AB_DataMapsDictionary helper. It declares one
 * left join to the FWMD table, matching ModuleId to FWMDNO. am_LoadFieldMaps sets ap_PrimaryTable,
 * and am_LoadRelationshipMaps reads it. Relationship maps built before the field maps on the same
 * instance are therefore built against whatever table name ap_PrimaryTable held at that time. Here
 * the column names are the same as the entity property names, for example "Title" to
 * TitleProperty.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.ListingDataMaps
{
    public class ListingMaps : AB_DataMaps
    {
        /// <summary>
        /// This constructor passes no qualifier, so the base's parameterless constructor runs.
        /// </summary>
        public ListingMaps() { }
        public ListingMaps(string qualifier) : base(qualifier) { }

        #region Variables
        /// <summary>
        /// The listing table is the primary table, and the module table is only reached through the
        /// join.
        /// </summary>
        private const string FWLITableName = "FWLI";
        private const string ModuleTableName = "FWMD";
        #endregion

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // ap_PrimaryTable is read at call time. It holds FWLI only after am_LoadFieldMaps has
            // run on this instance.
            AB_RelationshipMapsDictionary TempDict = new AB_RelationshipMapsDictionary(ap_PrimaryTable);
            // A left join keeps listings whose ModuleId has no matching FWMDNO row. The boolean
            // and the three null arguments are passed unchanged to the helper.
            TempDict.am_AddRelationshipMap(ModuleTableName, JoinType.Left, true, null, null, null).am_JoinWhere("ModuleId", "FWMDNO", "=");
            return TempDict;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            ap_PrimaryTable = FWLITableName;
            // The table and qualifier are given once here, so each am_AddDataMap call below only
            // names a column and its entity property.
            AB_DataMapsDictionary tempDict = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);
            tempDict.am_AddDataMap("ListingId", NORSAVAN.ListingDataEntity.ListingEntity.ListingIdProperty);
            tempDict.am_AddDataMap("ModuleId", NORSAVAN.ListingDataEntity.ListingEntity.ModuleIdProperty);
            tempDict.am_AddDataMap("Edition", NORSAVAN.ListingDataEntity.ListingEntity.EditionProperty);
            tempDict.am_AddDataMap("Title", NORSAVAN.ListingDataEntity.ListingEntity.TitleProperty);
            tempDict.am_AddDataMap("StartDate", NORSAVAN.ListingDataEntity.ListingEntity.StartDateProperty);
            tempDict.am_AddDataMap("EndDate", NORSAVAN.ListingDataEntity.ListingEntity.EndDateProperty);
            tempDict.am_AddDataMap("VenueName", NORSAVAN.ListingDataEntity.ListingEntity.VenueNameProperty);
            tempDict.am_AddDataMap("Address", NORSAVAN.ListingDataEntity.ListingEntity.AddressProperty);
            tempDict.am_AddDataMap("ShowGoogleMap", NORSAVAN.ListingDataEntity.ListingEntity.ShowGoogleMapProperty);
            tempDict.am_AddDataMap("EventCost", NORSAVAN.ListingDataEntity.ListingEntity.EventCostProperty);
            tempDict.am_AddDataMap("ContactName", NORSAVAN.ListingDataEntity.ListingEntity.ContactNameProperty);
            tempDict.am_AddDataMap("ContactPhone", NORSAVAN.ListingDataEntity.ListingEntity.ContactPhoneProperty);
            tempDict.am_AddDataMap("ContactEmail", NORSAVAN.ListingDataEntity.ListingEntity.ContactEmailProperty);
            tempDict.am_AddDataMap("SummaryHtml", NORSAVAN.ListingDataEntity.ListingEntity.SummaryHtmlProperty);
            tempDict.am_AddDataMap("DetailHtml", NORSAVAN.ListingDataEntity.ListingEntity.DetailHtmlProperty);
            tempDict.am_AddDataMap("FeaturedMediaId", NORSAVAN.ListingDataEntity.ListingEntity.FeaturedMediaIdProperty);
            tempDict.am_AddDataMap("CreateDate", NORSAVAN.ListingDataEntity.ListingEntity.CreateDateProperty);
            tempDict.am_AddDataMap("CreateUser", NORSAVAN.ListingDataEntity.ListingEntity.CreateUserProperty);
            tempDict.am_AddDataMap("LastChangeDate", NORSAVAN.ListingDataEntity.ListingEntity.LastChangeDateProperty);
            tempDict.am_AddDataMap("LastChangeUser", NORSAVAN.ListingDataEntity.ListingEntity.LastChangeUserProperty);
            tempDict.am_AddDataMap("IsDeleted", NORSAVAN.ListingDataEntity.ListingEntity.IsDeletedProperty);
            tempDict.am_AddDataMap("DeletedDate", NORSAVAN.ListingDataEntity.ListingEntity.DeletedDateProperty);
            tempDict.am_AddDataMap("DeletedUser", NORSAVAN.ListingDataEntity.ListingEntity.DeletedUserProperty);
            // The helper's entries are converted into the Dictionary type that the base method
            // must return.
            return tempDict.am_ToDictionary();
        }
    }
}
