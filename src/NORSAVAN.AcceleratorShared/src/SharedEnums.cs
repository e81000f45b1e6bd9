/*
 * Groups string identifiers for custom check and uncheck commands with an obsolete enumeration of
 * numeric module identifiers.
 */
namespace NORSAVAN.AcceleratorShared
{
    public static class SharedEnums
    {
        /// <summary>
        /// Because these are const, their values are compiled into referencing assemblies, so
        /// changing one needs those rebuilt.
        /// </summary>
        public static class CustomCommandIDs
        {
            public const string CheckAll = "CHECK_ALL";
            public const string UncheckAll = "UNCHECK_ALL";
            public const string CheckSingle = "CHECK_SINGLE";
            public const string UncheckSingle = "UNCHECK_SINGLE";
        }

        /// <summary>
        /// Members carry explicit, non-sequential numbers, so any added member needs its own
        /// explicit value.
        /// </summary>
        [System.Obsolete("These values have been moved to OBMERA.Core.NORSAVAN.Base.AB_FrameworkModules.")]
        public enum Modules
        {
            CommandGroups = 90000365,
            UserGroups = 90000074,
            CommandGroupCommands = 90000366,
            MasterFile_SystemSecurity = 90000365,
            CommandAttributeSubBrowser = 90000365,
            EnableRowLevelSecurityRestrictionMgmt = 90000366,
            SecurityExcludedSystems = 90000367,
            AdminConfiguration = 90000367,
            AdvancedQuery = 90000326,
            AdvancedQueryResults = 90000327,
            WebsiteExplorerDefault = 90000357,
            MediaLibraryDefault = 90000359,
            UsersExplorerDefault = 90000363,
            Messages = 90000368,
            SecurityUserAdmin = 90000371,
            SecurityGroupsEdit = 90000372
        }
    }
}
