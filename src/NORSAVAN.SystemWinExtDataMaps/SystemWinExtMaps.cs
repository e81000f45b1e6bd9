/*
 * Builds the mapping between SystemWinExtEntity properties and the columns of table FWSW for the
 * AB_DataMaps framework. The class supplies two overrides: a relationship map that stays empty,
 * and a field map that sets ap_PrimaryTable first and then registers one
 * AB_DataSourcePropertyReference per column. Each reference ties a column name to an entity
 * property, a field type (Int or String), a single-entry list holding "*ALL", the primary table
 * and the qualifier passed in by the caller. The field map is keyed by each reference's ap_DbName,
 * so every key must be distinct for the load to succeed.
 */
namespace NORSAVAN.SystemWinExtDataMaps {
    using NORSAVAN.SystemWinExtDataEntity;
    using OBMERA.Core.NORSAVAN.Base;
    using System.Collections.Generic;

    // ***************************************************************************
    // ***  Data Maps Class (NORSAVAN.SystemWinExtMaps)                             ***
    // ***  This Module Contains:                                              ***
    // ***     RELATIONSHIP DATA MAPS                                          ***
    // ***     FIELD DATA MAPS                                                 ***
    // ***                                                                     ***
    // ***************************************************************************
    public class SystemWinExtMaps : AB_DataMaps {
        /// <summary>
        /// Parameterless constructor; all setup is left to AB_DataMaps and nothing is added here.
        /// </summary>
        public SystemWinExtMaps() : base() {
        }

        /// <summary>
        /// Passes the qualifier on to the base; am_LoadFieldMaps takes its qualifier as a separate
        /// argument and uses that one for every reference it builds.
        /// </summary>
        public SystemWinExtMaps(string Qualifier) : base(Qualifier) {
        }

        // RELATIONSHIP DATA MAPS ***********************************************
        #region Relationship Data Maps
        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps() {
            // A new, empty dictionary is returned on each call, so this entity has no relationship
            // maps and a caller that adds to the result doesn't affect later calls.
            Dictionary<string, AB_RelationshipMap> loa_Output = new Dictionary<string, AB_RelationshipMap>();
            return loa_Output;
        }
        #endregion

        // FIELD DATA MAPS ******************************************************
        #region Field Data Maps
        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier) {
            // Output is keyed by ap_DbName, and Dictionary.Add throws ArgumentException on a
            // repeated key, so a second reference with the same ap_DbName makes the whole load
            // fail instead of replacing the first one.
            Dictionary<string, AB_DataSourcePropertyReference> loa_Output = new Dictionary<string, AB_DataSourcePropertyReference>();
            // One variable is reused for every reference; each reference is added to the
            // dictionary straight after it is built, before the variable is overwritten by the
            // next one.
            AB_DataSourcePropertyReference loo_Reference;

            // Set before any reference is built because every constructor call below reads
            // ap_PrimaryTable; the value also stays set on this instance after the method returns.
            ap_PrimaryTable = "FWSW";

            // System number column, typed Int; like every column here it carries the list { "*ALL"
            // } and the caller's Qualifier unchanged.
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSYNO", SystemWinExtEntity.SystemNumberProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Registered first, so iteration over a freshly built dictionary with no removals will
            // normally meet this entry before the image fields.
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // IMAGE FIELDS
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSMIC", SystemWinExtEntity.IconNameProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // Bitmap names are mapped as String columns; the resize variants below are separate
            // columns with their own entity properties, not values derived from these.
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSMBM", SystemWinExtEntity.SmallBitmapProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWRSBM", SystemWinExtEntity.ResizeSmallBitmapProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWLGBM", SystemWinExtEntity.LargeBitmapProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWRLBM", SystemWinExtEntity.ResizeLargeBitmapProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // SECURITY COMPONENT
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSCTY", SystemWinExtEntity.SecurityComponentProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // Component names are mapped as String columns; the security, splash, navigator, image
            // and initialization components each get their own column and property.
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);
            
            // HELPABOUTSPLASH COMPONENT
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSWCM", SystemWinExtEntity.HelpAboutSplashComponentProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);
            
            // SIGNONWELCOME IMAGE
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSWIM", SystemWinExtEntity.SignonWelcomeImageProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            // The sign-on welcome image is held as a String, like the other image fields above,
            // not as binary data.
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // NAVIGATOR COMPONENT
            loo_Reference = new AB_DataSourcePropertyReference("FWSWNVCM", SystemWinExtEntity.NavigatorComponentProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // IMAGE COMPONENT
            loo_Reference = new AB_DataSourcePropertyReference("FWSWIMGE", SystemWinExtEntity.ImageComponentProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // INITIALIZATION COMPONENT
            loo_Reference = new AB_DataSourcePropertyReference("FWSWINCM", SystemWinExtEntity.InitializationComponentProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // FLAGS
            loo_Reference = new AB_DataSourcePropertyReference("FWSWSYFL", SystemWinExtEntity.SystemFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);
            
            // Create date and create time are two separate Int columns rather than one combined
            // date-time value.
            loo_Reference = new AB_DataSourcePropertyReference("FWSWCRDT", SystemWinExtEntity.CreateDateProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

			loo_Reference = new AB_DataSourcePropertyReference("FWSWCRTM", SystemWinExtEntity.CreateTimeProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // The create user, system user, job and job number fields are all String, including
            // the job number.
            loo_Reference = new AB_DataSourcePropertyReference("FWSWCRUS", SystemWinExtEntity.CreateUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWCRSU", SystemWinExtEntity.CreateSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWCRJB", SystemWinExtEntity.CreateJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWCRJN", SystemWinExtEntity.CreateJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // The last-change block mirrors the create block column for column, with CR in the
            // column name replaced by LC and the same types in the same order: two Int, then four
            // String.
            loo_Reference = new AB_DataSourcePropertyReference("FWSWLCDT", SystemWinExtEntity.LastChangeDateProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

			loo_Reference = new AB_DataSourcePropertyReference("FWSWLCTM", SystemWinExtEntity.LastChangeTimeProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWLCUS", SystemWinExtEntity.LastChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWLCSU", SystemWinExtEntity.LastChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWLCJB", SystemWinExtEntity.LastChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWLCJN", SystemWinExtEntity.LastChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);
            
            // ACTIVE OBJECT SUPPORT
            loo_Reference = new AB_DataSourcePropertyReference("FWSWACFL", SystemWinExtEntity.ActiveFlagProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // Active-change date and time follow the same split Int layout as the create and
            // last-change stamps.
            loo_Reference = new AB_DataSourcePropertyReference("FWSWACDT", SystemWinExtEntity.ActiveChangeDateProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWACTM", SystemWinExtEntity.ActiveChangeTimeProperty, AB_EntityFieldType.Int, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWACUS", SystemWinExtEntity.ActiveChangeUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWACSU", SystemWinExtEntity.ActiveChangeSystemUserProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            loo_Reference = new AB_DataSourcePropertyReference("FWSWACJB", SystemWinExtEntity.ActiveChangeJobProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // Last of the 32 references built in this method: one system number, five image
            // fields, six components, one flag and three audit blocks of six fields each (one of
            // them joined by the active flag).
            loo_Reference = new AB_DataSourcePropertyReference("FWSWACJN", SystemWinExtEntity.ActiveChangeJobNumberProperty, AB_EntityFieldType.String, new List<string> { "*ALL" }, ap_PrimaryTable, Qualifier);
            loa_Output.Add(loo_Reference.ap_DbName, loo_Reference);

            // The caller receives the dictionary with every entry added above; an exception from a
            // duplicate key would stop the method before this return, so a partial map is never
            // returned.
            return loa_Output;
        }
        #endregion
    }
}
