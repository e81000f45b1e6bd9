/*
 * Builds a static lookup that, for six framework input-argument types, records which data-source
 * field name goes with which property on each type. The private builder creates one
 * AB_InputAndReturnArgDataMaps per type and keys it by that type's full name. It then fills the
 * map's ap_Maps with AB_DataSourcePropertyReference entries, each added under its ap_DbName. The
 * public static ap_InOutArgMaps field runs the builder once during type initialization, so every
 * reader shares that single dictionary and its entries. The instance constructor only calls the
 * base constructor and adds nothing to these maps.
 */
using System.Collections.Generic;
using OperationDC = OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using EntityDBInfoDC = OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForWams;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;

namespace OBMERA.Core.NORSAVAN.FrameworkDalForWams
{
    /// <summary>
    /// Derives from the same map type that it stores, but the lookup it exposes is static, so a new
    /// instance carries only what the base constructor sets up.
    /// </summary>
    public class AB_FrameworkInputAndReturnArgDataMaps
        :AB_InputAndReturnArgDataMaps
    {
        /// <summary>
        /// Each block follows the same order: create the per-type map with its ap_TypeFullName, add
        /// it to _Return, then append field references to it through _InputArgs. _InputArgs must
        /// not be reassigned until all of that type's fields are added.
        /// </summary>
        static Dictionary<string, AB_InputAndReturnArgDataMaps> _GetInputArgMaps()
        {
            // Keys are type full names. Dictionary.Add throws ArgumentException on a repeated key,
            // and because this runs from a static field initializer, that failure would surface as
            // a TypeInitializationException on first use of the class.
            Dictionary<string, AB_InputAndReturnArgDataMaps> _Return = new Dictionary<string, AB_InputAndReturnArgDataMaps>();
            
            // AB_ValidateUserInputArgs..
            AB_InputAndReturnArgDataMaps _InputArgs
                                            = new AB_InputAndReturnArgDataMaps()
                                                {
                                                    ap_TypeFullName = typeof(AB_ValidateUserInputArgs).FullName
                                                };
            // typeof(...).FullName yields the namespace-qualified name, so a lookup must use the
            // FullName of the argument object's type, not its short class name.
            _Return.Add(_InputArgs.ap_TypeFullName, _InputArgs);
            // - UserID..
            AB_DataSourcePropertyReference _PropRef
                                            = new AB_DataSourcePropertyReference("FWUSUS", 
                                                                              "ap_UserID", 
                                                                              AB_EntityFieldType.Custom);
            // The first constructor argument becomes ap_DbName and is the key used in ap_Maps; the
            // second names the property on the argument type. All three fields of this type are
            // marked Custom.
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - SystemNumber..
            _PropRef = new AB_DataSourcePropertyReference("FWSYNO", 
                                                       "ap_SystemNumber", 
                                                       AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - Password..
            _PropRef = new AB_DataSourcePropertyReference("FWUSPSV",
                                                          "ap_Password",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);           

            // AB_SelectModuleCommandBarsInputArgs..
            _InputArgs = new AB_InputAndReturnArgDataMaps()
                            {
                                ap_TypeFullName = typeof(AB_SelectModuleCommandBarsInputArgs).FullName
                            };
            // The field names FWAPNO, FWMDNO and FWBRTPEX used here are repeated later in the
            // AB_SelectAllModuleInfoInputArgs map. This works because each type has its own
            // ap_Maps.
            _Return.Add(_InputArgs.ap_TypeFullName, _InputArgs);
            // ApplicationNumber...
            _PropRef = new AB_DataSourcePropertyReference("FWAPNO",
                                                                "ap_ApplicationNumber",
                                                                AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // ModuleNumber...
            _PropRef = new AB_DataSourcePropertyReference("FWMDNO",
                                                                "ap_ModuleNumber",
                                                                AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // CommandBarLocation...
            _PropRef = new AB_DataSourcePropertyReference("FWBRTPEX",
                                                          "ap_CommandBarLocation",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);

            // AB_SelectModExpViewsInputArgs..
            _InputArgs = new AB_InputAndReturnArgDataMaps()
            {
                ap_TypeFullName = typeof(AB_SelectModExpViewsInputArgs).FullName
            };
            // For this type the explorer bar component comes from FWRWRFID. The
            // AB_SelectAllModuleInfoInputArgs map below uses FWMEBCM for a property of the same
            // name, so a mapping from one type cannot be reused for another.
            _Return.Add(_InputArgs.ap_TypeFullName, _InputArgs);
            // ExplorerBarComponentName...
            _PropRef = new AB_DataSourcePropertyReference("FWRWRFID",
                                                                "ap_ExplorerBarComponentName",
                                                                AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // SbInterfaceComponentName...
            _PropRef = new AB_DataSourcePropertyReference("FWRWRFEX",
                                                          "ap_SbInterfaceComponentName",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);

            // AB_SelectViewColumnsInputArgs..
            _InputArgs = new AB_InputAndReturnArgDataMaps()
            {
                ap_TypeFullName = typeof(AB_SelectViewColumnsInputArgs).FullName
            };
            // Maps a view name plus two options, all marked Custom. This differs from the Y/N
            // flags further down, which are marked Route.
            _Return.Add(_InputArgs.ap_TypeFullName, _InputArgs);
            // ViewName...
            _PropRef = new AB_DataSourcePropertyReference("FWSVVWNM",
                                                                "ap_ViewName",
                                                                AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // AllowAutoSort...
            _PropRef = new AB_DataSourcePropertyReference("FWSORT",
                                                          "ap_AllowAutoSort",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // AllowAutoArrange...
            _PropRef = new AB_DataSourcePropertyReference("FWARGE",
                                                          "ap_AllowAutoArrange",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);

            // AB_SelectSbInterfaceInputArgs..
            _InputArgs = new AB_InputAndReturnArgDataMaps()
            {
                ap_TypeFullName = typeof(AB_SelectSbInterfaceInputArgs).FullName
            };
            // FWSBRFID and FWSBRFEX feed ap_ReferenceID and ap_ReferenceExtension here. The
            // all-module-info map reuses both field names but sends FWSBRFID to a different
            // property.
            _Return.Add(_InputArgs.ap_TypeFullName, _InputArgs);
            // SbInterfaceName...
            _PropRef = new AB_DataSourcePropertyReference("FWSBRFID",
                                                                "ap_ReferenceID",
                                                                AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // SbInterfaceExtension...
            _PropRef = new AB_DataSourcePropertyReference("FWSBRFEX",
                                                                "ap_ReferenceExtension",
                                                                AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
           
            // The largest entry holds three Route flags, each written before the Custom fields
            // grouped under it in this code. Together they cover explorer views, command bars and
            // the sub-browser interface in one argument type.
            _InputArgs = new AB_InputAndReturnArgDataMaps()
            {
                ap_TypeFullName = typeof(AB_SelectAllModuleInfoInputArgs).FullName
            };
            _Return.Add(_InputArgs.ap_TypeFullName, _InputArgs);
            // SelectModExplorerViews...
            _PropRef = new AB_DataSourcePropertyReference("SltViews",
                                                          "ap_SelectModExplorerViews",
                                                          AB_EntityFieldType.Route);
            // The true and false equivalents set "Y" and "N" as the strings that stand for this
            // flag's two values on the data-source side. All three Route flags in this block use
            // the same pair.
            _PropRef.ap_DbTrueEquivalent = "Y";
            _PropRef.ap_DbFalseEquivalent = "N";
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - ExplorerBarComponentName..
            _PropRef = new AB_DataSourcePropertyReference("FWMEBCM", 
                                                          "ap_ExplorerBarComponentName", 
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - SbInterfaceComponentName..
            _PropRef = new AB_DataSourcePropertyReference("FWRWRFEX", 
                                                          "ap_ParentSbInterfaceComponentForLoadingViews", 
                                                          AB_EntityFieldType.Custom);
            // In this map FWRWRFEX feeds ap_ParentSbInterfaceComponentForLoadingViews, not
            // ap_SbInterfaceComponentName as in the explorer-views map.
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // SelectAllCmdBars...
            _PropRef = new AB_DataSourcePropertyReference("SltCmds",
                                                          "ap_SelectAllCmdBars",
                                                          AB_EntityFieldType.Route);
            // This flag uses the same Y/N pair as SltViews. The equivalents are assigned before
            // the reference is added, so the stored entry already carries them.
            _PropRef.ap_DbTrueEquivalent = "Y";
            _PropRef.ap_DbFalseEquivalent = "N";
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - ApplicationNumber..
            _PropRef = new AB_DataSourcePropertyReference("FWAPNO", 
                                                          "ap_ApplicationNumber", 
                                                          AB_EntityFieldType.Custom);
            // Like the FWMDNO and FWBRTPEX entries after it, this mirrors the command-bar map
            // above, so a change to one of these command-bar fields may also be needed there.
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - ModuleNumber..
            _PropRef = new AB_DataSourcePropertyReference("FWMDNO",
                                                          "ap_ModuleNumber",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - CommandBarLocation..
            _PropRef = new AB_DataSourcePropertyReference("FWBRTPEX",
                                                          "ap_CommandBarLocation",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // SelectSbInterface...
            _PropRef = new AB_DataSourcePropertyReference("SltSbInt",
                                                          "ap_SelectSbInterface",
                                                          AB_EntityFieldType.Route);
            // The third Route flag, with the same Y/N pair; it is grouped with the two sub-browser
            // interface fields that follow.
            _PropRef.ap_DbTrueEquivalent = "Y";
            _PropRef.ap_DbFalseEquivalent = "N";
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - SbInterfaceNameForLoadingSubBrowsers..
            _PropRef = new AB_DataSourcePropertyReference("FWSBRFID", 
                                                          "ap_SbInterfaceNameForLoadingSubBrowsers", 
                                                          AB_EntityFieldType.Custom);
            // Here FWSBRFID feeds ap_SbInterfaceNameForLoadingSubBrowsers rather than
            // ap_ReferenceID as in the AB_SelectSbInterfaceInputArgs map.
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);
            // - SbInterfaceExtension..
            _PropRef = new AB_DataSourcePropertyReference("FWSBRFEX",
                                                          "ap_ReferenceExtension",
                                                          AB_EntityFieldType.Custom);
            _InputArgs.ap_Maps.Add(_PropRef.ap_DbName, _PropRef);

            // Each call builds a new dictionary. The initializer of ap_InOutArgMaps is the only
            // caller shown, so only one instance is built.
            return _Return;
        }

        #region Methods..

        // Public Methods...
        public AB_FrameworkInputAndReturnArgDataMaps()
            :base(){}

        #endregion Methods..


        #region Properties..

        /// <summary>
        /// Set once when the type is initialized, before the field is first used. Every caller
        /// receives the same dictionary, so anything added to or removed from it is seen by all
        /// other callers.
        /// </summary>
        public static Dictionary<string, AB_InputAndReturnArgDataMaps> ap_InOutArgMaps =
                                    _GetInputArgMaps();

        #endregion Properties..

    }
}
