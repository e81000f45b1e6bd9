/*
 * Two data access classes serve command bar element entities, one built on the DALTAVO base and
 * one on the SQL base, and both expose the same service contract. Each class builds its own static
 * data map container once, in its static constructor, and passes it to its base through the
 * am_SetParentProperties override. The SQL class also reshapes select queries by view name in
 * am_OverRideView. It handles two custom commands in am_ProcessRequest: GET_NEXT_DISPSEQ computes
 * the next display sequence for a command bar, and MassInsert inserts a list of elements one at a
 * time. Any other command goes to the base class.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.CommandBarElementsDataMaps;

namespace NORSAVAN.CommandBarElementsDataAccessLayer
{
    /// <summary>
    /// Allowed lets the hosting WCF service run whether or not ASP.NET compatibility mode is
    /// switched on.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class CommandBarElementsDALForDALTAVO:
        AB_BusinessObjectDALBaseForDALTAVO<AB_CommandBarElementEntity>,
        ICommandBarElementsDALServiceContract
    {
        /// <summary>
        /// Shared by every instance of this class, and kept separate from the SQL class's field of
        /// the same name; it is filled by the static constructor before any instance exists.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static CommandBarElementsMaps _CommandBarElementsMaps = 
            new NORSAVAN.CommandBarElementsDataMaps.CommandBarElementsMaps ();

        /// <summary>
        /// Runs once; the merged container becomes the value every instance receives in
        /// RG_SetParentProperties.
        /// </summary>
        private static void RG_StaticInitialize ()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps (
                _CommandBarElementsMaps, null);
        }// RG_StaticInitialize

        private void RG_SetParentProperties ()
        {
            // Every instance gets the same XML entity name and service agent name, and the static
            // container is passed by reference, so all instances share one container.
            this.ap_XmlEntityString = "CommandBarElementRecord";
            this.ap_IServiceAgentFullName = "NORSAVAN.AcceleratorLAXServiceAgent.IAcceleratorLSA";
            this.ap_DataMapContainer = _DataMapContainer;
        }// RG_SetParentProperties
        /// <summary>
        /// C# runs the field initializer for _CommandBarElementsMaps before this body, so the maps
        /// object already exists when it is merged.
        /// </summary>
        static CommandBarElementsDALForDALTAVO()
        {
            RG_StaticInitialize ();
        }//CommandBarElementsDALForDALTAVO

        protected override void am_SetParentProperties ()
        {
            RG_SetParentProperties ();
        }//am_SetParentProperties
    }//class

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)] 
    public class CommandBarElementsDALForSQL : 
        OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_BusinessObjectDALBaseForSQL<AB_CommandBarElementEntity>,
        ICommandBarElementsDALServiceContract
    {
        /// <summary>
        /// A separate static container from the DALTAVO class's, even though both are built from
        /// the same kind of maps.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static CommandBarElementsMaps _CommandBarElementsMaps = 
            new NORSAVAN.CommandBarElementsDataMaps.CommandBarElementsMaps ();

        private static void RG_StaticInitialize ()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps (
                _CommandBarElementsMaps, null);
        }// RG_StaticInitialize

        /// <summary>
        /// Unlike the DALTAVO class, only the data map container is set here.
        /// </summary>
        private void RG_SetParentProperties ()
        {
            this.ap_DataMapContainer = _DataMapContainer;
        }// RG_SetParentProperties

        /// <summary>
        /// Changes the query in place according to the view name and returns the same args object.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView (AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                // Removes any where clauses on the three reference fields and sorts only by
                // sequence number.
                case "FWBEV04BR": // Return the Detail Record
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceType");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceTypeExtension");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceNumber");
                    inputArgs.ap_Query.am_AddOrderBy (AB_CommandBarElementEntity.SequenceNumberProperty.
                        ap_PropertyName, Sequence.ASC);
                    break;

                // Sorting by command bar number first and then by sequence keeps each bar's
                // elements together and in display order.
                case "FWBE_COMMANDBAR": // Return the Detail Record
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceType");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceTypeExtension");
                    inputArgs.ap_Query.am_RemoveWhereClause("ReferenceNumber");
                    inputArgs.ap_Query.am_AddOrderBy (AB_CommandBarElementEntity.CommandBarNumberProperty.
                                                      ap_PropertyName, Sequence.ASC);
                    inputArgs.ap_Query.am_AddOrderBy (AB_CommandBarElementEntity.SequenceNumberProperty.
                        ap_PropertyName, Sequence.ASC);
                    break;

                // The query is left exactly as the caller built it. This keeps the descending
                // sequence order from GET_NEXT_DISPSEQ, which the default case would otherwise
                // follow with an ascending sort.
                case "GetHighestDisSeq": // Use the Order by and field lists sent in from the BOL
                    break;

                // Any other view, including a null view name, gets an ascending sort on sequence
                // number added to whatever ordering it already has.
                default:
                    inputArgs.ap_Query.am_AddOrderBy (AB_CommandBarElementEntity.SequenceNumberProperty
                                                      .ap_PropertyName, Sequence.ASC);
                    break;
            }// switch
            return inputArgs;
        }// am_OverRideView

        static CommandBarElementsDALForSQL()
        {
            RG_StaticInitialize ();
        }//CommandBarElementsDALForSQL

        protected override void am_SetParentProperties ()
        {
            RG_SetParentProperties ();
        }// am_SetParentProperties

        /// <summary>
        /// Returns the base connection parameters unchanged.
        /// </summary>
        protected override OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms am_SetDatabaseParms ()
        {
        OBMERA.Core.NORSAVAN.DALBaseForSQL.AB_ConnectionParms return_am_SetDatabaseParms = 
                base.am_SetDatabaseParms ();
            return return_am_SetDatabaseParms;

        }// am_SetDatabaseParms

        public override AB_ProcessRequestReturnArgs am_ProcessRequest (AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "GET_NEXT_DISPSEQ":
                    // The input entity must be an AB_CommandBarElementEntity, because its
                    // CommandBarNumber is read below.
                    var entity = InputArgs.ap_InputEntity as AB_CommandBarElementEntity;
                    // If a command bar doesn't have any elements, the first element starts at 5;
                    //     otherwise the next one is the highest current sequence + 5
                    var query = new AB_Query("GetHighestDisSeq");
                    query.am_AddWhereClause (AB_CommandBarElementEntity.CommandBarNumberProperty.
                                             ap_PropertyName, "=", entity.CommandBarNumber);
                    query.am_AddOrderBy (AB_CommandBarElementEntity.SequenceNumberProperty.ap_PropertyName, 
                                         Sequence.DESC);
                    // This view name matches the am_OverRideView case that leaves the query
                    // untouched, so the first row returned holds the highest sequence for the bar.
                    var selectRA = am_Select (new AB_SelectInputArgs<AB_CommandBarElementEntity>
                        ("GetHighestDisSeq", AB_SearchMethods.GetFirstSet, entity, query, 1, true))
                                       as AB_SelectReturnArgs <AB_CommandBarElementEntity>;

                    // modify return results before sending
                    var retCmds = new Dictionary<string, AB_ProcessRequestReturnArg>();
                    // If the highest existing sequence is 20, the result is 25. With no rows, or a
                    // return code other than OK, the result is 5.
                    var nextSeq = selectRA.ap_ReturnCode == "OK" && selectRA.ap_RecordSet.Count != 0 
                                ? selectRA.ap_RecordSet[0].SequenceNumber.Value + 5 : 5;
                    // The next disp seq = the highest current disp seq + incr
                    var retCmd = new AB_ProcessRequestReturnArg ("GET_NEXT_DISPSEQ",
                        nextSeq.ToString());
                    // The value goes back as a string under the key GET_NEXT_DISPSEQ, so callers
                    // must parse it.
                    retCmds.Add(retCmd.ap_Key, retCmd);

                    // The return code is always OK here, because a failed select has already
                    // fallen back to 5.
                    var returnMe = new AB_ProcessRequestReturnArgs<AB_CommandBarElementEntity>
                       ("OK", new List<AB_Message>(), retCmds, new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarElementEntity>());

                    return returnMe;

                // This one is needed for when the adding of command bar elements to a Command Bar
                // Responsible for creating the SequenceNumber
                case "MassInsert":
                    return MassInsert(InputArgs);
            }// switch
            // Any command other than the two above is handled by the base class.
            return base.am_ProcessRequest(InputArgs);
        }// am_ProcessRequest

        private AB_ProcessRequestReturnArgs MassInsert (AB_ProcessRequestInputArgs inArgs)
        {
            // The entity collection must be a List of AB_CommandBarElementEntity to be read here.
            var entityList = inArgs.ap_InputEntityCollection as List<AB_CommandBarElementEntity>;
            // Insert the records
            var resultMessage = "OK";
            var messages = new List<AB_Message>();
            // One failed insert does not stop the loop, so later entities are still attempted.
            foreach (var entity in entityList)
            {
                var insertRA = am_Insert(new AB_InsertInputArgs<AB_CommandBarElementEntity>(entity, "", "", ""));
                if (insertRA.ap_ReturnCode != "OK")
                {
                    // Only the last failure's code is kept. For example, if the second and fourth
                    // inserts fail, the fourth one's code is returned, while the messages from
                    // both are collected.
                    resultMessage = insertRA.ap_ReturnCode;
                    messages.AddRange(insertRA.ap_Messages);
                }
            }// foreach         

            // No inserted records and no keyed results are returned; callers learn the outcome
            // only from the return code and the messages.
            return new AB_ProcessRequestReturnArgs<AB_CommandBarElementEntity>
                (resultMessage, messages, new Dictionary<string, AB_ProcessRequestReturnArg>(),
                  new System.Collections.ObjectModel.ObservableCollection<AB_CommandBarElementEntity>());
        }// Mass insert
    }// class
}// namespace
