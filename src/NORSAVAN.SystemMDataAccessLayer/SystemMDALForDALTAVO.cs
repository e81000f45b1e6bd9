/*
 * Data access class for system entities. The static constructor builds the system maps once and
 * merges them into a shared map container. The parent-property hook then gives the base class that
 * container, an XML element name and a service agent interface name.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.SystemMDataMaps;
using System.ServiceModel;
using System.ServiceModel.Activation;
namespace NORSAVAN.SystemMDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SystemMDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_SystemEntity>, ISystemMDALServiceContract
    {
        #region Global & Static

        protected static AB_DataMapContainer _DataMapContainer;
        protected static SystemMMaps _SystemMMaps;



        /// <summary>
        /// Runs once, before the type is first used, so _SystemMMaps must be assigned before
        /// RG_StaticInitialize reads it.
        /// </summary>
        static SystemMDALForDALTAVO()
        {
            _SystemMMaps = new SystemMMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Only the system maps are merged; null fills the second argument.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_SystemMMaps, null);
        }
        #endregion
        #region Constructor / Initializing

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        private void RG_SetParentProperties()
        {
            ap_XmlEntityString = "SystemRecord";
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // All instances share this one static container.
            ap_DataMapContainer = _DataMapContainer;
        }
        #endregion
    }
}
