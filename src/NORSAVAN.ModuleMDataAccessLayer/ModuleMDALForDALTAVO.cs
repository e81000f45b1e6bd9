/*
 * Gives the Module business object its data-access settings. The static constructor builds one
 * ModuleMMaps, then merges it into a container that all instances share. Each instance then fills
 * its inherited entity name, service agent name and map container when the base class calls the
 * abstract am_SetParentProperties hook.
 */
#region NORSAVAN Using Statements
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

using NORSAVAN.ModuleMDataMaps;
#endregion


namespace NORSAVAN.ModuleMDataAccessLayer {
    /// <summary>
    /// This is the Data Access Layer for the Module business object on the LAN server, which is for DALTAVO
    /// 
    /// LAN Server Side Support
    /// </summary>    
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleMDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_ModuleEntity>, IModuleMDALServiceContract {


        #region Constructors

            /// <summary>
            /// Static constructor sets the static DataMaps objects.
            /// </summary>
            static ModuleMDALForDALTAVO() {
                #region NORSAVAN Generation Markers RG_DataMaps

                _ModuleMMaps = new ModuleMMaps();

                #endregion NORSAVAN Generation Markers RG_DataMaps

                // Must run after the assignment above, because RG_StaticInitialize reads
                // _ModuleMMaps and would otherwise merge a null map.
                RG_StaticInitialize();
            }


        #endregion Constructors

        #region NORSAVAN Generation Markers DALProperties
        /// <summary>
        /// Built once in the static constructor and handed by reference to every instance.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        protected static ModuleMMaps _ModuleMMaps;
        #endregion NORSAVAN Generation Markers DALProperties

        #region NORSAVAN Generation Markers DALMethods
        private static void RG_StaticInitialize() {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleMMaps,null);
        }
        private void RG_SetParentProperties() {
            this.ap_XmlEntityString = "ModuleRecord";
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // Every instance receives the same static container, so changes to it are seen by all
            // instances.
            this.ap_DataMapContainer = _DataMapContainer;
        }
        #endregion NORSAVAN Generation Markers DALMethods

        #region Override abstract methods
        /// <summary>
        /// Implements the base class's abstract hook by applying the generated settings.
        /// </summary>
        protected override void am_SetParentProperties() {
            RG_SetParentProperties();
       }
        #endregion
    }
}
