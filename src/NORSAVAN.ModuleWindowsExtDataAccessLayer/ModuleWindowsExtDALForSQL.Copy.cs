/*
 * Data access for ModuleWindowsExt records on SQL. The static constructor builds the maps once and
 * merges them into a container that every instance shares. Each instance hands that container to
 * its base class through am_SetParentProperties. Select queries get a sort order picked by their
 * view code in am_OverRideView. Inserts get the next ModuleNumber by reading the highest stored
 * number under a process-wide lock, then pass the record to the base insert.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.ModuleWindowsExtDataEntity;
using NORSAVAN.ModuleWindowsExtDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.ModuleWindowsExtDataAccessLayer
{
    /// <summary>
    /// Lets the class run as a WCF service with ASP.NET compatibility mode either on or off.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ModuleWindowsExtDALForSQL
        : AB_BusinessObjectDALBaseForSQL<ModuleWindowsExtEntity>
        , IModuleWindowsExtDALServiceContract
    {
        /// <summary>
        /// Static, so it is built once in the static constructor and read by every instance.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static ModuleWindowsExtMaps _ModuleWindowsExtMaps;
        /// <summary>
        /// Static, so it serializes number assignment across all instances in this process, not
        /// just per object.
        /// </summary>
        private static readonly object _InsertLock = new object();

        /// <summary>
        /// The maps must exist before RG_StaticInitialize merges them, which is why they are
        /// created first.
        /// </summary>
        static ModuleWindowsExtDALForSQL()
        {
            _ModuleWindowsExtMaps = new ModuleWindowsExtMaps();

            RG_StaticInitialize();
        }

        #region StaticInitialize
        private static void RG_StaticInitialize()
        {
            #region RG_StaticInitialize
            // The second argument is null, so the container holds only this class's own maps.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ModuleWindowsExtMaps, null);

            #endregion
        }
        #endregion

        #region SetParentProperties
        private void RG_SetParentProperties()
        {
            #region RG_SetParentProperties
            // Gives the base class the shared container, so queries resolve property names through
            // these maps.
            base.ap_DataMapContainer = _DataMapContainer;

            #endregion
        }
        #endregion

        /// <summary>
        /// Appends ORDER BY keys for the listed view codes and returns the same args object. An
        /// unrecognized view gets no added sort. ModuleNumber is always the last key, so rows that
        /// tie on the earlier keys still come back in a stable order. For example, FWMWV01 sorts by
        /// ActiveFlag, then ModuleNumber.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            #region RG_OverRideView
            switch (inputArgs.ap_View)
            {
                case "FWMW":
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV90":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV91":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV92":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV93":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV94":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                case "FWMWV95":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ActiveChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Unlike its neighbours, this view does not group by ActiveFlag first.
                case "FWMWV96":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
                // Groups by SystemFlag instead of ActiveFlag.
                case "FWMWV99":
                    inputArgs.ap_Query.am_AddOrderBy("SystemFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ModuleNumber", Sequence.Ascending);
                    break;
            }
            #endregion

            return (inputArgs);
        }

        /// <summary>
        /// Called by the base class to wire this instance to the shared map container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            #region RG_SetParentProperties
            RG_SetParentProperties();

            #endregion
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return (base.am_SetDatabaseParms());
        }

        /// <summary>
        /// Ignores any ModuleNumber already on the record and overwrites it with one more than the
        /// current maximum.
        /// </summary>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            ModuleWindowsExtEntity Record = (ModuleWindowsExtEntity)InputArgs.ap_InputEntity;

            IAB_QueryHandler QueryHandler = am_GetQueryHandler();

            AB_Query query = new AB_Query("FWMW", SqlOpperation.Select);

            // Sorting descending and limiting to one row fetches only the record with the highest
            // ModuleNumber.
            query.am_AddOrderBy(ModuleWindowsExtEntity.ModuleNumberProperty.ap_PropertyName, Sequence.Descending);
            query.ap_RecordLimt = 1;

            // Converts property names in the query to database column names before it runs.
            am_TranslateQueryPropertiesToDbValues(query);

            // Holding the lock over both the max read and the insert stops two callers in this
            // process from reading the same maximum.
            lock (_InsertLock)
            {
            try
            {
                ObservableCollection<ModuleWindowsExtEntity> TempWindowsCollection =
                (QueryHandler.am_ExecuteQuery(query, ap_DataMaps, typeof(ModuleWindowsExtEntity)).ap_ResultSet
                                        as ObservableCollection<ModuleWindowsExtEntity>);

                // If the highest stored number is 41, the new record gets 42. With no rows at all,
                // numbering starts at 1.
                if (TempWindowsCollection.Count > 0)
                {
                    Record.ModuleNumber = TempWindowsCollection[0].ModuleNumber + 1;
                }
                else
                    Record.ModuleNumber = 1;

                // Runs inside the lock, so the new number is stored before another caller can read
                // the maximum.
                return (base.am_Insert(InputArgs));
            }
            catch (Exception exception)
            {
                // Any exception from the lookup or the base insert is returned as an "ER" result
                // carrying the exception message, instead of being thrown to the caller.
                return (new AB_InsertReturnArgs("ER", new List<AB_Message>() { new AB_Message(exception.Message) }));
            }
            }
        }
    }
}
