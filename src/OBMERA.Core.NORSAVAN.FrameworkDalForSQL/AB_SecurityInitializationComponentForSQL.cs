/*
 * Checks whether a user may sign in to a system and loads that system's cached-data time stamps,
 * using SQL data access objects that are created on first use. The check first fetches the system
 * by number and stops early if it is missing or locked out. It then runs the user check and, on
 * success, fills in the system's multilingual name and description. Last, it reads the eight
 * STARTUP init-setting rows, creating any that are missing, and copies each row's last-change date
 * and time onto the system entity.
 */
using System;
using System.Linq;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
    /// <summary>
    /// The security initialization component for Framework running on SQL
    /// </summary>
    public partial class AB_SecurityInitializationComponentForSQL : OBMERA.Core.NORSAVAN.Base.Initialization.AB_SecurityInitializationComponentBase
    {
        // SQL DAL DECLARATION
        private global::NORSAVAN.SystemMDataAccessLayer.SystemMDALForSQL systemDal;
        /// <summary>
        /// This field and the other DAL fields stay null until the matching ap_ property is first
        /// read, which creates the DAL and keeps it for the life of this component.
        /// </summary>
        private global::NORSAVAN.FrameworkAuthDataAccessLayer.FrameworkAuthDALForSQL _FrameworkAuthDAL;
        private global::NORSAVAN.UsersDataAccessLayer.UsersDALForSQL _UserDal;
        private global::NORSAVAN.InitSettingDataAccessLayer.InitSettingDALForSQL _InitSettingDal;
        private global::NORSAVAN.UserGroupsDataAccessLayer.UserGroupsDALForSQL _UserGroupsDALForSQL;
        private global::NORSAVAN.GroupUsersDataAccessLayer.GroupUsersDALForSQL _GroupUsersDALForSQL;
        private global::NORSAVAN.ApplicationMDataAccessLayer.ApplicationMDALForSQL _ApplicationsDal;
        private global::NORSAVAN.ModuleMDataAccessLayer.ModuleMDALForSQL _ModuleDal;
        private global::NORSAVAN.CommandBarDataAccessLayer.CommandBarDALForSQL _CommandBarDal;
        private global::NORSAVAN.CommandBarElementsDataAccessLayer.CommandBarElementsDALForSQL _CommandBarElementsDal;
        private global::NORSAVAN.CommandDataAccessLayer.CommandDALForSQL _CommandDal;
        private global::NORSAVAN.ModuleExplorerDataAccessLayer.ModuleExplorerDALForSQL _ModuleExplorerDal;
        private global::NORSAVAN.ViewReferencesDataAccessLayer.ViewReferencesDALForSQL _ViewReferenceDal;
        private global::NORSAVAN.SBInterfaceDataAccessLayer.SBInterfaceDALForSQL _SBInterfaceDal;
        private global::NORSAVAN.ViewColumnsDataAccessLayer.ViewColumnsDALForSQL _ViewColumnsDal;
        private global::NORSAVAN.ViewsDataAccessLayer.ViewsDALForSQL _ViewsDal;
        private global::NORSAVAN.MExtDataAccessLayer.MExtDALForSQL _MultilingualExtDal;
        private global::NORSAVAN.AssemblyExtensionDataAccessLayer.AssemblyExtensionDALForSQL _AssemblyExtensionDal;		
        private bool _AllAccess;

        /// <summary>
        /// Hides the base static accessor with new. Whatever the base accessor returns is passed on
        /// as is; only when it returns null is a fresh SQL component built, and that instance is
        /// not stored here, so each such call builds another one.
        /// </summary>
        public static new OBMERA.Core.NORSAVAN.Base.Initialization.AB_SecurityInitializationComponentBase am_GetSecurityInitializationComponent()
        {
            var b = OBMERA.Core.NORSAVAN.Base.Initialization.AB_SecurityInitializationComponentBase.am_GetSecurityInitializationComponent();
            if (b == null) b = new OBMERA.Core.NORSAVAN.FrameworkDalForSQL.AB_SecurityInitializationComponentForSQL();
            return b;
        }

        #region Dal Initializations
        /// <summary>
        /// Each DAL property below is created lazily and returned as the shared base type. Because
        /// the properties are virtual, a subclass can return a different DAL without ever filling
        /// the private field. This one serves the system fetch in am_CheckSystemSecurity.
        /// </summary>
        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_SystemDal
        {
            get
            {
                if (systemDal == null) systemDal = new global::NORSAVAN.SystemMDataAccessLayer.SystemMDALForSQL();
                return systemDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_FrameworkAuthDAL
        {
            get
            {
                if (_FrameworkAuthDAL == null) _FrameworkAuthDAL = new global::NORSAVAN.FrameworkAuthDataAccessLayer.FrameworkAuthDALForSQL();
                return _FrameworkAuthDAL;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_UserDal
        {
            get
            {
                if (_UserDal == null) _UserDal = new global::NORSAVAN.UsersDataAccessLayer.UsersDALForSQL();
                return _UserDal;
            }
        }

        /// <summary>
        /// Used by am_SelectInitSettings and am_CreateNewInitRecords for select, insert and the
        /// database clock, so all three share one DAL instance once it exists.
        /// </summary>
        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_InitSettingDal
        {
            get
            {
                if (_InitSettingDal == null) _InitSettingDal = new global::NORSAVAN.InitSettingDataAccessLayer.InitSettingDALForSQL();
                return _InitSettingDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_UserGroupsDAL
        {
            get
            {
                if (_UserGroupsDALForSQL == null) _UserGroupsDALForSQL = new global::NORSAVAN.UserGroupsDataAccessLayer.UserGroupsDALForSQL();
                return _UserGroupsDALForSQL;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_GroupUsersDAL
        {
            get
            {
                if (_GroupUsersDALForSQL == null) _GroupUsersDALForSQL = new global::NORSAVAN.GroupUsersDataAccessLayer.GroupUsersDALForSQL();
                return _GroupUsersDALForSQL;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_ApplicationsDal
        {
            get
            {
                if (_ApplicationsDal == null) _ApplicationsDal = new global::NORSAVAN.ApplicationMDataAccessLayer.ApplicationMDALForSQL();
                return _ApplicationsDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_ModuleDal
        {
            get
            {
                if (_ModuleDal == null) _ModuleDal = new global::NORSAVAN.ModuleMDataAccessLayer.ModuleMDALForSQL();
                return _ModuleDal;
            }
        }
        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_CommandBarDal
        {
            get
            {
                if (_CommandBarDal == null) _CommandBarDal = new global::NORSAVAN.CommandBarDataAccessLayer.CommandBarDALForSQL();
                return _CommandBarDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_CommandBarElementsDal
        {
            get
            {
                if (_CommandBarElementsDal == null) _CommandBarElementsDal = new global::NORSAVAN.CommandBarElementsDataAccessLayer.CommandBarElementsDALForSQL();
                return _CommandBarElementsDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_CommandDal
        {
            get
            {
                if (_CommandDal == null) _CommandDal = new global::NORSAVAN.CommandDataAccessLayer.CommandDALForSQL();
                return _CommandDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_ModuleExplorerDal
        {
            get
            {
                if (_ModuleExplorerDal == null) _ModuleExplorerDal = new global::NORSAVAN.ModuleExplorerDataAccessLayer.ModuleExplorerDALForSQL();
                return _ModuleExplorerDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_ViewReferencesDal
        {
            get
            {
                if (_ViewReferenceDal == null) _ViewReferenceDal = new global::NORSAVAN.ViewReferencesDataAccessLayer.ViewReferencesDALForSQL();
                return _ViewReferenceDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_SBInterfaceDal
        {
            get
            {
                if (_SBInterfaceDal == null) _SBInterfaceDal = new global::NORSAVAN.SBInterfaceDataAccessLayer.SBInterfaceDALForSQL();
                return _SBInterfaceDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_ViewColumnsDal
        {
            get
            {
                if (_ViewColumnsDal == null) _ViewColumnsDal = new global::NORSAVAN.ViewColumnsDataAccessLayer.ViewColumnsDALForSQL();
                return _ViewColumnsDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_ViewsDal
        {
            get
            {
                if (_ViewsDal == null) _ViewsDal = new global::NORSAVAN.ViewsDataAccessLayer.ViewsDALForSQL();
                return _ViewsDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_MultilingualExtDal
        {
            get
            {
                if (_MultilingualExtDal == null) _MultilingualExtDal = new global::NORSAVAN.MExtDataAccessLayer.MExtDALForSQL();
                return _MultilingualExtDal;
            }
        }

        protected virtual OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBase ap_AssemblyExtensionDal
        {
            get
            {
                if (_AssemblyExtensionDal == null) _AssemblyExtensionDal = new global::NORSAVAN.AssemblyExtensionDataAccessLayer.AssemblyExtensionDALForSQL();
                return _AssemblyExtensionDal;
            }
        }

        #endregion Dal Initializations        

        /// <summary>
        /// This method is used to check if the user has appropriate security to authenticate the user, to use a certain module within
        /// the system and to connect to the system in the first place
        /// </summary>
        /// <param name="InputArgs">
        /// The input args that contain the user ID, the system number, the password and the user culture.
        /// </param>
        /// <returns>
        /// The return args with the security result, the enrolled user groups, the user ID, the system entity
        /// and any messages explaining a failure.
        /// </returns>
        public override OBMERA.Core.NORSAVAN.Base.Initialization.AB_CheckSystemSecurityReturnArgs am_CheckSystemSecurity(OBMERA.Core.NORSAVAN.Base.Initialization.AB_CheckSystemSecurityInputArgs InputArgs)
        {
            // Starts with a fresh return args object; each early exit below fills only the fields
            // it needs, so a failed system lookup returns with no user ID, groups or system entity
            // set.
            OBMERA.Core.NORSAVAN.Base.Initialization.AB_CheckSystemSecurityReturnArgs oReturnArgs = new OBMERA.Core.NORSAVAN.Base.Initialization.AB_CheckSystemSecurityReturnArgs();

            //verify the system number exists
            OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity oSystemEntity = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity();
            // Only the system number is set, so a query built with AllFilters filters on that
            // value and whatever else the new entity carries by default.
            oSystemEntity.SystemNumber = InputArgs.ap_SystemNumber;
            OBMERA.Core.NORSAVAN.Base.AB_Query oQuery = oSystemEntity.am_BuildDefaultQuery(OBMERA.Core.NORSAVAN.Base.AB_BuildQueryOptions.AllFilters);
            OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs vOracleSystemFetchArgs = new OBMERA.Core.NORSAVAN.Base.AB_FetchInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity>(oSystemEntity, false, 0, 0) { ap_Query = oQuery };

            // The as cast needs the DAL to return this exact generic type; any other type leaves
            // oSystemRetArgs null, and the return-code check on the next line would then throw.
            OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity> oSystemRetArgs = ap_SystemDal.am_Fetch(vOracleSystemFetchArgs) as OBMERA.Core.NORSAVAN.Base.AB_FetchReturnArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity>;
            // Any return code other than OK, including a failed lookup, counts as system not
            // found. The resource message comes first, followed by whatever messages the DAL
            // reported.
            if (oSystemRetArgs.ap_ReturnCode != OBMERA.Core.NORSAVAN.Base.AB_ReturnCodes.OK.ToString())
            {
                oReturnArgs.ap_SecurityPassed = false;
                oReturnArgs.ap_Messages = new System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message>() { new OBMERA.Core.NORSAVAN.DataController.AB_Message(global::NORSAVAN.AcceleratorShared.Properties.MessageResource.SystemNotFound) };
                if (oSystemRetArgs.ap_Messages != null)
                    oReturnArgs.ap_Messages.AddRange(oSystemRetArgs.ap_Messages);
                // The log text joins the DAL message texts with semicolons and is empty when the
                // DAL gave none.
                _Logger.am_WriteLog(GetType().FullName, OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Error, "am_CheckSystemSecurity - after Dal fetch", string.Join(";  ", (oSystemRetArgs.ap_Messages ?? new System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message>()).Select(m => m.Text)));
                return oReturnArgs;
            }

            // The warning minutes are negated so the lockout starts that many minutes before
            // LockoutTime. For example, a lockout at 22:00 with 30 warning minutes blocks sign-in
            // from 21:30 on; with no warning value it blocks from 22:00. A lockout time already in
            // the past keeps blocking for as long as it stays set, and the comparison uses the
            // local clock.
            if ((oSystemRetArgs.ap_FetchedEntity.LockoutTime.HasValue) && (oSystemRetArgs.ap_FetchedEntity.LockoutTime.Value.Add(new TimeSpan(0, oSystemRetArgs.ap_FetchedEntity.LockoutWarningMinutes.HasValue ? oSystemRetArgs.ap_FetchedEntity.LockoutWarningMinutes.Value * -1 : 0, 0)) <= DateTime.Now))
            {

                oReturnArgs.ap_SecurityPassed = false;
                // An empty or null lockout message falls back to the fixed maintenance text.
                string message = (string.IsNullOrEmpty(oSystemRetArgs.ap_FetchedEntity.LockoutMessage) ? "System is down for Maintenance." : oSystemRetArgs.ap_FetchedEntity.LockoutMessage);
                oReturnArgs.ap_Messages = new System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message>() { new OBMERA.Core.NORSAVAN.DataController.AB_Message(message) };
                return oReturnArgs;
            }


            System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message> vMessages;
            System.Collections.Generic.List<int> userGroups;
            int userId;
            // The user check yields the pass flag and fills the messages, group list and user ID.
            // The groups and ID are copied onto the return args even when the check fails.
            oReturnArgs.ap_SecurityPassed = am_CheckUserForSystem(InputArgs, out vMessages, out userGroups, out userId);
            oReturnArgs.ap_EnrolledUserGroups = userGroups;
            oReturnArgs.UserIDID = userId;

            if (!oReturnArgs.ap_SecurityPassed)
            {
                // The return args get the check's messages as they came back. The empty-list
                // replacement on the next line only feeds the log line below.
                oReturnArgs.ap_Messages = vMessages;
                if (vMessages == null) vMessages = new System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
                //this is where the user fails (user does not exist etc...)
                _Logger.am_WriteLog(this.GetType().FullName, OBMERA.Core.NORSAVAN.Base.AB_LogLevel.Warn, "am_CheckSystemSecurity", string.Format("Failed Login Attempt for user {0} Messages: {1}", InputArgs.ap_UserID, string.Join(";   ", vMessages.Select(m => m.Text))));
                return oReturnArgs;
            }

            // Reached only after the user check passed, so the following block always runs.
            oReturnArgs.ap_SecurityPassed = true;


            //get the system args
            if (oReturnArgs.ap_SecurityPassed)
            {
                //get the multilingual names from the Multilingual ext table
                am_SetMultilingualNameAndDesc(
                    oSystemRetArgs.ap_FetchedEntity.ap_EntityInfo.ap_AllProperties[OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity.SystemDescriptionProperty.ap_PropertyName],
                    oSystemRetArgs.ap_FetchedEntity.ap_EntityInfo.ap_AllProperties[OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity.SystemNameProperty.ap_PropertyName],
                    oSystemRetArgs.ap_FetchedEntity,
                    "SYSTEM",
                    oSystemRetArgs.ap_FetchedEntity.SystemNumber.ToString(),
                    InputArgs.ap_Culture);
                // Runs after the multilingual names are set, and the entity is attached to the
                // return args only after its cached time stamps are filled in.
                am_GetInitSettingsForSystem(oSystemRetArgs.ap_FetchedEntity);
                oReturnArgs.ap_SystemEntity = oSystemRetArgs.ap_FetchedEntity;
            }
            //done!
            return oReturnArgs;
        }
        #region InitSetting

        /// <summary>
        /// This method reads the startup init settings of a system from the database and sets the cached time stamps
        /// of the system entity from them, creating the default settings when they are missing.
        /// </summary>
        /// <param name="SystemEntity">The system whose settings are read.</param>
        protected virtual void am_GetInitSettingsForSystem(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity SystemEntity)
        {
            // Exactly eight rows are expected, one per name handled in the switch below. Any other
            // count sends control to am_CreateNewInitRecords, which adds only the names not
            // already present.
            OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<global::NORSAVAN.InitSettingDataEntity.InitSettingEntity>vReturnArgs = am_SelectInitSettings(SystemEntity);
            if (vReturnArgs.ap_RecordCount != 8)
            {
                am_CreateNewInitRecords(SystemEntity);
                vReturnArgs = am_SelectInitSettings(SystemEntity);
                // The re-select checks the result of the inserts, since am_CreateNewInitRecords
                // never looks at them. If the code is not OK or there are still not eight rows,
                // for example because a name is stored twice, the whole security check fails with
                // this exception.
                if (vReturnArgs.ap_ReturnCode != "OK" || vReturnArgs.ap_RecordCount != 8) // indicates we were unable to create the records
                    throw new System.InvalidOperationException("Could not create Initialization Settings entries for new system.  Return Code=" + vReturnArgs.ap_ReturnCode + " Record Count=" + vReturnArgs.ap_RecordCount);
            }
            // Each known name sets one time stamp. A row with any other name is ignored, and a
            // name that repeats overwrites the earlier value.
            foreach (var oInitSetting in vReturnArgs.ap_RecordSet)
            {
                switch (oInitSetting.Name)
                {
                    case "FWBR": //COMMNAND BARS
                        // The conversion throws if LastChangeDate is null or has fewer than eight
                        // digits, so a bad row stops the whole check.
                        SystemEntity.CommandBarsCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWRW": //SEARCH VIEWS
                        SystemEntity.ViewsCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWSB": //SUB MODULES
                        SystemEntity.SbInterfaceCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWFA": //USER SECURITY
                        SystemEntity.SecurityCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWRA": //RECORD SECURITY
                        SystemEntity.RecordSecurityCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWSA": //APPLICATIONS
                        SystemEntity.ApplicationsCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWSM": //MODULES
                        SystemEntity.ModulesCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                    case "FWSV": //VIEW COLUMNS
                        SystemEntity.ViewColumnsCachedTimeStamp = _CreateDateFromIntTimeAndDate(oInitSetting.LastChangeDate, oInitSetting.LastChangeTime);
                        break;
                }
            }
        }
        /// <summary>
        /// This method is used to select the startup Init Settings of a system.
        /// </summary>
        /// <param name="SystemEntity">The system whose settings are selected.</param>
        /// <returns> Returns the select return args holding the init setting entities</returns>
        protected virtual OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<global::NORSAVAN.InitSettingDataEntity.InitSettingEntity> am_SelectInitSettings(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity SystemEntity)
        {
            // The query keys on the system number and the STARTUP initialization type, the same
            // pair am_CreateNewInitRecords writes, so newly inserted rows are found on the next
            // select.
            OBMERA.Core.NORSAVAN.Base.AB_Query oAB_Query = new global::NORSAVAN.InitSettingDataEntity.InitSettingEntity()
            {
                SystemNumber = SystemEntity.SystemNumber,
                InitializationType = "STARTUP"
            }.am_BuildDefaultQuery(OBMERA.Core.NORSAVAN.Base.AB_BuildQueryOptions.AllFilters);

            // Passes 8, the same count the caller checks for, together with the remaining fixed
            // arguments.
            OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<global::NORSAVAN.InitSettingDataEntity.InitSettingEntity> oInitSettingSelectArgs = new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<global::NORSAVAN.InitSettingDataEntity.InitSettingEntity>(
                      "FWIN"
                      , OBMERA.Core.NORSAVAN.Base.AB_SearchMethods.ActiveRecordsNoFilters
                      , null
                      , oAB_Query
                      , 8
                    , true);
            // The as cast returns null if the DAL hands back another type, and both callers read
            // this result without a null check.
            return ap_InitSettingDal.am_Select(oInitSettingSelectArgs) as OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs<global::NORSAVAN.InitSettingDataEntity.InitSettingEntity>;
        }

        /// <summary> This method inserts the default startup init settings for a system
        /// </summary>
        /// <param name="SysEntity">The system the settings are created for.</param>
        protected virtual void am_CreateNewInitRecords(OBMERA.Core.NORSAVAN.FrameworkEntity.AB_SystemEntity SysEntity)
        {
            // settings and description are parallel arrays, both read by counter, so they must
            // keep the same length and order.
            var settings = new[] { "FWBR", "FWRW", "FWSB", "FWFA", "FWRA", "FWSA", "FWSM", "FWSV" };
            var description = new[] { "Command Bars", "Search Views", "Sub Modules", "User Security", "Record Security", "Applications", "Modules", "View Columns" };
            int counter = 0;
            // The current rows are read once before any insert, so rows inserted in this loop are
            // not seen by the existing check.
            var existing = am_SelectInitSettings(SysEntity).ap_RecordSet;
            foreach (var setting in settings)
            {
                // A setting that already exists is skipped but still moves counter on, so every
                // name keeps its array position as its sequence number. For example, if only FWRW
                // exists, FWBR is inserted as 0, FWRW is skipped at 1, and FWSB is inserted as 2
                // with "Sub Modules".
                if (existing != null && existing.Any(e => e.Name == setting))
                {
                    counter++;
                    continue;
                }
                var oAB_InitSettingEntity = new global::NORSAVAN.InitSettingDataEntity.InitSettingEntity()
                {
                    // The rows are system-dependent, with an empty user, and are active from the
                    // start, matching what the startup select looks for.
                    SystemNumber = SysEntity.SystemNumber,
                    User = "",
                    InitializationType = "STARTUP",
                    Name = setting,
                    SequenceNumber = counter,
                    Description = description[counter],
                    SystemDependent = "Y",
                    UserDependent = "N",
                    ActiveFlag = "A",
                    LastChangeDate = int.Parse(SysEntity.am_BuildEightDigitStringDate(ap_InitSettingDal.am_GetCurrentDbDateAndTime())),
                    LastChangeTime = int.Parse(SysEntity.am_BuildSixDigitStringTime(ap_InitSettingDal.am_GetCurrentDbDateAndTime().TimeOfDay))

                };
                // The insert result is not checked; the caller's re-select and record count decide
                // whether creation worked.
                ap_InitSettingDal.am_Insert(new OBMERA.Core.NORSAVAN.Base.AB_InsertInputArgs<global::NORSAVAN.InitSettingDataEntity.InitSettingEntity>(oAB_InitSettingEntity, "", "", ""));
                // Increments only after the insert so the description index and the sequence
                // number stay in line with the settings array.
                counter++;
            }
        }

        /// <summary>
        /// Rebuilds a DateTime from an eight-digit year-month-day int and a time int of up to six
        /// digits in hours-minutes-seconds order.
        /// </summary>
        private System.DateTime _CreateDateFromIntTimeAndDate(int? Date, int? Time)
        {
            // A null Date gives an empty string and the first Substring throws
            // ArgumentOutOfRangeException. Fewer than eight digits also throws, and digits beyond
            // the eighth are ignored.
            var oDate = Date.ToString();
            var oTime = Time.ToString();
            // Restores leading zeros lost in the int form. For example, 93005 becomes "093005",
            // which reads as 09:30:05, while a null Time pads to "000000", which is midnight.
            oTime = oTime.PadLeft(6, '0');
            var year = int.Parse(oDate.Substring(0, 4));
            var month = int.Parse(oDate.Substring(4, 2));
            var day = int.Parse(oDate.Substring(6, 2));
            var hour = int.Parse(oTime.Substring(0, 2));
            var min = int.Parse(oTime.Substring(2, 2));
            var sec = int.Parse(oTime.Substring(4, 2));
            // Out-of-range parts, such as month 13 or hour 25, make the DateTime constructor throw
            // ArgumentOutOfRangeException.
            return new System.DateTime(year, month, day, hour, min, sec);
        }

        #endregion

    }
}
