/*
 * Data access for folder favorites records, built on the DALTAVO base instead of direct SQL. Field
 * maps are loaded once into a static dictionary. Each instance then sets up the base through the
 * am_SetParentProperties override, giving it the framework DAL type, the "FoldersRecord" XML
 * element name, the service agent interface type and the shared maps.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkDalServiceContract;
using OBMERA.Core.NORSAVAN.Base;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace OBMERA.Core.NORSAVAN.FrameworkDAL
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class AB_FoldersFavoritesDAL : AB_BusinessObjectDALBaseForDALTAVO<AB_FoldersFavoritesEntity>, AB_IFoldersFavoritesServiceContract
    {
        /// <summary>
        /// Shared by all instances; it is set only by the static constructor.
        /// </summary>
        private static Dictionary<string, AB_DataSourcePropertyReference> _DataMaps { get; set; }

        static AB_FoldersFavoritesDAL()
        {
            RG_StaticInitialize();
        }

        public AB_FoldersFavoritesDAL()
        {
        }
        
        private static void RG_StaticInitialize()
        {

            // Only the field map dictionary is kept; the maps object that holds it is not stored.
            _DataMaps = new global::NORSAVAN.FoldersDataMaps.FoldersMaps().ap_FieldMaps;
        }



        private void RG_SetParentProperties()
        {
            base.ap_FrameworkDALType = typeof(AB_FrameworkDataDALForDALTAVO);
            // Element name used for this entity's XML records.
            base.ap_XmlEntityString = "FoldersRecord";
            base.ap_IServiceAgentType = typeof(OBMERA.Core.NORSAVAN.DaltavoServiceAgents.AB_IFrameWorkDaltavoServiceAgent);
            base.ap_DataMaps = _DataMaps;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
