/*
 * Declares a SQL-backed data access class for user job log entities that shares one statically
 * built data-map container across instances. Its main added behaviour is am_OverRideView, which
 * looks at the requested view name and appends ORDER BY keys to the select query before the query
 * goes on. The connection-parameter and insert overrides only forward to the base class. The class
 * sets no XML name or service-agent name on the base; it supplies only the map container.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.UserJobLogDataMaps;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.UserJobLogDataAccessLayer
{
    /// <summary>
    /// Lets the WCF service run whether ASP.NET compatibility mode is on or off.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public  class UserJobLogDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_UserJobLogEntity>, IUserJobLogDALServiceContract
    { 
        /// <summary>
        /// Assigned once by the static constructor and then read by every instance through
        /// RG_SetParentProperties.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static UserJobLogMaps _UserJobLogMaps;

        static UserJobLogDALForSQL()
        {
            // Must come before RG_StaticInitialize, which merges these maps into
            // _DataMapContainer.
            _UserJobLogMaps = new UserJobLogMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_UserJobLogMaps, null);
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }

        #region Required Methods
        /// <summary>
        /// Override hook that publishes the shared map container to the inherited
        /// ap_DataMapContainer property.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        #endregion Required Methods

        #region Database Connection

        /// <summary>
        /// Creates the DatabaseParms for the specific Data Access Layer.
        /// </summary>
        /// <returns>AB_ConnectionParms</returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Adds nothing to the base parameters; it exists only as an override point.
            return base.am_SetDatabaseParms();
        }

        #endregion Database Connection

        #region BusinessObject Overrides

        /// <summary>
        /// Returns the OrderBy clause based on the selection view.
        /// </summary>
        /// <param name="inputArgs">Refresh Input Arguments</param>
        /// <returns>Overridden Refresh Input Arguments</returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // The match is ordinal and case-sensitive, so a view named "fwjl" gets no ordering. A
            // null or unknown view matches no case and leaves the query unchanged.
            switch (inputArgs.ap_View)
            {
                // Newest sign-on first: descending date and then descending time, with user, job
                // number and job name as tie-breakers. The keys are added in this sequence, so
                // reordering the calls changes the key list.
                case "FWJL_FWUM":   inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Descending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Descending);
                                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                                    break;

                // Adds the same five keys in the same directions as FWJL_FWUM, so both views sort
                // rows identically.
                case "FWJLV01":     inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Descending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Descending);
                                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                                    break;

                // All keys here are ascending and SignOnTime is not used, so sign-ons by the same
                // user, job number and job name on one date keep no defined relative order.
                case "FWJL":        inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                                    break;

                // Job number leads, ahead of user, so each job's rows group together.
                case "FWJLV02":     inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                                    break;

                // Job name leads here; otherwise this matches FWJLV02 with user and job number
                // swapped.
                case "FWJLV03":     inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                                    break;


                // This is the only view that sorts on SystemNumber, and it is placed first.
                case "FWJLV04":     inputArgs.ap_Query.am_AddOrderBy("SystemNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                                    break;

                // Orders only by sign-on date and time, both descending; rows with equal date and
                // time get no further tie-breaker.
                case "FWJL_DESC":   inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Descending);
                                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Descending);
                                    break;


            }

            // Returns the same argument object it was given, with OrderBy keys appended to its
            // query in place.
            return inputArgs;
        }


        /// <summary>
        /// Inserts the record into the database.
        /// </summary>
        /// <param name="InputArgs">AB_InsertInputArgs data structure.</param>
        /// <returns>AB_InsertReturnArgs data structure.</returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // Forwards to the base insert with no change to the arguments or the result.
            return base.am_Insert(InputArgs);
        }

        #endregion BusinessObject Overrides
    }

}
