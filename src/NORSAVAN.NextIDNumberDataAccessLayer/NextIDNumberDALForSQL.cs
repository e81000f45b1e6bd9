/*
 * SQL-backed data access for NextIDNumberEntity records. Like NextIDNumberDALForDALTAVO, it merges
 * the NextIDNumber maps once into a static container that each instance hands to its base. It adds
 * a default sort for one view and passes connection setup and selects straight to the base.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.NextIDNumberDataEntity;
using System.ServiceModel.Activation;
using NORSAVAN.NextIDNumberDataMaps;

namespace NORSAVAN.NextIDNumberDataAccessLayer
{
	[AspNetCompatibilityRequirements( RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class NextIDNumberDALForSQL : AB_BusinessObjectDALBaseForSQL<NextIDNumberEntity>, INextIDNumberDALServiceContract
	{
		protected static AB_DataMapContainer _DataMapContainer;

		protected static NextIDNumberMaps _NextIDNumberMaps = new NextIDNumberMaps();

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_NextIDNumberMaps);
		}

		private void RG_SetParentProperties()
		{
			this.ap_DataMapContainer = _DataMapContainer;
		}

        /// <summary>
        /// Only the view "FWNOV01" is changed: it gets ordering by ActiveFlag, then
        /// NumberFieldName, both ascending, so rows group by flag before field name. The same
        /// inputArgs object is modified and returned, and any other view passes through untouched.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string viewName = inputArgs.ap_View;
            switch (viewName)
            {
                case "FWNOV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("NumberFieldName", Sequence.Ascending);
                    break;
            }
            return inputArgs;
        }

        static NextIDNumberDALForSQL()
		{
			RG_StaticInitialize();

		}

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }
    }
}
