/*
 * Defines plain argument and result containers for security checks at four levels: system,
 * application, module and command. Each input type extends a base that carries the user ID and
 * system number, then adds the numbers that narrow the check. Each result type extends a base that
 * carries a pass flag and a message list. The system-level result also returns the system entity,
 * enrolled user-group numbers and a numeric user ID. None of the types holds logic; a caller fills
 * them and passes them to the matching abstract check method of the security initialization
 * component.
 */
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using System;
using System.Collections.Generic;

namespace OBMERA.Core.NORSAVAN.Base.Initialization
{
    #region Base Class Definitions

    #region Base classes

    /// <summary>
    /// The parameterless constructor leaves ap_UserID null and ap_SystemNumber zero, so derived
    /// types that offer only that constructor must be filled through the properties.
    /// </summary>
    public class AB_CheckSecurityInputArgsBase
    {
        #region Instance Properties
        public string ap_UserID { get; set; }
        public int ap_SystemNumber { get; set; }
        #endregion

        #region Constructor Definitions

        public AB_CheckSecurityInputArgsBase(string UserID, int SystemNumber) { ap_UserID = UserID; ap_SystemNumber = SystemNumber; }
        public AB_CheckSecurityInputArgsBase() { }
        #endregion
        
    }

    public class AB_CheckSecurityReturnArgsBase
    {
        #region Instance Properties
        public bool ap_SecurityPassed  { get; set; }
        /// <summary>
        /// Neither constructor assigns this list, so it stays null until set; check for null before
        /// adding to it or enumerating it.
        /// </summary>
        public List<AB_Message> ap_Messages { get; set; }
        #endregion

        #region Constructor Definitions

        public AB_CheckSecurityReturnArgsBase(bool SecurityPassed)
        {
            ap_SecurityPassed = SecurityPassed;
        }

        /// <summary>
        /// Leaves ap_SecurityPassed at false, so a result built this way reports a failed check
        /// unless the flag is set.
        /// </summary>
        public AB_CheckSecurityReturnArgsBase() {}
        #endregion

    }

    #endregion

    #region AB_CheckSystemSecurity Type Def's
    public class AB_CheckSystemSecurityReturnArgs : AB_CheckSecurityReturnArgsBase
    {
        #region Instance Properties

        public AB_SystemEntity ap_SystemEntity { get; set; }

        /// <summary>
        /// Holds group numbers rather than group objects, and neither constructor creates the list.
        /// </summary>
        public List<int> ap_EnrolledUserGroups { get; set; }

        /// <summary>
        /// Defaults to zero until set.
        /// </summary>
        public int UserIDID { get; set; }

        #endregion

        #region Constructor Definitions

        public AB_CheckSystemSecurityReturnArgs() :
            base() { }

        public AB_CheckSystemSecurityReturnArgs(bool SecurityPassed) : base(SecurityPassed) 
        {
            
        }
        #endregion
    }

    public class AB_CheckSystemSecurityInputArgs : AB_CheckSecurityInputArgsBase
    {
        #region Instance Properties
        public string ap_Culture { get; set; }
        public string ap_Password { get; set; }
        public string ap_HashComponent { get; set; }

        /// <summary>
        /// Neither constructor sets this, so it keeps the enum's default value unless assigned.
        /// </summary>
        public AB_ValidateUserInputArgs.AuthTypes TryAuthTypes { get; set; }

        #endregion

        #region Constructor Definitions

        /// <summary>
        /// Fills the user, system, password and culture only; ap_HashComponent stays null and
        /// TryAuthTypes stays at its default.
        /// </summary>
        public AB_CheckSystemSecurityInputArgs(string UserID, int SystemNumber, string Password, string Culture) : 
            base(UserID, SystemNumber) { ap_Culture = Culture; ap_Password = Password; }

        public AB_CheckSystemSecurityInputArgs() {}
        #endregion

    }

    #endregion

    #region AB_CheckApplicationSecurity Type Def's
    /// <summary>
    /// Adds nothing to the base, so only the pass flag and messages come back from an application
    /// check.
    /// </summary>
    public class AB_CheckApplicationSecurityReturnArgs : AB_CheckSecurityReturnArgsBase
    {
        #region Constructor Definitions

        public AB_CheckApplicationSecurityReturnArgs() {}

        #endregion

        #region Instance Methods
        #endregion
    }

    /// <summary>
    /// Adds the application number to the base fields; with only a parameterless constructor, every
    /// value is set through properties.
    /// </summary>
    public class AB_CheckApplicationSecurityInputArgs : AB_CheckSecurityInputArgsBase
    {
        /* instance properties */
        public int ap_ApplicationNumber { get; set; }

        #region Constructor Definitions

        public AB_CheckApplicationSecurityInputArgs() {}

        #endregion
    }

    #endregion

    #region AB_CheckModuleSecurity Type Def's
    public class AB_CheckModuleSecurityReturnArgs : AB_CheckSecurityReturnArgsBase
    {
        #region Constructor Definitions

        public AB_CheckModuleSecurityReturnArgs() {}

        #endregion

        #region Instance Methods
        #endregion

    }

    /// <summary>
    /// Module checks name both the module and its application number.
    /// </summary>
    public class AB_CheckModuleSecurityInputArgs : AB_CheckSecurityInputArgsBase
    {
        public int ap_ModuleNumber { get; set; }
        public int ap_ApplicationNumber { get; set; }

        #region Constructor Definitions

        public AB_CheckModuleSecurityInputArgs() {}

        #endregion

    }
    #endregion

    #region AB_CheckCommandSecurity Type Def's

    public class AB_CheckCommandSecurityReturnArgs : AB_CheckSecurityReturnArgsBase
    {
        #region Constructor Definitions

        public AB_CheckCommandSecurityReturnArgs() { }

        #endregion

        #region Instance Methods
        #endregion

    }

    /// <summary>
    /// Command checks carry the module number, the application number and the command string;
    /// ap_Command is null until set.
    /// </summary>
    public class AB_CheckCommandSecurityInputArgs : AB_CheckSecurityInputArgsBase
    {
        public int ap_ModuleNumber { get; set; }
        public int ap_ApplicationNumber { get; set; }
        public string ap_Command { get; set; }

        #region Constructor Definitions

        public AB_CheckCommandSecurityInputArgs() {}

        #endregion
    }
    #endregion

    #endregion

}
