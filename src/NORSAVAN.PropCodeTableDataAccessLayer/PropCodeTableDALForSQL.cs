/*
 * Adapts the property code table entity to the SQL base class, and all instances share one merged
 * data map container. Static construction merges the maps once, and each instance hands that
 * container to its base. am_OverRideView turns a select's view code into ascending sort columns
 * added to the query. Database parameter setup and fetches are passed straight to the base.
 */
using System.Data.SqlClient;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropCodeTableDataMaps;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

namespace NORSAVAN.PropCodeTableDataAccessLayer
{
	[System.ServiceModel.Activation.AspNetCompatibilityRequirementsAttribute(RequirementsMode = System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
	public class PropCodeTableDALForSQL : AB_BusinessObjectDALBaseForSQL<PropCodeTableEntity>, IPropCodeTableDALServiceContract
	{

		protected static AB_DataMapContainer _DataMapContainer;

		protected static PropCodeTableMaps _PropCodeTableMaps;

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_PropCodeTableMaps);
		}

		private void RG_SetParentProperties()
		{
			base.ap_DataMapContainer = _DataMapContainer;
		}

		/// <summary>
		/// Each known view code adds one to three ascending order-by columns in the order listed.
		/// The same inputArgs object is changed in place and returned.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			switch (inputArgs.ap_View)
			{
				case "FWPBV00": inputArgs.ap_Query.am_AddOrderBy("PropertyCodeTableID", Sequence.Ascending); break;
				case "FWPBV01": inputArgs.ap_Query.am_AddOrderBy("PropertyCodeTable", Sequence.Ascending); break;
				case "FWPBV02": inputArgs.ap_Query.am_AddOrderBy("Description", Sequence.Ascending); break;
				// For example, FWPBV03 sorts by ObjectID first and then by PropertyCodeTable
				// within each ObjectID.
				case "FWPBV03": inputArgs.ap_Query.am_AddOrderBy("ObjectID", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("PropertyCodeTable", Sequence.Ascending); break;
				case "FWPBV04": inputArgs.ap_Query.am_AddOrderBy("PropertyTypeID", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("PropertyCodeTable", Sequence.Ascending); break;
				// The date and time are separate columns, so both are added to get full
				// chronological order.
				case "FWPBV90": inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending); break;
				case "FWPBV91": inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending); break;
				case "FWPBV92": inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending); break;
				case "FWPBV93": inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending); inputArgs.ap_Query.am_AddOrderBy("LastChangeTime", Sequence.Ascending); break;

				// An unknown or null view code adds no ordering, and the arguments pass through
				// unchanged.
				default: break;
		}
		return inputArgs;

	}

		static PropCodeTableDALForSQL()
		{
			// The maps are built before RG_StaticInitialize because the merge reads this field.
			_PropCodeTableMaps = new PropCodeTableMaps();
			RG_StaticInitialize();
		}

		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

	protected override AB_ConnectionParms am_SetDatabaseParms()
	{
		return base.am_SetDatabaseParms();
	}

	public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
	{
		return base.am_Fetch(FetchInputArgs);
	}
	}
}
