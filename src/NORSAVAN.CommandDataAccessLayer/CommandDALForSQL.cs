using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandDataMaps;

namespace NORSAVAN.CommandDataAccessLayer
{
    /// <summary>
    /// SQL Server DAL of the commands (FWCM), mapped by CommandMaps.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_CommandEntity>, ICommandDALServiceContract
    {
        #region Fields
        protected static AB_DataMapContainer DataMapContainer;
        protected static CommandMaps CommandMaps = new CommandMaps();
        #endregion

        #region Private Methods
        private static void RG_StaticInitialize()
        {
            DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(CommandMaps);
        }
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = DataMapContainer;
        }
        #endregion

        #region Constructor
        static CommandDALForSQL()
        {
            RG_StaticInitialize();
        }
        #endregion

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
    }
}
