/*
 * Serves remark note rows through the shared SQL data-access base, typed to RemarkNotesEntity. A
 * static constructor builds the note maps once and merges them into a container that every
 * instance shares. Each instance hands that container to the base when am_SetParentProperties
 * runs. View names select sort orders, and the data source identifier is set before the base
 * builds the connection parameters.
 */
using System.ServiceModel.Activation;
using IBM.Data.DB2.iSeries;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.DataController;
using NORSAVAN.RemarkNotesDataEntity;
using NORSAVAN.RemarkNotesDataMaps;

/// \file RemarkNotesDALForSQL.cs
namespace NORSAVAN.RemarkNotesDataAccessLayer
{
    /// <summary>
    /// Allowed lets the WCF service run with or without ASP.NET compatibility, as the host
    /// configures.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class RemarkNotesDALForSQL : AB_BusinessObjectDALBaseForSQL<RemarkNotesEntity>, IRemarkNotesDALServiceContract
    {

// BEGIN_RG_OBJECT_SECTION    
        protected static AB_DataMapContainer _DataMapContainer;
        protected static RemarkNotesMaps _RemarkNotesMaps;

        /// <summary>
        /// Runs once, before the type is first used. The maps must exist before RG_StaticInitialize
        /// merges them, so these two lines must keep this order.
        /// </summary>
        static RemarkNotesDALForSQL()
        {
            _RemarkNotesMaps = new RemarkNotesMaps();
            RG_StaticInitialize();
        }

        public RemarkNotesDALForSQL()
        {
        }

        private static void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_RemarkNotesMaps, null);
        }

        private void RG_SetParentProperties()
        {
            base.ap_DataMapContainer = _DataMapContainer;
        }      
// END_RG_OBJECT_SECTION
/// OVERRIDES
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
		{
		    switch (inputArgs.ap_View) {
				case "FWRN":
					inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Ascending);
                    // Only the base view adds NoteRowNumber, which breaks ties between rows that
                    // share a remark and a line number.
                    inputArgs.ap_Query.am_AddOrderBy("NoteRowNumber", Sequence.Ascending);
                    break;
                case "FWRNV90":   //View by create user, date
					inputArgs.ap_Query.am_AddOrderBy("CreateUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Ascending);
					break;
				case "FWRNV91":  //View by Create Date
					inputArgs.ap_Query.am_AddOrderBy("CreateDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Ascending);
					break;
				case "FWRNV92":   //View by last Change user, last change date
					inputArgs.ap_Query.am_AddOrderBy("LastChangeUser", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Ascending);
					break;
				case "FWRNV93":  //View by Last Change Date
					inputArgs.ap_Query.am_AddOrderBy("LastChangeDate", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("RemarkID", Sequence.Ascending);
					inputArgs.ap_Query.am_AddOrderBy("NoteLineNumber", Sequence.Ascending);
					break;
				default:
					break;
			}
            return inputArgs;
        }
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            // Assigned before the base call so the base builds its parameters from the remarks
            // data source.
            ap_DataSourceIdentifier = AB_DataPropertyController.ap_RemarksDataSourceIdentifier;  /// Need to maintain datasource
            AB_ConnectionParms dataRequestParms = base.am_SetDatabaseParms();  /// call base function to set dataRequestParms = datasource properties.
            return dataRequestParms;
        }
    }
}
