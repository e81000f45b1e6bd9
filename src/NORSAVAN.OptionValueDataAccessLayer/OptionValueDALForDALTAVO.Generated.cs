/*
 * Sets up the option-value data access layer that works through a service agent. A shared map
 * container is built once from the option-value maps. Each instance then copies it into its
 * base-class settings, along with the XML record name and the service agent interface name.
 */
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.OptionValueDataAccessLayer
{
    /// <summary>
    /// The Option Value Data Access Layer Service for DALTAVO
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public partial class OptionValueDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionValueEntity>, IOptionValueDALServiceContract
	{
		protected static OBMERA.Core.NORSAVAN.Base.AB_DataMapContainer _DataMapContainer;
		protected static NORSAVAN.OptionValueDataMaps.OptionValueMaps _OptionValueMaps = new NORSAVAN.OptionValueDataMaps.OptionValueMaps();
		private static void RG_StaticInitialize()
		{
			_DataMapContainer = am_MergeMaps(_OptionValueMaps, null);
		}
		private void RG_SetParentProperties()
		{
			this.ap_XmlEntityString = "OptionValuesRecord";
			this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
			// RG_StaticInitialize must run first; otherwise the instance receives a null
			// container.
			this.ap_DataMapContainer = _DataMapContainer;
		}
	}

}
