/*
 * Sets up data access for property code table entities on the DALTAVO base class. The static
 * constructor creates the maps and merges them into one container shared by every instance. Each
 * instance passes that container to its base through the am_SetParentProperties override, along
 * with an XML entity name and a service agent interface name.
 */
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableDataMaps;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.PropCodeTableDataAccessLayer
{
	[System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class PropCodeTableDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<PropCodeTableEntity>, IPropCodeTableDALServiceContract
	{

		protected static AB_DataMapContainer _DataMapContainer;

		protected static PropCodeTableMaps _PropCodeTableMaps;

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_PropCodeTableMaps);
		}

		private void RG_SetParentProperties()
		{
			base.ap_XmlEntityString = "PropertyCodeTable2Record";
			base.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
			base.ap_DataMapContainer = _DataMapContainer;
		}

		static PropCodeTableDALForDALTAVO()
		{
			// The maps must be created before RG_StaticInitialize runs, because the merge reads
			// _PropCodeTableMaps.
			_PropCodeTableMaps = new PropCodeTableMaps();
			RG_StaticInitialize();
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

	}
}
