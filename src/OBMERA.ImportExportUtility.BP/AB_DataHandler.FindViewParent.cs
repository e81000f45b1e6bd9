/*
 * Collects the chain of views that a view inherits from into a flat accelerator system. The method
 * looks up the parent named by the child's InheritViewName through the views data layer and adds
 * the row it finds to the flat system's views. It then calls itself on that parent while the
 * parent is also flagged as inheriting, so ancestors are added child-first.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using NORSAVAN.PropCodeTableDataEntity;
using NORSAVAN.PropTypeDataEntity;
using NORSAVAN.ObjectDataEntity;
using NORSAVAN.PropCodeValueDataEntity;
using NORSAVAN.ListingDataEntity;
using NORSAVAN.StandardRemarkDataEntity;
using NORSAVAN.StandardRemarkNotesDataEntity;
using NORSAVAN.RemarkTypeDataEntity;
using NORSAVAN.TypeReferenceDataEntity;
using NORSAVAN.NextIDNumberDataEntity;
using OBMERA.Core.NORSAVAN.DALBaseForSQL;
using NORSAVAN.NextIDNumberDataAccessLayer;
using NORSAVAN.ObjectDataAccessLayer;
using NORSAVAN.QueryDataAccessLayer;
using NORSAVAN.QueryConditionDataAccessLayer;
using NORSAVAN.QueryViewFieldDataAccessLayer;
using NORSAVAN.QueryGroupDataAccessLayer;
using NORSAVAN.ListingDataAccessLayer;
using NORSAVAN.PropCodeTableDataAccessLayer;
using NORSAVAN.PropCodeValueDataAccessLayer;
using NORSAVAN.PropTypeDataAccessLayer;
using NORSAVAN.StandardRemarkDataAccessLayer;
using NORSAVAN.StandardRemarkNotesDataAccessLayer;
using NORSAVAN.TypeReferenceDataAccessLayer;
using NORSAVAN.RemarkTypeDataAccessLayer;
using NORSAVAN.AcceleratorShared;
using NORSAVAN.SecurityQuestionDataAccessLayer;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Windows;

namespace OBMERA.ImportExportUtility.BP
{
    public partial class AB_DataHandler
    {
        /// <summary>
        /// Recursion depth equals the number of inheritance levels. The child itself is not added
        /// here, only its ancestors.
        /// </summary>
        private void _findViewParent(AB_ModuleExplorerViewEntity childView, AB_FlatAcceleratorSystem flatAcceleratorSystem)
        {
            AB_ModuleExplorerViewEntity view = new AB_ModuleExplorerViewEntity();
            // The parent is matched by name only: the child's InheritViewName becomes the lookup
            // key.
            view.ViewName = childView.InheritViewName;
            view.ActiveFlag = "A";

            AB_SelectInputArgs<AB_ModuleExplorerViewEntity> inArgsForFindRSViewRows =
                new AB_SelectInputArgs<AB_ModuleExplorerViewEntity>(
                  "FWVW", AB_SearchMethods.InitialValue, view,
                  view.am_BuildDefaultQuery(AB_BuildQueryOptions.ExcludeActiveFlag),
                  1, true);
            // The select goes through the views data layer held in _exportDals.
            AB_SelectReturnArgs<AB_ModuleExplorerViewEntity> outArgsForFindRSViewRows =
              _exportDals.ViewsDalForSql.am_Select(inArgsForFindRSViewRows) as
              AB_SelectReturnArgs<AB_ModuleExplorerViewEntity>;


            // Zero rows, several rows or a non-OK code end the walk quietly, so a missing or
            // ambiguous parent leaves the chain cut short without an error.
            if (outArgsForFindRSViewRows.ap_ReturnCode == "OK" && outArgsForFindRSViewRows.ap_RecordSet.Count == 1)
            {
                flatAcceleratorSystem.ap_Views.am_AddEntity(outArgsForFindRSViewRows.ap_RecordSet[0]);

                // A parent without the inherit flag is the root, so the walk stops there.
                if (outArgsForFindRSViewRows.ap_RecordSet[0].InheritViewFlag)
                {
                    _findViewParent(outArgsForFindRSViewRows.ap_RecordSet[0], flatAcceleratorSystem);
                }
            }
        }
    } // End - Class
}
