/*
 * Builds the data-access object for TypeReferenceEntity on the DALTAVO base class. When the type
 * is first used, its static constructor merges TypeReferenceMaps into one map container that all
 * instances share. The am_SetParentProperties override hands the base class that container, the
 * XML entity name "RemarkTypeReferenceRecord" and the full name of a service-agent interface.
 */
using System.ServiceModel.Web;
using System.ServiceModel.Activation;

using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.TypeReferenceDataMaps;

using OBMERA.Core.NORSAVAN.Base;

// using OBMERA.Core.Lib.Extensions; -- no file declares this namespace and nothing here uses it


namespace NORSAVAN.TypeReferenceDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class TypeReferenceDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<TypeReferenceEntity>, ITypeReferenceDALServiceContract
    {
        #region properites
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this instance
        /// already exists when RG_StaticInitialize passes it to am_MergeMaps.
        /// </summary>
        protected static TypeReferenceMaps _TypeReferenceMaps = new TypeReferenceMaps();
        #endregion

        #region code_generated


        private static void RG_StaticInitialize()
        {
            // Only TypeReferenceMaps is merged here, and null fills the second argument.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_TypeReferenceMaps, null);

        }

        private void RG_SetParentProperties()
        {
            base.ap_XmlEntityString = "RemarkTypeReferenceRecord";

            base.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";

            base.ap_DataMapContainer = _DataMapContainer;

        }

        static TypeReferenceDALForDALTAVO ()
        {
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion


    }
}
