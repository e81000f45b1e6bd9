using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.ObjectDataMaps;

namespace NORSAVAN.ObjectDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed )]
    public class ObjectDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<ObjectEntity>, IObjectDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static ObjectMaps _ObjectMaps;

        // This is called by the static constructor
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_ObjectMaps);
        }

        // This is called by am_SetParentProperties
        private void RG_SetParentProperties()
        {
            this.ap_XmlEntityString = "ObjectRecord"; // The root Xml element of an object record
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA"; // needs LSA on end
            this.ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// Static constructor where the data maps are created and merged
        /// </summary>
        static ObjectDALForDALTAVO()
        {
            _ObjectMaps = new ObjectMaps();
            RG_StaticInitialize();          
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }  
    }
}
