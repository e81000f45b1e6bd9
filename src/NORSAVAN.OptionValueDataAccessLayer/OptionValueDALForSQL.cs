/*
 * Provides SQL data access for option value entities, built on the generic SQL business object
 * base and exposed through IOptionValueDALServiceContract with ASP.NET compatibility mode allowed.
 * am_OverRideView takes a select's input arguments and adds sort columns to its query, chosen by
 * the view name. The static constructor runs one-time setup, and am_SetParentProperties gives the
 * base its data map container through RG_SetParentProperties.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace NORSAVAN.OptionValueDataAccessLayer
{
    /// <summary>The Option Value Data Access Layer for SQL</summary>
    /// <seealso cref="OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL{AB_OptionValueEntity}" />
    /// <seealso cref="NORSAVAN.OptionValueDataAccessLayer.IOptionValueDALServiceContract" />
    /// <seealso cref="OBMERA.Core.NORSAVAN.Base.AB_IBusinessObjectDALBaseServiceContract{AB_OptionValueEntity}" />
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public partial class OptionValueDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionValueEntity>, IOptionValueDALServiceContract
    {

        private void RG_SetParentProperties()
        {
            // Copies this class's _DataMapContainer into the base's ap_DataMapContainer property,
            // so the base reads its data map from this class.
            this.ap_DataMapContainer = _DataMapContainer;
        }
        /// <summary>
        /// Modify the Select parameters based on the View used
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            // Matching on the view name is exact and case-sensitive. A null or unlisted view goes
            // to the default case.
            switch (inputArgs.ap_View)
            {
                case ("FWOVV00"):
                    // Sort columns are added in call order, so in the multi-column cases below the
                    // first column is the primary sort key.
                    inputArgs.ap_Query.am_AddOrderBy("OptionValueID", Sequence.Ascending);
                    break;
                case ("FWOVV01"):
                    inputArgs.ap_Query.am_AddOrderBy("ValueUC", Sequence.Ascending);
                    break;
                case ("FWOVV02"):
                    inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending);
                    break;

                case ("FWOVV03"):
                    // Rows with the same DisplaySequence, for example two values at 1, are then
                    // ordered by ValueUC.
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ValueUC", Sequence.Ascending);
                    break;
                case ("FWOVV04"):
                    inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.Ascending);
                    break;

                // The FWOVV9x views sort on audit fields. 90 and 92 group rows by user, then by
                // date and time, while 91 and 93 sort by date and time only.
                case ("FWOVV90"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case ("FWOVV91"):
                    inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
                    break;
                case ("FWOVV92"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                    break;
                case ("FWOVV93"):
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
                    break;
                // Uses the FWOVV03 ordering inside each OptionID group.
                case ("FWOVV05"):
                    inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("ValueUC", Sequence.Ascending);
                    break;

                // Any other view still gets a DisplaySequence ordering, so the sort is never left
                // unspecified.
                default:
                    inputArgs.ap_Query.am_AddOrderBy("DisplaySequence", Sequence.Ascending);
                    break;

            }
            // Returns the same arguments object it was given, now changed in place with the added
            // ordering.
            return inputArgs;
        }

        /// <summary>
        /// Runs once per type, before first use, so the static setup is done before any query.
        /// </summary>
        static OptionValueDALForSQL()
        {
            RG_StaticInitialize();
        }

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

    }

}
