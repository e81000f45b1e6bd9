/*
 * Describes how the static web content entity is stored: every entity property is paired with a
 * column of the FWWC table, and no relationships to other tables are declared. The content window
 * and the detail form use these maps to read and write the fields shown on screen.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
namespace NORSAVAN.StaticWebContentDataMaps
{
    public class StaticWebContentMaps : AB_DataMaps
    {
        public StaticWebContentMaps()
        {
        }

        public StaticWebContentMaps( string qualifier )
            : base( qualifier )
        {
        }

        /// <summary>
        /// Adds no relationships, so the result only names the primary table. It reads
        /// ap_PrimaryTable, which am_LoadFieldMaps assigns.
        /// </summary>
        public override Dictionary< string , AB_RelationshipMap > am_LoadRelationshipMaps()
        {
            return new AB_RelationshipMapsDictionary( ap_PrimaryTable );
        }

        public override Dictionary< string, AB_DataSourcePropertyReference > am_LoadFieldMaps( string qualifier )
        {
            // Primary secondary mapping
            ap_PrimaryTable = FWWCTableName;
            // The table must be set before this line, because the dictionary is built for
            // ap_PrimaryTable and the qualifier passed in.
            var fieldMaps = new AB_DataMapsDictionary( ap_PrimaryTable , qualifier );
            // Mapping of entity properties to tables and fields.
            fieldMaps.am_AddDataMap( "WebContentID" , AB_StaticWebContentEntity.WebContentIDProperty );
            fieldMaps.am_AddDataMap( "Version" , AB_StaticWebContentEntity.VersionProperty );
            // Only IsPublished gets the extra arguments false, null, Y and N. Every other field
            // uses the plain two-argument form.
            fieldMaps.am_AddDataMap( "IsPublished" , AB_StaticWebContentEntity.IsPublishedProperty , false , null , "Y" , "N" );
            fieldMaps.am_AddDataMap( "PageTitle" , AB_StaticWebContentEntity.PageTitleProperty );
            fieldMaps.am_AddDataMap( "MetaDescription" , AB_StaticWebContentEntity.MetaDescriptionProperty );
            fieldMaps.am_AddDataMap( "MetaKeywords" , AB_StaticWebContentEntity.MetaKeywordsProperty );
            fieldMaps.am_AddDataMap( "ExtraHeadMarkup" , AB_StaticWebContentEntity.ExtraHeadMarkupProperty );
            fieldMaps.am_AddDataMap( "HTMLBodyContent" , AB_StaticWebContentEntity.HTMLBodyContentProperty );
            fieldMaps.am_AddDataMap( "IsPublishedChangeDate" , AB_StaticWebContentEntity.IsPublishedChangeDateProperty );
            fieldMaps.am_AddDataMap( "IsPublishedChangeUser" , AB_StaticWebContentEntity.IsPublishedChangeUserProperty );
            fieldMaps.am_AddDataMap( "CreateDate" , AB_StaticWebContentEntity.CreateDateProperty );
            fieldMaps.am_AddDataMap( "CreateUser" , AB_StaticWebContentEntity.CreateUserProperty );
            fieldMaps.am_AddDataMap( "LastChangeDate" , AB_StaticWebContentEntity.LastChangeDateProperty );
            fieldMaps.am_AddDataMap( "LastChangeUser" , AB_StaticWebContentEntity.LastChangeUserProperty );
            return fieldMaps.am_ToDictionary();
        }

        /// <summary>
        /// The drop-down sets its ap_CurrentView to this same literal, so renaming it here means
        /// changing it there as well.
        /// </summary>
        private const string FWWCTableName = "FWWC";
    }
}
