/*
 * Resolves and instantiates the business-process, view-model, data-access, data-map and entity
 * classes that belong to a business entity or a numbered module. Every public static entry point
 * hands its request to one shared instance, built on first use either from a configured assembly
 * and class or from this base class, and that instance does the work through virtual methods that
 * a configured subclass can override. Generic requests go through _GetInstance. It takes the type
 * name from the entity when the entity implements AB_IResolveAssemblies, and otherwise derives the
 * name by rewriting the entity's assembly, namespace and class names. Module-number requests read
 * per-module assembly records from a static cache, which is filled from the module entity or the
 * framework view model the first time each module is asked for.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Reflection;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using OBMERA.Core.NORSAVAN.ViewModel;

namespace OBMERA.Core.NORSAVAN.IOC
{
    /// <summary>
    /// The class is the default resolver and the base for any engine named in configuration. A
    /// replacement engine only needs to override the virtual naming or creation methods.
    /// </summary>
    public class AB_IOC
    {
        /// <summary>
        /// Logger shared by all instances; _GetInstance writes its failures here before rethrowing.
        /// </summary>
        protected static AB_ILogger ap_Logger = AB_LoggerFactory.am_GetLogger();

        /// <summary>
        /// Outer key is the module number and inner key is the assembly tag, such as
        /// "NORSAVAN.DAL". Entries are only ever added, by _GetAssembliesForModuleNumber, so a
        /// module's records are read once for the life of the process.
        /// </summary>
        private static Dictionary<int, Dictionary<string, AB_AssemblyExtensionEntity>> _ModuleAssemblyCache;
        public static Dictionary<int, Dictionary<string, AB_AssemblyExtensionEntity>> ap_ModuleAssemblyCache
        {
            get
            {
                // Created on first read, so assigning null through the setter leaves an empty
                // cache behind it.
                if (_ModuleAssemblyCache == null)
                    _ModuleAssemblyCache = new Dictionary<int, Dictionary<string, AB_AssemblyExtensionEntity>>();
                return _ModuleAssemblyCache;
            }
            set { _ModuleAssemblyCache = value; }
        }

        /// <summary>
        /// Singleton Value for the IOC Mechanism
        /// </summary>
        private static AB_IOC _InstantiatorSingleton;

        /// <summary>
        /// Gets the singleton/concrete implementation of the IOC instatiator
        /// </summary>
        public static AB_IOC ap_Instantiator
        {
            get
            {
                // The first caller decides which engine class serves the whole process; later
                // reads return the same object.
                if (_InstantiatorSingleton == null)
                    _InstantiatorSingleton = _CreateIoc();
                return _InstantiatorSingleton;
            }
        }

        /// <summary>
        /// Used only to query a module's assembly extensions when the module entity carries none.
        /// </summary>
        private AB_FrameworkViewModel _FrameworkViewModel;
        public AB_FrameworkViewModel ap_FrameworkViewModel
        {
            get
            {
                if (_FrameworkViewModel == null)
                {
                    _FrameworkViewModel = new AB_FrameworkViewModel();
                }
                return _FrameworkViewModel;
            }
        }

        /// <summary>
        /// Both configuration values must be non-blank before a custom engine is tried. If either
        /// is blank, a plain AB_IOC is returned; once a custom engine is requested, any failure to
        /// build it throws instead of falling back.
        /// </summary>
        private static AB_IOC _CreateIoc()
        {
            string ioc_assemblyName = AB_DataPropertyController.am_GetConfigurationValue("IOC.ResolverEngineAssemblyName");
            string ioc_iocClassName = AB_DataPropertyController.am_GetConfigurationValue("IOC.ResolverEngineClassName");

            if (!String.IsNullOrWhiteSpace(ioc_assemblyName)
                && !String.IsNullOrWhiteSpace(ioc_iocClassName))
            {
                AB_IOC iocEngine = null;
                Exception iocEntEx = null;
                Assembly iocAssembly = AB_LoggerFactory.am_GetAssembly(ioc_assemblyName);
                if (iocAssembly != null)
                {
                    try
                    {
                        // Passing true makes a missing class throw, and that exception is kept as
                        // the inner exception of the TypeLoadException below.
                        Type genIocType = iocAssembly.GetType(ioc_iocClassName, true);
                        // Activator needs a public parameterless constructor on the configured
                        // class. If the class does not derive from AB_IOC, the as-cast yields null
                        // and the load is reported as failed.
                        iocEngine = Activator.CreateInstance(genIocType) as AB_IOC;
                    }
                    catch (Exception ex)
                    {
                        iocEntEx = ex;
                    }
                }

                // This also covers an assembly that could not be found; in that case iocEntEx is
                // still null and the exception has no inner cause.
                if (iocEngine == null)
                    throw new TypeLoadException(String.Format("Unable to instantiate IOC engine with AsmName {0} and ClassName {1}", ioc_assemblyName, ioc_iocClassName), iocEntEx);

                return iocEngine;
            }

            return new AB_IOC();
        }

        protected AB_IOC()
        {
        }

        #region Defined NamingStandardResolvers - Update method if not a single syllogism!

        protected virtual Type am_GetBpTypeFromNamingStd(Type EntityType)
        {
            return am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "BusinessProcess", "BP");
        }

        /// <summary>
        /// Both attempts look in the same "ViewModel" assembly and pass false, so a missing "VM"
        /// class returns null and the "ViewModel" suffix is tried next. If both return null, the
        /// explicit exception is raised.
        /// </summary>
        protected virtual Type am_GetVmTypeFromNamingStd(Type EntityType)
        {
            Type vmType = am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "ViewModel", "VM", false);
            if (vmType == null)
                vmType = am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "ViewModel", "ViewModel", false);
            if (vmType == null)
                throw new ApplicationException("Could not reslove VM for entity type " + EntityType.FullName + " when trying to create with both VM and ViewModel naming standards");
            return vmType;
        }

        protected virtual Type am_GetDalTypeFromNamingStd(Type EntityType)
        {
            return am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "DataAccessLayer", "DALForSQL");
        }

        protected virtual Type am_GetDataMapsTypeFromNamingStd(Type EntityType)
        {
            return am_GetModuleTypeFromEntityTypeAndNamingStandard(EntityType, "DataMaps", "Maps");
        }

        /// <summary>
        /// Every occurrence of "DataEntity" in the module scope name and the namespace is replaced,
        /// and every "Entity" in the class name. For example, CustomerEntity in namespace
        /// Sales.DataEntity, module Sales.DataEntity.dll, with standards "BusinessProcess" and
        /// "BP", gives assembly Sales.BusinessProcess.dll and type
        /// Sales.BusinessProcess.CustomerBP.
        /// </summary>
        protected virtual Type am_GetModuleTypeFromEntityTypeAndNamingStandard(Type EntityType, string AssemblyAndNameSpaceNamingStandard, string TypeNamingStandard, bool ThrowGetTypeEx = true)
        {
            string assemblyName = EntityType.Assembly.ManifestModule.ScopeName.Replace("DataEntity", AssemblyAndNameSpaceNamingStandard);
            Assembly dalAssembly = AB_LoggerFactory.am_GetAssembly(assemblyName);
            string dalTypeName = EntityType.Namespace.Replace("DataEntity", AssemblyAndNameSpaceNamingStandard) + "." + EntityType.Name.Replace("Entity", TypeNamingStandard);
            Type resultType = dalAssembly.GetType(dalTypeName, ThrowGetTypeEx);
            return resultType;
        }

        #endregion

        #region _GetInstance, am_GetXInstance(s), and am_CreateXInstance methods

        /// <summary>
        /// Tin is the entity type and Tout is the contract the result is cast to. GetTypeMethod
        /// derives the type by naming convention, and GetAsmNameMethod reads an explicit type name
        /// from an entity that supplies one.
        /// </summary>
        private Tout _GetInstance<Tout, Tin>(Func<Type, Type> GetTypeMethod, Func<AB_IResolveAssemblies, string> GetAsmNameMethod)
        {
            Type inType = typeof(Tin);
            try
            {
                // The interface is matched by its simple name only.
                Type resolveAssembliesType = inType.GetInterface("AB_IResolveAssemblies");
                Type resultType;
                if (resolveAssembliesType != null)
                {
                    // A temporary entity is created only to ask it for the type name. Tin
                    // therefore needs a public parameterless constructor on this path.
                    AB_IResolveAssemblies asmEntity = Activator.CreateInstance(inType) as AB_IResolveAssemblies;

                    string typeName = GetAsmNameMethod.Invoke(asmEntity);
                    // Type.GetType only looks beyond the calling assembly and the core library
                    // when the name is assembly-qualified. A null result is turned into the
                    // explicit error below.
                    resultType = Type.GetType(typeName);
                    if (resultType == null)
                        throw new ApplicationException("Could not reslove type based on value in AB_IResolveAssemblies:  " + typeName);
                }
                else
                    resultType = GetTypeMethod.Invoke(inType);

                // If the created class does not implement Tout, the cast throws. That error is
                // caught below like any other failure.
                return (Tout)Activator.CreateInstance(resultType);
            }
            catch (Exception ex)
            {
                // Each failure is logged with the full exception text and rethrown as an
                // ApplicationException that names both types and keeps the original as the inner
                // exception.
                String errMsg = "Unable to create instance of " + (typeof(Tout)).FullName + " for entity type " + inType.FullName;
                ap_Logger.am_WriteLog(this.GetType().FullName, AB_LogLevel.Error, "_GetInstance<Tout,Tin>()", errMsg + " Error: " + ex.ToString());
                throw new ApplicationException(errMsg, ex);
            }
        }

        //BP
        #region BP


        public static AB_IBusinessObjectProcessBaseServiceContract<T> am_GetBpInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            // The static accessors route through the singleton, so a configured engine's overrides
            // apply. The same pattern is used for the VM, DAL and DataMaps accessors.
            return (AB_IBusinessObjectProcessBaseServiceContract<T>)ap_Instantiator.am_CreateBpInstance<T>();
        }

        protected virtual AB_IBusinessObjectProcessBaseServiceContract<T> am_CreateBpInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            // The lambdas call ap_Instantiator rather than this; when reached through the static
            // accessor, the two are the same object.
            return ap_Instantiator._GetInstance<AB_IBusinessObjectProcessBaseServiceContract<T>, T>(t => ap_Instantiator.am_GetBpTypeFromNamingStd(t), a => a.ap_BusinessProcessTypeName);
        }

        #endregion

        //VM
        #region VM


        public static AB_ViewModel<T> am_GetVmInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return (AB_ViewModel<T>)ap_Instantiator.am_CreateVmInstance<T>();
        }

        protected virtual AB_ViewModel<T> am_CreateVmInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator._GetInstance<AB_ViewModel<T>, T>(t => ap_Instantiator.am_GetVmTypeFromNamingStd(t), a => a.ap_ViewModelTypeName);
        }

        #endregion

        //DAL
        #region DAL


        public static AB_IBusinessObjectDALBaseServiceContract<T> am_GetDalInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return (AB_IBusinessObjectDALBaseServiceContract<T>)ap_Instantiator.am_CreateDalInstance<T>();
        }

        protected virtual AB_IBusinessObjectDALBaseServiceContract<T> am_CreateDalInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator._GetInstance<AB_IBusinessObjectDALBaseServiceContract<T>, T>(t => ap_Instantiator.am_GetDalTypeFromNamingStd(t), a => a.ap_DalTypeName);
        }

        #endregion

        //DataMaps
        #region DataMaps


        public static AB_DataMaps am_GetDataMapsInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return (AB_DataMaps)ap_Instantiator.am_CreateDataMapsInstance<T>();
        }

        protected virtual AB_DataMaps am_CreateDataMapsInstance<T>() where T : AB_BusinessObjectEntityBase
        {
            return ap_Instantiator._GetInstance<AB_DataMaps, T>(t => ap_Instantiator.am_GetDataMapsTypeFromNamingStd(t), a => a.ap_DataMapsTypeName);
        }


        #endregion

        #endregion


        public static AB_BusinessObjectEntityBase am_CreateEntity(Int32 ModuleNumber)
        {
            return ap_Instantiator.am_CreateEntityInstance(ModuleNumber);
        }

        /// <summary>
        /// On the first call for a module, its records are loaded into the cache; after that, the
        /// "NORSAVAN.ENTITY" record says which assembly to load and which type to create.
        /// </summary>
        protected virtual AB_BusinessObjectEntityBase am_CreateEntityInstance(int moduleNumber)
        {
            ObservableCollection<AB_AssemblyExtensionEntity> _EIDAssemblyEntities;
            AB_BusinessObjectEntityBase newEntity = null;

            try
            {
                // The returned collection is not used here; the call matters because it fills
                // ap_ModuleAssemblyCache.
                if (!ap_ModuleAssemblyCache.ContainsKey(moduleNumber))
                {
                    _EIDAssemblyEntities = _GetAssembliesForModuleNumber(moduleNumber);
                }

                // If the module has no "NORSAVAN.ENTITY" record, the dictionary lookup throws
                // KeyNotFoundException, which is logged and rethrown below.
                Assembly.Load(ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.ENTITY"].AssemblyName);

                string fullTypeName = ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.ENTITY"].GetFullTypeName();

                // Get the Entity Type by looking in Assembly
                Type entityType = Type.GetType(fullTypeName);
                // If Type.GetType returned null, Activator throws ArgumentNullException, which is
                // caught below.
                newEntity = (AB_BusinessObjectEntityBase)Activator.CreateInstance(entityType);

            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                // A bare throw rethrows the original exception with its stack trace intact after
                // logging.
                throw;
            }

            return newEntity;
        }

        public static AB_DataMaps am_CreateDataMaps(Int32 moduleNumber)
        {
            return ap_Instantiator.am_CreateDataMapsInstance(moduleNumber);
        }

        /// <summary>
        /// Gets the AssemblyExtensionEntities for a given module number
        /// </summary>
        private ObservableCollection<AB_AssemblyExtensionEntity> _GetAssembliesForModuleNumber(int moduleNumber)
        {
            ObservableCollection<AB_AssemblyExtensionEntity> _SessionAssemblyEntities = null;
            AB_ModuleEntity SessionModuleEntity = AB_FrameworkViewModel.am_GetModuleEntity(moduleNumber);

            if (SessionModuleEntity == null || SessionModuleEntity.AssemblyExtensions == null || SessionModuleEntity.AssemblyExtensions.Count == 0)
            {
                AB_SelectAssemblyExtensionReturnArgs selAsmRes = this.ap_FrameworkViewModel.am_SelectAssemblyExtensions(
                    new AB_SelectAssemblyExtensionInputArgs(moduleNumber, "MODULE", null));
                _SessionAssemblyEntities = selAsmRes.ap_RecordSet;
            }
            else
            {
                _SessionAssemblyEntities = SessionModuleEntity.AssemblyExtensions;
            }

            Dictionary<string, AB_AssemblyExtensionEntity> moduleAssemblies = new Dictionary<string, AB_AssemblyExtensionEntity>();

            foreach (var assembly in _SessionAssemblyEntities)
            {
                // Tags must be unique within a module. A duplicate makes Add throw before the
                // cache entry is written, so the module stays uncached.
                moduleAssemblies.Add(assembly.AssemblyTag, assembly);
            }

            // Add throws if the module is already cached, which is why every caller checks
            // ContainsKey first.
            ap_ModuleAssemblyCache.Add(moduleNumber, moduleAssemblies);

            return _SessionAssemblyEntities;
        }

        /// <summary>
        /// Same module lookup as entity creation, using the "NORSAVAN.DATAMAPS" record, with
        /// explicit checks that give a clearer message when the assembly or type cannot be
        /// resolved.
        /// </summary>
        protected virtual AB_DataMaps am_CreateDataMapsInstance(int moduleNumber)
        {
            AB_DataMaps dataMaps = null;
            ObservableCollection<AB_AssemblyExtensionEntity> _DataMapsAssemblyEntities;


            try
            {
            if (!ap_ModuleAssemblyCache.ContainsKey(moduleNumber))
            {
                _DataMapsAssemblyEntities = _GetAssembliesForModuleNumber(moduleNumber);
            }

                Assembly assembly = Assembly.Load(ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.DATAMAPS"].AssemblyName);
                if (assembly == null)
                {
                    throw new Exception(string.Format("Cannot assembly type {0}", ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.DATAMAPS"].AssemblyName));
                }

                string fullTypeName = ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.DATAMAPS"].GetFullTypeName();

                // Get the Type by looking in Assembly
                Type dataMapType = Type.GetType(fullTypeName);
                // Without this check, a type name that cannot be resolved would only surface as an
                // ArgumentNullException from Activator.
                if (dataMapType == null)
                {
                    throw new Exception(string.Format("Cannot instantiate type {0}", fullTypeName));
                }

                dataMaps = (AB_DataMaps)Activator.CreateInstance(dataMapType);
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                throw ex;
            }

            return dataMaps;
        }

        public static AB_BusinessObjectDALBase am_CreateDataDal(Int32 ModuleNumber)
        {
            return ap_Instantiator.am_CreateDataDalInstance(ModuleNumber);
        }

        /// <summary>
        /// Builds the data-access object from the module's "NORSAVAN.DAL" record, following the
        /// same cache-then-load steps.
        /// </summary>
        protected virtual AB_BusinessObjectDALBase am_CreateDataDalInstance(Int32 moduleNumber)
        {
            AB_BusinessObjectDALBase dataDal = null;

            ObservableCollection<AB_AssemblyExtensionEntity> _DALAssemblyEntities;

            try
            {
                if (!ap_ModuleAssemblyCache.ContainsKey(moduleNumber))
                {
                    _DALAssemblyEntities = _GetAssembliesForModuleNumber(moduleNumber);
                }

                Assembly assembly = Assembly.Load(ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.DAL"].AssemblyName);

                string fullTypeName = ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.DAL"].GetFullTypeName();

                // Get the Type by looking in Assembly
                Type dataDalType = Type.GetType(fullTypeName);
                dataDal = (AB_BusinessObjectDALBase)Activator.CreateInstance(dataDalType);
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                throw;
            }

            return dataDal;
        }

        public static AB_ViewModel am_CreateViewModel(Int32 ModuleNumber)
        {
            return ap_Instantiator.am_CreateViewModelInstance(ModuleNumber);
        }

        /// <summary>
        /// Uses the "NORSAVAN.VM" record. Unlike the other module methods, it wraps any failure in
        /// a new exception that names the module number.
        /// </summary>
        protected virtual AB_ViewModel am_CreateViewModelInstance(Int32 moduleNumber)
        {
            AB_ViewModel vm = null;
            ObservableCollection<AB_AssemblyExtensionEntity> _VMAssemblyEntities;

            try
            {
                if (!ap_ModuleAssemblyCache.ContainsKey(moduleNumber))
                {
                    _VMAssemblyEntities = _GetAssembliesForModuleNumber(moduleNumber);
                }

                Assembly assembly = Assembly.Load(ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.VM"].AssemblyName);

                string fullTypeName = ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.VM"].GetFullTypeName();

                // Get the Type by looking in Assembly
                Type dataDalType = Type.GetType(fullTypeName);
                vm = (AB_ViewModel)Activator.CreateInstance(dataDalType);
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                throw new Exception(string.Format("Unable to create View Model for module {0}", moduleNumber), ex);
            }

            return vm;
        }

        public static AB_FrameworkBusinessObjectProcessBase am_CreateBusinessProcess(Int32 ModuleNumber)
        {
            return ap_Instantiator.am_CreateBusinessProcessInstance(ModuleNumber);
        }

        /// <summary>
        /// Uses the "NORSAVAN.BP" record and rethrows failures unchanged after logging them.
        /// </summary>
        protected virtual AB_FrameworkBusinessObjectProcessBase am_CreateBusinessProcessInstance(int moduleNumber)
        {
            AB_FrameworkBusinessObjectProcessBase bp = null;
            ObservableCollection<AB_AssemblyExtensionEntity> _BPAssemblyEntities;

            try
            {
                if (!ap_ModuleAssemblyCache.ContainsKey(moduleNumber))
                {
                    _BPAssemblyEntities = _GetAssembliesForModuleNumber(moduleNumber);
                }

                Assembly assembly = Assembly.Load(ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.BP"].AssemblyName);

                string fullTypeName = ap_ModuleAssemblyCache[moduleNumber]["NORSAVAN.BP"].GetFullTypeName();

                // Get the Type by looking in Assembly
                Type dataDalType = Type.GetType(fullTypeName);
                bp = (AB_FrameworkBusinessObjectProcessBase)Activator.CreateInstance(dataDalType);
            }
            catch (Exception ex)
            {
                AB_LoggerFactory.am_GetLogger().am_WriteLog(this.GetType().Name, AB_LogLevel.Error, MethodBase.GetCurrentMethod().Name, ex.Message.ToString());
                throw;
            }

            return bp;
        }
    }
}
