/*
 * Stores and clears per-user option values in a SQL database, on top of the generic SQL
 * business-object base. The static constructor builds one map container shared by all instances,
 * and am_SetParentProperties hands it to the base class. am_OverRideView adds sort columns chosen
 * by view code. am_SaveOptionUserValue and am_ResetToDefault both select the rows matching an
 * option's user, system, module and option IDs through view "FWOU" and permanently delete them.
 * Saving then inserts a fresh row when the user's value is not the default or carries a value ID.
 */
using System.Collections.Generic;
using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionUserValueDataMaps;

namespace NORSAVAN.OptionUserValueDataAccessLayer
{
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class OptionUserValueDALForSQL : OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL<AB_OptionUserValueEntity>, IOptionUserValueDALServiceContract
    {
        /// <summary>
        /// Static, so one merged container serves every instance; it is assigned once in the static
        /// constructor and copied into each instance by RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static OptionUserValueMaps _OptionUserValueMaps;
        /// <summary>
        /// The maps must be created before RG_StaticInitialize runs, because the merge reads
        /// _OptionUserValueMaps and would otherwise receive null.
        /// </summary>
        static OptionUserValueDALForSQL()
        {
            _OptionUserValueMaps = new OptionUserValueMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // basemap container provide access to the different versions of map definition for the table/class
            // for the onlinedb and the different aslmaps as they are allocated in the development study (client-server)
            _DataMapContainer = am_MergeMaps(_OptionUserValueMaps, null);
            // Insert any static logic after generated merge code
        }

        private  void RG_SetParentProperties()
        {
            // pass in the basemap to the base class
            ap_DataMapContainer = _DataMapContainer;
            // Insert any parent property logic after generated code
        }

        /// <summary>
        /// Mutates the query on the passed arguments and returns the same object. A view code not
        /// listed below falls through the switch, so no ordering is added. For example, "FWOUV90"
        /// orders by CreateUser, then CreateDate, then CreateTime, which groups each user's rows in
        /// creation order.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWOU":
                {
                        inputArgs.ap_Query.am_AddOrderBy("UserOptionID", Sequence.Ascending);
                        break;
                }
                case "FWOUV01":
                {
                        inputArgs.ap_Query.am_AddOrderBy("OptionTag", Sequence.Ascending);
                        break;
                }
                case "FWOUV03":
                {
                        inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                        break;
                }
                case "FWOUV04":
                {
                        inputArgs.ap_Query.am_AddOrderBy("SystemID", Sequence.Ascending);
                        break;
                }
                case "FWOUV05":
                {
                        inputArgs.ap_Query.am_AddOrderBy("ModuleID", Sequence.Ascending);
                        break;
                }
                case "FWOUV06":
                {
                        inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.Ascending);
                        break;
                }
                case "FWOUV07":
                {
                        inputArgs.ap_Query.am_AddOrderBy("OptionValueID", Sequence.Ascending);
                        break;
                }
                case "FWOUV90":
                {
                        inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                        break;
                }
                case "FWOUV91":
                {
                        inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                        break;
                }
                case "FWOUV92":
                {
                        inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                        break;
                }
                case "FWOUV93":
                {
                        inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                        break;
                }
            }
            return inputArgs;
        }

        /// <summary>
        /// Delegates to RG_SetParentProperties, which points the base class's ap_DataMapContainer
        /// at the shared static container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Returns the base class's connection parameters unchanged.
        /// </summary>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        public void DeleteUserValue(int? UserID, int? SystemID, int? ModuleID, int? OptionID)
        {
        }

        /// <summary>
        /// Replaces the stored user value for one option by deleting the matching rows and then
        /// inserting at most one new row. The return code is "OK" on success; otherwise it is the
        /// code of the first step that failed.
        /// </summary>
        public AB_InsertReturnArgs am_SaveOptionUserValue(AB_OptionEntity Option)
        {
            // An option that is not marked modified returns "OK" at once, with no select, delete
            // or insert.
            if (Option.ap_IsModified == false)
            {
                return new AB_InsertReturnArgs("OK", new List<AB_Message>());
            }
            // Only the four key fields are set, so the default query built from this entity with
            // the Equal search matches rows on user, system, module and option. View "FWOU" orders
            // those rows by UserOptionID.
            var optionUserValue = new AB_OptionUserValueEntity
                                        {
                                            UserID = Option.UserID,
                                            SystemID = Option.SystemNumber,
                                            ModuleID = Option.ModuleNumber,
                                            OptionID = Option.OptionID
                                        };
            OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionUserValueEntity> optionInputArgs =
                            new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionUserValueEntity>("FWOU", OBMERA.Core.NORSAVAN.Base.AB_SearchMethods.Equal
                                        , optionUserValue, optionUserValue.am_BuildDefaultQuery());
            OBMERA.Core.NORSAVAN.Base.AB_SelectReturnArgs selectOutputArgs = am_Select(optionInputArgs);
            // On a failed select the method returns its code and a copy of its messages, and it
            // deletes nothing.
            if (selectOutputArgs.ap_ReturnCode != "OK")
            {
                return new AB_InsertReturnArgs(selectOutputArgs.ap_ReturnCode, new List<AB_Message>(selectOutputArgs.ap_Messages));
            }
            // Every earlier row for the key is removed before any insert, so the new value is not
            // stored next to old ones. The first failed delete ends the method. Rows deleted
            // before that failure are not put back by this code.
            foreach (AB_OptionUserValueEntity entity in selectOutputArgs.ap_OutputRecords)
            {
                var deleteResult = am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_OptionUserValueEntity>(entity, "", "", ""));
                if (deleteResult.ap_ReturnCode != "OK")
                {
                    return new AB_InsertReturnArgs(deleteResult.ap_ReturnCode, new List<AB_Message>(deleteResult.ap_Messages));
                }
            }
            // A row is inserted only when the value differs from the default or a value ID is set.
            // For example, user value "Y" with default "Y" and a null OptionValueID leaves the key
            // with no rows and returns "OK", which has the same effect as a reset.
            if (Option.OptionUserValue != Option.DefaultValue || Option.OptionValueID != null)
            {
                // OptionValue and Value both receive OptionUserValue.
                AB_InsertInputArgs<AB_OptionUserValueEntity> args = new AB_InsertInputArgs<AB_OptionUserValueEntity>(
                        new AB_OptionUserValueEntity
                        {
                            UserOptionID = 0,
                            UserID = Option.UserID,
                            SystemID = Option.SystemNumber,
                            ModuleID = Option.ModuleNumber,
                            OptionID = Option.OptionID,
                            OptionValue = Option.OptionUserValue,
                            Value = Option.OptionUserValue,
                            OptionValueID = Option.OptionValueID,
                            OptionTag = Option.OptionTag
                        }, "", "", "");
                return am_Insert(args);
            }
            return new AB_InsertReturnArgs("OK", new List<AB_Message>());
        }

        /// <summary>
        /// Deletes every stored user value for the option's key, so the option falls back to its
        /// default. It uses the same "FWOU" select as am_SaveOptionUserValue. Unlike that method,
        /// it keeps deleting after a failure.
        /// </summary>
        public AB_ProcessRequestReturnArgs am_ResetToDefault(AB_OptionEntity Option)
        {
            var optionUserValue = new OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionUserValueEntity() { UserID = Option.UserID, SystemID = Option.SystemNumber, ModuleID = Option.ModuleNumber, OptionID = Option.OptionID };
            var select = new OBMERA.Core.NORSAVAN.Base.AB_SelectInputArgs<AB_OptionUserValueEntity>("FWOU", OBMERA.Core.NORSAVAN.Base.AB_SearchMethods.Equal, optionUserValue, optionUserValue.am_BuildDefaultQuery());
            var result = am_Select(select);
            if (result.ap_ReturnCode != "OK")
            {
                return new AB_ProcessRequestReturnArgs(result.ap_ReturnCode, result.ap_Messages);
            }
            string returnCode = "OK";
            List<OBMERA.Core.NORSAVAN.DataController.AB_Message> messages = new List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
            foreach (AB_OptionUserValueEntity entity in result.ap_OutputRecords)
            {
                var deleteResult = am_PermDeleteEntity(new AB_PermDeleteInputArgs<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_OptionUserValueEntity>(entity, "", "", ""));
                if (deleteResult.ap_ReturnCode != "OK")
                {
                    // Each failure overwrites returnCode, so the last failing delete decides the
                    // code. For example, if the second and third of three deletes fail, the code
                    // comes from the third and the messages from both are returned.
                    returnCode = deleteResult.ap_ReturnCode;
                    messages.AddRange(deleteResult.ap_Messages);
                }
            }
            return new AB_ProcessRequestReturnArgs(returnCode, messages);
        }

    }
}
