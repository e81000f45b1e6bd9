using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel.Activation;

namespace NORSAVAN.PropCodeValueDataAccessLayer
{
    /// <summary>
    /// Implementation of the business object data access layer contract
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class PropCodeValueDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<PropCodeValueDataEntity.PropCodeValueEntity>
                     , IPropCodeValueDALServiceContract
                     , AB_IBusinessObjectDALBaseServiceContract<PropCodeValueDataEntity.PropCodeValueEntity>
    {

        #region Instance Variables
        protected static AB_DataMapContainer _DataMapContainer;
        protected static PropCodeValueDataMaps.PropCodeValueMaps _PropCodeValueMaps = new PropCodeValueDataMaps.PropCodeValueMaps();

        #endregion //Instance Variables

        #region Instance  Methods

        /// <summary>
        /// Performs static initialization of this class instance - initializes Map Container.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_PropCodeValueMaps, null);
        }

        /// <summary>
        /// Performs migration of static properties from specific class into parent instance properties upon request.
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Assign the proper entity string name to the parent
            ap_XmlEntityString = "PropertyCodeValue2Record";
            // Assign the entry function name
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            ap_DataMapContainer = _DataMapContainer;
        }

        #endregion //Instance Methods

        #region Overrides

        /// <summary>
        /// static initializer for DAL class
        /// </summary>
        static PropCodeValueDALForDALTAVO()
        {
            RG_StaticInitialize();
        }


        /// <summary>
        /// Performs migration of static properties from specific class into parent instance properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion //Overrides
    }
}
