/*
 * Provides option-value data access for SQL Server and adds a GetSequenceNumber command to the
 * base request dispatch. am_ProcessRequest sends that command ID to a private handler and passes
 * every other command to the base class. The handler selects option values sharing the input
 * entity's OptionID, ordered by DisplaySequence descending. It returns the selected records, not a
 * computed number.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel;
using System.Collections.ObjectModel;

using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using System.ServiceModel.Activation;

namespace NORSAVAN.OptionValueDataAccessLayer
{
	/// <summary>The Option Value Manager Service for MS SQL Server</summary>
	public partial class OptionValueDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_OptionValueEntity>, IOptionValueDALServiceContract

	{
		#region Private  Members
		protected static AB_DataMapContainer _DataMapContainer;
		protected static OptionValueDataMaps.OptionValueMaps _OptionValueMaps = new OptionValueDataMaps.OptionValueMaps();

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = am_MergeMaps(_OptionValueMaps, null);
		}
		#endregion
		/// <summary>
		/// This override adds nothing, so connection parameters come from the base class unchanged.
		/// </summary>
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			return base.am_SetDatabaseParms();
		}

		/// <summary>
		/// Process a Get Sequence Number Request - return the next sequence number available
		/// </summary>
		/// <param name="InputArgs"></param>
		/// <returns></returns>
		public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
		{
			switch (InputArgs.ap_CommandID)
			{
				case ("GetSequenceNumber"):
					// The request must be the generic entity form; otherwise the cast yields null
					// and the handler throws when it reads EntityToProcess.
					return GetSequenceNumber(InputArgs as AB_ProcessRequestInputArgs<AB_OptionValueEntity>);
				default:
					return base.am_ProcessRequest(InputArgs);
			}

		}
		private AB_ProcessRequestReturnArgs GetSequenceNumber(AB_ProcessRequestInputArgs<AB_OptionValueEntity> inputArgs)
		{
			// A fresh entity carrying only OptionID keeps the caller's other fields out of the
			// built query.
			var entity = new AB_OptionValueEntity() {  OptionID = inputArgs.EntityToProcess.OptionID };
			var query = entity.am_BuildDefaultQuery();
			// Descending order puts the highest DisplaySequence first; for example, values at 1, 2
			// and 5 return 5 first.
			query.am_AddOrderBy(AB_OptionValueEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Descending);
			var inputArgs2 = new AB_SelectInputArgs<AB_OptionValueEntity>("GetSequenceNumber", AB_SearchMethods.Equal, entity, query, 1, true) { ap_UserID = inputArgs.ap_UserID, };
			var returnargs = am_Select(inputArgs2) as AB_SelectReturnArgs<AB_OptionValueEntity>;
			// The return code and messages are forwarded from the select, and its output records
			// become the payload.
			return new AB_ProcessRequestReturnArgs<AB_OptionValueEntity>(returnargs.ap_ReturnCode, returnargs.ap_Messages, null, returnargs.ap_OutputRecords as ObservableCollection<AB_OptionValueEntity>);
		}

		public OptionValueDALForSQL()
		{
		}

	}
}
