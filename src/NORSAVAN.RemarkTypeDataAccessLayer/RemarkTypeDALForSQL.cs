/*
 * SQL data access for remark type entities. The static constructor merges the remark type data
 * maps once into a shared container, and each instance assigns that container to its parent
 * property when the base calls am_SetParentProperties. Views FWRTV00 to FWRTV02 each add one
 * order-by column to the select query. The data source identifier comes from the remarks setting
 * before the base builds the connection parameters.
 */
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Data.Common;
using System.Data.SqlClient;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

namespace NORSAVAN.RemarkTypeDataAccessLayer
{
	/// <summary>
	/// NORSAVAN for DALForSQL
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class RemarkTypeDALForSQL : AB_BusinessObjectDALBaseForSQL<NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity>, IRemarkTypeDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<NORSAVAN.RemarkTypeDataEntity.RemarkTypeEntity>
	{
		/// <summary>
		/// NORSAVAN for set Parent Properties
		/// </summary>
		protected static AB_DataMapContainer _DataMapContainer;

		/// <summary>
		/// NORSAVAN for DataMaps
		/// </summary>
		protected static NORSAVAN.RemarkTypeDataMaps.RemarkTypeMaps _RemarkTypeMaps = new NORSAVAN.RemarkTypeDataMaps.RemarkTypeMaps();

		private static void RG_StaticInitialize()
		{
			// Runs once from the static constructor, so every instance shares the same merged
			// container.
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps((AB_DataMaps)_RemarkTypeMaps, null);
		}

		private void RG_SetParentProperties()
		{
			this.ap_DataMapContainer = _DataMapContainer;
		}

		/// <summary>
		/// Override view
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			// For example, view "FWRTV01" sorts by RemarkTypeUC, and an unknown view returns the
			// query unchanged.
			switch (inputArgs.ap_View)
			{
				case "FWRTV00":
					inputArgs.ap_Query.am_AddOrderBy("RemarkTypeID");
					break;
				case "FWRTV01":
					inputArgs.ap_Query.am_AddOrderBy("RemarkTypeUC");
					break;
				case "FWRTV02":
					inputArgs.ap_Query.am_AddOrderBy("DescriptionUC");
					break;
				default:
					break;
			}

			return inputArgs;
		}

		static RemarkTypeDALForSQL()
		{
			RG_StaticInitialize();
		}

		/// <summary>
		/// Protected method set Parent properties
		/// </summary>
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}

	/// <summary>
	/// Default SQL Connection method
	/// </summary>
	protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			// Points this access layer at the remarks data source, then defers to the base method
			// for the connection parameters.
			base.ap_DataSourceIdentifier = OBMERA.Core.NORSAVAN.DataController.AB_DataPropertyController.ap_RemarksDataSourceIdentifier;

			return base.am_SetDatabaseParms();
		}

	} // End of NORSAVAN RemarkTypeDALForSQL.
}// End of NameSpace
