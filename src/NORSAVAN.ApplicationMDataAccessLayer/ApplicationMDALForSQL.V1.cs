using System.ServiceModel;
using System.ServiceModel.Activation;
// framework auto class includes
using System.Data.SqlClient;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.ViewModel;
using NORSAVAN.ApplicationMDataMaps;
using IBM.Data.DB2.iSeries;
// extended auto class includes
using NORSAVAN.ModuleMDataAccessLayer;
using NORSAVAN.SystemApplicationDataAccessLayer;
using NORSAVAN.SystemApplicationDataEntity;
using NORSAVAN.SystemAppModDataAccessLayer;
using NORSAVAN.SystemAppModDataEntity;
namespace NORSAVAN.ApplicationMDataAccessLayer
{
	/// <summary>
	/// ApplicationMDALForSQL – Application Master Data Access Layer for SQL
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public partial class ApplicationMDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ApplicationEntity>, IApplicationMDALServiceContract
	{
		/// <summary>
		/// RG_StaticInitialize <para />
		/// Called once per class. Wires up _DataMapContainer property. <para />
		/// </summary>
		private static void RG_StaticInitialize()
		{
			// all the mappings for the entities contained in this data access layer
			// are brought together here. Set primary entity and override
			// mappings controlled by other data access layers
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ApplicationMMaps, null);
		}

		/// <summary>
		/// RG_SetParentProperties <para />
		///  <para />
		/// </summary>
		private void RG_SetParentProperties()
		{
			// Data map container used for this data type
			ap_DataMapContainer = _DataMapContainer;
		}

		/// <summary>
		/// am_OverRideView method <para />
		///  <para />
		/// </summary>
		/// <param name="inputArgs"></param>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			inputArgs.ap_Query.ap_Distinct = true;
			switch (inputArgs.ap_View)
			{
				case "FWAPV01SY":
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Asc);
					break;
				case "FWAPV10":
					inputArgs.ap_Query.am_AddOrderBy("ApplicationName", Sequence.Asc);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Asc);
					inputArgs.ap_Query.am_AddWhereClause(AB_ApplicationEntity.ActiveFlagProperty.ap_PropertyName, "=", "A");
					break;
				case "FWAPV09":
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationDescription", Sequence.Asc);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Asc);
					break;
				case "FWAPV01":
					inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Asc);
					inputArgs.ap_Query.am_AddOrderBy("ApplicationNumber", Sequence.Asc);
					break;
			}

			return inputArgs;
		}
	}

}
