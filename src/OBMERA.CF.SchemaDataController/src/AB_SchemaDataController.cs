/*
 * Holds process-wide connection settings as static state that every caller shares, with no
 * locking. DataSource, Database, UserID, Password and ServerType each pair an assigned field with
 * a default field. Their getters pick between the two according to one private flag. The remaining
 * properties store values as given.
 */
using OBMERA.Core.NORSAVAN.Base;


namespace OBMERA.CF.SchemaDataController
{
    public static class AB_SchemaDataController
    {
        /// <summary>
        /// When true, the paired getters return the default fields instead of the assigned ones. It
        /// starts false and no member here changes it, so getters return what was last set.
        /// </summary>
        private static bool useDefaults = false;
        private static string dataSource;
        private static string defaultDataSource = "";
        private static string database;
        private static string defaultDatabase = "";
        public const string InformationSchemaCollection = "QSYS2";
        private static string userID;
        private static string defaultUserID = "";
        private static string password;
        private static string defaultPassword = "";
        private static string defaultCollection = "";
        private static AB_ServerTypes serverType;
        /// <summary>
        /// default(AB_ServerTypes) is the enum's zero value.
        /// </summary>
        private static AB_ServerTypes defaultServerType = default(AB_ServerTypes);

        public static string DataSource
        {
            get
            {
                if (useDefaults)
                {
                    return defaultDataSource;
                }
                return dataSource;
            }

            // Setters always write the assigned field, even while defaults are in use, so the new
            // value is seen only when the flag is false.
            set
            {
                dataSource = value;
            }
        }

        public static string CompanyDefaultConfigPath
        {
            get;
            set;
        }

        public static string Database
        {
            get
            {
                if (useDefaults)
                {
                    return defaultDatabase;
                }
                return database;
            }

            set
            {
                database = value;
            }
        }

        public static string UserID
        {
            get
            {
                if (useDefaults)
                {
                    return defaultUserID;
                }
                return userID;
            }

            set
            {
                userID = value;
            }
        }

        public static string Password
        {
            get
            {
                if (useDefaults)
                {
                    return defaultPassword;
                }
                return password;
            }

            set
            {
                password = value;
            }
        }

        /// <summary>
        /// Collection is a plain auto-property: it ignores the flag and never reads
        /// defaultCollection.
        /// </summary>
        public static string Collection { get; set; }

        public static AB_ServerTypes ServerType
        {
            get
            {
                if (useDefaults)
                {
                    return defaultServerType;
                }
                return serverType;
            }

            set
            {
                serverType = value;
            }
        }

        /// <summary>
        /// Like FrameworkAddress below, this holds whatever was set and is null until then.
        /// </summary>
        public static string SQLCollectionForModules { get; set;}

        public static string FrameworkAddress { get; set;}
    }
}
