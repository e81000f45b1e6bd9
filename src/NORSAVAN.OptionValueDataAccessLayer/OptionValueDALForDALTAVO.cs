/*
 * Sets up the DALTAVO option value data access class. A static constructor runs one-time setup,
 * and the parent-property hook hands its work to a shared helper.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.OptionValueDataAccessLayer
{
    /// <summary>The generated Option Values Maintenance Data Access Layer class for DALTAVO</summary>
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_BusinessObjectDALBaseForDALTAVO{AB_OptionValueEntity}" />
    /// <seealso cref="NORSAVAN.OptionValueDataAccessLayer.IOptionValueDALServiceContract" />
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectDALBaseServiceContract{AB_OptionValueEntity}" />
    public partial class OptionValueDALForDALTAVO
    {
        /// <summary>
        /// The runtime runs this once, before the first instance or static member is used, so this
        /// setup comes before any instance call.
        /// </summary>
        static OptionValueDALForDALTAVO()
        {
            RG_StaticInitialize();
        }

        /// <summary>
        /// Forwards to RG_SetParentProperties, so the parent-property assignments stay in one
        /// place.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        public OptionValueDALForDALTAVO()
        {
        }
    }
}
