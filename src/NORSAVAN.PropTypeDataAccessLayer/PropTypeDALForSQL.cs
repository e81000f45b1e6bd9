/*
 * Supplies the SQL variant of the property-type data access layer. A static constructor merges the
 * property-type maps once for the class, and each instance hands that shared container to its
 * base. Selects then get ordering added according to the requested view code.
 */
namespace NORSAVAN.PropTypeDataAccessLayer{
  using System.Data.SqlClient;
  using OBMERA.Core.NORSAVAN.Base;
  using OBMERA.Core.NORSAVAN.DALBaseForSQL;
  using NORSAVAN.PropTypeDataEntity;
  using NORSAVAN.PropTypeDataMaps;
  using System.ServiceModel.Activation;
  
  
  
  [AspNetCompatibilityRequirements(RequirementsMode=AspNetCompatibilityRequirementsMode.Allowed)]
  public class PropTypeDALForSQL : AB_BusinessObjectDALBaseForSQL<PropTypeEntity>, IPropTypeDALServiceContract{
    protected static AB_DataMapContainer _DataMapContainer;
    protected static PropTypeMaps _PropTypeMaps;
    private static void RG_StaticInitialize(){
      _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps( _PropTypeMaps, null);
    }
    private void RG_SetParentProperties(){
      ap_DataMapContainer = _DataMapContainer;
    }
    /// <summary>
    /// Adds ascending ORDER BY columns to the query held by inputArgs according to its view name,
    /// then returns the same object. A view name matching no case leaves the query unchanged.
    /// Columns are added in the listed order, so the first one added is the primary sort key.
    /// </summary>
    protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs){
      switch(inputArgs.ap_View){
        case("FWPTV00"):
          inputArgs.ap_Query.am_AddOrderBy("PropertyTypeID", Sequence.ascending);
          break;
        case("FWPTV01"):
          inputArgs.ap_Query.am_AddOrderBy("PropertyType", Sequence.ascending);
          break;
        case("FWPTV02"):
          inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.ascending);
          break;
        // The FWPTV90 and FWPTV92 cases sort by user, date, then time; for example FWPTV90 orders
        // rows first by CreateUser and only breaks ties with CreateDate and then CreateTime.
        case("FWPTV90"):
          inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.ascending);
          inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.ascending);
          inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.ascending);
          break;
        case("FWPTV91"):
          inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.ascending);
          inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.ascending);
          break;
        case("FWPTV92"):
          inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.ascending);
          inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.ascending);
          inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.ascending);
          break;
        case("FWPTV93"):
          inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.ascending);
          inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.ascending);
          break;
      }
      return(inputArgs);
    }
    /// <summary>
    /// The maps must exist before RG_StaticInitialize merges them, so this order is required.
    /// </summary>
    static PropTypeDALForSQL(){
			_PropTypeMaps = new PropTypeMaps();
      RG_StaticInitialize();
    }
    protected override void am_SetParentProperties(){
      RG_SetParentProperties();
    }
    /// <summary>
    /// Returns the base connection parameters unchanged.
    /// </summary>
    protected override AB_ConnectionParms am_SetDatabaseParms(){
       return(base.am_SetDatabaseParms());
    }
  }
}
