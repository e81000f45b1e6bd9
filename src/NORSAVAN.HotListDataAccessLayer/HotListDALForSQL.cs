/*
 * Serves hot list records through a SQL data access class that takes its insert, select and
 * mapping behaviour from its base class and changes it in two places. A static constructor builds
 * one HotListMaps instance and merges it into a shared container. Each instance hands that
 * container to its base class when the base asks for parent properties. Before a select, the
 * requested view name chooses a fixed ascending sort order. On insert, the class reads the current
 * highest HotListID under a shared lock, gives the new entity the next number, and then lets the
 * base class write the row.
 */
namespace NORSAVAN.HotListDataAccessLayer
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using NORSAVAN.HotListDataMaps;
    using OBMERA.Core.NORSAVAN.Base;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System.ServiceModel.Activation;

    /// <summary>
    /// Lets the service run whether or not ASP.NET compatibility mode is switched on where it is
    /// hosted.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class HotListDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_HotListEntity>, IHotListDALServiceContract
    {
        #region Generated Code

        #region  --- Variables ---
        /// <summary>
        /// Merged map container shared by every instance; the static constructor sets it once and
        /// RG_SetParentProperties reads it.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// The hot list field maps; they are created before the merge so the merge has maps to
        /// read.
        /// </summary>
        protected static HotListMaps _HotListMaps;
        /// <summary>
        /// Static lock object shared by all instances, so the ID lookup and insert in am_Insert run
        /// for one caller at a time within this process.
        /// </summary>
        private static readonly object _InsertLock = new object();
        #endregion


        #region --- Extensability Methods (call back methods for extra functionality) -------

        /// <summary>
        /// this method gets called before the  am_select query is executed and allows you to modify 
        /// the select query( what view is used and the ordering of the records read).
        /// </summary>
        /// <param name="inputArgs">the selectinputsArg</param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Each known view adds its sort keys in order and ends with HotListID, so rows that
            // tie on the earlier keys still come back in a fixed order; any other view name falls
            // through with no ordering added.
            switch(inputArgs.ap_View)
            {
                case "FWHL":
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
                case "FWHLV01":
                    inputArgs.ap_Query.am_AddOrderBy("SystemNumber",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserName",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
                case "FWHLV02":
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectName",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectKey",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
                case "FWHLV90":
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
                case "FWHLV91":
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
                case "FWHLV92":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeUser",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
                case "FWHLV93":
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeDate",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangeTime",Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("HotListID",Sequence.Ascending);
                    break;
            }
            // The same args object is returned after being changed in place.
            return inputArgs;
        }
        #endregion

        #region --- static data maps and their merging ---------

        /// <summary>
        /// Runs once before the type is first used; _HotListMaps must be assigned before
        /// RG_StaticInitialize reads it for the merge.
        /// </summary>
        static HotListDALForSQL()
        {
            _HotListMaps = new HotListMaps();      
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {  
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_HotListMaps);
        }
        #endregion
        #region --- setup the DAL to point at the correct data maps ------------------------

        /// <summary>
        /// set the parent data maps and etc. objects that are needed in the base class
        /// </summary>
        private void RG_SetParentProperties()
        {
            // Every instance receives the same static container rather than building its own.
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// set the parent data maps and etc. objects that are needed in the base class
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        #endregion

        #region  overridden methods to get parms specific and set security parms

        /// <summary>
        /// set the parms that define the connection and if security checking used and the name of properties that
        /// contain the access code and userid via reflection
        /// </summary>
        /// <returns>AB_ConnectionParms</returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            var fvl_parms = base.am_SetDatabaseParms();
            return fvl_parms;
            

        }
        #endregion

        #endregion

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            var fvl_entity = (AB_HotListEntity)InputArgs.ap_InputEntity;
            var fvl_sqlHandler = ap_SQLHandler;
            // Builds a select on FWHL sorted by HotListID descending and limited to one record, so
            // the single row returned holds the highest existing ID.
            var fvl_query = new AB_Query("FWHL",SqlOpperation.Select);
            fvl_query.am_AddOrderBy(AB_HotListEntity.HotListIDProperty.ap_PropertyName,Sequence.Descending);
            fvl_query.ap_FieldMaps = ap_DataMaps;
            fvl_query.ap_RecordLimt = 1;
            // Converts the property names in the query to their database values before the handler
            // runs it.
            am_TranslateQueryPropertiesToDbValues(fvl_query);
            // The lock covers the whole try block, base insert included, so a second caller in
            // this process cannot read the same highest ID before this row is written.
            lock(_InsertLock)
            try
            {
                var fvl_result = fvl_sqlHandler.am_ExecuteQuery(fvl_query,ap_DataMaps,typeof(AB_HotListEntity),InputArgs.ap_UserID,InputArgs.ap_Password);
                var fvl_resultSet = fvl_result.ap_ResultSet as ObservableCollection<AB_HotListEntity>;
                if(fvl_resultSet.Count > 0)
                {
                    // The next ID is one above the highest: if the top row holds 41, the new
                    // entity gets 42, and an empty table gives 1.
                    fvl_entity.HotListID = fvl_resultSet[0].HotListID + 1;
                }
                else
                {
                    fvl_entity.HotListID = 1;
                } 
                return base.am_Insert(InputArgs);
            }
            catch(Exception ex)
            {
                // An exception from either the lookup or the base insert is returned as an ER
                // result carrying the exception message and the entity, rather than being thrown
                // to the caller.
                return new AB_InsertReturnArgs<AB_HotListEntity>("ER",new List<AB_Message>(){new AB_Message(ex.Message)}, fvl_entity);
            }
        }
    }

}
