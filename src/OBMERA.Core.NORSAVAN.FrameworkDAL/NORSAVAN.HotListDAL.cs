using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_HotListDAL : AB_BusinessObjectDALBaseForDALTAVO<AB_HotListEntity> ,
        AB_IHotListServiceContract,AB_IBusinessObjectDALBaseServiceContract<AB_HotListEntity>
    {
        private static System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> _DataMaps { get; set; }

        #region Maps

        static AB_HotListDAL()
        {
            RG_StaticInitialize();
        }

        /// <summary>
        /// This method sets all the static properties of this class
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Data Maps
            _DataMaps = new global::NORSAVAN.HotListDataMaps.HotListMaps().ap_FieldMaps;
        }

        /// <summary>
        /// This method sets parent instance properties
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            ap_XmlEntityString = "HotListRecord";
            ap_IServiceAgentType = typeof(AB_IFrameWorkDaltavoServiceAgent);
            ap_DataMaps = _DataMaps;
        }
        #endregion Maps

        /// <summary>
        /// Implements the abstract method and sets parent properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
