/*
 * Maps the properties of a listing entity to columns of a listing table, and declares an inner
 * join from that table to a module table where ModuleId equals FWMDNO. am_LoadFieldMaps makes
 * FWLITableName the primary table, while am_LoadRelationshipMaps builds its join from whatever
 * ap_PrimaryTable holds when it is called. This class sets that value only in am_LoadFieldMaps, so
 * field maps should be loaded first for the join to start from the listing table.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ListingDataEntity;

namespace NORSAVAN.ListingDataMaps
{
	public class ListingMaps : AB_DataMaps
	{
		#region Constructors

		public ListingMaps()
		{ }

		public ListingMaps(string qualifier)
			: base(qualifier)
		{ }

		#endregion // Constructors

		#region ap_RelationshipMaps Definition

		public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
		{
            var relationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // Because this is an inner join, a listing row with no matching module row drops out
            // of the results.
            relationshipMaps.am_AddRelationshipMap(ModuleTableName, JoinType.Inner, true)
                    .am_JoinWhere("ModuleId", "FWMDNO", "=");
			return relationshipMaps;
		}

		#endregion // ap_RelationshipMaps Definition


        #region ap_FieldMaps Definition
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // The table name is assigned before the dictionary below is created, because that
            // dictionary receives ap_PrimaryTable when it is constructed.
            ap_PrimaryTable = FWLITableName;

            var _FieldMaps = new AB_DataMapsDictionary(ap_PrimaryTable, qualifier);

            // Each first argument names a column. ModuleId is the same column that the module join
            // compares with FWMDNO.
            _FieldMaps.am_AddDataMap("ListingId", ListingEntity.ListingIdProperty );
			_FieldMaps.am_AddDataMap("ModuleId", ListingEntity.ModuleIdProperty );
			_FieldMaps.am_AddDataMap("Edition", ListingEntity.EditionProperty );
			_FieldMaps.am_AddDataMap("Title", ListingEntity.TitleProperty );
			_FieldMaps.am_AddDataMap("StartDate", ListingEntity.StartDateProperty );
			_FieldMaps.am_AddDataMap("EndDate", ListingEntity.EndDateProperty );
			_FieldMaps.am_AddDataMap("VenueName", ListingEntity.VenueNameProperty );
			_FieldMaps.am_AddDataMap("Address", ListingEntity.AddressProperty );
			_FieldMaps.am_AddDataMap("ShowGoogleMap", ListingEntity.ShowGoogleMapProperty );
			_FieldMaps.am_AddDataMap("EventCost", ListingEntity.EventCostProperty );
			_FieldMaps.am_AddDataMap("ContactName", ListingEntity.ContactNameProperty );
			_FieldMaps.am_AddDataMap("ContactPhone", ListingEntity.ContactPhoneProperty );
			_FieldMaps.am_AddDataMap("ContactEmail", ListingEntity.ContactEmailProperty );
			_FieldMaps.am_AddDataMap("SummaryHtml", ListingEntity.SummaryHtmlProperty );
			_FieldMaps.am_AddDataMap("DetailHtml", ListingEntity.DetailHtmlProperty );
			_FieldMaps.am_AddDataMap("FeaturedMediaId", ListingEntity.FeaturedMediaIdProperty );
			_FieldMaps.am_AddDataMap("CreateDate", ListingEntity.CreateDateProperty );
			_FieldMaps.am_AddDataMap("CreateUser", ListingEntity.CreateUserProperty );
			_FieldMaps.am_AddDataMap("LastChangeDate", ListingEntity.LastChangeDateProperty );
			_FieldMaps.am_AddDataMap("LastChangeUser", ListingEntity.LastChangeUserProperty );
			_FieldMaps.am_AddDataMap("IsDeleted", ListingEntity.IsDeletedProperty );
			_FieldMaps.am_AddDataMap("DeletedDate", ListingEntity.DeletedDateProperty );
			_FieldMaps.am_AddDataMap("DeletedUser", ListingEntity.DeletedUserProperty );

            // Converts the builder into the Dictionary type that the override must return.
            return _FieldMaps.am_ToDictionary();
        }
        #endregion

	} // End Maps Class
} // End Namespace
