using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ClassDataEntity;
using NORSAVAN.ClassDataMaps;
using System.Linq;
using System.ServiceModel.Activation;

namespace NORSAVAN.ClassDataAccessLayer
{
    /// <summary>
    /// This class inherits AB_BusinessObjectDALBaseForDALTAVO which inherits AB_IBusinessObjectDALBaseServiceContract
    /// Please refer to its parent class for more information
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ClassDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<ClassEntity>, IClassDALServiceContract
    {
        #region Class Members

        protected static AB_DataMapContainer _DataMapContainer;
        protected static ClassMaps _ClassMaps;
        #endregion //Class Members
        #region Class Constructors
        /// <summary>
        /// Store injected data into static properties for optimization
        /// </summary>
        static ClassDALForDALTAVO()
        {
            // Create data maps for the base class, used by all methods
            _ClassMaps = new ClassMaps();
            RG_StaticInitialize();
        }
        #endregion // Class Constructors
        #region Class Methods
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ClassMaps);
        }
        private void RG_SetParentProperties()
        {
            // XML entity name for the data entity returned from DAL methods
            ap_XmlEntityString = "ClassRecord";
            // IServiceAgentFullName is the proxy imported from the DALTAVO Business Service connection point
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // This static is set up in the static constructor and the maps merged
            ap_DataMapContainer = _DataMapContainer;
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    #endregion // Class Methods
    }
}
