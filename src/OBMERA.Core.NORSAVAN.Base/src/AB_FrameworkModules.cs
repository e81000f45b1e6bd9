using System;
using System.Collections.Generic;
using System.Reflection;

namespace OBMERA.Core.NORSAVAN.Base
{
    /// <summary>
    /// Provides the keys representing the Accelerator framework modules
    /// </summary>
    public static class AB_FrameworkModules
    {
        #region Properties

        #region Numbered

        /// <summary>
        /// System
        /// </summary>
        [AB_FrameworkModuleInfo("System", "FWSY")]
        public readonly static int System = 90000000;

        /// <summary>
        /// Application
        /// </summary>
        [AB_FrameworkModuleInfo("Application", "FWAP")]
        public readonly static int Application = 90000001;

        /// <summary>
        /// Module
        /// </summary>
        [AB_FrameworkModuleInfo("Module", "FWMD")]
        public readonly static int Module = 90000002;

        /// <summary>
        /// Command Bars
        /// </summary>
        [AB_FrameworkModuleInfo("Command Bars", "FWBC")]
        public readonly static int CommandBars = 90000003;

        /// <summary>
        /// Command
        /// </summary>
        [AB_FrameworkModuleInfo("Command", "FWCM")]
        public readonly static int Command = 90000004;

        /// <summary>
        /// Views
        /// </summary>
        [AB_FrameworkModuleInfo("Views", "FWVW")]
        public readonly static int Views = 90000005;

        /// <summary>
        /// Module Explorer
        /// </summary>
        [AB_FrameworkModuleInfo("Module Explorer", "FWME")]
        public readonly static int ModuleExplorer = 90000006;

        /// <summary>
        /// SBInterface
        /// </summary>
        [AB_FrameworkModuleInfo("SBInterface", "FWSB")]
        public readonly static int SBInterface = 90000014;

        /// <summary>
        /// Command Bar Elements
        /// </summary>
        [AB_FrameworkModuleInfo("Command Bar Elements", "FWBE")]
        public readonly static int CommandBarElements = 90000023;

        /// <summary>
        /// View References
        /// </summary>
        [AB_FrameworkModuleInfo("View References", "FWRW")]
        public readonly static int ViewReferences = 90000024;

        /// <summary>
        /// View Columns
        /// </summary>
        [AB_FrameworkModuleInfo("View Columns", "FWSV")]
        public readonly static int ViewColumns = 90000025;

        /// <summary>
        /// Users
        /// </summary>
        [AB_FrameworkModuleInfo("Users", "FWUS")]
        public readonly static int Users = 90000073;

        /// <summary>
        /// User Groups
        /// </summary>
        [AB_FrameworkModuleInfo("User Groups", "FWUG")]
        public readonly static int UserGroups = 90000074;

        /// <summary>
        /// User Access Log
        /// </summary>
        [AB_FrameworkModuleInfo("User Access Log", "FWJL")]
        public readonly static int UserAccessLog = 90000083;

        /// <summary>
        /// User Record Locks
        /// </summary>
        [AB_FrameworkModuleInfo("User Record Locks", "FWRL")]
        public readonly static int UserRecordLocks = 90000084;

        /// <summary>
        /// Assignment Reference
        /// </summary>
        [AB_FrameworkModuleInfo("Assignment Reference", "FWBR")]
        public readonly static int AssignmentReference = 90000101;

        /// <summary>
        /// Next ID Numbers
        /// </summary>
        [AB_FrameworkModuleInfo("Next ID Numbers", "FWNO")]
        public readonly static int NextIDNumbers = 90000102;

        /// <summary>
        /// Remarks
        /// </summary>
        [AB_FrameworkModuleInfo("Remarks", "FWRK")]
        public readonly static int Remarks = 90000103;

        /// <summary>
        /// Remark Templates
        /// </summary>
        [AB_FrameworkModuleInfo("Remark Templates", UNKNOWN_MODULE_TABLE)]
        public readonly static int RemarkTemplates = 90000105;

        /// <summary>
        /// Remark Type
        /// </summary>
        [AB_FrameworkModuleInfo("Remark Type", "FWRT")]
        public readonly static int RemarkType = 90000106;

        /// <summary>
        /// Type Reference
        /// </summary>
        [AB_FrameworkModuleInfo("Type Reference", "FWTR")]
        public readonly static int TypeReference = 90000107;

        /// <summary>
        /// Components
        /// </summary>
        [AB_FrameworkModuleInfo("Components", "FWCP")]
        public readonly static int Components = 90000204;

        /// <summary>
        /// Objects
        /// </summary>
        [AB_FrameworkModuleInfo("Objects", "FWOJ")]
        public readonly static int Objects = 90000205;

        /// <summary>
        /// Property Code Values
        /// </summary>
        [AB_FrameworkModuleInfo("Property Code Values", "FWPV")]
        public readonly static int PropertyCodeValues = 90000206;

        /// <summary>
        /// Property Types
        /// </summary>
        [AB_FrameworkModuleInfo("Property Types", "FWPT")]
        public readonly static int PropertyTypes = 90000207;

        /// <summary>
        /// Property Code Table
        /// </summary>
        [AB_FrameworkModuleInfo("Property Code Table", "FWPB")]
        public readonly static int PropertyCodeTable = 90000208;

        /// <summary>
        /// Option Tab
        /// </summary>
        [AB_FrameworkModuleInfo("Option Tab", UNKNOWN_MODULE_TABLE)]
        public readonly static int OptionTab = 90000255;

        /// <summary>
        /// Option
        /// </summary>
        [AB_FrameworkModuleInfo("Option", "FWOP")]
        public readonly static int Option = 90000256;

        /// <summary>
        /// Option Values
        /// </summary>
        [AB_FrameworkModuleInfo("Option Values", UNKNOWN_MODULE_TABLE)]
        public readonly static int OptionValues = 90000257;

        /// <summary>
        /// Option User Value
        /// </summary>
        [AB_FrameworkModuleInfo("Option User Value", "FWOU")]
        public readonly static int OptionUserValue = 90000258;

        /// <summary>
        /// Class
        /// </summary>
        [AB_FrameworkModuleInfo("Class", "FWCL")]
        public readonly static int Class = 90000262;

        /// <summary>
        /// Option Reference
        /// </summary>
        [AB_FrameworkModuleInfo("Option Reference", UNKNOWN_MODULE_TABLE)]
        public readonly static int OptionReference = 90000268;

        /// <summary>
        /// Option Group
        /// </summary>
        [AB_FrameworkModuleInfo("Option Group", "FWOG")]
        public readonly static int OptionGroup = 90000273;

        /// <summary>
        /// Spooled File List
        /// </summary>
        [AB_FrameworkModuleInfo("Spooled File List", "FWSH")]
        public readonly static int SpooledFileList = 90000314;

        /// <summary>
        /// Spooled File Detail
        /// </summary>
        [AB_FrameworkModuleInfo("Spooled File Detail", "FWSD")]
        public readonly static int SpooledFileDetail = 90000315;

        /// <summary>
        /// Attachments
        /// </summary>
        [AB_FrameworkModuleInfo("Attachments", "FWAT")]
        public readonly static int Attachments = 90000316;

        /// <summary>
        /// Group Option
        /// </summary>
        [AB_FrameworkModuleInfo("Group Option", "FWGR")]
        public readonly static int GroupOption = 90000317;

        /// <summary>
        /// Group Option Tab
        /// </summary>
        [AB_FrameworkModuleInfo("Group Option Tab", UNKNOWN_MODULE_TABLE)]
        public readonly static int GroupOptionTab = 90000318;

        /// <summary>
        /// Predefined Table
        /// </summary>
        [AB_FrameworkModuleInfo("Predefined Table", UNKNOWN_MODULE_TABLE)]
        public readonly static int PredefinedTable = 90000319;

        /// <summary>
        /// No Module Selected
        /// </summary>
        [AB_FrameworkModuleInfo("No Module Selected", UNKNOWN_MODULE_TABLE)]
        public readonly static int NoModuleSelected = 90000320;

        /// <summary>
        /// Event Log
        /// </summary>
        [AB_FrameworkModuleInfo("Event Log", "FWJE")]
        public readonly static int EventLog = 90000321;

        /// <summary>
        /// Query Condition
        /// </summary>
        [AB_FrameworkModuleInfo("Query Condition", "FWQC")]
        public readonly static int QueryCondition = 90000323;

        /// <summary>
        /// Query View Field
        /// </summary>
        [AB_FrameworkModuleInfo("Query View Field", "FWQF")]
        public readonly static int QueryViewField = 90000324;

        /// <summary>
        /// Query Group
        /// </summary>
        [AB_FrameworkModuleInfo("Query Group", "FWQG")]
        public readonly static int QueryGroup = 90000325;

        /// <summary>
        /// Query
        /// </summary>
        [AB_FrameworkModuleInfo("Query", "FWQY")]
        public readonly static int Query = 90000326;

        /// <summary>
        /// Query Results
        /// </summary>
        [AB_FrameworkModuleInfo("Query Results", UNKNOWN_MODULE_TABLE)]
        public readonly static int QueryResults = 90000327;

        /// <summary>
        /// Assembly Extension
        /// </summary>
        [AB_FrameworkModuleInfo("Assembly Extension", "FWAS")]
        public readonly static int AssemblyExtension = 90000328;

        /// <summary>
        /// No Module Selected (No Query)
        /// </summary>
        [AB_FrameworkModuleInfo("No Module Selected (No Query)", UNKNOWN_MODULE_TABLE)]
        public readonly static int NoModuleSelectedNoQuery = 90000334;

        /// <summary>
        /// Jobs
        /// </summary>
        [AB_FrameworkModuleInfo("Jobs", "FWJM")]
        public readonly static int Jobs = 90000335;

        /// <summary>
        /// Monitors
        /// </summary>
        [AB_FrameworkModuleInfo("Monitors", "FWJC")]
        public readonly static int Monitors = 90000336;

        /// <summary>
        /// Security Question
        /// </summary>
        [AB_FrameworkModuleInfo("Security Question", "FWSQ")]
        public readonly static int SecurityQuestion = 90000338;

        /// <summary>
        /// User Security Question
        /// </summary>
        [AB_FrameworkModuleInfo("User Security Question", "FWUQ")]
        public readonly static int UserSecurityQuestion = 90000339;

        /// <summary>
        /// Events
        /// </summary>
        [AB_FrameworkModuleInfo("Events", UNKNOWN_MODULE_TABLE)]
        public readonly static int Events = 90000340;

        /// <summary>
        /// News
        /// </summary>
        [AB_FrameworkModuleInfo("News", UNKNOWN_MODULE_TABLE)]
        public readonly static int News = 90000341;

        /// <summary>
        /// Newsletter
        /// </summary>
        [AB_FrameworkModuleInfo("Newsletter", UNKNOWN_MODULE_TABLE)]
        public readonly static int Newsletter = 90000342;

        /// <summary>
        /// Applicant
        /// </summary>
        [AB_FrameworkModuleInfo("Applicant", "JA_Applicant")]
        public readonly static int Applicant = 90000343;

        /// <summary>
        /// Applicant Education
        /// </summary>
        [AB_FrameworkModuleInfo("Applicant Education", "JA_ApplicantEducation")]
        public readonly static int ApplicantEducation = 90000344;

        /// <summary>
        /// Applicant Experience
        /// </summary>
        [AB_FrameworkModuleInfo("Applicant Experience", "JA_ApplicantExperience")]
        public readonly static int ApplicantExperience = 90000345;

        /// <summary>
        /// Applicant Reference
        /// </summary>
        [AB_FrameworkModuleInfo("Applicant Reference", "JA_ApplicantReference")]
        public readonly static int ApplicantReference = 90000346;

        /// <summary>
        /// Job Application
        /// </summary>
        [AB_FrameworkModuleInfo("Job Application", "JA_Application")]
        public readonly static int JobApplication = 90000347;

        /// <summary>
        /// EEO Log
        /// </summary>
        [AB_FrameworkModuleInfo("EEO Log", "JA_EEOLog")]
        public readonly static int EEOLog = 90000348;

        /// <summary>
        /// Job
        /// </summary>
        [AB_FrameworkModuleInfo("Job", "JA_Job")]
        public readonly static int Job = 90000349;

        /// <summary>
        /// Job Category
        /// </summary>
        [AB_FrameworkModuleInfo("Job Category", "JA_JobCategory")]
        public readonly static int JobCategory = 90000350;

        /// <summary>
        /// Job Post
        /// </summary>
        [AB_FrameworkModuleInfo("Job Post", "JA_JobPost")]
        public readonly static int JobPost = 90000351;

        /// <summary>
        /// Job Post Location
        /// </summary>
        [AB_FrameworkModuleInfo("Job Post Location", "JA_JobPostLocation")]
        public readonly static int JobPostLocation = 90000352;

        /// <summary>
        /// Workflow
        /// </summary>
        [AB_FrameworkModuleInfo("Workflow", "WF_Workflow")]
        public readonly static int Workflow = 90000353;

        /// <summary>
        /// Workflow Instance
        /// </summary>
        [AB_FrameworkModuleInfo("Workflow Instance", "WF_WorkflowInstance")]
        public readonly static int WorkflowInstance = 90000354;

        /// <summary>
        /// Custom Fields
        /// </summary>
        [AB_FrameworkModuleInfo("Custom Fields", "CF_CustomFields")]
        public readonly static int CustomFields = 90000355;

        /// <summary>
        /// Custom Field Values
        /// </summary>
        [AB_FrameworkModuleInfo("Custom Field Values", "CF_CustomFieldValues")]
        public readonly static int CustomFieldValues = 90000356;

        /// <summary>
        /// Accelerator Website Pages default
        /// </summary>
        [AB_FrameworkModuleInfo("Accelerator Website Pages default", UNKNOWN_MODULE_TABLE)]
        public readonly static int AcceleratorWebsitePagesDefault = 90000357;

        /// <summary>
        /// Accelerator Media Library default
        /// </summary>
        [AB_FrameworkModuleInfo("Accelerator Media Library default", UNKNOWN_MODULE_TABLE)]
        public readonly static int AcceleratorMediaLibraryDefault = 90000359;

        /// <summary>
        /// Workflow Instance Statuses
        /// </summary>
        [AB_FrameworkModuleInfo("Workflow Instance Statuses", UNKNOWN_MODULE_TABLE)]
        public readonly static int WorkflowInstanceStatuses = 90000360;

        /// <summary>
        /// Workflow Areas
        /// </summary>
        [AB_FrameworkModuleInfo("Workflow Areas", UNKNOWN_MODULE_TABLE)]
        public readonly static int WorkflowAreas = 90000361;

        /// <summary>
        /// Accelerator Listing default
        /// </summary>
        [AB_FrameworkModuleInfo("Accelerator Listing default", UNKNOWN_MODULE_TABLE)]
        public readonly static int AcceleratorListingDefault = 90000362;

        /// <summary>
        /// Accelerator Users Explorer default
        /// </summary>
        [AB_FrameworkModuleInfo("Accelerator Users Explorer default", UNKNOWN_MODULE_TABLE)]
        public readonly static int AcceleratorUsersExplorerDefault = 90000363;

        /// <summary>
        /// Command Groups
        /// </summary>
        [AB_FrameworkModuleInfo("Command Groups", UNKNOWN_MODULE_TABLE)]
        public readonly static int CommandGroups = 90000365;

        /// <summary>
        /// Command Group Commands
        /// </summary>
        [AB_FrameworkModuleInfo("Command Group Commands", UNKNOWN_MODULE_TABLE)]
        public readonly static int CommandGroupCommands = 90000366;

        /// <summary>
        /// Security Excluded Systems
        /// </summary>
        [AB_FrameworkModuleInfo("Security Excluded Systems", UNKNOWN_MODULE_TABLE)]
        public readonly static int SecurityExcludedSystems = 90000367;

        /// <summary>
        /// Messages
        /// </summary>
        [AB_FrameworkModuleInfo("Messages", "MSG_Messages")]
        public readonly static int Messages = 90000368;

        /// <summary>
        /// Message Recipients
        /// </summary>
        [AB_FrameworkModuleInfo("Message Recipients", "MSG_MessageRecipients")]
        public readonly static int MessageRecipients = 90000369;

        #endregion Numbered

        #endregion Properties

        #region Attributes

        /// <summary>
        /// An attribute that provides the display name and the table name that correlates
        /// to the underlying database table.
        /// </summary>
        public class AB_FrameworkModuleInfoAttribute : Attribute
        {
            /// <summary>
            /// Gets the name of the module. This can be an existing module name if creating 
            /// a new module in the database.  Example of existing module name is "Attachments".
            /// </summary>
            public string DisplayName { get; set; }

            /// <summary>
            /// Gets the database table name where the module information exists.
            /// </summary>
            public string DBName { get; set; }

            /// <summary>
            /// This constructor assigns the display name and the database name.
            /// </summary>
            /// <param name="displayName">The display name of the module.</param>
            /// <param name="dbName">The database table name.</param>
            public AB_FrameworkModuleInfoAttribute(string displayName, string dbName)
            {
                this.DisplayName = displayName;
                this.DBName = dbName;
            }
        }

        #endregion Attributes

        #region Constants

        private const string UNKNOWN_MODULE_TABLE = "????";

        #endregion Constants

        #region AB_FrameworkModules

        /// <summary>
        /// Converts the Accelerator framework module number to its display name. e.g. 90000320 => "No Module Selected"
        /// </summary>
        /// <param name="moduleNumber">The module number as defined in the Accelerator framework.</param>
        /// <returns>The standardized name of the module.</returns>
        public static String ToFrameworkModuleName(int moduleNumber)
        {
            FieldInfo foundModule = _FindMatchingModule(moduleNumber);
            if (foundModule == null)
                return null;
            else
            {
                AB_FrameworkModuleInfoAttribute InfoAttr = foundModule.GetCustomAttribute<AB_FrameworkModuleInfoAttribute>();
                if (InfoAttr == null)
                    return null;
                else
                    return InfoAttr.DisplayName;
            }
        }

        /// <summary>
        /// Converts the Accelerator framework module number to its database table name. e.g. 90000316 => "FWAT"
        /// </summary>
        /// <param name="moduleNumber">The module number as defined in the Accelerator framework.</param>
        /// <returns>The database name that correlates to the module, or null if the module has no known table.</returns>
        public static String ToFrameworkModuleDBName(int moduleNumber)
        {
            FieldInfo foundModule = _FindMatchingModule(moduleNumber);
            if (foundModule == null)
                return null;
            else
            {
                AB_FrameworkModuleInfoAttribute InfoAttr = foundModule.GetCustomAttribute<AB_FrameworkModuleInfoAttribute>();
                if (InfoAttr == null)
                    return null;
                else
                {
                    string DBName = InfoAttr.DBName;
                    if (string.Equals(DBName, UNKNOWN_MODULE_TABLE))
                        return null;
                    else
                        return DBName;
                }
            }
        }

        /// <summary>
        /// Converts the Accelerator framework module name to the module number. e.g. "No Module Selected" => 90000320
        /// </summary>
        /// <param name="frameworkModuleName">One of the Accelerator framework module names</param>
        /// <returns>The value of AB_FrameworkModule, or -1 if the framework module name does not exist.</returns>
        /// <remarks>This method exists primarily to facilitate the support of legacy modules that were defined as an enum with display names.</remarks>
        public static int FromFrameworkModuleName(string frameworkModuleName)
        {
            FieldInfo foundModule = _FindMatchingModule(infoAttr => string.Equals(infoAttr.DisplayName, frameworkModuleName));
            if (foundModule == null)
                return -1;
            else
            {
                object foundModuleStaticValue = foundModule.GetValue(null);
                if (!(foundModuleStaticValue is int))
                    return -1;
                else
                    return (int)foundModuleStaticValue;
            }
        }

        /// <summary>
        /// Converts the Accelerator framework module database name to the module number. e.g. "FWAT" => 90000316
        /// </summary>
        /// <param name="frameworkModuleDBName">One of the Accelerator framework module database names</param>
        /// <returns>The value of AB_FrameworkModule, or -1 if the framework module database name does not exist.</returns>
        /// <remarks>This method exists primarily to facilitate the support of legacy modules that were defined as an enum with database names.</remarks>
        public static int FromFrameworkModuleDBName(string frameworkModuleDBName)
        {
            if (string.Equals(frameworkModuleDBName, UNKNOWN_MODULE_TABLE))
                return -1;
            else
            {
                FieldInfo foundModule = _FindMatchingModule(infoAttr => string.Equals(infoAttr.DBName, frameworkModuleDBName));
                if (foundModule == null)
                    return -1;
                else
                {
                    object foundModuleStaticValue = foundModule.GetValue(null);
                    if (!(foundModuleStaticValue is int))
                        return -1;
                    else
                        return (int)foundModuleStaticValue;
                }
            }
        }

        /// <summary>
        /// General Method to find the FieldInfo of the matching module based on the number.
        /// </summary>
        /// <param name="moduleNumber">The number of the module.</param>
        /// <returns>The FieldInfo for the module, or null if the module cannot be found.</returns>
        private static FieldInfo _FindMatchingModule(int moduleNumber)
        {
            FieldInfo[] FrameworkModuleFields = typeof(AB_FrameworkModules).GetFields(BindingFlags.Public | BindingFlags.Static);

            foreach (FieldInfo fi in FrameworkModuleFields)
            {
                object fiStaticValue = fi.GetValue(null);
                if (object.Equals(fiStaticValue, moduleNumber))
                    return fi;
            }
            return null;
        }

        /// <summary>
        /// General method to find the FieldInfo of the matching module based on attribute validation.
        /// </summary>
        /// <param name="attributeValidation">The method that validates if we are searching for the correct module based on attribute.</param>
        /// <returns>The FieldInfo for the module, or null if the module cannot be found.</returns>
        private static FieldInfo _FindMatchingModule(Func<AB_FrameworkModuleInfoAttribute, bool> attributeValidation)
        {
            FieldInfo[] FrameworkModuleFields = typeof(AB_FrameworkModules).GetFields(BindingFlags.Public | BindingFlags.Static);

            foreach (FieldInfo fi in FrameworkModuleFields)
            {
                AB_FrameworkModuleInfoAttribute InfoAttr = fi.GetCustomAttribute<AB_FrameworkModuleInfoAttribute>();
                if (InfoAttr == null)
                {
                    continue;
                }
                if (attributeValidation(InfoAttr))
                    return fi;
            }
            return null;
        }

        #endregion AB_FrameworkModules

    }
}
