/*
 * Configures a data-access class for history entities on top of the generic DALTAVO
 * business-object base. A field map is read once from HistoryMaps in the static constructor and
 * held in a static property. The am_SetParentProperties override then gives the base four things:
 * the framework DAL type, the "HistoryRecord" XML element name, the service agent interface type
 * and that map.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DaltavoServiceAgents;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    /// <summary>
    /// Lets WCF host this service whether or not ASP.NET compatibility mode is on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_HistoryDAL : AB_BusinessObjectDALBaseForDALTAVO<FrameworkEntity.AB_HistoryEntity>,
        AB_IHistoryServiceContract, AB_IBusinessObjectDALBaseServiceContract<FrameworkEntity.AB_HistoryEntity>
    {
        private static System.Collections.Generic.Dictionary<string, AB_DataSourcePropertyReference> _DataMaps { get; set; }

        #region Maps

        static AB_HistoryDAL()
        {
            RG_StaticInitialize();
        }

        /// <summary>
        /// This method sets all the static properties of this class
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Data Maps
            var maps = new global::NORSAVAN.HistoryDataMaps.HistoryMaps();
            // Only the ap_FieldMaps dictionary is kept; the HistoryMaps instance itself is not
            // stored.
            _DataMaps = maps.ap_FieldMaps;
        }

        /// <summary>
        /// This method sets parent instance properties
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            ap_XmlEntityString = "HistoryRecord";
            ap_IServiceAgentType = typeof(AB_IFrameWorkDaltavoServiceAgent);
            ap_DataMaps = _DataMaps;
        }
        #endregion Maps

        /// <summary>
        /// Implements the abstract method and sets parent properties
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
