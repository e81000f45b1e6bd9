/*
 * Supplies the property-type data access variant built on the DALTAVO base, handing its base class
 * a merged data map plus the XML record name and service agent interface name it should use.
 */
namespace NORSAVAN.PropTypeDataAccessLayer{
	using OBMERA.Core.NORSAVAN.Base;
	using OBMERA.Core.NORSAVAN.Base;
	using NORSAVAN.PropTypeDataEntity;
	using NORSAVAN.PropTypeDataMaps;
  using System.ServiceModel.Activation;
	
  
  [AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
  public class PropTypeDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<PropTypeEntity>, IPropTypeDALServiceContract{
    protected static AB_DataMapContainer _DataMapContainer;
    protected static PropTypeMaps _PropTypeMaps;
    private static void RG_StaticInitialize(){
      _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps( _PropTypeMaps, null);
    }
    private void RG_SetParentProperties(){
      ap_XmlEntityString = "PropertyTypeRecord";
      ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
      ap_DataMapContainer = _DataMapContainer;
    }
    /// <summary>
    /// Assigns the maps before calling RG_StaticInitialize because the merge reads _PropTypeMaps;
    /// reversing the steps would pass null in place of the maps.
    /// </summary>
    static PropTypeDALForDALTAVO(){
			_PropTypeMaps = new PropTypeMaps();
      RG_StaticInitialize();
    }
    protected override void am_SetParentProperties(){
      RG_SetParentProperties();
    }
  }
}
