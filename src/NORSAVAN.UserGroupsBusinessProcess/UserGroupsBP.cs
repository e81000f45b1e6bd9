/*
 * Handles user group records on top of a generic framework business process base. It supplies the
 * data access layer settings the base needs and always restricts selects to one group type. After
 * a successful insert or remove of group users, it stamps last-changed markers through a separate
 * settings data layer.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using NORSAVAN.UserGroupsDataAccessLayer;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.UserGroupsDataEntity;
using NORSAVAN.InitSettingDataAccessLayer;
using System.Xml.Serialization;

namespace NORSAVAN.UserGroupsBusinessProcess
{
    [AspNetCompatibilityRequirementsAttribute(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserGroupsBP : AB_FrameworkBusinessObjectProcessBase<UserGroupsEntity>, IUserGroupsBPServiceContract
    {
        #region Private Methods
        /// <summary>
        /// This method sets corresponding data access layer with respect to data source 
        /// </summary>
        private void RG_SetParentProperties()
        {
            // The service proxy is named by a full type-name string, while the direct SQL data
            // layer is given as a concrete type.
            ap_ServiceDalTypeFullName = "NORSAVAN.UserGroupsBusinessProcess.ServiceProxy.UserGroupsDALServiceContractClient";
            ap_DirectAccessDalType = typeof(UserGroupsDALForSQL);
            ap_SvcName = "UserGroupsDAL.svc";
        }
        #endregion

        #region Parent Methods

        ///<summary>
        ///Parent Class Method(overridden)
        ///Sets parent properites
        ///</summary>
        protected override void am_SetParentProperties()
        {
            // The shared data layer settings are applied before the override key, so both come
            // from this one method.
            RG_SetParentProperties();

            ap_DALServiceOverrideKey = "A4DNDAL";
        }

        protected override void am_OnDalObjectInitialized()
        {
        }
        ///<summary>
        ///Parent Class Method(overridden)
        ///Process the request
        ///</summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // Only these two commands run the after-change hook here; every other command goes
                // straight to the base.
                case "INSERT_FWGU":
                case "REMOVE_FWGU":
                    AB_ProcessRequestReturnArgs processRequestReturnArgs = base.am_ProcessRequest(InputArgs);
                    // The hook runs after the base has produced its result, so it can read the
                    // success flag and add its messages to the same return object.
                    am_AfterInsertUpdateDelete(InputArgs, processRequestReturnArgs);
                    return processRequestReturnArgs;

                default:
                    return base.am_ProcessRequest(InputArgs);

            }
        }

        protected override void am_AfterInsertUpdateDelete(AB_InputArgsBase inputArgs, AB_ReturnArgsBase returnArgs)
        {
            // If the base operation failed, nothing is stamped and the result is returned
            // unchanged.
            if (returnArgs.ap_IsSuccess)
            {
                InitSettingDALForSQL dal = new InitSettingDALForSQL();
                // A new settings data layer is created on each call and marks these five codes as
                // changed, passing the original input arguments through.
                AB_UpdateReturnArgs LCUpdatereturnArgs = dal.am_UpdateLastChanged(inputArgs, new List<string>() { "FWFA", "FWBR", "FWSA", "FWSB", "FWSM" });
                // A null or empty message list leaves the caller's messages untouched.
                if (LCUpdatereturnArgs.ap_Messages != null && LCUpdatereturnArgs.ap_Messages.Count > 0)
                {
                    returnArgs.ap_Messages.AddRange(LCUpdatereturnArgs.ap_Messages);
                }
            }
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
        {
            // Every view gets a group-type filter: FWUGV01_COMMAND selects COMMAND, and any other
            // view, including null, selects SYSTEM.
            switch (inputArgs.ap_View)
            {
                case "FWUGV01_COMMAND":
                    if (inputArgs.ap_Query == null)
                        inputArgs.ap_Query = new AB_Query();
                    // Any earlier group-type clause is cleared first, so a filter supplied by the
                    // caller is replaced rather than combined with this one.
                    inputArgs.ap_Query.am_RemoveWhereClause(UserGroupsEntity.GroupTypeProperty.ap_PropertyName);
                    inputArgs.ap_Query.am_AddWhereClause(UserGroupsEntity.GroupTypeProperty.ap_PropertyName, "=", "COMMAND");
                    break;
                default:
                    if (inputArgs.ap_Query == null)
                        inputArgs.ap_Query = new AB_Query();
                    inputArgs.ap_Query.am_RemoveWhereClause(UserGroupsEntity.GroupTypeProperty.ap_PropertyName);
                    inputArgs.ap_Query.am_AddWhereClause(UserGroupsEntity.GroupTypeProperty.ap_PropertyName, "=", "SYSTEM");
                    break;
            }
            return base.am_Select(inputArgs);
        }

        #endregion
    }
}
