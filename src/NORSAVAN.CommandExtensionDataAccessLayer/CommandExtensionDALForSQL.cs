/*
 * Supplies the SQL data-access service for command extension entities by plugging a field map into
 * the shared base class. The static constructor builds one CommandExtensionMaps and merges it into
 * a static AB_DataMapContainer. Each instance then points its ap_DataMapContainer at that shared
 * container when am_SetParentProperties runs. Connection parameters and select input pass through
 * unchanged.
 */
namespace NORSAVAN.CommandExtensionDataAccessLayer
{
   using System.Data.Common;
   using System.ServiceModel;
   using System.ServiceModel.Activation;
   using OBMERA.Core.NORSAVAN.Base;
   using OBMERA.Core.NORSAVAN.DALBaseForSQL;
   using OBMERA.Core.NORSAVAN.DataController;
   using System.Data.SqlClient;
   using NORSAVAN.CommandExtensionDataEntity;
   using NORSAVAN.CommandExtensionDataMaps;

   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class CommandExtensionDALForSQL : AB_BusinessObjectDALBaseForSQL<CommandExtensionEntity>, ICommandExtensionDALServiceContract
   {
      #region "Clone Methods"
      #region "Properties"
      #region "Protected Fields"
      protected static AB_DataMapContainer _DataMapContainer;
      #endregion
      #endregion

      #region "Constructors"
      static CommandExtensionDALForSQL()
      {
         // The maps must exist before RG_StaticInitialize runs, because it reads
         // _CommandExtensionMaps; swapping these two lines would hand null to am_MergeMaps.
         _CommandExtensionMaps = new CommandExtensionMaps();
         RG_StaticInitialize();
      }
      #endregion

      #region "Inherited Methods"
      protected override void am_SetParentProperties()
      {
         RG_SetParentProperties();
      }

      protected override AB_ConnectionParms am_SetDatabaseParms()
      {
         AB_ConnectionParms parmValues = base.am_SetDatabaseParms();

         return parmValues;
      }
      #endregion

      private static void RG_StaticInitialize()
      {
         _DataMapContainer = am_MergeMaps(_CommandExtensionMaps, null);
      }

      private void RG_SetParentProperties()
      {
         this.ap_DataMapContainer = _DataMapContainer;
      }
      #endregion

      protected static CommandExtensionMaps _CommandExtensionMaps;

      #region "Methods"
      #region "InheritedMethods"

      protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
      {
         switch (inputArgs.ap_View)
         {
            // View FWCX is matched but adds no sort order, so its query goes on exactly as the
            // caller built it. As with any other view, the same inputArgs object is returned.
            case "FWCX":
               break;


         }

         return inputArgs;
      }
      #endregion
      #endregion
   }
}
