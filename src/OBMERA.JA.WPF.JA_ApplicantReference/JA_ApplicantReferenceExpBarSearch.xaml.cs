/*
 * Explorer-bar search panel for applicant references. The static constructor registers the
 * resource culture, and am_SetParentProperties loads the XAML and sets the search entity type. Six
 * date fields form three start/end ranges over create, last change and deleted times. Both reset
 * and clear let the base act first, then null all six fields. am_BuildFilter starts from the
 * search entity's default query and adds one range clause for each pair.
 */
using System;
using System.Windows;
using System.Windows.Controls;

// Custom using statements
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceDataEntity;
using OBMERA.JA.NORSAVAN.JA_ApplicantReferenceViewModel;
using OBMERA.Core.NORSAVAN.Base;

namespace OBMERA.JA.WPF.JA_ApplicantReference
{
    public partial class JA_ApplicantReferenceExpBarSearch : AB_ExplorerBarBase
    {
        static JA_ApplicantReferenceExpBarSearch()
        {
            RG_StaticInit();
        }

        private static void RG_StaticInit()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_ApplicantReferenceExpBarSearch), Properties.Resources.Culture);
        }

        private void RG_SetParentProperties()
        {
            this.InitializeComponent();
            this.ap_SearchEntityType = typeof(JA_ApplicantReferenceEntity);
        }

        protected override void am_ViewSwitched(String currentView)
        {
        }

        protected override void am_SetParentProperties()
        {
            // Call RG_SetParentProperties() must be as first here
            RG_SetParentProperties();
        }

        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        protected override void am_ResetSearchEntity()
        {
            // After the base reset, all six range fields are nulled, so the next am_BuildFilter
            // passes null for both bounds of each range.
            base.am_ResetSearchEntity();

            Field_StartCreateDateTime.ap_Value = null;
            Field_EndCreateDateTime.ap_Value = null;
            Field_StartLastChangeDateTime.ap_Value = null;
            Field_EndLastChangeDateTime.ap_Value = null;
            Field_StartDeletedDateTime.ap_Value = null;
            Field_EndDeletedDateTime.ap_Value = null;
        }

        protected override void am_OnClearButtonClicked()
        {
            // Nulls the same six fields as am_ResetSearchEntity; a range added to one of these
            // methods has to be added to the other.
            base.am_OnClearButtonClicked();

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

        protected override AB_Query am_BuildFilter()
        {
            // The base query comes from the search entity's own fields; the date ranges below are
            // added on top of it.
            AB_Query query = ap_SearchEntity.am_BuildDefaultQuery();

            // Each call gets one property and its start and end values, which may be null. For
            // example, with only Field_StartCreateDateTime filled in, this call receives that date
            // and a null end.
            query.am_AddRangeWhereClause(JA_ApplicantReferenceEntity.CreateDateTimeProperty, 
                        Field_StartCreateDateTime.ap_Value, Field_EndCreateDateTime.ap_Value, true);
            query.am_AddRangeWhereClause(JA_ApplicantReferenceEntity.LastChangeDateTimeProperty,
                        Field_StartLastChangeDateTime.ap_Value, Field_EndLastChangeDateTime.ap_Value, true);
            query.am_AddRangeWhereClause(JA_ApplicantReferenceEntity.DeletedDateTimeProperty,
                        Field_StartDeletedDateTime.ap_Value, Field_EndDeletedDateTime.ap_Value, true);

            return query;
        }
    }
}
