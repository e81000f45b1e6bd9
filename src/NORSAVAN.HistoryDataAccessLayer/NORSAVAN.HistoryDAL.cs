/*
 * Stores and maintains per-user history rows on SQL through the framework's generic
 * business-object base class. The static constructor builds one HistoryMaps set and merges it into
 * a container shared by every instance, and each instance points its base container property at
 * that shared object when am_SetParentProperties runs. Selects can first purge a user's old rows
 * when the miscellaneous input parses as a number of days. Inserts look for an existing row with
 * the same user, system, module, application and file object, and update it instead of adding a
 * duplicate. Two delete commands are handled in am_ProcessRequest, and other commands pass to the
 * base.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.ServiceModel;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.HistoryDataAccessLayer
{
    /// <summary>
    /// Under WCF this lets the service run whether or not ASP.NET compatibility mode is switched
    /// on; Allowed neither requires nor refuses it.
    /// </summary>
    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class HistoryDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_HistoryEntity>, IHistoryDALServiceContract
    {
        // Declare data maps
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Kept for the life of the type; it is the only map set passed into the merge.
        /// </summary>
        protected static NORSAVAN.HistoryDataMaps.HistoryMaps _HistoryMaps;

        //---------------------------------------------------------------------------------------------------------
        //  Method: HistoryDAL.RG_StaticInitialize
        //  Purpose:
        //      This method will be called to initialize the static instance of the data maps for History
        //---------------------------------------------------------------------------------------------------------
        //  Parameters:
        //          none
        //  Return values:
        //      none
        //  Class, methods, and, events used:
        //      AB_BusinessObjectDALBase.am_MergeMaps   method
        //---------------------------------------------------------------------------------------------------------
        private static void RG_StaticInitialize()
        {   // HistoryDAL.am_RG_StaticInitialize
            // Must run after _HistoryMaps is assigned, which the static constructor does by
            // calling it last; the second argument is passed as null.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_HistoryMaps, null);
        }//HistoryDAL.am_RG_StaticInitialize

        //---------------------------------------------------------------------------------------------------------
        //  Method: HistoryDAL.RG_SetParentProperties
        //  Purpose:
        //      This method is called to set the local variable instance reference with the constructed 
        //      static instance of the selected data maps.
        //---------------------------------------------------------------------------------------------------------
        //  Parameters:
        //          none
        //  Return values:
        //      none
        //  Class, methods, and, events used:
        //      ap_DataMapContainer                     property of AB_BusinessObjectDALBase
        //---------------------------------------------------------------------------------------------------------
        private void RG_SetParentProperties()
        {   // HistoryDAL.RG_SetParentProperties
            // Copies a reference only, so instances share the already merged maps and none are
            // rebuilt per instance.
            this.ap_DataMapContainer = _DataMapContainer;
        }//HistoryDAL.RG_SetParentProperties

        //---------------------------------------------------------------------------------------------------------
        //  Method: am_OverRideView
        //  Purpose:
        //      Adds the order by clauses for the selected view
        //---------------------------------------------------------------------------------------------------------
        //  Parameters:
        //      inputArgs - a reference to AB_SelectInputArgs
        //  Return values:
        //      AB_SelectInputArgs
        //  Class, methods, and, events used:
        //      AB_SelectInputArgs.ap_View                      property
        //      AB_SelectInputArgs.ap_Query                     property
        //      AB_Query.am_AddOrderBy                          method
        //---------------------------------------------------------------------------------------------------------
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {   // HistoryDAL.am_OverRideView
            // Views match on exact, case-sensitive strings; an unknown or null view adds no
            // ordering and returns the arguments as they came in.
            switch (inputArgs.ap_View)
            {   // act on the selected operation
                // Every view ends with HistoryID, so rows with equal leading keys still come back
                // in a fixed order.
                case "FWHS":
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;
                // For example, FWHSV01 sorts by system, then user, then visit date and time, then
                // ID, grouping each user's visits together in time order.
                case "FWHSV01":
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber");
                    inputArgs.ap_Query.am_AddOrderBy("UserName");
                    inputArgs.ap_Query.am_AddOrderBy("LastVisitedDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastVisitedTime");
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;
                case "FWHSV02":
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectName");
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectKey");
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;
                // The 90 to 93 views sort by the create or last-changed audit columns, either per
                // user first or by date and time alone.
                case "FWHSV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser");
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime");
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;
                case "FWHSV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate");
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime");
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;
                case "FWHSV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime");
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;
                case "FWHSV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate");
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime");
                    inputArgs.ap_Query.am_AddOrderBy("HistoryID");
                    break;

            }
            // Returns the same object it was given, with the order-by clauses added to its query.
            return inputArgs;
        }//HistoryDAL.am_OverRideView


        //---------------------------------------------------------------------------------------------------------
        // STATIC CONSTRUCTOR
        //---------------------------------------------------------------------------------------------------------
        static HistoryDALForSQL()
        {
            // create the instances of the data maps objects
            _HistoryMaps = new HistoryDataMaps.HistoryMaps();

            // merge the data maps
            RG_StaticInitialize();
        }

        //---------------------------------------------------------------------------------------------------------
        //  regular non abstract overrides follow
        //---------------------------------------------------------------------------------------------------------
        protected override void am_SetParentProperties()
        {
            // Hands the shared static container to the base class through this hook.
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Passes the base connection settings through unchanged.
            AB_ConnectionParms results = base.am_SetDatabaseParms();
            return results;
        }
        #region IHistoryDAL Members

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            // The miscellaneous input doubles as a retention age in days: for input "30",
            // purgeDate is now minus 30 days and the user's rows last changed before it are
            // deleted before the select runs.
            if (!String.IsNullOrEmpty(InputArgs.ap_MiscellaneousInput))
            {
                double days = 0;
                // Text that does not parse as a double skips the purge, and the select runs as
                // usual.
                if (double.TryParse(InputArgs.ap_MiscellaneousInput, out days))
                {
                    // DateTime.Now is local time and keeps the time of day, so the cutoff is a
                    // moment and not midnight.
                    DateTime purgeDate = DateTime.Now.AddDays(-days);
                    // The input entity must be an AB_HistoryEntity or the casts throw; only system
                    // number, user name and the cutoff are carried to the purge.
                    AB_HistoryEntity entity = new AB_HistoryEntity()
                    {
                        SystemNumber = ((AB_HistoryEntity)InputArgs.ap_InputEntity).SystemNumber,
                        UserName = ((AB_HistoryEntity)InputArgs.ap_InputEntity).UserName,
                        LastChangedDate = purgeDate
                    };

                    AB_ProcessRequestInputArgs<AB_HistoryEntity> purge =
                        new AB_ProcessRequestInputArgs<AB_HistoryEntity>(
                        "PURGEOLDHISTORY", entity, false, false);

                    // The purge result is ignored, so a failed delete still lets the select go
                    // ahead.
                    am_ProcessRequest(purge);
                }
            }

            // The original arguments reach the base, so the select itself is not narrowed by the
            // day count.
            return base.am_Select(InputArgs);
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // The as-cast yields null for non-generic or other entity types, which then go
            // straight to the base insert.
            AB_InsertInputArgs<AB_HistoryEntity> inputs = InputArgs as AB_InsertInputArgs<AB_HistoryEntity>;
            if (inputs != null && inputs.EntityToInsert != null)
            {
                AB_HistoryEntity entity = inputs.EntityToInsert;
                // The whole title is replaced by the miscellaneous input when it holds the
                // placeholder; no substring replacement is done.
                if (entity.Title.Contains("{ModuleName}") && !String.IsNullOrWhiteSpace(InputArgs.ap_MiscellaneousInput))
                {
                    entity.Title = InputArgs.ap_MiscellaneousInput;
                }
                // These six fields form the lookup key; trailing spaces are trimmed from the
                // string fields so padded values still match.
                AB_HistoryEntity selectEntity = new AB_HistoryEntity()
                {
                    UserName = entity.UserName.TrimEnd(),
                    SystemNumber = entity.SystemNumber,
                    ModuleNumber = entity.ModuleNumber,
                    ApplicationNumber = entity.ApplicationNumber,
                    FileObjectName = entity.FileObjectName.TrimEnd(),
                    FileObjectKey = entity.FileObjectKey.TrimEnd(),
                };
                // Calls this class's own am_Select override, not the base select directly.
                var selectReturn = am_Select(AB_SelectInputArgs.am_CreateGenericSelectInputArgs(
                    String.Empty, AB_SearchMethods.Equals, selectEntity, 1, false, InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber)) as AB_SelectReturnArgs<AB_HistoryEntity>;

                // Only the first returned record is used; its HistoryID is copied so the update
                // targets the existing row.
                if (selectReturn != null && selectReturn.ap_ReturnCode == "OK" && selectReturn.ap_RecordSet != null && selectReturn.ap_RecordSet.Count > 0)
                {
                    entity.HistoryID = (selectReturn.ap_OutputRecords[0] as AB_HistoryEntity).HistoryID;
                    var updateReturn = am_Update(AB_UpdateInputArgs.am_CreateGenericUpdateInputArgs(entity,
                                            InputArgs.ap_ModuleNumber, InputArgs.ap_ApplicationNumber));
                    // A failed update falls through to the base insert, which then adds a new row.
                    if (updateReturn.ap_ReturnCode == "OK")
                    {
                        // Reports success with an empty message list and the entity carrying the
                        // existing HistoryID.
                        return AB_InsertReturnArgs.am_CreateGenericInsertReturnArgs("OK", new List<AB_Message>(), entity, ap_TypeOfEntity);
                    }
                }
            }
            // Reached when no match is found, the select is not OK, or the update fails.
            return base.am_Insert(InputArgs);
        }
        #endregion

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // The command is upper-cased first, so "purgeOldHistory" matches as well.
            switch(InputArgs.ap_CommandID.ToUpper())
            {
                case "PURGEOLDHISTORY":
                    // Expects generic history arguments; any other type makes request null and the
                    // next access throws.
                    AB_ProcessRequestInputArgs<AB_HistoryEntity> request = InputArgs as AB_ProcessRequestInputArgs<AB_HistoryEntity>;

                    AB_Query query = new AB_Query();
                    query.am_AddWhereClause(AB_HistoryEntity.SystemNumberProperty.ap_PropertyName, "=", request.EntityToProcess.SystemNumber);
                    query.am_AddWhereClause(AB_HistoryEntity.UserNameProperty.ap_PropertyName, "=", request.EntityToProcess.UserName);
                    // Strictly less than, so rows changed exactly at the cutoff are kept.
                    query.am_AddWhereClause(AB_HistoryEntity.LastChangedDateProperty.ap_PropertyName, "<", request.EntityToProcess.LastChangedDate);

                    // The deletion is driven only by the query; the blank entity and empty strings
                    // carry no filter of their own.
                    AB_PermDeleteReturnArgs results = am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_HistoryEntity>(new AB_HistoryEntity(), "", "", "") { ap_Query = query });
                    // Passes on the delete's return code and messages, with an empty dictionary
                    // and an empty entity collection.
                    return new AB_ProcessRequestReturnArgs<AB_HistoryEntity>(results.ap_ReturnCode, results.ap_Messages, 
                        new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_HistoryEntity>());
                case "CLEARHISTORY":
                    AB_ProcessRequestInputArgs<AB_HistoryEntity> clear = InputArgs as AB_ProcessRequestInputArgs<AB_HistoryEntity>;

                    AB_Query query2 = new AB_Query();
                    query2.am_AddWhereClause(AB_HistoryEntity.SystemNumberProperty.ap_PropertyName, "=", clear.EntityToProcess.SystemNumber);
                    query2.am_AddWhereClause(AB_HistoryEntity.UserNameProperty.ap_PropertyName, "=", clear.EntityToProcess.UserName);
                    // Unlike the purge, this deletes the user's rows visited on or after the given
                    // date, clearing history from that date forward.
                    query2.am_AddWhereClause(AB_HistoryEntity.LastVisitedDateProperty.ap_PropertyName, ">=", clear.EntityToProcess.LastVisitedDate);

                    AB_PermDeleteReturnArgs clearResults = am_PermDeleteEntity(new AB_PermDeleteInputArgs<AB_HistoryEntity>(new AB_HistoryEntity(), "", "", "") { ap_Query = query2 });
                    return new AB_ProcessRequestReturnArgs<AB_HistoryEntity>(clearResults.ap_ReturnCode, clearResults.ap_Messages, 
                        new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_HistoryEntity>());
                default:
                    // Any other command goes to the base class unchanged.
                    return base.am_ProcessRequest(InputArgs);
            }
        }
    }
}
