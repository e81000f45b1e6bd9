/*
 * Drop-down for picking a job, whose selected key is the nullable Guid dependency property JobId.
 * The property binds two-way by default and reports changes to AB_DropDownBase.IdChanged.
 * am_SetParentProperties sets up the base with a new view model, the detail type, Title as the
 * display text and a limit of 25.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_JobViewModel;

namespace OBMERA.JA.WPF.JA_Job;

/// <summary>
/// Interaction logic for JA_JobDropDown
/// </summary>
public partial class JA_JobDropDown : AB_DropDownBase
{

    /// <summary>
    /// Gets or Sets the JobId.
    /// </summary>
    public Guid? JobId
    {
        get { return (Guid?)GetValue(JobIdProperty); }
        set { SetValue(JobIdProperty, value); }
    }
    /// <summary>
    /// The default value is null, meaning no job is selected.
    /// </summary>
    public static readonly DependencyProperty JobIdProperty =
         DependencyProperty.Register("JobId", typeof(Guid?)
        , typeof(JA_JobDropDown)
        , new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault
            , AB_DropDownBase.IdChanged));

    #region Initialization
    protected override void am_SetParentProperties()
    {
        InitializeComponent();

        ap_SbInterfaceReferenceID = "JA_JobDropDown";
        ap_ViewModel = new JA_JobVM();
        ap_DetailType = typeof(JA_JobDetail);
        ap_CurrentView = "JA_Job";
        // The display path comes from the entity's Title property name, so it follows that
        // property rather than a hand-typed string.
        ap_ComboBoxDisplayMemberPath = OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity.TitleProperty.ap_PropertyName;
        ap_EntityType = typeof(OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity);
        ap_MaxCount = 25;
        // A one-element array: JobId is the only key property.
        ap_KeyDependencyProperties = [JobIdProperty];
    }

    #endregion Initialization

    #region SetValue

    /// <summary>
    /// Sets the value of the underlying attribute.
    /// </summary>
    /// <param name="JobId"></param>
    public void SetValue(Guid? JobId)
    {
        // The flag is raised before the assignment so IdChanged runs with it already set. WPF
        // calls the callback only when the value actually changes, so assigning the current value
        // leaves the flag set and no callback runs.
        ap_KeysPopulating = true;
        this.JobId = JobId;
    }

    #endregion
}
