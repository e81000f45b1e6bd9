/*
 * Resolves and instantiates the business process, view model, data access and data map types that
 * go with an entity type. One engine instance is built lazily on first use of ap_Instantiator:
 * either the class named by the IOC.ResolverEngineAssemblyName and IOC.ResolverEngineClassName
 * configuration values, which must derive from AB_DependencyInjector, or this base class. Each
 * public static am_Get*Instance<T> calls the engine's virtual am_Create* method, which passes
 * _GetInstance two lookups: a naming-convention lookup and a resolver-property lookup.
 * _GetInstance uses the type name supplied by an entity that implements AB_IResolveAssemblies, and
 * otherwise derives the type from the entity's assembly, namespace and class name.
 */
namespace OBMERA.Core.NORSAVAN.ViewModel
{
    #region Using Directives.

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using System.Reflection;
    using System.Windows;

    using Base;
    using FrameworkEntity;
    using DataController;

    #endregion Using Directives.
    public class AB_DependencyInjector
    {
        /// <summary>
        /// Shared by every engine instance; _GetInstance uses it to record each failed resolution
        /// before rethrowing.
        /// </summary>
        protected static AB_ILogger ap_Logger = AB_LoggerFactory.am_GetLogger();
        private static AB_DependencyInjector _InstantiatorSingleton = null;
     
        /// <summary>
        /// The first read stores the engine from _CreateIoc, so configuration is read only once and
        /// later reads return that same engine.
        /// </summary>
        public static AB_DependencyInjector ap_Instantiator
        {
            // get a single instance of ResolverEngine when called
            get { return _InstantiatorSingleton ?? (_InstantiatorSingleton = _CreateIoc()); }
        }

        private static AB_DependencyInjector _CreateIoc()
        {

            var AsmName = AB_DataPropertyController.am_GetConfigurationValue("IOC.ResolverEngineAssemblyName");
            var ClassName = AB_DataPropertyController.am_GetConfigurationValue("IOC.ResolverEngineClassName");

            // Both settings must be non-blank to use a custom engine; if either is blank the base
            // engine is returned with no error.
            if (!string.IsNullOrWhiteSpace(AsmName) &&  !string.IsNullOrWhiteSpace(ClassName))
            {
                AB_DependencyInjector theIoc = null;
                Exception reresolveEx = null;
                var asmLoadEx = AB_LoggerFactory.am_GetAssembly(AsmName);
                if (asmLoadEx != null)
                {
                    try
                    {
                        // GetType throws if the class is missing, and the as cast yields null if
                        // the class does not derive from AB_DependencyInjector; either way theIoc
                        // stays null.
                        var IocType = asmLoadEx.GetType(ClassName, true);
                        theIoc = Activator.CreateInstance(IocType) as AB_DependencyInjector;
                    }
                    catch (Exception reResolveEx)
                    {
                        reresolveEx = reResolveEx;
                    }


                }
                // A configured engine that cannot be built is fatal, not a fallback to the
                // default; the inner exception is null when the assembly itself was not returned
                // or the cast failed.
                if (theIoc != null) return theIoc;
                else
                {
                    throw new TypeLoadException(string.Format("Unable to instantiate IOC engine with AsmName {0} and ClassName {1}", AsmName, ClassName), reresolveEx );
                }
            }

            //the default
            return new AB_DependencyInjector();

        }

        /// <summary>
        /// Outside code cannot construct the engine directly; instances come from _CreateIoc.
        /// </summary>
        protected AB_DependencyInjector()
        {
        }


        #region Protected By Convention Methods

        // Methods declared as virtual indicates these methods CAN be overidden inside specific over-ridable IOC derived class but NOT required
        // Methods declared as protected viewed by full access of this dependency injection itself and derived classes w/in framework, but NOT consumers after instance is created.

        // List of virtual, but accessible methods (via derived class) - override as needed

        protected virtual Type am_GetBpTypeFromNamingStd(Type EntityType)
        {
           return am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "BusinessProcess", "BP");
        }

        protected virtual Type am_GetVmTypeFromNamingStd(Type EntityType)
        {
            // Tries the "VM" suffix first, then "ViewModel", without throwing, so the entity
            // CustomerEntity resolves to CustomerVM, else CustomerViewModel, and fails only when
            // neither exists.
            var vmType = am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "ViewModel", "VM", false);
            if (vmType == null)
                vmType = am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "ViewModel", "ViewModel", false);
            if (vmType == null)
                throw new ApplicationException("Could not reslove VM for entity type " + EntityType.FullName + " when trying to create with both VM and ViewModel naming standards");
            return vmType;
        }

        protected virtual Type am_GetDalTypeFromNamingStd(Type EntityType)
        {
            // note that this is the 2nd possible point where failure due to missing prop configs  could occur. be especiacially vigilant here
            return am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "DataAccessLayer", "DALForSQL");
        }

     

        protected virtual Type am_GetDataMapsTypeFromNamingStd(Type EntityType)
        {
            return am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "DataMaps", "Maps");
        }

        // End Methods start with am_#####
        #endregion Protected By Convention Methods

        #region Protected Framework Methods

        protected virtual Type am_GetModuleTypeFromEntityTypeAndNamingStandard(Type EntityType, string AssemblyAndNameSpaceNamingStandard, string TypeNamingStandard, bool ThrowGetTypeEx = true)
        {
            // Every occurrence of "DataEntity" is replaced, so a ScopeName of Acme.DataEntity.dll
            // with the "BusinessProcess" standard becomes Acme.BusinessProcess.dll.
            var asmName = EntityType.Assembly.ManifestModule.ScopeName.Replace("DataEntity", AssemblyAndNameSpaceNamingStandard);

            // and we get asm
            var asmInstance = AB_LoggerFactory.am_GetAssembly(asmName);
   
            // now that we have assembly, derive new type full name w/ assumed nmspace & cls name
            string typeName = EntityType.Namespace.Replace("DataEntity", AssemblyAndNameSpaceNamingStandard) + "." + EntityType.Name.Replace("Entity", TypeNamingStandard);

            // For Acme.DataEntity.CustomerEntity with ("DataAccessLayer", "DALForSQL") this looks
            // up Acme.DataAccessLayer.CustomerDALForSQL; with ThrowGetTypeEx false a missing type
            // returns null.
            var dalType = asmInstance.GetType(typeName, ThrowGetTypeEx);
            return dalType;
        }

        /// <summary>
        /// Tin is the entity type and Tout the contract expected back; any failure, including a
        /// failed cast of the created object to Tout, is logged and wrapped in an
        /// ApplicationException naming both types.
        /// </summary>
        private Tout _GetInstance<Tout, Tin>(Func<Type, Type> GetTypeMethod, Func<AB_IResolveAssemblies, string> GetAsmNameMethod)
        {
            Type tin = typeof(Tin);
            try
            {
                Type tmatchingType;

                // The interface is matched by name; when present, the entity's own type name takes
                // priority over the naming convention.
                Type tIResolveAssemblies = tin.GetInterface("AB_IResolveAssemblies");
                if (tIResolveAssemblies != null)
                {
                    // must be linked to interfaces that extend AB_ResolveAssemblies 
                    AB_IResolveAssemblies IoCResolve = Activator.CreateInstance(tin) as AB_IResolveAssemblies;
                    // Tin is instantiated only to read the type name, so it needs a parameterless
                    // constructor.
                    string fullIocAsmName = GetAsmNameMethod.Invoke(IoCResolve);
                    // Type.GetType needs an assembly-qualified name here unless the type lives in
                    // the calling assembly or the core library; otherwise it returns null and the
                    // exception below is raised.
                    tmatchingType = Type.GetType(fullIocAsmName);

                    if (tmatchingType == null)
                        throw new ApplicationException("Could not reslove type based on value in AB_IResolveAssemblies:  " + fullIocAsmName);
                }
                else
                {
                    tmatchingType = GetTypeMethod.Invoke(tin);
                }

                // now create a concrete instance of type from String
                return (Tout)Activator.CreateInstance(tmatchingType);
            }
            catch (Exception Ex)
            {
                string errorMsg = "Unable to create instance of " + typeof(Tout).FullName + " for entity type " + tin.FullName;
                ap_Logger.am_WriteLog(GetType().FullName, AB_LogLevel.Error, "_GetInstance<Tout,Tin>()", errorMsg + " Error: " + Ex.ToString());
                throw new ApplicationException(errorMsg, Ex);
            }

        }

        /// <summary>
        /// Static entry point: callers never choose an engine, they always go through the
        /// configured singleton.
        /// </summary>
        public static AB_IBusinessObjectProcessBaseServiceContract<T> am_GetBpInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator.am_CreateBpInstance<T>();
        }

        protected virtual AB_IBusinessObjectProcessBaseServiceContract<T> am_CreateBpInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            // Goes through ap_Instantiator rather than this, so the naming-standard methods of the
            // configured engine are the ones used.
            return ap_Instantiator._GetInstance<AB_IBusinessObjectProcessBaseServiceContract<T>, T>(
                entityType => ap_Instantiator.am_GetBpTypeFromNamingStd(entityType),
                resolver => resolver.ap_BusinessProcessTypeName);
        }

        /// <summary>
        /// Fails if no matching view model class exists under either the VM or ViewModel suffix.
        /// </summary>
        public static AB_ViewModel<T> am_GetVmInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator.am_CreateVmInstance<T>();
        }

        protected virtual AB_ViewModel<T> am_CreateVmInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator._GetInstance<AB_ViewModel<T>, T>(
                entityType => ap_Instantiator.am_GetVmTypeFromNamingStd(entityType),
                resolver => resolver.ap_ViewModelTypeName);
        }

        /// <summary>
        /// The data access class is looked up in the DataAccessLayer assembly with the DALForSQL
        /// suffix.
        /// </summary>
        public static AB_IBusinessObjectDALBaseServiceContract<T> am_GetDalInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator.am_CreateDalInstance<T>();
        }

        protected virtual AB_IBusinessObjectDALBaseServiceContract<T> am_CreateDalInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator._GetInstance<AB_IBusinessObjectDALBaseServiceContract<T>, T>(
                entityType => ap_Instantiator.am_GetDalTypeFromNamingStd(entityType),
                resolver => resolver.ap_DalTypeName);
        }

        /// <summary>
        /// The data map class is looked up in the DataMaps assembly, with "Entity" in the class
        /// name replaced by "Maps".
        /// </summary>
        public static AB_DataMaps am_GetDataMapsInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator.am_CreateDataMapsInstance<T>();
        }

        protected virtual AB_DataMaps am_CreateDataMapsInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator._GetInstance<AB_DataMaps, T>(
                entityType => ap_Instantiator.am_GetDataMapsTypeFromNamingStd(entityType),
                resolver => resolver.ap_DataMapsTypeName);
        }

        /// <summary>
        /// Builds a base AB_DataMaps directly, with no entity-based lookup and no use of
        /// ModuleNumber.
        /// </summary>
        protected virtual AB_DataMaps am_CreateDataMapsInstance(int ModuleNumber)
        {
            return new AB_DataMaps();
        }
 #endregion Protected Methods

  }
}
