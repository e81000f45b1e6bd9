/*
 * Gives SQL-backed data access for AB_ModuleExplorerViewEntity records, and adds view-specific
 * sort orders and a command that copies one view's columns onto another. The static constructor
 * merges ViewsMaps into a container that all instances share, and am_SetParentProperties hands
 * that container to the base. am_OverRideView adds ORDER BY fields for three view codes.
 * am_ProcessRequest sends "CopyViewColumns" to _CopyViewColumns and gives every other command to
 * the base. The copy reads the old view's columns through ViewColumnsDALForSQL, points deep copies
 * of them at the new view name and inserts the copies one by one.
 */
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.ViewsDataMaps;
namespace NORSAVAN.ViewsDataAccessLayer
{
    using System.ServiceModel;
    using System.ServiceModel.Activation;
    using System.Collections.Generic;
    using System.ServiceModel.Channels;
    using OBMERA.Core.NORSAVAN.DataController;
    using OBMERA.Core.NORSAVAN.DALBaseForDALTAVO;
    using OBMERA.Core.NORSAVAN.FrameworkEntity;
    using System.Collections.ObjectModel;
    using OBMERA.Core.NORSAVAN.DALBaseForSQL;
    using NORSAVAN.ViewColumnsDataAccessLayer;

    /// <summary>
    /// This class manages data access for ViewEntity
    /// </summary>

    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewsDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ModuleExplorerViewEntity>, IViewsDALServiceContract, AB_IBusinessObjectDALBaseServiceContract<AB_ModuleExplorerViewEntity>
    {
        #region Class Constructors

        protected static AB_DataMapContainer _DataMapContainer;
        protected static ViewsMaps _ViewsMaps;

        static private void RG_StaticInitialize()
        {
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ViewsMaps);
        }

        /// <summary>
        /// Runs once before the type is first used; _ViewsMaps is set first because
        /// RG_StaticInitialize merges it.
        /// </summary>
        static ViewsDALForSQL()
        {
            _ViewsMaps = new ViewsMaps();
            RG_StaticInitialize();          //Class initializes Data Maps
        }

        private void RG_SetParentProperties()
        {
            // This is the only base property set here, unlike the DALTAVO class, which also sets
            // the XML record name and service-agent name.
            this.ap_DataMapContainer    = ViewsDALForSQL._DataMapContainer;
        }

        protected override void am_SetParentProperties()
        {
            this.RG_SetParentProperties();
        }
        #endregion

        /// <summary>
        /// Changes the same args object and returns it. An unknown view code passes through with no
        /// added ordering. Each known code sorts by ActiveFlag first and ViewName last, all
        /// ascending. For example, FWVWV02 sorts by ActiveFlag, then Viewdescription, then
        /// ViewName.
        /// </summary>
        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch (inputArgs.ap_View)
            {
                case "FWVWV01":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                case "FWVWV02":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("Viewdescription", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                case "FWVWV05":
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("InheritViewName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                default:
                    break;
            }
            return inputArgs;
        }

        /// <summary>
        /// ap_InputEntity is the target view and ap_MiscellaneousInput holds the source view name.
        /// The method has no try/catch, so any exception from the copy leaves it instead of
        /// producing the "OK" result.
        /// </summary>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                case "CopyViewColumns":
                    // For any other entity type, `as` gives null. _view is read only inside the
                    // copy loop, so a null target throws only when the source view has columns.
                    this._CopyViewColumns(InputArgs.ap_InputEntity as AB_ModuleExplorerViewEntity, InputArgs.ap_MiscellaneousInput);
                    return new AB_ProcessRequestReturnArgs<AB_ModuleExplorerViewEntity>("OK", null, new Dictionary<string, AB_ProcessRequestReturnArg>(), new ObservableCollection<AB_ModuleExplorerViewEntity>());
                
                default:
                    return base.am_ProcessRequest(InputArgs);
            }
        }

        private void _CopyViewColumns(AB_ModuleExplorerViewEntity _view, string oldViewname)
        {
            ViewColumnsDALForSQL _viewColumnsDAL = new ViewColumnsDALForSQL();
            AB_ViewColumnEntity _viewColumnsKeyEntity = new AB_ViewColumnEntity() { ViewName = oldViewname };
            // Matches on ViewName with the LIKE search method and returns at most 9999 rows.
            var _viewColumnSelectInputArgs = new AB_SelectInputArgs<AB_ViewColumnEntity>("FWSV", AB_SearchMethods.LIKE, _viewColumnsKeyEntity, _viewColumnsKeyEntity.am_BuildDefaultQuery(), 9999);

            var selectReturn = _viewColumnsDAL.am_Select(_viewColumnSelectInputArgs) as AB_SelectReturnArgs<AB_ViewColumnEntity>;
                        
            List<AB_ViewColumnEntity> _viewColumns = new List<AB_ViewColumnEntity>();
            foreach (var _viewColumn in selectReturn.ap_RecordSet) //Made a deep copy to avoid modification of Entity record which is in use
            {
                var _viewColumnEntity = _viewColumn.am_CreateDeepCopy<AB_ViewColumnEntity>();
                // Only ViewName changes, so the copied rows equal the source view's rows except
                // that they are keyed to the new view.
                _viewColumnEntity.ViewName = _view.ViewName;
                _viewColumns.Add(_viewColumnEntity);
            }

            // All copies are built before any insert, so inserting never changes the set being
            // enumerated. Each row is a separate am_Insert call, and this method opens no
            // transaction of its own.
            foreach (var _viewColumn in _viewColumns)
            {
                var _viewColumnInsertInputArgs = new AB_InsertInputArgs<AB_ViewColumnEntity>(_viewColumn, "", "", "");
                _viewColumnsDAL.am_Insert(_viewColumnInsertInputArgs);
            }
        }

        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            return base.am_SetDatabaseParms();
        }

        /// <summary>
        /// Adds nothing to the base permanent delete; no view-column rows are handled in this
        /// method.
        /// </summary>
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
            return base.am_PermDeleteEntity(InputArgs);
        }
    }
}
