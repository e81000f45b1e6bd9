/*
 * Provides SQL data access for message recipient entities. A static constructor merges the
 * recipient data maps once into a container shared by every instance, and each instance hands that
 * container to its base class. Requests whose command ID is "GETUSERIDS" are passed to the message
 * data access layer, and all other requests go to the base handler.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageDataAccessLayer;
using NORSAVAN.MSG_MessageRecipientDataMaps;

namespace NORSAVAN.MSG_MessageRecipientDataAccessLayer
{
  [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
  public class MSG_MessageRecipientDALForSQL : AB_BusinessObjectDALBaseForSQL<MSG_MessageRecipientEntity>, IMessageRecipientDALServiceContract
  {
    #region Data map property definitions
    protected static AB_DataMapContainer DataMapContainer;

    protected static MSG_MessageRecipientMaps MSG_MessageRecipientMaps = new MSG_MessageRecipientMaps();
    #endregion

    #region Instance property definitions

    #endregion

    #region Class constructors

    static MSG_MessageRecipientDALForSQL() //Template: RG_StaticConstructor
    {
      RG_StaticInitialize();
    }

    private static void RG_StaticInitialize()
    {
      // The recipient maps are merged with a null list of extra maps.
      DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps)MSG_MessageRecipientMaps, (List<AB_DataMaps>)null);
    }

    #endregion

    #region Instance construct, property assignment and process methods

    private void RG_SetParentProperties()
    {
      // Without this assignment the base class would have no data maps for this entity.
      ap_DataMapContainer = DataMapContainer;
    }

    protected override void am_SetParentProperties()
    {
      RG_SetParentProperties();
    }

    protected override AB_ConnectionParms am_SetDatabaseParms()
    {

      #region Custom code
      #endregion

      return base.am_SetDatabaseParms();
    }
    #endregion

    #region Custom methods
    public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
    {
      switch (InputArgs.ap_CommandID)
      {
        case "GETUSERIDS":
          // A new message DAL instance handles the same input arguments, so the result comes from
          // its handling and not from the recipient maps.
          return new MSG_MessageDALForSQL().am_ProcessRequest(InputArgs);
      }
      return base.am_ProcessRequest(InputArgs);
    }
    #endregion
  }
}
