/*
 * Holds the SQL-side half of the partial option access class. It merges the option maps once per
 * type, adds per-view sort orders to select queries and leaves connection parameters to the base
 * class. The static constructor fills _DataMapContainer before any instance exists.
 * am_SetParentProperties then copies that container into the base's ap_DataMapContainer, so every
 * instance shares one merged map.
 */
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.OptionDataMaps;
namespace NORSAVAN.OptionDataAccessLayer {
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public partial class OptionDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionEntity>, IOptionDALServiceContract {
		protected static AB_DataMapContainer _DataMapContainer;
		protected static OptionMaps _OptionMaps;
		private static void RG_StaticInitialize() {
			_DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_OptionMaps);
		}
		private void RG_SetParentProperties() {
			ap_DataMapContainer = _DataMapContainer;
		}
		#region _am_OverRideView : Logic applied to specified inputView
		/// <summary>
		/// Reads the view code from inputArgs.ap_View and appends ascending sort columns to its
		/// query. A code not listed, such as FWOPV05, leaves the query unchanged. The same object
		/// is returned, so the caller's arguments are changed in place.
		/// </summary>
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			switch (inputArgs.ap_View)
			{
				case "FWOPV00":
					inputArgs.ap_Query.am_AddOrderBy("OptionID", Sequence.Ascending);
					break;
				case "FWOPV01":
					inputArgs.ap_Query.am_AddOrderBy("NameLabel", Sequence.Ascending);
					break;
				case "FWOPV02":
					inputArgs.ap_Query.am_AddOrderBy("DescriptionHint", Sequence.Ascending);
					break;
				case "FWOPV03":
					inputArgs.ap_Query.am_AddOrderBy("OptionLocation", Sequence.Ascending);
					break;
				// The 90 to 93 views sort on audit fields. They sort either by user, then date,
				// then time, or by date and time alone, for creation or last change.
				case "FWOPV90":
					inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
					break;
				case "FWOPV91":
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateTime", Sequence.Ascending);
					break;
				case "FWOPV92":
					inputArgs.ap_Query.am_AddOrderBy("LastChangedUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
					break;
				case "FWOPV93":
					inputArgs.ap_Query.am_AddOrderBy("LastChangedDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangedTime", Sequence.Ascending);
					break;
				case "FWOPV04":
					inputArgs.ap_Query.am_AddOrderBy("OptionTag", Sequence.Ascending);
					break;
			}
			return inputArgs;
		}
		#endregion
		static OptionDALForSQL() {
			_OptionMaps = new OptionMaps();
			RG_StaticInitialize();
		}
		protected override void am_SetParentProperties() {
			RG_SetParentProperties();
		}
		#region am_SetDatabaseParms : Set parms to enable connection to database
		/// <summary>
		/// Adds nothing to the base result.
		/// </summary>
		protected override AB_ConnectionParms am_SetDatabaseParms() {return base.am_SetDatabaseParms();}
		#endregion
	}
}
