/*
 * Saves remark records through the SQL base class and keeps each remark's notes in step with it.
 * The notes are stored as separate rows and handled through a second data-access object. The
 * static constructor builds the remark field maps once, and each instance attaches them when the
 * framework calls am_SetParentProperties. After a successful insert, note rows parsed from
 * RemarkNotesRaw are added; an update rewrites them; a delete removes them before the remark.
 * Fetch and select read the rows back and join them into RemarkNotesRaw.
 */
using System.Collections.Generic;
using System.ServiceModel.Activation;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;

using NORSAVAN.RemarkDataEntity;
using NORSAVAN.RemarkDataMaps;

using NORSAVAN.RemarkNotesDataAccessLayer;
using NORSAVAN.RemarkNotesDataEntity;

using NORSAVAN.AcceleratorShared;

namespace NORSAVAN.RemarkDataAccessLayer
{
    /// <summary>
    /// Allowed lets the service run whether or not the WCF host turns on ASP.NET compatibility
    /// mode.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class RemarkDALForSQL :
        AB_BusinessObjectDALBaseForSQL<RemarkEntity>, IRemarkDALServiceContract
    {
        #region static methods
        /// <summary>
        /// Shared by all instances and filled once by the static constructor; instances only point
        /// ap_DataMapContainer at it.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static RemarkMaps _RemarkMaps;

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_RemarkMaps, null);
        }

        static RemarkDALForSQL()
        {
            // _RemarkMaps must exist before RG_StaticInitialize runs, or the merge would receive
            // null maps.
            _RemarkMaps = new RemarkMaps();

            RG_StaticInitialize();
        }
        #endregion

        #region instance methods
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }
        # region must override methods
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The identifier is assigned before the base call so it is already in place while the
            // base method runs; the base result is returned unchanged.
            ap_DataSourceIdentifier = AB_DataPropertyController.ap_RemarksDataSourceIdentifier;

            AB_ConnectionParms tl_Parms = base.am_SetDatabaseParms();

            return tl_Parms;
        }
        #endregion
        #region private methods
        /// <summary>
        /// Returns the input arguments as given, so whatever view the caller asked for passes
        /// through without change.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            string tl_View = inputArgs.ap_View;

            return inputArgs;
        }

        /// <summary>
        /// create a RemarkNotes DAL instance. Set the connection parms so its a transaction
        /// the create AND get operations must run in the same transaction
        /// </summary>
        private RemarkNotesDALForSQL __remarkNotesDAL;
        private RemarkNotesDALForSQL _RemarkNotesDAL
        {
            get
            {
                // Created on first use and kept for the life of this instance, taking this
                // instance's ap_ConnectionParms as they stand at that moment, so note reads and
                // writes use the same connection settings as the remark.
                if (__remarkNotesDAL == null)
                {
                    __remarkNotesDAL = new RemarkNotesDALForSQL();
                    __remarkNotesDAL.am_ConnectionParmsManualOverride(ap_ConnectionParms, false);
                }
                return __remarkNotesDAL;
            }
        }

        #endregion
        #region my methods called from the public methods
        private RemarkNotesHandler __remarkNotesHandler;
        public RemarkNotesHandler _RemarkNotesHandler
        {
            get
            {
                // Created on first use; splits raw note text into lines on write and joins lines
                // back into one string on read.
                return __remarkNotesHandler ?? (__remarkNotesHandler = new RemarkNotesHandler());
            }
        }

        private void fillRemarkNotes(RemarkEntity remarkEntity)
        {
            // The probe entity carries only the remark's RemarkID, and the select names FWRN, the
            // table set in RemarkNotesMaps.
            RemarkNotesEntity remarkNote = new RemarkNotesEntity() { RemarkID = remarkEntity.RemarkID };
            AB_SelectInputArgs<RemarkNotesEntity> selectInputArgs =
                new AB_SelectInputArgs<RemarkNotesEntity>("FWRN", AB_SearchMethods.FetchedEntity,
                remarkNote, remarkNote.am_BuildDefaultQuery(), 9999, true);
            AB_SelectReturnArgs<RemarkNotesEntity> selectReturnArgs = _RemarkNotesDAL.am_Select(selectInputArgs) as AB_SelectReturnArgs<RemarkNotesEntity>;

            // RemarkNotesRaw is set only on "OK" with at least one row; on an error or no rows,
            // the entity keeps whatever it already held.
            if (selectReturnArgs.ap_ReturnCode == "OK" && selectReturnArgs.ap_RecordSet.Count > 0)
            {
                List<RemarkLine> remarkLines = new List<RemarkLine>();
                foreach (RemarkNotesEntity remarkNotes in selectReturnArgs.ap_RecordSet)
                {
                    // NoteLineNumber and NoteRowNumber are read with .Value, so a row with either
                    // one null throws InvalidOperationException here.
                    remarkLines.Add(new RemarkLine() { LineNumber = remarkNotes.NoteLineNumber.Value, LineSequenceNumber = remarkNotes.NoteRowNumber.Value, LineString = remarkNotes.Notes });
                }
                remarkEntity.RemarkNotesRaw = _RemarkNotesHandler.ParseNotesIntoOneString(remarkLines);
            }
        }

        private void deleteRemarkNotes(RemarkEntity remarkEntity)
        {
            // Deletes by RemarkID, so all note rows of the remark go at once; the return code is
            // not examined and the caller carries on either way.
            AB_PermDeleteReturnArgs permDeleteReturnArgs = _RemarkNotesDAL.am_PermDeleteEntity(
                new AB_PermDeleteInputArgs<RemarkNotesEntity>(new RemarkNotesEntity() { RemarkID = remarkEntity.RemarkID }, "", "", ""));
        }

        private void insertRemarkNotes(RemarkEntity remarkEntity)
        {
            // One row is inserted per parsed line, each stamped with the remark's RemarkID. For
            // example, text that parses into 3 lines gives 3 inserts, and text that parses into
            // none gives no insert. Return codes are not examined.
            IEnumerable<RemarkLine> remarkLines = _RemarkNotesHandler.ParseNotes(remarkEntity.RemarkNotesRaw);
            foreach (RemarkLine remarkLine in remarkLines)
            {
                RemarkNotesEntity remarkNote = new RemarkNotesEntity()
                {
                    NoteLineNumber = remarkLine.LineNumber,
                    NoteRowNumber = remarkLine.LineSequenceNumber,
                    Notes = remarkLine.LineString,
                    RemarkID = remarkEntity.RemarkID
                };

                AB_InsertReturnArgs<RemarkNotesEntity> tl_InsertReturnArgs = _RemarkNotesDAL.am_Insert(
                    new AB_InsertInputArgs<RemarkNotesEntity>(remarkNote, "", "", "")) as AB_InsertReturnArgs<RemarkNotesEntity>;
            }
        }
        #endregion

        #region call framework logic
        #region AM_INSERT
        /// <summary>
        /// am_Insert is called by the Entity during the Entity.am_SaveChanges method. The InputArgs passed in is mapped
        /// from field to field with the associated entity, and if there are any related entities that can be saved inside
        /// of the same method, they also are sent in the inputargs.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_InsertReturnArgs am_Insert(AB_InsertInputArgs InputArgs)
        {
            // Notes are written only after the remark row saves with "OK". Their RemarkID comes
            // from the returned output entity, not from the input.
            AB_InsertReturnArgs tl_ReturnArgs = base.am_Insert(InputArgs);
            if (tl_ReturnArgs.ap_ReturnCode == "OK")
            {
                insertRemarkNotes(tl_ReturnArgs.ap_OutputEntity as RemarkEntity);
            }

            return tl_ReturnArgs;
        }

        #endregion
        #region AM_UPDATE

        public override AB_UpdateReturnArgs am_Update(AB_UpdateInputArgs InputArgs)
        {
            // Notes are replaced wholesale after an "OK" update: all rows are deleted, then rows
            // are inserted from RemarkNotesRaw. For example, 4 stored rows and new text of 2 lines
            // leave exactly those 2 rows.
            AB_UpdateReturnArgs tl_ReturnArgs = base.am_Update(InputArgs);
            if (tl_ReturnArgs.ap_ReturnCode == "OK")
            {
                deleteRemarkNotes(InputArgs.ap_InputEntity as RemarkEntity);
                insertRemarkNotes(InputArgs.ap_InputEntity as RemarkEntity);
            }
            return tl_ReturnArgs;
        }

        #endregion
        #region AM_DELETE
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            // Note rows are deleted before the base delete runs, so they are gone even if the
            // remark delete then fails.
            deleteRemarkNotes(InputArgs.ap_InputEntity as RemarkEntity);
            return base.am_PermDeleteEntity(InputArgs);
        }
        #endregion
        #region AM_FETCH
        /// <summary>
        /// am_Fetch is called by the Entity during the Fetch methods. The operational elements of the hierarchy are
        /// used to control what information is gathered and returned.
        /// </summary>
        /// <param name="FetchInputArgs"></param>
        /// <returns></returns>
        public override AB_FetchReturnArgs am_Fetch(AB_FetchInputArgs FetchInputArgs)
        {
            // Any code other than "OK" returns at once without a note lookup; otherwise the one
            // fetched remark gets its notes.
            AB_FetchReturnArgs<RemarkEntity> tl_ReturnArgs = base.am_Fetch(FetchInputArgs) as AB_FetchReturnArgs<RemarkEntity>;
            if (tl_ReturnArgs.ap_ReturnCode != "OK")
            {
                return tl_ReturnArgs;
            }

            fillRemarkNotes(tl_ReturnArgs.ap_FetchedEntity);

            return tl_ReturnArgs;
        }
        #endregion
        #region AM_SELECT
        /// <summary>
        /// am_Select is called by the Entity during the FetchList methods. The operational elements of
        /// the hierarchy are used to control what information is gathered and returned.
        /// </summary>
        /// <param name="InputArgs"></param>
        /// <returns></returns>
        public override AB_SelectReturnArgs am_Select(AB_SelectInputArgs InputArgs)
        {
            AB_SelectReturnArgs<RemarkEntity> tl_ReturnArgs = base.am_Select(InputArgs) as AB_SelectReturnArgs<RemarkEntity>;
            if (tl_ReturnArgs.ap_ReturnCode != "OK")
            {
                return tl_ReturnArgs;
            }

            // Runs one note select per returned remark, so a list of 50 remarks costs 50 extra
            // queries.
            foreach(var remarkEntity in tl_ReturnArgs.ap_RecordSet)
            {
                fillRemarkNotes(remarkEntity);
            }

            return tl_ReturnArgs;
        }
        #endregion
        #endregion
        #endregion
    }
}
