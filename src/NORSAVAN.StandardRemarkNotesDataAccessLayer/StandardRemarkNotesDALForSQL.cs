/*
 * Provides the SQL-backed data access class for standard remark note entities, built the same way
 * as the DALTAVO variant. A static constructor creates the maps once and merges them into a shared
 * container, and the property hook hands that container to each instance. The view hook adds a
 * fixed sort order to the select query for five known view names. The connection hook points the
 * base at the remarks data source before the base builds its connection parameters.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.StandardRemarkNotesDataMaps;
using System.ServiceModel.Activation;

namespace NORSAVAN.StandardRemarkNotesDataAccessLayer
{
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class StandardRemarkNotesDALForSQL : AB_BusinessObjectDALBaseForSQL<StandardRemarkNotesEntity>, IStandardRemarkNotesDALServiceContract
    {
        #region Declare Static References
        /// <summary>
        /// Shared by all instances and filled once in the static constructor.
        /// </summary>
        protected static AB_DataMapContainer _DataMapContainer;
        protected static StandardRemarkNotesMaps _RemarkNotesMaps;
        #endregion
        #region Static Initializer

        /// <summary>
        /// _RemarkNotesMaps is assigned first because RG_StaticInitialize merges it; in the other
        /// order the merge would receive null.
        /// </summary>
        static StandardRemarkNotesDALForSQL()
        {
            _RemarkNotesMaps = new StandardRemarkNotesMaps();
            RG_StaticInitialize();
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = am_MergeMaps(_RemarkNotesMaps, null);
        }
        #endregion

        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        private void RG_SetParentProperties()
        {
            // Only the map container is set here; this variant sets no XML entity name or service
            // agent name.
            ap_DataMapContainer = _DataMapContainer;
        }
        #region Reserved:SetView

        /// <summary>
        /// Adds order-by columns to the query for the view named in ap_View. Any other view name,
        /// including null, matches no case and leaves the query unchanged. For example, "FWSNV91"
        /// adds CreateDate, then RemarkID, then NoteLineNumber.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                // Sorts by remark, then line number, then row number within the line.
                case "FWSN":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("NoteRowNumber", Sequence.Normal);
                        break;
                    };
                // The V90 and V91 views sort by creator and creation date, or by creation date
                // alone, before remark and line.
                case "FWSNV90":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Normal);
                        break;
                    };
                case "FWSNV91":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Normal);
                        break;
                    };
                // The V92 and V93 views follow the same pattern using the last-change user and
                // date.
                case "FWSNV92":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Normal);
                        break;
                    };
                case "FWSNV93":
                    {
                        inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Normal);
                        inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Normal);
                        break;
                    };
            }
            // Returns the same object it received, changed in place.
            return inputArgs;
        }
        #endregion
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // The identifier must be set before the base call so that the base uses the remarks
            // data source when it builds the parameters.
            ap_DataSourceIdentifier = AB_DataPropertyController.ap_RemarksDataSourceIdentifier;
            return base.am_SetDatabaseParms();
        }
    }
}
