/*
 * Declares a WCF data access class for user job log entities, and ASP.NET compatibility mode is
 * allowed but not required. The static constructor builds a merged data-map container once for all
 * instances. The instance hook then copies that container onto inherited properties, along with
 * the XML record name and the full name of a service-agent interface given as a string.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.UserJobLogDataMaps;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.UserJobLogDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
     public class UserJobLogDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_UserJobLogEntity>, IUserJobLogDALServiceContract
    {
        protected static AB_DataMapContainer _DataMapContainer;
        protected static UserJobLogMaps _UserJobLogMaps;

        static UserJobLogDALForDALTAVO()
        {
            // The maps must be assigned before RG_StaticInitialize runs, because the merge reads
            // this field; swapping the two lines would pass null to am_MergeMaps.
            _UserJobLogMaps = new UserJobLogMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_UserJobLogMaps, null);
        }

        private void RG_SetParentProperties()
        {
            ap_XmlEntityString = "UserJobLogRecord";
            ap_IServiceAgentFullName = "OBMERA.Core.NORSAVAN.DaltavoServiceAgents.AB_IFrameWorkDaltavoServiceAgent";
            ap_DataMapContainer = _DataMapContainer;
        }

        #region Required Methods
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion Required Methods
    }
    }
