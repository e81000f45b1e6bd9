using System.Collections.Generic;
using System.Linq;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.ServiceModel.Channels;
using System.ServiceModel;
using System.ServiceModel.Activation;
using System.Collections.ObjectModel;
using NORSAVAN.ViewColumnsDataAccessLayer;
using NORSAVAN.ViewsDataMaps;

namespace NORSAVAN.ViewsDataAccessLayer
{
    /// <summary>
    /// Data access layer for the module explorer views.
    /// </summary>
    [AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
    public class ViewsDALForSQL : AB_BusinessObjectDALBaseForSQL<AB_ModuleExplorerViewEntity>,
                                  IViewsDALServiceContract
    {
        #region MAPPINGDATASTRUCTURES

        // This is the primary storage for all the data maps used in this service.  This is sent
        // To the base class to handle the data mapping to and from the database automatically.
        protected static AB_DataMapContainer _DataMapContainer;

        // This object contain all the data maps information for the the relationship maps and
        // Representations for this object.

        protected static ViewsMaps _ViewsMaps = new ViewsMaps();

        /// <summary>
        /// Merges the static maps collections with the static self maps, sets the parent maps container.
        /// </summary>
        private static void RG_StaticInitialize()
        {
            // Set up the maps container
            _DataMapContainer = AB_BusinessObjectDALBase.am_MergeMaps(_ViewsMaps, null);
        }

        /// <summary>
        /// Sets the local (non shared) maps from either the static self maps of the shared maps.container.
        /// </summary>
        private void RG_SetParentProperties()
        {
            ap_DataMapContainer = _DataMapContainer;
        }
        #endregion

        protected override AB_SelectInputArgs am_OverRideView(AB_SelectInputArgs inputArgs)
        {
            switch(inputArgs.ap_View)
            {
                // Order the list by Active flag and then by View Name
                case "FWVWV01":
                {
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                }

                // Order the list by Active flag and then by ViewDescription and then by View Name
                case "FWVWV02":
                {
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("Viewdescription", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                }

                // Order the list by Active flag and then by Inherited View Name and then by View Name
                case "FWVWV05":
                {
                    inputArgs.ap_Query.am_AddOrderBy("ActiveFlag", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy("InheritViewName", Sequence.Ascending);
                    inputArgs.ap_Query.am_AddOrderBy(AB_ModuleExplorerViewEntity.ViewNameProperty.ap_PropertyName, Sequence.Ascending);
                    break;
                }
            }

            return inputArgs;
        }

        /// <summary>
        /// Overrides the base process request to handle view specific processing.
        /// </summary>
        /// <param name="InputArgs">The entity and arguments to be processed.</param>
        /// <returns></returns>
        public override AB_ProcessRequestReturnArgs am_ProcessRequest(AB_ProcessRequestInputArgs InputArgs)
        {
            switch (InputArgs.ap_CommandID)
            {
                // Copy the view columns of a view to the specified new view name
                case "CopyViewColumns":
                {
                    List<AB_Message> messages = _CopyViewColumns(InputArgs.ap_InputEntity as AB_ModuleExplorerViewEntity, InputArgs.ap_MiscellaneousInput);
                    return new AB_ProcessRequestReturnArgs<AB_ModuleExplorerViewEntity>(messages.Count == 0 ? "OK" : "ER",
                                                                                         messages,
                                                                                         new Dictionary<string, AB_ProcessRequestReturnArg>(),
                                                                                         new ObservableCollection<AB_ModuleExplorerViewEntity>());
                }

                default:
                {
                    return base.am_ProcessRequest(InputArgs);
                }
            }
        }

        /// <summary>
        /// This method copies the View Columns entries from an existing view to a newly created view.
        /// </summary>
        /// <param name="_view">The new view thats being created.</param>
        /// <param name="oldViewname">The old view name that is being copied from.</param>
        /// <returns>The messages of the columns that could not be written.</returns>
        private List<AB_Message> _CopyViewColumns(AB_ModuleExplorerViewEntity _view, string oldViewname)
        {
            // Create a list of the View Columns from an existing view
            ViewColumnsDALForSQL vcol = new ViewColumnsDALForSQL();
            AB_ViewColumnEntity _query = new AB_ViewColumnEntity() { ViewName = oldViewname };
            AB_SelectInputArgs<AB_ViewColumnEntity> input = new AB_SelectInputArgs<AB_ViewColumnEntity>("FWSV",
                                                                                  AB_SearchMethods.PartialList,
                                                                                  _query,
                                                                                  _query.am_BuildDefaultQuery(),
                                                                                  9999,
                                                                                  true);
            AB_SelectReturnArgs<AB_ViewColumnEntity> result = vcol.am_Select(input) as AB_SelectReturnArgs<AB_ViewColumnEntity>;

            List<AB_ViewColumnEntity> vcolList = new List<AB_ViewColumnEntity>();

            foreach ( AB_ViewColumnEntity col in result.ap_RecordSet)
            {
                AB_ViewColumnEntity vCol = col.am_CreateDeepCopy<AB_ViewColumnEntity>();
                vCol.ViewName = _view.ViewName;
                vcolList.Add(vCol);
            }

            // Write the new view columns
            List<AB_Message> messages = new List<AB_Message>();
            foreach (AB_ViewColumnEntity _col in vcolList)
            {
                AB_InsertInputArgs<AB_ViewColumnEntity> insertArgs = new AB_InsertInputArgs<AB_ViewColumnEntity>(_col, "", "", "");
                AB_InsertReturnArgs<AB_ViewColumnEntity> merged = vcol.am_Insert(insertArgs) as AB_InsertReturnArgs<AB_ViewColumnEntity>;
                if (merged.ap_ReturnCode != "OK")
                    messages.AddRange(merged.ap_Messages);
            }
            return messages;
        }
        #region SETUP METHODS TO LOAD SELF AND PARENT FIELD AND DATAMAPS

        /// <summary>
        /// Calls the static initializer to set up any shared properties and maps.
        /// </summary>
        static ViewsDALForSQL()
        {
            RG_StaticInitialize();
        }

        /// <summary>
        /// Sets up the local (non shared) data maps.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Overrides based database connection parameters.
        /// </summary>
        /// <returns>An AB_ConnectionParms that contains the database dependant parameters used in connecting to the database.</returns>
        protected override AB_ConnectionParms am_SetDatabaseParms()
        {
            AB_ConnectionParms parms = base.am_SetDatabaseParms();

            return parms;
        }

        /// <summary>
        /// Wrapper for base perm delete.
        /// </summary>
        /// <param name="InputArgs">The entity and arguments to be permanently deleted.</param>
        /// <returns>An argument with the results of the delete operation.</returns>
        
        public override AB_PermDeleteReturnArgs am_PermDeleteEntity(AB_PermDeleteInputArgs InputArgs)
        {
                return base.am_PermDeleteEntity(InputArgs);           
        }
        #endregion
    }
}
