/*
 * Provides two data-access classes for user record lock entities, one built on the DALTAVO base
 * and one on the SQL base, both exposing IUserRecordLockDALServiceContract. Each class has a
 * static constructor that merges a UserRecordLockMaps instance into a map container once per
 * class. Its am_SetParentProperties override copies that shared container into the instance, and
 * the DALTAVO class also sets the XML record name and service agent type name. The SQL class adds
 * view-specific ascending sort columns to select queries.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;

using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.Base; // was OBMERA.Core.NORSAVAN.DALBaseForDALTAVO, declared nowhere: AB_BusinessObjectDALBaseForDALTAVO stands in OBMERA.Core.NORSAVAN.Base (in the OBMERA.Core.NORSAVAN.DALBaseForDALTAVO project)
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

using NORSAVAN.UserRecordLockDataMaps;

namespace NORSAVAN.UserRecordLockDataAccessLayer
{
    #region "For DALTAVO" DAL

    /// <summary>
    /// Lets the service run in ASP.NET compatibility mode when the host turns it on, without
    /// requiring it.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserRecordLockDALForDALTAVO : AB_BusinessObjectDALBaseForDALTAVO<AB_UserRecordLockEntity>,
                                      IUserRecordLockDALServiceContract
    {
        #region "Declaration part"

        //Maps clases are static cause they can be resued with DE/STATE param 
        protected static AB_DataMapContainer _DataMapContainer;
        /// <summary>
        /// Static field initializers run before the static constructor body, so this instance
        /// already exists when RG_StaticInitialize merges it.
        /// </summary>
        protected static UserRecordLockMaps _UserRecordLockMaps = new UserRecordLockMaps();

        #endregion "Declaration Part"

        #region "Private Static Methods"

        private static void RG_StaticInitialize()
        {
            // Each class has its own static fields, so the DALTAVO and SQL containers are merged
            // separately, and every instance of one class shares the same container.
            _DataMapContainer = am_MergeMaps(_UserRecordLockMaps, null);
        }

        private void RG_SetParentProperties()
        {
            this.ap_XmlEntityString = "UserRecordLockRecord";
            // The agent is named by a full type name string, so renaming that type is not caught
            // at compile time.
            this.ap_IServiceAgentFullName = "OBMERA.Core.NORSAVAN.DaltavoServiceAgents.AB_IFrameWorkDaltavoServiceAgent";
            this.ap_DataMapContainer = _DataMapContainer;
        }

        #endregion "Private Static Methods"

        #region "Static Constructor only available for Application RunTime"

        /// <summary>
        /// Runs once before the class is first used; if am_MergeMaps throws here, the class fails
        /// type initialization and every later access throws TypeInitializationException.
        /// </summary>
        static UserRecordLockDALForDALTAVO()
        {
            RG_StaticInitialize();
        }

        #endregion "Static Constructor only available for Application RunTime"

        #region "Protected Methods"

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        } 
        
        #endregion "Protected Methods"
    }

    #endregion "For DALTAVO" DAL

    #region "For SQL" DAL

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class UserRecordLockDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_UserRecordLockEntity>,
                                      IUserRecordLockDALServiceContract
    {
        #region "Declaration part"

        //Maps clases are static cause they can be resued with DE/STATE param 
        protected static AB_DataMapContainer _DataMapContainer;
        protected static UserRecordLockMaps _UserRecordLockMaps = new UserRecordLockMaps();
        
        #endregion "Declaration Part"

        #region "Private Static Methods"

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_UserRecordLockMaps, null);
        }

        private void RG_SetParentProperties()
        {
            // Unlike the DALTAVO class, only the map container is set here.
            this.ap_DataMapContainer = _DataMapContainer;
        } 
        #endregion "Private Static Methods"

        #region "Static Constructor only available for Application RunTime"

        static UserRecordLockDALForSQL()
        {
            RG_StaticInitialize();
        }

        #endregion "Static Constructor only available for Application RunTime"

        #region "Protected Methods"

        /// <summary>
        /// Override OrderBY
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Keyed on the view name; for example "FWRLV01" sorts by FileObjectName first and then
            // by user, job and sign-on fields. Any other view name, including null, matches no
            // case and the query is returned without added sort columns.
            switch (inputArgs.ap_View)
            {
                // The base order is UserID, JobNumber, JobName, SignOnDate, SignOnTime,
                // FileObjectName; each other view moves one of these keys to the front and keeps
                // the rest in this order.
                case ("FWRL"):
                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                    // Date comes before time so that rows tied on the earlier keys are listed by
                    // sign-on moment.
                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectName", Sequence.Ascending);
                    break;

                case ("FWRLV01"):
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Ascending);
                    break;

                case ("FWRLV04"):
                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectName", Sequence.Ascending);
                    break;

                case ("FWRLV03"):
                    inputArgs.ap_Query.am_AddOrderBy("JobName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("UserID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("JobNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SignOnTime", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("FileObjectName", Sequence.Ascending);
                    break;
            }
            // The sort columns were added to inputArgs itself, so the caller gets back the same
            // object it passed in.
            return inputArgs;
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Keeps the base connection parameters unchanged.
            return base.am_SetDatabaseParms();
        }

        #endregion "Protected Methods"
    } 
    #endregion "For SQL" DAL
}
