/*
 * Maps the users entity onto its database tables. The primary table is FWUS, which is
 * left-outer-joined to the security question table FWUQ and inner-joined to the group-user table
 * FWGU. Fields from the joined tables are tagged with data categories, while the default category
 * list also carries "*ALL". am_LoadFieldMaps assigns ap_PrimaryTable, and am_LoadRelationshipMaps
 * reads that property to build its dictionary, so the relationship maps depend on that assignment
 * having run. Both methods hand back plain dictionaries, built from keyed helper collections.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UsersDataEntity;
using System.Collections.Generic;

namespace NORSAVAN.UsersDataMaps
{
    public class UsersMaps : AB_DataMaps
    {
        /// <summary>
        /// These table names are used twice: once as join targets in am_LoadRelationshipMaps, and
        /// once in am_LoadFieldMaps to tie question and group fields to their joined tables.
        /// </summary>
        public const string UserSecurityQuestionTableName = "FWUQ";
        public const string GroupUserTableName = "FWGU";

        /// <summary>
        /// This is the default category list given to the field map dictionary. It holds "*ALL"
        /// plus the two category names used by the joined-table fields.
        /// </summary>
        public readonly List<string> DefaultDataCategories = new List<string>()
        {
            @"*ALL",
            @"UserSecurityQuestion",
            @"UsersForGroup"
        };
        /// <summary>
        /// This single-entry list is passed only with the Question and Answer fields, which come
        /// from FWUQ.
        /// </summary>
        public readonly List<string> UserSecurityQuestionDataCategories = new List<string>()
        {
            @"UserSecurityQuestion"
        };
        /// <summary>
        /// This single-entry list is passed only with the first group field, FWGU.FWGUUGID.
        /// </summary>
        public readonly List<string> UsersForGroupDataCategories = new List<string>()
        {
            @"UsersForGroup"
        };

        public UsersMaps() : base() { }
        /// <summary>
        /// The qualifier is passed on to the base class. am_LoadFieldMaps receives a qualifier
        /// separately and forwards it to the map dictionary.
        /// </summary>
        public UsersMaps(string Qualifier) : base(Qualifier) { }

        public override Dictionary<string, AB_RelationshipMap> am_LoadRelationshipMaps()
        {
            // ap_PrimaryTable is read here but assigned only in am_LoadFieldMaps, so its value at
            // this point depends on that method having run.
            AB_RelationshipMapsDictionary RelationshipMaps = new AB_RelationshipMapsDictionary(ap_PrimaryTable);

            // A left outer join on FWUSID = UserId means a user with no security question row is
            // still returned, with null question and answer fields.
            RelationshipMaps.am_AddRelationshipMap(UserSecurityQuestionTableName, JoinType.LeftOuter, true, null, null, null).am_JoinWhere(@"FWUSID", @"UserId", @"=");
            // An inner join on FWUSID = FWGUUSID means that, whenever this join is applied, only
            // users with a matching group-user row are returned.
            RelationshipMaps.am_AddRelationshipMap(GroupUserTableName, JoinType.ab_Inner, true, null, null, null).am_JoinWhere(@"FWUSID", @"FWGUUSID", @"=");

            return RelationshipMaps;
        }

        public override Dictionary<string, AB_DataSourcePropertyReference> am_LoadFieldMaps(string Qualifier)
        {
            ap_PrimaryTable = @"FWUS";

            // The default categories are attached when the dictionary is created, before any field
            // is added.
            AB_DataMapsDictionary DataMaps = new AB_DataMapsDictionary(ap_PrimaryTable, Qualifier)
            {
                ap_DefaultDataCategories = DefaultDataCategories
            };


            // Only this group field carries its table qualifier in the column name and passes the
            // table and category explicitly. The group fields after it use the shorter overload
            // with a positional true.
            DataMaps.am_AddDataMap(@"FWGU.FWGUUGID", UsersEntity.GroupUserUserGroupIDProperty, GroupUserTableName, UsersForGroupDataCategories);
            DataMaps.am_AddDataMap(@"FWGUUSID", UsersEntity.GroupUserUserIDProperty, true);
            DataMaps.am_AddDataMap(@"FWGUCLID", UsersEntity.GroupUserClassIDProperty, true);
            DataMaps.am_AddDataMap(@"FWGUCLDSJ", UsersEntity.ClassDescriptionProperty, true);
            DataMaps.am_AddDataMap(@"FWGUCLNMJ", UsersEntity.ClassNameProperty, true);


            // The question and answer columns have unprefixed names and are bound to FWUQ with the
            // UserSecurityQuestion category, so they come only through the left outer join.
            DataMaps.am_AddDataMap(@"Question", UsersEntity.UserSecurityQuestionProperty, UserSecurityQuestionTableName, UserSecurityQuestionDataCategories);
            DataMaps.am_AddDataMap(@"Answer", UsersEntity.UserSecurityAnswerProperty, UserSecurityQuestionTableName, UserSecurityQuestionDataCategories);

            // FWUSID is the identity column, and it is the same column both joins match on.
            DataMaps.am_AddDataMap(@"FWUSID", UsersEntity.UserIDIDProperty, isIdentityField: true);
            DataMaps.am_AddDataMap(@"FWUSUS", UsersEntity.UserIDProperty);
            DataMaps.am_AddDataMap(@"FWUSUSC", UsersEntity.UserIDAllCapProperty);
            DataMaps.am_AddDataMap(@"FWUSDS", UsersEntity.DescriptionProperty);
            DataMaps.am_AddDataMap(@"FWUSACFL", UsersEntity.ActiveFlagProperty);
            DataMaps.am_AddDataMap(@"FWUSSC", UsersEntity.ScopeProperty);
            DataMaps.am_AddDataMap(@"FWUSSYFL", UsersEntity.SystemFlagProperty);
            DataMaps.am_AddDataMap(@"FWUSTYP", UsersEntity.UserTypeProperty);
            DataMaps.am_AddDataMap(@"FWUSUSID", UsersEntity.ParentUserIDProperty);
            DataMaps.am_AddDataMap(@"FWUSFNM", UsersEntity.FirstNameProperty);
            DataMaps.am_AddDataMap(@"FWUSMNM", UsersEntity.MiddleNameProperty);
            DataMaps.am_AddDataMap(@"FWUSLNM", UsersEntity.LastNameProperty);
            DataMaps.am_AddDataMap(@"FWUSDOB", UsersEntity.DateofBirthProperty);
            DataMaps.am_AddDataMap(@"FWUSCMP", UsersEntity.CompanyProperty);
            DataMaps.am_AddDataMap(@"FWUSJBT", UsersEntity.JobTitleProperty);
            DataMaps.am_AddDataMap(@"FWUSEML", UsersEntity.EmailProperty);
            DataMaps.am_AddDataMap(@"FWUSPNBR", UsersEntity.PhoneProperty);
            DataMaps.am_AddDataMap(@"FWUSFAX", UsersEntity.FaxProperty);
            DataMaps.am_AddDataMap(@"FWUSAD1", UsersEntity.AddressLine1Property);
            DataMaps.am_AddDataMap(@"FWUSAD2", UsersEntity.AddressLine2Property);
            DataMaps.am_AddDataMap(@"FWUSCTY", UsersEntity.CityProperty);
            DataMaps.am_AddDataMap(@"FWUSSTE", UsersEntity.StateProperty);
            DataMaps.am_AddDataMap(@"FWUSZIP", UsersEntity.ZipCodeProperty);
            DataMaps.am_AddDataMap(@"FWUSCNTY", UsersEntity.CountryProperty);
            DataMaps.am_AddDataMap(@"FWUSSTS", UsersEntity.StatusProperty);
            DataMaps.am_AddDataMap(@"FWUSILC", UsersEntity.InvalidLoginCountProperty);
            DataMaps.am_AddDataMap(@"FWUSPWCD", UsersEntity.DatePWWasLastChangedProperty);
            DataMaps.am_AddDataMap(@"FWUSCLG", UsersEntity.ConcurrentLogOnsProperty);
            // Each create, last-change and delete date or time column uses the long overload only
            // to set the field type to ab_Integer. The other arguments stay at false or null.
            DataMaps.am_AddDataMap(@"FWUSCRDT", UsersEntity.CreateDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Integer);
            DataMaps.am_AddDataMap(@"FWUSCRTM", UsersEntity.CreateTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Integer);
            DataMaps.am_AddDataMap(@"FWUSCRUS", UsersEntity.CreateUserProperty);
            DataMaps.am_AddDataMap(@"FWUSCRSU", UsersEntity.CreateSystemUserProperty);
            DataMaps.am_AddDataMap(@"FWUSCRJB", UsersEntity.CreateJobProperty);
            DataMaps.am_AddDataMap(@"FWUSCRJN", UsersEntity.CreateJobNumberProperty);
            DataMaps.am_AddDataMap(@"FWUSLCDT", UsersEntity.LastChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Integer);
            DataMaps.am_AddDataMap(@"FWUSLCTM", UsersEntity.LastChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Integer);
            DataMaps.am_AddDataMap(@"FWUSLCUS", UsersEntity.LastChangeUserProperty);
            DataMaps.am_AddDataMap(@"FWUSLCSU", UsersEntity.LastChangeSystemUserProperty);
            DataMaps.am_AddDataMap(@"FWUSLCJB", UsersEntity.LastChangeJobProperty);
            DataMaps.am_AddDataMap(@"FWUSLCJN", UsersEntity.LastChangeJobNumberProperty);
            DataMaps.am_AddDataMap(@"FWUSDLFL", UsersEntity.DeleteFlagProperty);
            DataMaps.am_AddDataMap(@"FWUSDLDT", UsersEntity.DeleteChangeDateProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Integer);
            DataMaps.am_AddDataMap(@"FWUSDLTM", UsersEntity.DeleteChangeTimeProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Integer);
            DataMaps.am_AddDataMap(@"FWUSDLUS", UsersEntity.DeleteChangeUserProperty);
            DataMaps.am_AddDataMap(@"FWUSDLSU", UsersEntity.DeleteChangeSystemUserProperty);
            DataMaps.am_AddDataMap(@"FWUSDLJB", UsersEntity.DeleteChangeJobProperty);
            DataMaps.am_AddDataMap(@"FWUSDLJN", UsersEntity.DeleteChangeJobNumberProperty);

            // These columns use the three-argument overload with true, like the group fields
            // above.
            DataMaps.am_AddDataMap(@"FWUSFLNMV", UsersEntity.FullNameProperty, true);
            DataMaps.am_AddDataMap(@"FWUSPSV", UsersEntity.PasswordProperty, true);
            DataMaps.am_AddDataMap(@"FWUSTRFLV", UsersEntity.RunTriggerFlagYNProperty, true);
            DataMaps.am_AddDataMap(@"FWUSLLSYV", UsersEntity.LastLoginSystemNumProperty, true);
            DataMaps.am_AddDataMap(@"FWUSLLTMV", UsersEntity.LastLoginTimeProperty, true);
            DataMaps.am_AddDataMap(@"FWUSLLDTV", UsersEntity.LastLoginDateProperty, true);
            DataMaps.am_AddDataMap(@"FWUSPSE", UsersEntity.PasswordEncryptedProperty);
            DataMaps.am_AddDataMap(@"ACTIVE", UsersEntity.IsActiveProperty, true);
            DataMaps.am_AddDataMap(@"SystemExtensionData", UsersEntity.SystemExtensionDataProperty);
            // UserGuid uses the same long overload as the date and time columns, but with ab_Guid
            // as the field type.
            DataMaps.am_AddDataMap(@"UserGuid", UsersEntity.UserGuidProperty, false, null, null, null, false, false, null, null, null, AB_EntityFieldType.ab_Guid);
            DataMaps.am_AddDataMap(@"HashType", UsersEntity.HashTypeProperty);
            DataMaps.am_AddDataMap(@"ReferenceKey", UsersEntity.ReferenceKeyProperty);
            DataMaps.am_AddDataMap(@"ReferenceName", UsersEntity.ReferenceNameProperty);

            // The helper dictionary is turned into the plain dictionary that the override's
            // signature requires.
            return DataMaps.am_ToDictionary();
        }
    }
}
