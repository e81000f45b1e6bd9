/*
 * Decides whether a user may sign in and which parts of the framework they may reach. Two sign-in
 * paths check credentials against outside stores. One opens a DB2 connection using the user's own
 * ID and password; the other asks Active Directory. On a rejected login each replaces Messages and
 * returns false; on success each hands back the user ID to keep. The system, application, module
 * and command checks each filter ap_FrameworkAuthEntitiesCollection by object type, split the
 * records by user group, and apply a per-group rule that takes the most specific matching record
 * before falling back to broader levels. The group answers are merged according to
 * ap_IsMultipleUserGroupSecurityInclusive, and a user with no matching records is denied.
 */
using OBMERA.Core.NORSAVAN.ActiveDirectory;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base.Initialization;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using NORSAVAN.AcceleratorShared.Properties;
using NORSAVAN.BusinessObjects.Security;
using FrameworkAuthEntity = NORSAVAN.FrameworkAuthDataEntity.FrameworkAuthEntity;
using UsersEntity = NORSAVAN.UsersDataEntity.UsersEntity;
using NORSAVAN.PasswordSecurity;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForSQL
{
    public partial class AB_SecurityInitializationComponentForSQL : AB_SecurityInitializationComponentBase
    {
        #region Methods

        #region [Authentication Methods]

        /// <summary>
        /// Authenticates by building a DB2 connection string from the configured IBMi connection's
        /// parameters, with the user's own ID and password put in. The server then judges the
        /// credentials when the connection is checked. Returns false when no connection is
        /// configured, when the setting yields no parameters, or when the connection check fails.
        /// On success userID becomes the input's user ID.
        /// </summary>
        private static bool _IBMiAuthentication(AB_CheckSystemSecurityInputArgs InputArgs, ref List<AB_Message> Messages, ref string userID)
        {
            // At this point userID still holds whatever the caller passed in; it is only
            // overwritten on success.
            AB_LoggerFactory.am_GetLogger().am_WriteLog(typeof(AB_SecurityInitializationComponentForSQL).Name, AB_LogLevel.Error, "-", "Attempting IBMi Auth for " + userID);

            try
            {
                string authenticationConnection = "";
                // A blank or whitespace-only setting counts as not configured, the same as a
                // missing one.
                if (string.IsNullOrWhiteSpace(AB_DataPropertyController.ap_IBMiAuthenticationConnection))
                {
                    // Messages is replaced rather than appended to, so any messages the caller
                    // already held are dropped.
                    Messages = new List<AB_Message>() { new AB_Message("ISeries connection for authentication not specified.") };
                    return false;
                }
                else
                {
                    List<AB_ConnectionParam> authenticationConnectionParams = AB_DataPropertyController.am_GetSqlConnectionParams(AB_DataPropertyController.ap_IBMiAuthenticationConnection);
                    // A null or empty parameter list is treated exactly like a missing setting.
                    if (authenticationConnectionParams != null && authenticationConnectionParams.Count > 0)
                    {
                        AB_ConnectionParms authenticationConnectionParam = AB_BusinessObjectDALBaseForSQL<UsersEntity>.am_CreateConnectionParams(authenticationConnectionParams);
                        // These replace any user and password stored in the configured parameters,
                        // so the connection logs in as the user being authenticated.
                        authenticationConnectionParam.UserID = InputArgs.ap_UserID;
                        authenticationConnectionParam.Password = InputArgs.ap_Password;
                        authenticationConnection = authenticationConnectionParam.am_GetConnectionString();
                    }
                    else
                    {
                        Messages = new List<AB_Message>() { new AB_Message("ISeries connection for authentication not specified.") };
                        return false;
                    }
                }

                // Any failure to connect is reported as a bad username or password, whatever the
                // underlying cause.
                if (!AB_InterpreterForDB2.am_CheckConnection(authenticationConnection))
                {
                    Messages = new List<AB_Message>() { new AB_Message(MessageResource.InvalidUsernameOrPassword) };
                    return false;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            userID = InputArgs.ap_UserID;
            return true;
        }

        /// <summary>
        /// Authenticates against Active Directory using the connection settings from
        /// AB_DataPropertyController. A missing path, query user or query password becomes an empty
        /// string, and a missing SSL flag becomes false. The user ID may be given as DOMAIN\name,
        /// name@domain or a bare name. On failure the directory's LastFailureMessage becomes the
        /// single message; on success only the name part is returned through userID.
        /// </summary>
        private static bool _ActiveDirectoryAuthentication(AB_CheckSystemSecurityInputArgs InputArgs, ref List<AB_Message> Messages, ref string userID)
        {
            AB_LoggerFactory.am_GetLogger().am_WriteLog(typeof(AB_SecurityInitializationComponentForSQL).Name, AB_LogLevel.Error, "-", "Attempting Active Directory Auth for " + userID);
            AB_ActiveDirectory activeDirectory = null;

            try
            {
                activeDirectory = new AB_ActiveDirectory(
                                                            AB_DataPropertyController.ap_ActiveDirectoryConnectionPath ?? "",
                                                            AB_DataPropertyController.ap_ActiveDirectoryQueryUsername ?? "",
                                                            AB_DataPropertyController.ap_ActiveDirectoryQueryPassword ?? "",
                                                            AB_DataPropertyController.ap_ActiveDirectoryUseSSL ?? false);
            }
            catch (Exception ex)
            {
                // A construction failure is logged and rethrown, so the caller gets the exception
                // rather than a false result.
                AB_LoggerFactory.am_GetLogger().am_WriteLog(typeof(AB_SecurityInitializationComponentForSQL).Name, AB_LogLevel.Info, "_ActiveDirectoryAuthentication", "Active Directory init failed: " + ex.am_FlattenedMessage());
                throw ex;
            }

            string username = InputArgs.ap_UserID;
            string domain = null;
            Match m = Regex.Match(InputArgs.ap_UserID, @"^([^\\]+)\\([^\\]+)$");
            if (m.Success)
            {
                domain = m.Groups[1].Value;
                username = m.Groups[2].Value;
            }
            else
            {
                m = Regex.Match(InputArgs.ap_UserID, @"^([^@]+)@([^@]+)$");
                if (m.Success)
                {
                    username = m.Groups[1].Value;
                    domain = m.Groups[2].Value;
                }
            }

            if (!activeDirectory.canAuthenticateUser(username, InputArgs.ap_Password, domain))
            {
                Messages = new List<AB_Message>() { new AB_Message(activeDirectory.LastFailureMessage) };
                return false;
            }

            userID = username;
            return true;
        }

        #endregion

        #region [System Security Methods]

        /// <summary>
        /// Candidates are System records whose key is this system number or "*ALL", compared
        /// without regard to case. They are judged per user group and then combined.
        /// </summary>
        public bool _CheckSystemSecurity(AB_CheckSystemSecurityInputArgs inputArgs)
        {
            List<string> frameworkKeys = new List<string> { inputArgs.ap_SystemNumber.ToString(), "*ALL" };
            IEnumerable<FrameworkAuthEntity> commands = ap_FrameworkAuthEntitiesCollection.Where(x => x.ObjectType == "System" && frameworkKeys.Any(key => key.Equals(x.FrameworkObjectKey, StringComparison.InvariantCultureIgnoreCase)));
            return _CheckSecurityForMultipleGroups(commands, inputArgs, _CheckSystemSecurityForGroup);
        }

        private static bool _CheckSystemSecurityForGroup(IEnumerable<FrameworkAuthEntity> securityRecords, AB_CheckSystemSecurityInputArgs inputArgs)
        {
            return _CheckSystemSecurityForGroup(securityRecords, inputArgs.ap_SystemNumber);
        }

        private static bool _CheckSystemSecurityForGroup(IEnumerable<FrameworkAuthEntity> securityRecords, int systemNumber)
        {
            // A record for this exact system takes priority. Its IncludeExclude decides, and any
            // value other than exactly "Include" denies.
            FrameworkAuthEntity systemLevelRecord = securityRecords.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.System && x.ObjectType == "System" && x.FrameworkObjectKey == systemNumber.ToString());
            if (systemLevelRecord != null)
            {
                return systemLevelRecord.IncludeExclude == "Include";
            }

            // Otherwise the "*ALL" wildcard decides, and a group with neither record is denied.
            // For example, a group holding only a WildCard "*ALL" Include record passes for any
            // system number.
            FrameworkAuthEntity wildCardRecord = securityRecords.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.WildCard && x.FrameworkObjectKey == "*ALL" && x.ObjectType == "System");
            return wildCardRecord != null && wildCardRecord.IncludeExclude == "Include";
        }

        #endregion

        #region [Application Security Methods]

        public override AB_CheckApplicationSecurityReturnArgs am_CheckApplicationSecurity(AB_CheckApplicationSecurityInputArgs inputArgs)
        {
            // Every System and Application record is taken here without key filtering, because the
            // per-group method does the key matching itself.
            List<string> objectTypes = new List<string> { "System", "Application" };
            IEnumerable<FrameworkAuthEntity> moduleAndParentLevel = ap_FrameworkAuthEntitiesCollection.Where(x => objectTypes.Contains(x.ObjectType));
            bool securityPassed = _CheckSecurityForMultipleGroups(moduleAndParentLevel, inputArgs, _CheckApplicationSecurityForGroup);
            return new AB_CheckApplicationSecurityReturnArgs { ap_SecurityPassed = securityPassed };
        }

        private bool _CheckApplicationSecurityForGroup(IEnumerable<FrameworkAuthEntity> securityRecords, AB_CheckApplicationSecurityInputArgs inputArgs)
        {
            return _CheckApplicationSecurityForGroup(securityRecords, inputArgs.ap_SystemNumber, inputArgs.ap_ApplicationNumber);
        }

        private bool _CheckApplicationSecurityForGroup(IEnumerable<FrameworkAuthEntity> securityRecords, int systemNumber, int applicationNumber)
        {
            // The most specific rule comes first: a record for this application number that sits
            // under the given system.
            FrameworkAuthEntity applicationLevelRecord = securityRecords.FirstOrDefault(x =>
                x.Level == (int)SecurityAccessLevelEnum.Application &&
                x.ObjectType == "Application" &&
                x.FrameworkObjectKey == applicationNumber.ToString() &&
                am_IsFWFAObjectAChildOfParent(x, systemNumber, "System"));
            if (applicationLevelRecord != null)
            {
                return applicationLevelRecord.IncludeExclude == "Include";
            }

            FrameworkAuthEntity wildCardRecord = securityRecords.FirstOrDefault(x =>
                x.Level == (int)SecurityAccessLevelEnum.ApplicationWildCard &&
                x.FrameworkObjectKey == "*ALL" &&
                x.ObjectType == "Application" &&
                am_IsFWFAObjectAChildOfParent(x, systemNumber, "System"));
            if (wildCardRecord != null)
            {
                return wildCardRecord.IncludeExclude == "Include";
            }

            // Falls back to the system rules when no application record applies. For example, a
            // group with application 5 Exclude and system 1 Include denies application 5 but
            // allows application 6 on system 1 through this fallback.
            return _CheckSystemSecurityForGroup(securityRecords, systemNumber);
        }

        #endregion

        #region [Module Security Methods]

        public override AB_CheckModuleSecurityReturnArgs am_CheckModuleSecurity(AB_CheckModuleSecurityInputArgs inputArgs)
        {
            List<string> objectTypes = new List<string> { "System", "Application", "Module" };
            IEnumerable<FrameworkAuthEntity> applicationAndParentLevel = ap_FrameworkAuthEntitiesCollection.Where(x => objectTypes.Contains(x.ObjectType));
            bool securityPassed = _CheckSecurityForMultipleGroups(applicationAndParentLevel, inputArgs, _CheckModuleSecurityForGroup);
            return new AB_CheckModuleSecurityReturnArgs { ap_SecurityPassed = securityPassed };
        }

        private bool _CheckModuleSecurityForGroup(IEnumerable<FrameworkAuthEntity> securityRecords, AB_CheckModuleSecurityInputArgs inputArgs)
        {
            // The module record must match the module number and sit under both the given
            // application and the given system.
            FrameworkAuthEntity moduleLevelRecord = securityRecords.FirstOrDefault(x =>
                x.Level == (int)SecurityAccessLevelEnum.Module && x.ObjectType == "Module" && x.FrameworkObjectKey == inputArgs.ap_ModuleNumber.ToString() && 
                am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ApplicationNumber, "Application") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (moduleLevelRecord != null)
            {
                return moduleLevelRecord.IncludeExclude == "Include";
            }

            FrameworkAuthEntity wildCardRecord = securityRecords.FirstOrDefault(x =>
                x.Level == (int)SecurityAccessLevelEnum.ModuleWildCard && x.FrameworkObjectKey == "*ALL" &&
                x.ObjectType == "Module" && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ApplicationNumber, "Application") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (wildCardRecord != null)
            {
                return wildCardRecord.IncludeExclude == "Include";
            }

            // With no module record, the application rules decide, and after them the system
            // rules.
            return _CheckApplicationSecurityForGroup(securityRecords, inputArgs.ap_SystemNumber, inputArgs.ap_ApplicationNumber);
        }

        #endregion

        #region [Command Security Methods]

        public override AB_CheckCommandSecurityReturnArgs am_CheckCommandSecurity(AB_CheckCommandSecurityInputArgs inputArgs)
        {
            // Only Command records whose key is this command or "*ALL" (any case) are kept. The
            // per-group lookups below therefore match on Level and parents only, not on the key.
            List<string> frameworkKeys = new List<string> { inputArgs.ap_Command, "*ALL" };
            IEnumerable<FrameworkAuthEntity> commands = ap_FrameworkAuthEntitiesCollection.Where(x => x.ObjectType == "Command" && frameworkKeys.Any(key => key.Equals(x.FrameworkObjectKey, StringComparison.InvariantCultureIgnoreCase)));
            bool securityPassed = _CheckSecurityForMultipleGroups(commands, inputArgs, _CheckCommandSecurityForGroup);
            return new AB_CheckCommandSecurityReturnArgs { ap_SecurityPassed = securityPassed };
        }

        private bool _CheckCommandSecurityForGroup(IEnumerable<FrameworkAuthEntity> commands, AB_CheckCommandSecurityInputArgs inputArgs)
        {
            // Levels are tried in this order: Command, CommandWildCard, Module, ModuleWildCard,
            // Application, ApplicationWildCard. Each later pair requires fewer parent matches:
            // module, application and system; then application and system; then system alone.
            // Unlike the other checks there is no System-level fallback, so a group matching none
            // of the six is denied.
            FrameworkAuthEntity commandLevelRecord = commands.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.Command
                        && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ModuleNumber, "Module") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ApplicationNumber, "Application") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (commandLevelRecord != null)
            {
                return commandLevelRecord.IncludeExclude == "Include";
            }

            FrameworkAuthEntity commandWildCard = commands.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.CommandWildCard
                        && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ModuleNumber, "Module") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ApplicationNumber, "Application") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (commandWildCard != null)
            {
                return commandWildCard.IncludeExclude == "Include";
            }

            // A command record set at module level is checked against the application and system
            // only; the module number is not compared.
            FrameworkAuthEntity moduleLevelRecord = commands.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.Module
                        && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ApplicationNumber, "Application") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (moduleLevelRecord != null)
            {
                return moduleLevelRecord.IncludeExclude == "Include";
            }

            FrameworkAuthEntity moduleWildCard = commands.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.ModuleWildCard
                        && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_ApplicationNumber, "Application") && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (moduleWildCard != null)
            {
                return moduleWildCard.IncludeExclude == "Include";
            }

            FrameworkAuthEntity applicationLevelRecord = commands.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.Application
                        && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            if (applicationLevelRecord != null)
            {
                return applicationLevelRecord.IncludeExclude == "Include";
            }

            FrameworkAuthEntity applicationWildCard = commands.FirstOrDefault(x => x.Level == (int)SecurityAccessLevelEnum.ApplicationWildCard
                        && am_IsFWFAObjectAChildOfParent(x, inputArgs.ap_SystemNumber, "System"));
            return applicationWildCard != null && applicationWildCard.IncludeExclude == "Include";
        }

        #endregion

        private bool _CheckSecurityForMultipleGroups<T>(IEnumerable<FrameworkAuthEntity> commands, T inputArgs, Func<IEnumerable<FrameworkAuthEntity>, T, bool> checkSecurityForGroupMethod)
            where T : AB_CheckSecurityInputArgsBase
        {
            List<bool> securityOfGroups = new List<bool>();
            // Records with a null GroupID are grouped together as one group of their own. Each
            // group is judged independently of the others.
            IEnumerable<IGrouping<int?, FrameworkAuthEntity>> groupedCommandsByGroup = commands.GroupBy(x => x.GroupID);
            foreach (var commandsByGroup in groupedCommandsByGroup)
            {
                // ToList materializes the group, so the per-group method can scan it once per
                // lookup level without re-running the grouping.
                bool securityPassedForGroup = checkSecurityForGroupMethod(commandsByGroup.ToList(), inputArgs);
                securityOfGroups.Add(securityPassedForGroup);
            }

            if (!securityOfGroups.Any())
            {
                // No matching records means no groups, and that case is denied.
                return false;
            }

            return _CombineUserGroupSecurityResults(securityOfGroups);
        }

        /// <summary>
        /// When every group passed, the result is true. In inclusive mode, any single passing group
        /// is enough. In exclusive mode the Any looks for false values, and since not all groups
        /// passed such a value exists, so the result is false. For example, [true, false] gives
        /// true when inclusive and false when exclusive, while [false, false] gives false either
        /// way.
        /// </summary>
        private bool _CombineUserGroupSecurityResults(IEnumerable<bool> results)
        {
            if (results.All(x => x))
            {
                return true;
            }

            return AB_DataPropertyController.ap_IsMultipleUserGroupSecurityInclusive
                ? results.Any(x => x == AB_DataPropertyController.ap_IsMultipleUserGroupSecurityInclusive)
                : !results.Any(x => x == AB_DataPropertyController.ap_IsMultipleUserGroupSecurityInclusive);
        }

        #region [Helper Functions]

        /// <summary>
        /// Hashes the user input with hashComponent and compares the result to the stored hash by
        /// ordinary string equality, so the text must match exactly, including case. Because the
        /// method is virtual, derived classes can replace how passwords are checked.
        /// </summary>
        protected virtual bool am_ValidatePassword(string dbHash, string userInput, string hashComponent) {
            return AB_PasswordSecurity.am_ApplyHashComponent(hashComponent, userInput) == dbHash;
        }
        #endregion

        #endregion
    }
}
