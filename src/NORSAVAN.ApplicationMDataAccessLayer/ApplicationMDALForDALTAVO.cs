/*
 * Configures data access for application entities: a static constructor builds one merged data map
 * container shared by all instances, and the parent-properties override gives each instance that
 * container plus its XML element name and service agent interface name.
 */
namespace NORSAVAN.ApplicationMDataAccessLayer
{
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using NORSAVAN.ApplicationMDataMaps;

    /// <summary>
    /// Data access class for DALTAVO providers.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ApplicationMDALForDALTAVO : 
        AB_BusinessObjectDALBaseForDALTAVO<AB_ApplicationEntity>, IApplicationMDALServiceContract
    {
        #region  Static Declarations

        /// <summary>
        /// Shared by every instance and set once in the static constructor.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        protected static ApplicationMMaps _ApplicationMMaps;

        static ApplicationMDALForDALTAVO()
        {
            // Must be assigned before the merge below, which reads it.
            _ApplicationMMaps = new ApplicationMMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Merges only the application maps, passing null as the second map set.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ApplicationMMaps, null);
        }
        #endregion Static Declarations

        private void RG_SetParentProperties()
        {
            ap_XmlEntityString = "ApplicationRecord";
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";

            // Each instance references the shared static container instead of building its own.
            ap_DataMapContainer = _DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            // Hands the base class this class's entity name, service agent name and maps.
            RG_SetParentProperties();
        }
    }
}
