/*
 * Serves view-column records from SQL through the shared DAL base, merging its maps statically in
 * the same way as the DALTAVO variant. A select without a query gets the entity's default query,
 * minus any clauses that test for true. Every view except GetSequence is ordered by
 * DisplaySequence. Extra commands insert or update batches row by row, and one looks up the
 * highest visible display sequence for a view.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.ViewColumnsDataMaps;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Runtime.Remoting.Lifetime;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace NORSAVAN.ViewColumnsDataAccessLayer
{
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	public class ViewColumnsDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ViewColumnEntity>, IViewColumnsDALServiceContract
	{
		protected static AB_DataMapContainer _DataMapContainer;
		
		protected static ViewColumnsMaps _ViewColumnsMaps;

		private static void RG_StaticInitialize()
		{
			_DataMapContainer = am_MergeMaps(_ViewColumnsMaps);
		}

		static ViewColumnsDALForSQL()
		{
			// The maps are created before they are merged, so RG_StaticInitialize never sees a
			// null field.
			_ViewColumnsMaps = new ViewColumnsMaps();
			
			RG_StaticInitialize();
		}

		#region " Over-Ridable Methods. "
		
		protected override void am_SetParentProperties()
		{
			RG_SetParentProperties();
		}
		
		private void RG_SetParentProperties()
		{
			this.ap_DataMapContainer = ViewColumnsDALForSQL._DataMapContainer;
		}
		
		
		protected override AB_ConnectionParms am_SetDatabaseParms()
		{
			return base.am_SetDatabaseParms();
		}
		#endregion

		#region " Over-Ridden Method for Business Rules check."
		public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs inputArgs)
		{
			//If there is no Query set, get the default query.
			if (inputArgs.ap_Query == null)
			{
				// The default query is built from the input entity, so ap_InputEntity must be set
				// whenever no query is supplied.
				inputArgs.ap_Query = inputArgs.ap_InputEntity.am_BuildDefaultQuery();

				List<AB_QueryWhereClause> whereClauses = new List<AB_QueryWhereClause>();
				// Matching clauses are collected here and removed in the next loop, so this loop
				// never changes the collection it walks. Only clauses whose value is the boolean
				// true qualify. For example, a default query with Visible = true and ViewName =
				// "Grid" keeps just the ViewName clause, while a clause with the value false
				// stays.
				foreach (AB_QueryWhereClause whereClause in inputArgs.ap_Query.ap_WhereClauses)
				{
					if (whereClause.ap_Value is bool && (bool)whereClause.ap_Value == true)
					{
						whereClauses.Add(whereClause);
					}
				}

				// Remove the where clauses that test for a true boolean value.
				foreach (AB_QueryWhereClause whereClause in whereClauses)
				{
					inputArgs.ap_Query.ap_WhereClauses.Remove(whereClause);
				}
			}
			
			// A query supplied by the caller skips the stripping and is passed on unchanged.
			return base.am_Select(inputArgs);
		}
		#endregion
		
		protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
			//Logic placed here will override what is in the View XML, before the 'am_Select(...)' business rules are checked.
			switch (inputArgs.ap_View)
			{
			// GetSequenceNumber selects with this view and sets its own descending DisplaySequence
			// order, so no extra order is added for it.
			case "GetSequence":
				break;

			default:
				// Every other view gets an order by DisplaySequence added to its query.
				inputArgs.ap_Query.am_AddOrderBy("DisplaySequence");
				break;
			}
			
			return inputArgs;
		}

		#region " Custom Service Contract Methods Here "
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Command IDs are matched exactly; any other ID falls through to the base handler.
            switch (InputArgs.ap_CommandID)
            {
                case "GetSequenceNumber":
                    return this.GetSequenceNumber(InputArgs as AB_ProcessRequestInputArgs<AB_ViewColumnEntity>);

                case "MassInsert":
                    return this.MassInsert(InputArgs);

                case "MassUpdate":
                    return this.MassUpdate(InputArgs);

                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        private AB_ProcessRequestReturnArgs MassInsert(AB_ProcessRequestInputArgs inArgs)
        {
            // The input collection is expected to be a List of view-column entities.
            List<AB_ViewColumnEntity> inEntities = inArgs.ap_InputEntityCollection as List<AB_ViewColumnEntity>;
            string returnCode = "OK";
            List<AB_Message> returnMessages = new List<AB_Message>();

            // Each entity is inserted by its own am_Insert call, and a failure does not stop the
            // loop. The return code ends as the last failing code, and messages are gathered from
            // every failure. For example, three rows where the second returns E1 and the third E2
            // give E2 with both sets of messages; an empty list gives OK.
            foreach (AB_ViewColumnEntity inEntity in inEntities)
            {
                var insertInArgs = new AB_InsertInputArgs<AB_ViewColumnEntity>(inEntity, string.Empty, string.Empty, string.Empty);
                AB_InsertReturnArgs insertReturnArgs = this.am_Insert(insertInArgs);
                if (insertReturnArgs.ap_ReturnCode != "OK")
                {
                    returnCode = insertReturnArgs.ap_ReturnCode;
                    returnMessages.AddRange(insertReturnArgs.ap_Messages);
                }
            }

            // No records or named return values come back, only the combined code and messages.
            return new AB_ProcessRequestReturnArgs<AB_ViewColumnEntity>(returnCode, returnMessages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ViewColumnEntity>());
        }

        private AB_ProcessRequestReturnArgs MassUpdate(AB_ProcessRequestInputArgs inArgs)
        {
            List<AB_ViewColumnEntity> inEntities = inArgs.ap_InputEntityCollection as List<AB_ViewColumnEntity>;
            string returnCode = "OK";
            List<AB_Message> returnMessages = new List<AB_Message>();

            // Follows the same rules as MassInsert: one am_Update per entity, the last failing
            // code wins and all failure messages are kept.
            foreach (AB_ViewColumnEntity inEntity in inEntities)
            {
                var updateInArgs = new AB_UpdateInputArgs<AB_ViewColumnEntity>(inEntity, string.Empty, string.Empty, string.Empty);
                AB_UpdateReturnArgs updateReturnArgs = this.am_Update(updateInArgs);
                if (updateReturnArgs.ap_ReturnCode != "OK")
                {
                    returnCode = updateReturnArgs.ap_ReturnCode;
                    returnMessages.AddRange(updateReturnArgs.ap_Messages);
                }
            }

            return new AB_ProcessRequestReturnArgs<AB_ViewColumnEntity>(returnCode, returnMessages, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ViewColumnEntity>());
        }

        private AB_ProcessRequestReturnArgs GetSequenceNumber(AB_ProcessRequestInputArgs<AB_ViewColumnEntity> inArgs)
        {
            AB_Query query = new AB_Query();
            // Filters to the visible columns of the entity's view. The descending order with
            // ap_MaxCount 1 leaves only the row with the highest DisplaySequence, so sequences 1,
            // 4 and 7 return the row with 7.
            query.am_AddWhereClause(AB_ViewColumnEntity.VisibleProperty.ap_PropertyName, "=", true);
            query.am_AddWhereClause(AB_ViewColumnEntity.ViewNameProperty, "=", inArgs.EntityToProcess.ViewName);
            query.am_AddOrderBy(AB_ViewColumnEntity.DisplaySequenceProperty.ap_PropertyName, Sequence.Descending);
            AB_SelectInputArgs<AB_ViewColumnEntity> selectInArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>("GetSequence", query) {ap_MaxCount = 1, ap_UserID = inArgs.ap_UserID};
            // Calls base.am_Select directly, so this class's am_Select override is bypassed. The
            // query is already set, so no true-valued clause would be stripped either way.
            AB_SelectReturnArgs<AB_ViewColumnEntity> selectReturnArgs = base.am_Select(selectInArgs) as AB_SelectReturnArgs<AB_ViewColumnEntity>;
            // The caller reads the result from the output records. The dictionary is null here,
            // unlike the empty one returned by the mass commands.
            return new AB_ProcessRequestReturnArgs<AB_ViewColumnEntity>(selectReturnArgs.ap_ReturnCode, selectReturnArgs.ap_Messages, null, selectReturnArgs.ap_OutputRecords as ObservableCollection<AB_ViewColumnEntity>);
        }
        #endregion
	}
}
