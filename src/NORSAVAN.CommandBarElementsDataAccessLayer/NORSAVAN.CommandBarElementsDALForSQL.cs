/*
 * Serves data access for command bar elements over SQL, configured by one data map container that
 * the static constructor merges once from CommandBarElementsMaps and that each instance adopts in
 * am_SetParentProperties. am_OverRideView reshapes queries by view name, dropping the reference
 * filters and fixing the sort order. am_ProcessRequest adds two commands: GET_NEXT_DISPSEQ, which
 * reads the highest sequence number for a command bar and returns it plus 5, and MassInsert, which
 * inserts a list of elements one by one. All other commands go to the base class.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.CommandBarElementsDataMaps;

namespace NORSAVAN.CommandBarElementsDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBarElementsDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_CommandBarElementEntity>, ICommandBarElementsDALServiceContract
    {

        /// <summary>
        /// Shared by all instances and set once by the static constructor; it is then assigned to
        /// each instance's ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static CommandBarElementsMaps _CommandBarElementsMaps;

        //Static Constructor
        static CommandBarElementsDALForSQL()
        {   
            // This must run before RG_StaticInitialize, which passes _CommandBarElementsMaps to
            // am_MergeMaps; swapping the two lines would merge a null map.
            _CommandBarElementsMaps = new CommandBarElementsMaps();
            RG_StaticInitialize();
        }
        
        private static void RG_StaticInitialize()
        {
	     //Consolidate Maps
            _DataMapContainer = am_MergeMaps(_CommandBarElementsMaps, null);
        }
        
        private void RG_SetParentProperties()
        {
            // The static field read here is already filled, since the static constructor runs
            // before any instance member can.
            ap_DataMapContainer = _DataMapContainer;
        }
        
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties(); 
        }
        
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Returns the base connection parameters unchanged.
            AB_ConnectionParms ConnectParms = base.am_SetDatabaseParms();

            return ConnectParms;
        }

        /// <summary>
        /// Adjusts the select query by view name, changing ap_Query in place, and returns the same
        /// inputArgs object it was given.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                // This view is left as is, so it does not receive the default ascending
                // SequenceNumber order; GET_NEXT_DISPSEQ builds its query with a descending
                // SequenceNumber order.
                case "GetHighestDisSeq":
                    break;
                // Drops the ReferenceType, ReferenceTypeExtension and ReferenceNumber filters,
                // then sorts by SequenceNumber.
                case "FWBEV04BR":
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceType");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceTypeExtension");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceNumber");
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // Removes the same filters, but sorts by CommandBarNumber first and by
                // SequenceNumber within it, so the elements of each command bar stay grouped.
                case "FWBE_COMMANDBAR":
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceType");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceTypeExtension");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceNumber");
                    inputArgs.ap_Query.am_AddOrderBy("CommandBarNumber", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
                // Any other view keeps its where clauses and only gains an ascending
                // SequenceNumber order.
                default:
                    inputArgs.ap_Query.am_AddOrderBy("SequenceNumber", Sequence.Ascending);
                    break;
            }
            return inputArgs;
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // ap_InputEntity must be an AB_CommandBarElementEntity; otherwise the as-cast
                // yields null and the next lines read CommandBarNumber from it.
                case "GET_NEXT_DISPSEQ":
                    var InputEntity = InputArgs.ap_InputEntity as AB_CommandBarElementEntity;
                    var q = new AB_Query("GetHighestDisSeq");
                    // Filters to one command bar and sorts descending, so the first row returned
                    // holds the highest SequenceNumber.
                    q.am_AddWhereClause(AB_CommandBarElementEntity.CommandBarNumberProperty.ap_PropertyName, "=", InputEntity.CommandBarNumber);
                    q.am_AddOrderBy(AB_CommandBarElementEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);
                    AB_SelectReturnArgs<AB_CommandBarElementEntity> selReturn = am_Select(new AB_SelectInputArgs<AB_CommandBarElementEntity>("GetHighestDisSeq", AB_SearchMethods.Custom, InputEntity, q, 1, true)) as AB_SelectReturnArgs<AB_CommandBarElementEntity>;
                    var returnDictionary = new System.Collections.Generic.Dictionary<string, AB_ProcessRequestReturnArg>();
                    // Example: if the highest sequence for the command bar is 20, the result is
                    // 25; if the select fails or finds no rows, it is 5, so the first element of a
                    // bar gets 5 and each later one steps up by 5.
                    var numToUse = ((selReturn.ap_ReturnCode == "OK") && (selReturn.ap_RecordSet.Count != 0)) 
                        ? selReturn.ap_RecordSet[0].SequenceNumber.Value + 5 
                        : 5;
                    // The number is returned as a string in the return dictionary under the return
                    // arg's ap_Key, along with an empty entity collection and no messages.
                    AB_ProcessRequestReturnArg returnArg = new AB_ProcessRequestReturnArg(InputArgs.ap_CommandID, numToUse.ToString());
                    returnDictionary.Add(returnArg.ap_Key, returnArg);
                    return new AB_ProcessRequestReturnArgs<AB_CommandBarElementEntity>("OK", new System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message>(), returnDictionary, 
                                            new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarElementEntity>());
                case "MassInsert":
                    return MassInsert(InputArgs);
                default:
                    return base.am_ProcessRequest(InputArgs);

            }
        }

        /// <summary>
        /// Inserts each element of ap_InputEntityCollection through am_Insert; the collection must
        /// be a List&lt;AB_CommandBarElementEntity&gt;, since the as-cast yields null for any other
        /// type.
        /// </summary>
        private AB_ProcessRequestReturnArgs MassInsert(AB_ProcessRequestInputArgs inArgs)
        {
            var inputEntityCollection = inArgs.ap_InputEntityCollection as System.Collections.Generic.List<AB_CommandBarElementEntity>;
            string returnCode = "OK";
            var returnMessages = new System.Collections.Generic.List<OBMERA.Core.NORSAVAN.DataController.AB_Message>();
            foreach (var element in inputEntityCollection)
            {
                AB_InsertReturnArgs returnArgs = am_Insert(new AB_InsertInputArgs<AB_CommandBarElementEntity>(element, "", "", ""));
                // A failed insert does not stop the loop: later elements are still tried, the
                // return code becomes that of the last failure, and messages from every failure
                // are collected. This method leaves earlier successful inserts in place. An empty
                // list returns "OK" with no messages.
                if (returnArgs.ap_ReturnCode != "OK")
                {
                    returnCode = returnArgs.ap_ReturnCode;
                    returnMessages.AddRange(returnArgs.ap_Messages);
                }
            }
            return new AB_ProcessRequestReturnArgs<AB_CommandBarElementEntity>(returnCode, returnMessages, new System.Collections.Generic.Dictionary<string,AB_ProcessRequestReturnArg>(), 
                new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarElementEntity>());
        }
     
    }
}
