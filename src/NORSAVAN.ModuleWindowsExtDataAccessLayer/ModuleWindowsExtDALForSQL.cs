/*
 * Data access for module window extension records on SQL, built on a generic base class that does
 * the actual querying and inserting. The static constructor builds one shared map container, and
 * each instance points its base at that container through the parent-property hook. Select
 * requests get ORDER BY columns added according to their view code. Insert is overridden to give
 * each new record the next module number, read from the current highest, with that read and the
 * insert serialized by a static lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using System.Collections.ObjectModel;
using NORSAVAN.ModuleWindowsExtDataEntity;
using NORSAVAN.ModuleWindowsExtDataMaps;

namespace NORSAVAN.ModuleWindowsExtDataAccessLayer
{
    //RFID-C3:ServiceContractStart
    [AspNetCompatibilityRequirements(
        RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class ModuleWindowsExtDALForSQL : IModuleWindowsExtDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<ModuleWindowsExtEntity>
    {
    }
    //RFID-C3:ServiceContractEnd

    public partial class ModuleWindowsExtDALForSQL : AB_BusinessObjectDALBaseForSQL<ModuleWindowsExtEntity>
    {
        //RFID-195:VariableInitializationStart
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Must be created before RG_StaticInitialize runs, because the merge there reads it.
        /// </summary>
        protected static ModuleWindowsExtMaps _ModuleWindowsExtMaps;
        /// <summary>
        /// Static, so one lock is shared by every instance of this class in the process.
        /// </summary>
        private static readonly object _InsertLock = new object();
        //RFID-195:VariableInitializationEnd

        //RFID-170:StaticInitializationStart
        private static void RG_StaticInitialize()
        {
            // Runs once, from the static constructor, so every instance shares the same merged
            // container.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleWindowsExtMaps, null);
        }
        //RFID-170:StaticInitializationEnd


        //RFID-190:SetParentPropertiesStart
        private void RG_SetParentProperties()
        {
            //Make sure the correct mapping dictionaries are used
            this.ap_DataMapContainer = _DataMapContainer;
        }
        //RFID-190:SetParentPropertiesEnd

        //RFID-235:OverRideViewsStart
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Each known view code appends a fixed ordering. Every variant except FWMW, FWMWV96
            // and FWMWV99 sorts by ActiveFlag first. All of them end with ModuleNumber as the last
            // tie-breaker, and all orderings are ascending.
            switch (inputArgs.ap_View)
            {
                // The plain view sorts only by ModuleNumber.
                case "FWMW":
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Groups records by ActiveFlag, then orders by module number within each group.
                case "FWMWV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Adds a creation-user, date and time sort between ActiveFlag and ModuleNumber.
                case "FWMWV90":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Like FWMWV90 but without the creating user.
                case "FWMWV91":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Last-change user, date and time, after ActiveFlag.
                case "FWMWV92":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Like FWMWV92 but without the user.
                case "FWMWV93":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Active-change user, date and time, after ActiveFlag.
                case "FWMWV94":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Like FWMWV94 but without the user.
                case "FWMWV95":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // The only variant that sorts by change date without ActiveFlag in front.
                case "FWMWV96":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Sorts by SystemFlag, then ModuleNumber.
                case "FWMWV99":
                    inputArgs.ap_Query.am_AddOrderBy("SystemFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;

            }

            // View codes not listed above fall through the switch, so their query is returned with
            // no ordering added here.
            return inputArgs;
        }
        //RFID-235:OverRideViewsEnd
        //RFID-300:ExtensionPropertiesStart
        //RFID-300:ExtensionPropertiesEnd
        //RFID-305:ExtensionMethodsStart
        //RFID-305:ExtensionMethodsEnd
        static ModuleWindowsExtDALForSQL()
        {
            // Assigned before RG_StaticInitialize, which merges this instance into
            // _DataMapContainer.
            _ModuleWindowsExtMaps = new ModuleWindowsExtMaps();
            //RFID-175:StaticInitializationStart
            RG_StaticInitialize();
            //RFID-175:StaticInitializationEnd

        }
        protected override void am_SetParentProperties()
        {
            // Called through the base-class hook, so each instance uses the shared static map
            // container.
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            var sqlconnectionParms = base.am_SetDatabaseParms();
            return sqlconnectionParms;
        }
        //RFID-370:OverRideInsertStart
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            ModuleWindowsExtEntity inputEntity = (ModuleWindowsExtEntity)InputArgs.ap_InputEntity;
            IAB_QueryHandler queryProcessor = am_GetQueryHandler();
            //get the last module number in the database and add one for the current entry
            AB_Query query = new AB_Query("FWMW", SqlOpperation.Select);
            // Sorting descending with a limit of one returns only the row with the highest module
            // number.
            query.am_AddOrderBy(ModuleWindowsExtEntity.ModuleNumberProperty.ap_PropertyName, Sequence.Descending);
            query.ap_RecordLimt = 1;
            //this assures that our field names are a good fit for the query.
            base.am_TranslateQueryPropertiesToDbValues(query);
            // The query object is built outside the lock. Only reading the highest number and
            // inserting happen inside it. This keeps two inserts in this process from reading the
            // same maximum and getting the same number.
            lock (_InsertLock)
            {
            try
            {
                // Uses this instance's data maps so each row comes back typed as
                // ModuleWindowsExtEntity.
                AB_QueryReturnArgs queryResult = queryProcessor.am_ExecuteQuery(query, base.ap_DataMaps, typeof(ModuleWindowsExtEntity));
                var list = (queryResult.ap_ResultSet as ObservableCollection<ModuleWindowsExtEntity>);
                if (list.Count > 0)
                {
                    // Example: if the highest stored ModuleNumber is 41, the new record gets 42.
                    inputEntity.ModuleNumber = list[0].ModuleNumber + 1;
                }
                else
                {
                    // When the table is empty, numbering starts at 1.
                    inputEntity.ModuleNumber = 1;
                }
                // The base insert does the write, and its return args are passed back unchanged.
                AB_InsertReturnArgs result = base.am_Insert(InputArgs);
                return result;
            }
            catch (Exception ex)
            {
                // Any exception from the query or the insert is caught and returned as an "ER"
                // result carrying the exception message, not rethrown. Returning from here leaves
                // the lock block, so the lock is released.
                return new AB_InsertReturnArgs("ER", new List<AB_Message>() { new AB_Message(ex.Message) });
            }
            }
        }

        //RFID-370:OverRideInsertEnd
    }

}
