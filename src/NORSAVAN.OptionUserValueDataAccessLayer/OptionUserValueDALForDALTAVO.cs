using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionUserValueDataMaps;

namespace NORSAVAN.OptionUserValueDataAccessLayer
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionUserValueDALForDALTAVO : OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBaseForDALTAVO<AB_OptionUserValueEntity>, IOptionUserValueDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static OptionUserValueMaps _OptionUserValueMaps;
        static OptionUserValueDALForDALTAVO()
        {
            _OptionUserValueMaps = new OptionUserValueMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // basemap container provide access to the different versions of map definition for the table/class
            // for the onlinedb and the different aslmaps as they are allocated in the development study (client-server)
            _DataMapContainer = am_MergeMaps(_OptionUserValueMaps, null);
            // Insert any static logic after generated merge code
        }

        private  void RG_SetParentProperties()
        {
            // base properties define the name in the xml to represent this class/table
            // this should not be defined in the ancestors (base) classes
            ap_XmlEntityString = "OptionUserValueRecord";
            // name of the corresponding entity services
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // pass in the basemap to the base class
            ap_DataMapContainer = _DataMapContainer;
            // Insert any parent property logic after generated code
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
