/*
 * Sets up a view-column data access service on the DALTAVO base. The static constructor merges
 * ViewColumnsMaps into one map container that all instances share. Each instance then receives
 * that container, the XML entity name and the service agent type name when the base calls
 * am_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.ViewColumnsDataMaps;
using System.Runtime.Remoting.Lifetime;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewColumnsDataAccessLayer
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class ViewColumnsDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_ViewColumnEntity>, IViewColumnsDALServiceContract
	{
		protected static AB_DataMapContainer _DataMapContainer;
		
		protected static ViewColumnsMaps _ViewColumnsMaps;

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = am_MergeMaps(_ViewColumnsMaps);
		}

		static ViewColumnsDALForDALTAVO()
		{
			// The maps must exist before RG_StaticInitialize merges them; swapping these two lines
			// would pass a null field to am_MergeMaps.
			_ViewColumnsMaps = new ViewColumnsMaps();
			
			RG_StaticInitialize();
		}
		
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		
		private void RG_SetParentProperties()
		{
			this.ap_XmlEntityString = "ViewColumnRecord";
			this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
			this.ap_DataMapContainer = ViewColumnsDALForDALTAVO._DataMapContainer;
		}
	}
}
