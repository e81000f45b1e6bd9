/*
 * Declares the service contract and data-access class for user entities. The static constructor
 * builds the user maps once and merges them into one container that every instance shares. The
 * override then gives each instance its XML entity name, service agent interface name and that
 * container.
 */
#region Common namespace


using OBMERA.Core.NORSAVAN.Base;

#endregion

#region UsersDALCommon.cs

namespace NORSAVAN.UsersDataAccessLayer
{
    #region IUsersDALServiceContract

    /// <summary>
    /// Adds no members; it only fixes the base contract's entity type to the users entity.
    /// </summary>
    public interface IUsersDALServiceContract : OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectDALBaseServiceContract<NORSAVAN.UsersDataEntity.UsersEntity>
    {
    }

    #endregion

    #region UsersDALForDALTAVO

    /// <summary>
    /// Allowed lets this WCF service run whether or not ASP.NET compatibility mode is turned on.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class UsersDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<NORSAVAN.UsersDataEntity.UsersEntity>, IUsersDALServiceContract
    {
        #region Private and protected default fields and static constructor

        protected static AB_DataMapContainer _DataMapContainer;
        protected static NORSAVAN.UsersDataMaps.UsersMaps _UsersMaps;

        static UsersDALForDALTAVO()
        {
            // The maps must be created before RG_StaticInitialize runs, because the merge reads
            // _UsersMaps.
            _UsersMaps = new NORSAVAN.UsersDataMaps.UsersMaps();
            RG_StaticInitialize();
        }

        #endregion

        #region StaticInitialize

        private static void RG_StaticInitialize()
        {
            _DataMapContainer =  am_MergeMaps(_UsersMaps, null);
        }

        #endregion

        #region SetParentProperties methods

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            ap_XmlEntityString = "UserRecord";
            ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            // Every instance points at the same static container, so the map merge happens once
            // per type.
            ap_DataMapContainer = _DataMapContainer;
        }

        #endregion
    }

    #endregion
}

#endregion
