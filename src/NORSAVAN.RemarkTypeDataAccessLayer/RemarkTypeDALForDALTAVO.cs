using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;

namespace NORSAVAN.RemarkTypeDataAccessLayer
{
	/// <summary>
	/// NORSAVAN for DALForDALTAVO
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class RemarkTypeDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity>, IRemarkTypeDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity>
	{
		/// <summary>
		/// NORSAVAN for set Parent Properties
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;

		/// <summary>
		/// NORSAVAN for DataMaps
		/// </summary>
		protected static NORSAVAN.RemarkTypeDataMaps.RemarkTypeMaps _RemarkTypeMaps = new NORSAVAN.RemarkTypeDataMaps.RemarkTypeMaps();

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps)_RemarkTypeMaps, null);
		}

		private void RG_SetParentProperties()
		{
			this.ap_XmlEntityString = "RemarkTypeRecord";
			this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
			this.ap_DataMapContainer = _DataMapContainer;
		}

		static RemarkTypeDALForDALTAVO()
		{
			RG_StaticInitialize();
		}

		/// <summary>
		/// Protected method set Parent properties
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
	} // End of NORSAVAN RemarkTypeDALForDALTAVO.
}// End of NameSpace
