/*
 * Declares the contract a security-and-initialization provider must fulfil: security checks at
 * system, application, module and command level, plus queries and saves for module info, apps and
 * modules, command bars, explorer views, sb interface, view columns, user views and assembly
 * records. A static factory reads an assembly-qualified type name from configuration, loads that
 * type and creates it through its parameterless constructor. Any failure on that path is logged,
 * and the factory returns null, as it also does when the setting is blank, so callers must check
 * the result.
 */
using System;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.NORSAVAN.Base.Initialization
{
    public abstract class AB_SecurityInitializationComponentBase
    {
        #region Instance Data

        /// <summary>
        /// Created once, when the type is first used, and shared by all instances; the factory uses
        /// it to record load failures.
        /// </summary>
        private static AB_ILogger _Logger = AB_LoggerFactory.am_GetLogger();

        #endregion

        #region Constructor Definitions

        /// <summary>
        /// Protected, so only subclasses can call it; the concrete type still needs a public
        /// parameterless constructor, because Activator.CreateInstance(Type) calls that one.
        /// </summary>
        protected AB_SecurityInitializationComponentBase()
        {
        }

        #endregion

        #region Main Method Definitions

        public abstract AB_SelectAllModuleInfoReturnArgs am_SelectAllModuleInfo(AB_SelectAllModuleInfoInputArgs InputArgs);

        public abstract AB_CheckSystemSecurityReturnArgs am_CheckSystemSecurity(AB_CheckSystemSecurityInputArgs InputArgs);

        public abstract AB_CheckApplicationSecurityReturnArgs am_CheckApplicationSecurity(AB_CheckApplicationSecurityInputArgs InputArgs);

        public abstract AB_CheckModuleSecurityReturnArgs am_CheckModuleSecurity(AB_CheckModuleSecurityInputArgs InputArgs);

        public abstract AB_CheckCommandSecurityReturnArgs am_CheckCommandSecurity(AB_CheckCommandSecurityInputArgs InputArgs);

        public abstract AB_SelectAppsAndModsReturnArgs am_SelectAppsAndMods(AB_SelectAppsAndModsInputArgs InputArgs);

        public abstract AB_SelectModuleCommandBarsReturnArgs am_SelectModuleCommandBars(AB_SelectModuleCommandBarsInputArgs InputArgs);

        public abstract AB_SelectModExpViewsReturnArgs am_SelectModuleExplorerViews(AB_SelectModExpViewsInputArgs InputArgs);

        public abstract AB_SelectSbInterfaceReturnArgs am_SelectSbInterface(AB_SelectSbInterfaceInputArgs InputArgs);

        public abstract AB_SelectViewColumnsReturnArgs am_SelectViewColumns(AB_SelectViewColumnsInputArgs InputArgs);

        public abstract AB_SaveUserViewReturnArgs am_SaveUserView(AB_SaveUserViewInputArgs InputArgs);

        /// <summary>
        /// Takes the same input and returns the same result type as am_SelectViewColumns.
        /// </summary>
        public abstract AB_SelectViewColumnsReturnArgs am_RestoreDefaultView(AB_SelectViewColumnsInputArgs InputArgs);

        public abstract AB_SelectAssemblyExtensionReturnArgs am_SelectAssemblyRecords(AB_SelectAssemblyExtensionInputArgs InputArgs);
        #endregion
        #region Static Methods

        public static AB_SecurityInitializationComponentBase am_GetSecurityInitializationComponent()
        {
            AB_SecurityInitializationComponentBase InitComponentInstance = null;

            // A null, empty or whitespace value skips loading, and the method returns null.
            string CustomComponentQualifiedTypeName = AB_DataPropertyController.am_GetConfigurationValue("System.SecurityInitializationTypeAssemblyQualifiedName");

            if (!string.IsNullOrWhiteSpace(CustomComponentQualifiedTypeName))
            {
                try
                {
                    // Passing true makes an unknown or unloadable name throw instead of returning
                    // null, so the failure reaches the catch below.
                    Type CustomComponentType = Type.GetType(CustomComponentQualifiedTypeName, true);
                    // The as cast yields null when the created type does not derive from this
                    // base, and the next check turns that into an exception.
                    InitComponentInstance = Activator.CreateInstance(CustomComponentType) as AB_SecurityInitializationComponentBase;

                    if (InitComponentInstance == null)
                        throw new ApplicationException("The SecurityInitializationClass must inherit from AB_SecurityInitializationComponentBase");
                }
                catch (Exception e)
                {
                    // Every exception, including the one thrown above, is logged and swallowed;
                    // InitComponentInstance is still null here because either assignment never ran
                    // or it held a null cast result.
                    _Logger.am_WriteLog(typeof(AB_SecurityInitializationComponentBase).FullName, AB_LogLevel.Error, "SecurityInitComponent Getter", "Unable to create custom security innit component type.  Details: " + e.ToString());
                }
            }

            // Null when the setting is blank or loading failed; otherwise a new instance on each
            // call.
            return InitComponentInstance;

        }
        #endregion
    }
}
