/*
 * Maps the standard remark entity onto its DALTAVO base class, giving it an XML record name, a
 * service agent interface name and a merged data map container. The static constructor builds the
 * remark maps and then merges them into a container shared by all instances. Each instance copies
 * that container, with its name settings, into the base properties when the base calls
 * am_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkDataMaps;

namespace NORSAVAN.StandardRemarkDataAccessLayer
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode =
    System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class StandardRemarkDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<StandardRemarkEntity>, IStandardRemarkDALServiceContract
    {
        #region Declarations

        protected static AB_DataMapContainer _DataMapContainer;
        protected static StandardRemarkMaps _StandardRemarkMaps;

        #endregion Declarations

        #region Static Constructors (partial)

        private static void RG_StaticInitialize()
        {
            // Runs only after the static constructor has created _StandardRemarkMaps, so the merge
            // never reads an unset field.
            _DataMapContainer = am_MergeMaps(_StandardRemarkMaps, null);
        }

        #endregion Static Constructors (partial)

        #region Constructors (partial)

        private void RG_SetParentProperties()
        {
            // Record element name that the base uses for this entity's XML.
            ap_XmlEntityString = "StandardRemarkFileRecord";

            // Full type name of the service agent interface, given as a string.
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";

            ap_DataMapContainer = _DataMapContainer;

        }

        static StandardRemarkDALForDALTAVO()
        {
            // Must come before RG_StaticInitialize, whose merge reads this field.
            _StandardRemarkMaps = new StandardRemarkMaps();
            RG_StaticInitialize();

        }

        #endregion Constructors (partial)

        //=============================================================================
        // Stock BaseObject Methods ...
        //-----------------------------------------------------------------------------

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

    }
}
