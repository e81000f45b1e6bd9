/*
 * Configures the DALTAVO-side option access class. A static constructor merges the option maps
 * into one shared container. The parent-properties hook then hands the base class that container,
 * the XML record name and the service-agent interface name.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionDataMaps;
namespace NORSAVAN.OptionDataAccessLayer {
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class OptionDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_OptionEntity>, IOptionDALServiceContract {
		protected static AB_DataMapContainer _DataMapContainer;
		protected static OptionMaps _OptionMaps;
		private static void RG_StaticInitialize() {
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_OptionMaps);
		}
		private void RG_SetParentProperties() {
			ap_XmlEntityString = "OptionRecord";
			ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
			ap_DataMapContainer = _DataMapContainer;
		}
		/// <summary>
		/// Runs once before the type is first used, so _DataMapContainer is already filled when an
		/// instance copies it in RG_SetParentProperties.
		/// </summary>
		static OptionDALForDALTAVO() {
			_OptionMaps = new OptionMaps();
			RG_StaticInitialize();
		}
		protected override void am_SetParentProperties() {
			RG_SetParentProperties();
		}
	}
}
