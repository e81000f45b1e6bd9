/*
 * Data access for standard base interface entities that goes through a WCF service agent rather
 * than SQL. The static constructor merges the SBInterfaceMaps into one container shared by every
 * instance. When the base calls am_SetParentProperties, each instance takes the xml root node
 * name, the service agent interface name and that shared container.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.SBInterfaceDataMaps;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.SBInterfaceDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class SBInterfaceDALForDALTAVO :AB_BusinessObjectDALBaseForDALTAVO<AB_StandardBaseInterfaceEntity>
        , ISBInterfaceDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static SBInterfaceMaps _SBInterfaceMaps = new SBInterfaceMaps();

        static SBInterfaceDALForDALTAVO()
        {
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // _SBInterfaceMaps is set by its field initializer before this static constructor body
            // runs, so the merge never sees an unset field.
            _DataMapContainer = am_MergeMaps(_SBInterfaceMaps);
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            this.ap_XmlEntityString = "StandardBaseInterfaceRecord";//Name of the Root Node in the xml for this entity
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";//WCF Service Agent to use
            this.ap_DataMapContainer = _DataMapContainer;//Structures contained in this container
        }
    }
}
