/*
 * Sets up data access for view reference entities. The static constructor merges the view
 * reference data maps into one container, once per type. Each instance's overridden
 * parent-properties hook then gives the base class that shared container, the XML record name and
 * the service agent interface name.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.ViewReferencesDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewReferencesDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_ViewReferenceEntity>, IViewReferencesDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ViewReferenceEntity>
    {
        protected static AB_DataMapContainer _DataMapContainer;

        /// <summary>
        /// Static field initializers run before the static constructor body, so this map object
        /// already exists when it is merged.
        /// </summary>
        protected static ViewReferencesDataMaps.ViewReferencesMaps _ViewReferencesMaps = new ViewReferencesDataMaps.ViewReferencesMaps();

        #region Static Initializer
        static ViewReferencesDALForDALTAVO()
        {
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Because this runs in the static constructor, the container is set before any
            // instance hook reads it.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ViewReferencesMaps, null);
        }
        #endregion

        #region Module Initializer

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            ap_XmlEntityString = "ViewReferenceRecord";
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // Every instance receives the same container reference.
            ap_DataMapContainer = _DataMapContainer;
            return;
        }
        #endregion

    }
}
