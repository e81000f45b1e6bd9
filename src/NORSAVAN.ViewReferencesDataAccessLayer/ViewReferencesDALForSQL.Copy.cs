/*
 * Provides the SQL data access service for view reference entities. It relies on the base class
 * for select, insert, update and batch insert, and adds ordering rules, a next-sequence lookup and
 * bulk updates. A static constructor builds the data map container once per type, and each
 * instance hands that shared container to the base through am_SetParentProperties.
 * am_ProcessRequest dispatches on a command ID. One command computes the next sequence number by
 * selecting the highest existing one; two others update many records one at a time through
 * am_Update and gather failures into a single result.
 */
using System;
using System.ServiceModel;
using System.Xml.Linq;
using System.Collections.Generic;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.DataController;

namespace NORSAVAN.ViewReferencesDataAccessLayer
{
    /// <summary>
    /// Lets the service run with ASP.NET compatibility without requiring it. The class serves both
    /// the view reference contract and the generic business object contract for
    /// AB_ViewReferenceEntity.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewReferencesDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ViewReferenceEntity>, IViewReferencesDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ViewReferenceEntity>
    {
        /// <summary>
        /// Shared by all instances; it is set once by the static constructor and copied into each
        /// instance's ap_DataMapContainer.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;

        /// <summary>
        /// Static field initializers run before the static constructor body, so this object exists
        /// by the time RG_StaticInitialize merges it.
        /// </summary>
        protected static ViewReferencesDataMaps.ViewReferencesMaps _ViewReferencesMaps = new ViewReferencesDataMaps.ViewReferencesMaps();

        #region Static Initializer
        static ViewReferencesDALForSQL()
        {
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            // Builds the shared container from the view reference maps alone, passing null as the
            // second argument.
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ViewReferencesMaps, null);
        }
        #endregion

        #region Module Initializer

        /// <summary>
        /// Override hook whose only job here is to point the instance at the shared map container.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
            return;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// For the two listed views the query is sorted by ReferenceID, then ReferenceExtension,
        /// then SequenceNumber, all ascending; any other view passes through untouched. The same
        /// args object is modified in place and returned.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWRWV02_ME":
                case "FWRWV02_MD":
                    inputArgs.ap_Query.am_AddOrderBy(AB_ViewReferenceEntity.ReferenceIDProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ViewReferenceEntity.ReferenceExtensionProperty.ap_PropertyName, Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ViewReferenceEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Ascending);
                    break;
            }

            return inputArgs;
        }
        #endregion

        #region GenericCustomization
        /// <summary>
        /// Delegates to the base select; the NEXTSEQUENCE command below reaches the database
        /// through this method.
        /// </summary>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            return base.am_Select(InputArgs);
        }

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            return base.am_Insert(InputArgs);
        }
        #endregion

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Both bulk update commands in am_ProcessRequest call this override once per record.
        /// </summary>
        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            return base.am_Update(InputArgs);
        }

        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            // Stays OK unless an update in UPDATE_FWRW_SEQNUM fails. The last failing return code
            // wins, while messages from every failure are kept.
            string seqResult = "OK";
            List<AB_Message> seqMesgs = new List<AB_Message>();
            switch (InputArgs.ap_CommandID)
            {
                case "MassUpdate":
                    return MassUpdate(InputArgs);

                case "NEXTSEQUENCE":
                    {

                        // Only ReferenceID and ReferenceExtension are taken from the caller's
                        // entity to form the search key.
                        AB_ProcessRequestInputArgs<AB_ViewReferenceEntity> args = InputArgs as AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>;

                        // Build the parms to do the extract
                        AB_ViewReferenceEntity passedInEntity = new AB_ViewReferenceEntity
                        {
                            ReferenceID = args.EntityToProcess.ReferenceID,
                            ReferenceExtension = args.EntityToProcess.ReferenceExtension,
                        };
                        AB_Query Query = passedInEntity.am_BuildDefaultQuery();
                        // Descending order with a record limit of one leaves just the row with the
                        // highest SequenceNumber for that key.
                        Query.am_AddOrderBy(AB_ViewReferenceEntity.SequenceNumberProperty.ap_PropertyName, Sequence.Descending);
                        Query.ap_RecordLimt = 1;

                        AB_SelectInputArgs<AB_ViewReferenceEntity> selectArgs = new AB_SelectInputArgs<AB_ViewReferenceEntity>("FWRW", AB_SearchMethods.EqualTo, passedInEntity, Query, 1, true);

                        // Execute the query
                        AB_SelectReturnArgs selectResults = am_Select(selectArgs);
                        AB_ViewReferenceEntity viewReferenceEntity = new AB_ViewReferenceEntity();
                        Dictionary<string, AB_ProcessRequestReturnArg> hashPair = new Dictionary<string, AB_ProcessRequestReturnArg>();
                        // select doesnt not error when no records found. It returns 0 records
                        if (selectResults.ap_OutputRecords.Count == 0)
                        {
                            // Does not exist so will use the start at 5
                            hashPair.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", 5.ToString()));
                            viewReferenceEntity.SequenceNumber = 5;
                        }
                        else
                        {
                            // Numbers advance in steps of 5: if the highest existing sequence is
                            // 20 the next is 25, and with no rows the first is 5.
                            viewReferenceEntity.SequenceNumber = ((AB_ViewReferenceEntity)selectResults.ap_OutputRecords[0]).SequenceNumber + 5;
                            hashPair.Add("SequenceNumber", new AB_ProcessRequestReturnArg("SequenceNumber", viewReferenceEntity.SequenceNumber.ToString()));

                        }

                        // The new number is returned as a string under the SequenceNumber key,
                        // together with the select's messages and an empty entity collection.
                        return new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>("OK", selectResults.ap_Messages, hashPair, new System.Collections.ObjectModel.ObservableCollection<AB_ViewReferenceEntity>());
                    }
                case "UPDATE_FWRW_SEQNUM":
                    {
                        // The root's ViewReferenceRecord children each carry attributes whose
                        // names are used as keys into ap_AllProperties; one entity is built per
                        // child.
                        XDocument doc = XDocument.Parse((InputArgs as AB_ProcessRequestInputArgs<AB_ViewReferenceEntity>).ap_InputXML);
                        foreach (XElement c in doc.Root.Elements("ViewReferenceRecord"))
                        {

                            AB_ViewReferenceEntity entity = new AB_ViewReferenceEntity();
                            foreach(XAttribute attributePair in c.Attributes())
                            {
                                int convertedInt;
                                bool convertedBool;
                                // For a non-string property the value is tried as an int, then as
                                // a bool, and otherwise set as raw text; string properties always
                                // get the raw text. For example, SequenceNumber="15" sets the int
                                // 15, while a string property given "15" keeps "15".
                                if(entity.ap_EntityInfo.ap_AllProperties[attributePair.Name.ToString()].PropertyType != typeof(string) && Int32.TryParse(attributePair.Value, out convertedInt))
                                {
                                    entity.ap_EntityInfo.ap_AllProperties[attributePair.Name.ToString()].SetValue(entity, convertedInt, null);
                                }
                                else if (entity.ap_EntityInfo.ap_AllProperties[attributePair.Name.ToString()].PropertyType != typeof(string) && Boolean.TryParse(attributePair.Value, out convertedBool))
                                {
                                    entity.ap_EntityInfo.ap_AllProperties[attributePair.Name.ToString()].SetValue(entity, convertedBool, null);
                                }
                                else
                                {
                                    entity.ap_EntityInfo.ap_AllProperties[attributePair.Name.ToString()].SetValue(entity, attributePair.Value, null);
                                }
                            }

                            // Each record is updated separately, with empty strings for the other
                            // three arguments. A failure does not stop the remaining records.
                            AB_UpdateReturnArgs results = am_Update(new AB_UpdateInputArgs<AB_ViewReferenceEntity >(entity, "", "", ""));
                            if (results.ap_ReturnCode != "OK")
                            {
                                seqResult = results.ap_ReturnCode;
                                seqMesgs.AddRange(results.ap_Messages);
                            }
                        }
                        break;

                    }
                default:
                    // Unknown commands get a default return object and nothing is updated.
                    return new AB_ProcessRequestReturnArgs();
            }

            // Only UPDATE_FWRW_SEQNUM reaches this point, because the other cases return earlier.
            return new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>(seqResult, seqMesgs, new Dictionary<string, AB_ProcessRequestReturnArg>(),new System.Collections.ObjectModel.ObservableCollection<AB_ViewReferenceEntity>());

        }
        /// <summary>
        /// Updates each entity in the input collection one at a time; the collection must be a List
        /// of AB_ViewReferenceEntity for the cast to succeed. Like the XML command, it keeps going
        /// after failures, reporting the last failing code and the messages from every failure.
        /// </summary>
        private AB_ProcessRequestReturnArgs MassUpdate(AB_ProcessRequestInputArgs inArgs)
        {
            List<AB_ViewReferenceEntity> entityList = inArgs.ap_InputEntityCollection as List<AB_ViewReferenceEntity>;
            string result = "OK";
            List<AB_Message> mesgs = new List<AB_Message>();
            foreach (AB_ViewReferenceEntity entity in entityList)
            {
                AB_UpdateReturnArgs retArgs = am_Update(new AB_UpdateInputArgs<AB_ViewReferenceEntity>(entity, "", "", ""));
                if (retArgs.ap_ReturnCode != "OK")
                {
                    result = retArgs.ap_ReturnCode;
                    mesgs.AddRange(retArgs.ap_Messages);
                }
            }

            return new AB_ProcessRequestReturnArgs<AB_ViewReferenceEntity>(result, mesgs, new Dictionary<string, AB_ProcessRequestReturnArg>(),new System.Collections.ObjectModel.ObservableCollection<AB_ViewReferenceEntity>());
        }
        /// <summary>
        /// The empty-string substitution is made on the caller's entity objects themselves before
        /// the base batch insert runs; all other fields are left as they are.
        /// </summary>
        public override AB_BatchInsertReturnArgs am_BatchInsert(AB_BatchInsertInputArgs InputArgs)
        {
            foreach (AB_ViewReferenceEntity i in InputArgs.ap_InputCollection)
            {
                // Initialize null strings to "".
                if (i.ReferenceExtension == null)
                {
                    i.ReferenceExtension = "";
                }
            }
            return base.am_BatchInsert(InputArgs);
        }
    }
}
