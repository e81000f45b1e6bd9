/*
 * Gives a generic base data-access class the data maps and settings it needs for
 * AB_ModuleExplorerViewEntity records. The static constructor builds ViewsMaps once and merges
 * them into a container that all instances share. The am_SetParentProperties override then copies
 * that container, the XML record name and a service-agent type name into the instance's base
 * properties.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ViewsDataMaps;
namespace NORSAVAN.ViewsDataAccessLayer
{
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.ServiceModel.Channels;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using NORSAVAN.ViewColumnsDataAccessLayer;

    /// <summary>
    /// This class manages data access for ViewEntity
    /// </summary>

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewsDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_ModuleExplorerViewEntity>, IViewsDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ModuleExplorerViewEntity> 
    {
        #region Class Constructors

        /// <summary>
        /// Static, so it is filled once per type by the static constructor and read by every
        /// instance in RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static ViewsMaps          _ViewsMaps;

        static private void RG_StaticInitialize()
        {
            // Reads _ViewsMaps, so the static constructor has to assign _ViewsMaps before calling
            // this method, or a null would be merged.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ViewsMaps);
        }
        static ViewsDALForDALTAVO()
        {
            _ViewsMaps = new ViewsMaps();

            RG_StaticInitialize();          //Class initializes Data Maps
        }
        private void RG_SetParentProperties()
        {
            this.ap_XmlEntityString     = "ViewRecord";
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            this.ap_DataMapContainer    = ViewsDALForDALTAVO._DataMapContainer;
        }
        /// <summary>
        /// Override of the base hook; every value it sets comes from RG_SetParentProperties.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }
        #endregion
    }
}
