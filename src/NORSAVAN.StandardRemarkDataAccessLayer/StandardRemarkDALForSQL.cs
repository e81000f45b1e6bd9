/*
 * Reads and writes standard remarks in SQL and keeps their notes, stored as separate rows through
 * a second DAL, in step with each remark. Inserts and updates split RemarkNotesRaw into lines and
 * write one notes row per line. Updates first delete all notes for the remark, and permanent
 * deletes remove the notes before the remark itself. Fetch and select read the notes rows back and
 * join them into RemarkNotesRaw. The notes DAL and the notes handler are created on first use, and
 * the notes DAL reuses this DAL's connection parameters.
 */
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkDataMaps;

namespace NORSAVAN.StandardRemarkDataAccessLayer
{
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using OBMERA.Core.NORSAVAN.DataController;

    using NORSAVAN.AcceleratorShared;
    using NORSAVAN.StandardRemarkNotesDataAccessLayer;
    using NORSAVAN.StandardRemarkNotesDataEntity;

    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode =
    System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class StandardRemarkDALForSQL : AB_BusinessObjectDALBaseForSQL<StandardRemarkEntity>, IStandardRemarkDALServiceContract
    {
        #region Declarations

        protected static AB_DataMapContainer _DataMapContainer;
        protected static StandardRemarkMaps _StandardRemarkMaps;

        /// <summary>
        /// Backing field for _standardRemarkNotesDAL; stays null until the first notes operation.
        /// </summary>
        private StandardRemarkNotesDALForSQL __standardRemarkNotesDAL;
        private RemarkNotesHandler __remarkNotesHandler;

        #endregion Declarations

        #region Static Constructors (partial)

        private static void RG_StaticInitialize()
        {
            // Same static setup as the DALTAVO variant; the container is shared by all instances.
            _DataMapContainer = am_MergeMaps(_StandardRemarkMaps, null);
        }

        #endregion Static Constructors (partial)

        #region Constructors (partial)

        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }

        /// <summary>
        /// Adds a fixed ascending sort for four view codes and returns the arguments unchanged for
        /// any other view. For example, view "FWSKV02" gets an order by DescriptionUC. "FWSKV03" is
        /// not listed and gets no extra order.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch(inputArgs.ap_View)
            {
                //--------------------------------------------------------
                // These views enforce a certain sort order
                // versus rely solely on the sort sequence built in the listsets.
                //--------------------------------------------------------
                case "FWSKV00": inputArgs.ap_Query.am_AddOrderBy("StandardRemarkID", Sequence.Ascending); break;
                case "FWSKV01": inputArgs.ap_Query.am_AddOrderBy("NameUC", Sequence.Ascending); break;
                case "FWSKV02": inputArgs.ap_Query.am_AddOrderBy("DescriptionUC", Sequence.Ascending); break;
                case "FWSKV04": inputArgs.ap_Query.am_AddOrderBy("StandardSubjectUC", Sequence.Ascending); break;
            } // switch

            return inputArgs;

        }

        /// <summary>
        /// Maps are created before RG_StaticInitialize, which merges them into _DataMapContainer.
        /// </summary>
        static StandardRemarkDALForSQL()
        {
            _StandardRemarkMaps = new StandardRemarkMaps();
            RG_StaticInitialize();

        }
        #endregion Constructors (partial)


        //==============================================================
        // Stock Accessors ...
        //==============================================================

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }


        //==============================================================
        // Overrides ...
        //==============================================================

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The remarks data source identifier is set before calling the base, so it is in place
            // when the base builds the connection parameters.
            ap_DataSourceIdentifier = AB_DataPropertyController.ap_RemarksDataSourceIdentifier;
            return base.am_SetDatabaseParms();
        }


        //==============================================================
        // Stock Methods ...
        //-----------------------------------------------------------------------------

        private StandardRemarkNotesDALForSQL _standardRemarkNotesDAL
        {
            get
            {
                // Built on first use and pointed at this DAL's own connection parameters, so
                // ap_ConnectionParms must already be set by then.
                if(__standardRemarkNotesDAL == null)
                {
                    __standardRemarkNotesDAL = new StandardRemarkNotesDALForSQL();
                    __standardRemarkNotesDAL.am_ConnectionParmsManualOverride(ap_ConnectionParms);
                }

                return __standardRemarkNotesDAL;
            }
        }


        //------------------------------------------------------------------------------
        // am_Insert ...
        //------------------------------------------------------------------------------

        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            var returnArgs = base.am_Insert(InputArgs);

            // Notes are written only after the remark row is stored successfully. The output
            // entity supplies the StandardRemarkID, so the notes carry the ID returned by the
            // insert.
            if(returnArgs.ap_ReturnCode == "OK")
            {
                insertRemarkNotes(returnArgs.ap_OutputEntity as StandardRemarkEntity);
            }

            return returnArgs;
        }


        //------------------------------------------------------------------------------
        // am_Update ...
        //------------------------------------------------------------------------------

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            var returnArgs = base.am_Update(InputArgs);

            if(returnArgs.ap_ReturnCode == "OK")
            {
                // Replaces the notes as a whole: every row for the remark ID is deleted, then rows
                // are inserted again from the input entity's RemarkNotesRaw. Skipping the delete
                // would leave the old rows alongside the new ones.
                deleteRemarkNotes(InputArgs.ap_InputEntity as StandardRemarkEntity);
                insertRemarkNotes(InputArgs.ap_InputEntity as StandardRemarkEntity);
            }

            return returnArgs;
        }


        //------------------------------------------------------------------------------
        // am_PermDelete ...
        //------------------------------------------------------------------------------

        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // Notes are removed first and whatever the remark delete returns. The base result is
            // passed back as is.
            deleteRemarkNotes(InputArgs.ap_InputEntity as StandardRemarkEntity);

            return base.am_PermDeleteEntity(InputArgs);
        }

        //------------------------------------------------------------------------------
        // am_Fetch ...
        //------------------------------------------------------------------------------

        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            var returnArgs = base.am_Fetch(FetchInputArgs) as AB_FetchReturnArgs<StandardRemarkEntity>;

            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }

            // Notes are filled only when the fetch returned "OK".
            fillRemarkNotes(returnArgs.ap_FetchedEntity);

            return returnArgs;
        }

        //------------------------------------------------------------------------------
        // am_Select ...
        //------------------------------------------------------------------------------

        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            var returnArgs = base.am_Select(InputArgs) as AB_SelectReturnArgs<StandardRemarkEntity>;

            if (returnArgs.ap_ReturnCode != "OK")
            {
                return returnArgs;
            }

            // Each remark in the record set runs its own notes query, so a select of N remarks
            // makes N extra selects.
            foreach (var remarkEntity in returnArgs.ap_RecordSet)
            {
                fillRemarkNotes(remarkEntity);
            }

            return returnArgs;
        }

        public RemarkNotesHandler _RemarkNotesHandler
        {
            get
            {
                // Created on first access and reused afterwards.
                return __remarkNotesHandler ?? (__remarkNotesHandler = new RemarkNotesHandler());
            }
        }

        private void fillRemarkNotes(StandardRemarkEntity remarkEntity)
        {
            // The query entity carries only the RemarkID, so the notes select through view "FWSN"
            // is keyed on that remark. At most 9999 rows are read.
            StandardRemarkNotesEntity remarkNotesEntity = new StandardRemarkNotesEntity { RemarkID = remarkEntity.StandardRemarkID };

            AB_SelectInputArgs<StandardRemarkNotesEntity> inputArgs = new AB_SelectInputArgs<StandardRemarkNotesEntity>(
                "FWSN", AB_SearchMethods.SearchByView, remarkNotesEntity, remarkNotesEntity.am_BuildDefaultQuery(), 9999, true);

            var returnNotesArgs = _standardRemarkNotesDAL.am_Select(inputArgs) as AB_SelectReturnArgs<StandardRemarkNotesEntity>;

            // On a failed or empty notes select, RemarkNotesRaw is left as it came from the remark
            // row.
            if (returnNotesArgs.ap_ReturnCode == "OK" && returnNotesArgs.ap_RecordSet.Count > 0)
            {
                List<RemarkLine> remarkLines = new List<RemarkLine>();

                foreach (var entity in returnNotesArgs.ap_RecordSet)
                {
                    // NoteLineNumber and NoteRowNumber are read with .Value, which throws
                    // InvalidOperationException if either is null.
                    remarkLines.Add(
                        new RemarkLine
                        {
                            LineNumber = entity.NoteLineNumber.Value,
                            LineSequenceNumber = entity.NoteRowNumber.Value,
                            LineString = entity.Notes
                        });
                }

                // The handler joins the collected lines into the single raw string held on the
                // entity.
                remarkEntity.RemarkNotesRaw = _RemarkNotesHandler.ParseNotesIntoOneString(remarkLines);
            }
        }

        //------------------------------------------------------------------------------
        // am_Delete ...
        //------------------------------------------------------------------------------

        private void deleteRemarkNotes(StandardRemarkEntity remarkEntity)
        {
            // The delete entity sets only RemarkID, so the call targets every notes row for that
            // remark.
            _standardRemarkNotesDAL.am_PermDeleteEntity(
                new AB_PermDeleteInputArgs<StandardRemarkNotesEntity>(
                    new StandardRemarkNotesEntity { RemarkID = remarkEntity.StandardRemarkID }));
        }

        //------------------------------------------------------------------------------
        // am_Insert ...
        //------------------------------------------------------------------------------

        private void insertRemarkNotes(StandardRemarkEntity remarkEntity)
        {
            // Writes one notes row per parsed line, each tagged with the remark's ID. If parsing
            // yields no lines, nothing is inserted.
            foreach (var remarkLine in _RemarkNotesHandler.ParseNotes(remarkEntity.RemarkNotesRaw))
            {
                StandardRemarkNotesEntity notesEntity = new StandardRemarkNotesEntity
                {
                    NoteLineNumber = remarkLine.LineNumber,
                    NoteRowNumber = remarkLine.LineSequenceNumber,
                    Notes = remarkLine.LineString,
                    RemarkID = remarkEntity.StandardRemarkID
                };

                _standardRemarkNotesDAL.am_Insert(
                    new AB_InsertInputArgs<StandardRemarkNotesEntity>(notesEntity));
            }
        }
    } // StandardRemarkDALForSQL

}
