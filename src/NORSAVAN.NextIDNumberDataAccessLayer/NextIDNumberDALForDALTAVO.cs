/*
 * Data access for NextIDNumberEntity records over a DALTAVO base. A static constructor merges the
 * NextIDNumber maps once into a type-wide container. Each instance's am_SetParentProperties then
 * points its base at that container and sets an XML record name and a service agent interface
 * name.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.NextIDNumberDataEntity;
using System.ServiceModel.Activation;
using NORSAVAN.NextIDNumberDataMaps;

namespace NORSAVAN.NextIDNumberDataAccessLayer
{
	[AspNetCompatibilityRequirements( RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class NextIDNumberDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<NextIDNumberEntity>, INextIDNumberDALServiceContract
	{
		protected static AB_DataMapContainer _DataMapContainer;

		protected static NextIDNumberMaps _NextIDNumberMaps = new NextIDNumberMaps();

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		private static void RG_StaticInitialize()
		{
			// Static field initializers run before the static constructor body, so
			// _NextIDNumberMaps is already built when this merge runs.
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_NextIDNumberMaps);
		}

		private void RG_SetParentProperties()
		{
			this.ap_XmlEntityString = @"NextIDNumberRecord";
			this.ap_IServiceAgentFullName = @"NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
			this.ap_DataMapContainer = _DataMapContainer;
		}

		static NextIDNumberDALForDALTAVO()
		{
			RG_StaticInitialize();

		}
	}
}
