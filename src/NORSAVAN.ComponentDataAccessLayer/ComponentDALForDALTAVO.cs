/*
 * Provides data access for component entities through a base class that is given an XML record
 * name and a service agent interface name. The static constructor builds the component maps once
 * and merges them into a shared container, which each instance receives when the base calls
 * am_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ComponentDataEntity;
using NORSAVAN.ComponentDataMaps;
using NORSAVAN.ComponentDataAccessLayer;
using System.ServiceModel.Activation;


namespace NORSAVAN.ComponentDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ComponentDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<ComponentEntity>, IComponentDALServiceContract
    {

        protected static AB_DataMapContainer _DataMapContainer;
        protected static ComponentMaps _ComponentMaps;

        private static void RG_StaticInitialize()
        {

            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ComponentMaps, null);
        }
        

        private void RG_SetParentProperties()
        {
            this.ap_XmlEntityString = "ComponentsRecord";
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            this.ap_DataMapContainer = _DataMapContainer;
        }
        
        static ComponentDALForDALTAVO()
        {
            // The maps must be assigned before RG_StaticInitialize runs, because the merge reads
            // _ComponentMaps and would otherwise receive null.
            _ComponentMaps = new ComponentMaps();
            RG_StaticInitialize();
        }



        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
