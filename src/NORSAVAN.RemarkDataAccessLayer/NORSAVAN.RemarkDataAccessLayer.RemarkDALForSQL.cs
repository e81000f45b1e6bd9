using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Activation;

using NORSAVAN.RemarkDataEntity;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.RemarkNotesDataAccessLayer;
using NORSAVAN.RemarkNotesDataEntity;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.AcceleratorShared;

using NORSAVAN.RemarkDataMaps;


namespace NORSAVAN.RemarkDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]

    public class RemarkDALForSQL : AB_BusinessObjectDALBaseForSQL<RemarkEntity>, IRemarkDALServiceContract
    {
        //3
        /// <summary>
        /// All data maps are contained within this variable to support the DataControler
        /// allowing it to be populated manually, or autoamtically by a inherited class.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
		protected static NORSAVAN.RemarkDataMaps.RemarkMaps _RemarkMaps;

        //4
        /// <summary>
        /// This routine is designed to setup the objects data maps.  SEE the comments on the DataControler.   The DataControler "Controls" the objects data maps, filters, sort and search methods
        /// The DataContoler is filled automatically by an inherited class.
        /// This routine allows the _DataMapContainer to be instantiated 1 time only, and then assigned to every instance, rather than have the DAL reinstantiate a new DataConroller
        /// and DataMaps every instance.
        /// 
        /// </summary>
        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_RemarkMaps, null);
        }



        //14
        /// <summary>
        /// This routine is designed to set the parent properties (properties within the DAL and DALBase classes)
        /// to support the specific business logic required by the Entity.
        /// </summary>
        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = _DataMapContainer;
        }



        //5
        /// <summary>
        /// This routine allows the instantiation of the parent objects (DAL & DALBase) properties to support
        /// specific business logic based upon the requirements of the entity.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }


        /// <summary>
        /// This routine is used to support a specific view property for the incoming InputArgs, if the entity supports multiple views, then this is the area where that
        /// should be handled.   For example the 'Get' method vs. a 'Find' method, which calls specific data outbound.
        /// </summary>
        /// <param name="inputArgs"></param>
        /// <returns></returns>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            return inputArgs;
        }


        //2
        /// <summary>
        /// static constructor is used to support loading static members associated with the entity
        /// this is done to help use resources to create data maps, filters, sorts and search methods one
        /// time rather than reinstantiate another set for each instantiation of the DAL.
        /// It also allows those same resources to be accessed via a single instance of the DAL,
        /// rather than constantly have to create a DAL to reference filters, maps, and sort and search methods.
        /// The static constructors move responisbility of instantiation the static objects to the
        /// object when it is first instantiated, similar to an interface, the compiler looks for, and provides the
        /// code associated with the static constructor when encountered.
        /// </summary>
        static RemarkDALForSQL()
        {
            _RemarkMaps = new RemarkMaps();

            RG_StaticInitialize();




        }


        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            this.ap_DataSourceIdentifier = AB_DataPropertyController.ap_RemarksDataSourceIdentifier;

            return base.am_SetDatabaseParms();
        }



        private RemarkNotesDALForSQL __remarkNotesDAL;
        private RemarkNotesDALForSQL _RemarkNotesDAL
        {
            get
            {
                if (__remarkNotesDAL == null)
                {
                    __remarkNotesDAL = new RemarkNotesDALForSQL();
                    __remarkNotesDAL.am_ConnectionParmsManualOverride(this.ap_ConnectionParms);
                }
                return __remarkNotesDAL;
            }
        }


        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            var returnValue = base.am_Insert(InputArgs);

            if (returnValue.ap_ReturnCode == "OK")
            {
                insertRemarkNotes(returnValue.ap_OutputEntity as RemarkEntity, returnValue);
            }

            return returnValue;
        }

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            var returnValue = base.am_Update(InputArgs);

            if (returnValue.ap_ReturnCode == "OK")
            {
                deleteRemarkNotes(InputArgs.ap_InputEntity as RemarkEntity);
                insertRemarkNotes(InputArgs.ap_InputEntity as RemarkEntity, returnValue);
            }

            return returnValue;
        }

        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            deleteRemarkNotes(InputArgs.ap_InputEntity as RemarkEntity);

            return base.am_PermDeleteEntity(InputArgs);
        }

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            var returnArgs = base.am_Fetch(FetchInputArgs) as AB_FetchReturnArgs<RemarkEntity>;

            if (returnArgs.ap_ReturnCode != "OK") 
            {
                return returnArgs;
            }

            fillRemarkNotes(returnArgs.ap_FetchedEntity);
            return returnArgs;
        }

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            var returnArgs = base.am_Select(InputArgs) as AB_SelectReturnArgs<RemarkEntity>;

            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }

            foreach(var remarkEntity in returnArgs.ap_RecordSet) 
            {
                fillRemarkNotes(remarkEntity);
            }

            return returnArgs;
        }



        private RemarkNotesHandler __remarkNotesHandler;

        public RemarkNotesHandler _RemarkNotesHandler
        {
            get { return __remarkNotesHandler ?? (__remarkNotesHandler = new RemarkNotesHandler()); }
        }

        private void fillRemarkNotes(RemarkEntity remarkEntity)
        {
            var selectEntity = new RemarkNotesEntity()
            {
                RemarkID = remarkEntity.RemarkID,
            };

            var args = new AB_SelectInputArgs<RemarkNotesEntity>("FWRN", AB_SearchMethods.SearchAll, selectEntity,
                selectEntity.am_BuildDefaultQuery());

            var selectResult = _RemarkNotesDAL.am_Select(args) as AB_SelectReturnArgs<RemarkNotesEntity>;

            if (selectResult.ap_ReturnCode == "OK" && selectResult.ap_RecordSet.Count > 0)
            {

                var remarkLines = new List<RemarkLine>();

                foreach (var notesEntity in selectResult.ap_RecordSet)
                {
                    remarkLines.Add(new RemarkLine()
                                    {
                                        LineNumber = notesEntity.NoteLineNumber.Value,
                                        LineSequenceNumber = notesEntity.NoteRowNumber.Value,
                                        LineString = notesEntity.Notes,
                                    });
                }

                remarkEntity.RemarkNotesRaw = _RemarkNotesHandler.ParseNotesIntoOneString(remarkLines);
            }
        }


        private void deleteRemarkNotes(RemarkEntity remarkEntity)
        {
            var inputArgs = new AB_PermDeleteInputArgs<RemarkNotesEntity>(new RemarkNotesEntity()
                                                                            {
                                                                                RemarkID = remarkEntity.RemarkID
                                                                            },
                                                                          string.Empty, 
                                                                          string.Empty,
                                                                          string.Empty);

            var result = _RemarkNotesDAL.am_PermDeleteEntity(inputArgs);
        }

        private void insertRemarkNotes(RemarkEntity remarkEntity, AB_ReturnArgsBase returnValue) 
        {
            foreach (var remarkLine in _RemarkNotesHandler.ParseNotes(remarkEntity.RemarkNotesRaw))
            {
                var remarkNotesEntity = new RemarkNotesEntity()
                                        {
                                            NoteLineNumber = remarkLine.LineNumber,
                                            NoteRowNumber = remarkLine.LineSequenceNumber,
                                            Notes = remarkLine.LineString,
                                            RemarkID = remarkEntity.RemarkID,
                                        };

                var insertResult = _RemarkNotesDAL.am_Insert(new AB_InsertInputArgs<RemarkNotesEntity>(remarkNotesEntity, string.Empty, string.Empty, string.Empty));

                if (insertResult.ap_ReturnCode != "OK")
                {
                    returnValue.ap_ReturnCode = insertResult.ap_ReturnCode;
                    returnValue.ap_Messages.AddRange(insertResult.ap_Messages);
                    return;
                }
            }
        }

    }
}
