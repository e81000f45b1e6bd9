/*
 * Search panel in the explorer bar for JA_JobEntity records. am_BuildFilter starts from the search
 * entity's default query. It then adds range clauses for creation, last-change and deletion
 * date-times, taken from six start/end fields that sit outside the search entity. Both resetting
 * the search entity and pressing Clear let the base act first and then set those six fields to
 * null.
 */
using System.Windows;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.WPF.JA_Job.Properties;

namespace OBMERA.JA.WPF.JA_Job;

/// <summary>
/// Interaction logic for <see cref="JA_JobExpBarSearch"/>
/// </summary>
public partial class JA_JobExpBarSearch : AB_ExplorerBarBase
{
    #region Construction

    /// <summary>
    /// static constructor.
    /// </summary>
    static JA_JobExpBarSearch()
    {
        // This runs once per type, enrolling the resource culture before the panel is first used.
        RG_StaticInit();
    }

    private static void RG_StaticInit()
    {
        AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobExpBarSearch), Properties.Resources.Culture);
    }

    private void RG_SetParentProperties()
    {
        InitializeComponent();
        // This is set after InitializeComponent so the search entity type is in place once the
        // controls exist.
        ap_SearchEntityType = typeof(OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity);
    }

    protected override void am_ViewSwitched(string currentView)
    {
    }

    protected override void am_SetParentProperties()
    {
        RG_SetParentProperties();
    }


    protected override void am_OnInitialized()
    {
        base.am_OnInitialized();
    }

    protected override void am_ResetSearchEntity()
    {
        base.am_ResetSearchEntity();

        // These date fields are not part of ap_SearchEntity, so the base reset does not touch
        // them; they are cleared here to keep stale ranges out of the next filter.
        Field_StartCreateDateTime.ap_Value = null;
        Field_EndCreateDateTime.ap_Value = null;
        Field_StartLastChangeDateTime.ap_Value = null;
        Field_EndLastChangeDateTime.ap_Value = null;
        Field_StartDeletedDateTime.ap_Value = null;
        Field_EndDeletedDateTime.ap_Value = null;

    } //*** am_ResetSearchEntity()

    protected override void am_OnClearButtonClicked()
    {
        base.am_OnClearButtonClicked();

        // The same six fields are cleared here, so Clear leaves the panel in the same state as a
        // reset.
        Field_StartCreateDateTime.ap_Value = null;
        Field_EndCreateDateTime.ap_Value = null;
        Field_StartLastChangeDateTime.ap_Value = null;
        Field_EndLastChangeDateTime.ap_Value = null;
        Field_StartDeletedDateTime.ap_Value = null;
        Field_EndDeletedDateTime.ap_Value = null;

    }

    protected override void am_AfterSubBrowserKeysLoaded()
    {

    }

    #endregion

    protected override AB_Query am_BuildFilter()
    {
        #region Filter Query

        // The base query comes from whatever the search entity currently holds; the date ranges
        // are then added on top.
        AB_Query tempFilter = base.ap_SearchEntity.am_BuildDefaultQuery();

        #region IFieldWithLabel
        // Each range clause takes the entity property plus the start and end field values, in that
        // order.
        tempFilter.am_AddRangeWhereClause(OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity.CreateDateTimeProperty, Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
        tempFilter.am_AddRangeWhereClause(OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity.LastChangeDateTimeProperty, Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
        tempFilter.am_AddRangeWhereClause(OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity.DeletedDateTimeProperty, Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);

        #endregion IFieldWithLabel

        #endregion Filter Query

        // The returned query combines the default clauses with all three range clauses.
        return tempFilter;
    } 
}
