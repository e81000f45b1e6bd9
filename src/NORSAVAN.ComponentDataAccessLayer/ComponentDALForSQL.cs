/*
 * Supplies the SQL data-access service for component entities, set up the same way as the command
 * extension service. A static constructor builds one ComponentMaps and merges it into a shared
 * static container, and each instance adopts that container in am_SetParentProperties. The one
 * addition is am_OverRideView, which turns the view code on the select input into ascending sort
 * keys on its query before returning the same inputArgs.
 */
namespace NORSAVAN.ComponentDataAccessLayer
{
   using System.Data.Common;
   using System.ServiceModel;
   using System.ServiceModel.Activation;
   using OBMERA.Core.NORSAVAN.Base;
   using OBMERA.Core.NORSAVAN.DALBaseForSQL;
   using OBMERA.Core.NORSAVAN.DataController;
   using System.Data.SqlClient;
   using NORSAVAN.ComponentDataEntity;
   using NORSAVAN.ComponentDataMaps;

   [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
   public class ComponentDALForSQL : AB_BusinessObjectDALBaseForSQL<ComponentEntity>, IComponentDALServiceContract
   {
      #region "Clone Methods"
      #region "Properties"
      #region "Protected Fields"
      protected static AB_DataMapContainer _DataMapContainer;
      #endregion
      #endregion

      #region "Constructors"
      static ComponentDALForSQL()
      {
         // Assigned before RG_StaticInitialize runs, because that method reads _ComponentMaps and
         // passes it, with null, to am_MergeMaps.
         _ComponentMaps = new ComponentMaps();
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
         // No component-specific connection settings are applied here; the base result is returned
         // as is.
         AB_ConnectionParms parmValues = base.am_SetDatabaseParms();

         return parmValues;
      }
      #endregion

      private static void RG_StaticInitialize()
      {
         _DataMapContainer = am_MergeMaps(_ComponentMaps, null);
      }

      private void RG_SetParentProperties()
      {
         this.ap_DataMapContainer = _DataMapContainer;
      }
      #endregion

      protected static ComponentMaps _ComponentMaps;

      #region "Methods"
      #region "InheritedMethods"

      protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
      {
         // The view code picks the sort keys. A code that matches no case, null included, leaves
         // the query untouched. The keys are entity property names such as ComponentID, not the
         // FWCP column names used in ComponentMaps.
         switch (inputArgs.ap_View)
         {
            case "FWCPV00":
               inputArgs.ap_Query.am_AddOrderBy("ComponentID", Sequence.Ascending);
               break;
            case "FWCPV01":
               inputArgs.ap_Query.am_AddOrderBy("ComponentName", Sequence.Ascending);
               break;
            case "FWCPV02":
               inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
               break;
            case "FWCPV03":
               inputArgs.ap_Query.am_AddOrderBy("ComponentReferenceName", Sequence.Ascending);
               break;
            // FWCPV90 to FWCPV93 sort on audit fields. FWCPV90 adds CreateUser, then CreateDate,
            // then CreateTime, while FWCPV91 drops the user key and adds only date, then time.
            case "FWCPV90":
               inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
               inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
               inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
               break;
            case "FWCPV91":
               inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
               inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
               break;
            // FWCPV92 and FWCPV93 mirror FWCPV90 and FWCPV91 using the last-change user, date and
            // time.
            case "FWCPV92":
               inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
               inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
               inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
               break;
            case "FWCPV93":
               inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
               inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
               break;
         }

         return inputArgs;
      }
      #endregion
      #endregion
   }
}
