using System;
using System.Collections.Generic;
using System.Linq;

using OBMERA.Core.NORSAVAN.ConfigurationController;
using OBMERA.Core.NORSAVAN.Controllers;
using NORSAVAN.PasswordSecurity;
using OBMERA.Core.NORSAVAN.Utilities.Entities;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;


 
namespace NORSAVAN.StaticWebContentDataMaps
{
    public class StaticWebContentMaps : AB_DataMaps
    {
        //Code Generation marker for Data Maps
        private const string FWWCTableName = "FWWC";

        public StaticWebContentMaps()
            : base()
        {
        }

        public StaticWebContentMaps(string qualifier) : base( qualifier)
        {
        }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // We are only dealing with 1 table here, so no relationships. But there are 
            // still things we can initialize in the AB_RelationshipMapsDictionary class.

            AB_RelationshipMapsDictionary relationshipMaps = new AB_RelationshipMapsDictionary(this.ap_PrimaryTable);

            return relationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string qualifier)
        {
            // We must first identify what the primary table for this group of maps is. This is
            // typically the first table joined and is the one that identifies the "most defined
            // set" of entitied identified in the data from these maps
            this.ap_PrimaryTable = FWWCTableName;

            // Load our AB_DataMapsDictionary (based on C#System.Collections.Generic.Dictionary) 
            // with our data maps.
            AB_DataMapsDictionary maps = new AB_DataMapsDictionary(this.ap_PrimaryTable, qualifier);

            maps.am_AddDataMap("WebContentID", AB_StaticWebContentEntity.WebContentIDProperty);
            maps.am_AddDataMap("Version", AB_StaticWebContentEntity.VersionProperty);
            maps.am_AddDataMap("IsPublished", AB_StaticWebContentEntity.IsPublishedProperty, false, null, "Y", "N");
            maps.am_AddDataMap("PageTitle", AB_StaticWebContentEntity.PageTitleProperty);
            maps.am_AddDataMap("MetaDescription", AB_StaticWebContentEntity.MetaDescriptionProperty);
            maps.am_AddDataMap("MetaKeywords", AB_StaticWebContentEntity.MetaKeywordsProperty);
            maps.am_AddDataMap("ExtraHeadMarkup", AB_StaticWebContentEntity.ExtraHeadMarkupProperty);
            maps.am_AddDataMap("HTMLBodyContent", AB_StaticWebContentEntity.HTMLBodyContentProperty);
            maps.am_AddDataMap("IsPublishedChangeDate", AB_StaticWebContentEntity.IsPublishedChangeDateProperty);
            maps.am_AddDataMap("IsPublishedChangeUser", AB_StaticWebContentEntity.IsPublishedChangeUserProperty);
            maps.am_AddDataMap("CreateDate", AB_StaticWebContentEntity.CreateDateProperty);
            maps.am_AddDataMap("CreateUser", AB_StaticWebContentEntity.CreateUserProperty);
            maps.am_AddDataMap("LastChangeDate", AB_StaticWebContentEntity.LastChangeDateProperty);
            maps.am_AddDataMap("LastChangeUser", AB_StaticWebContentEntity.LastChangeUserProperty);

            // Finally, convert to ien AB_DataSourcePropertyReference dictionary and return for processing in the base calss.
            return maps.am_ToDictionary();
        }
    }
}
