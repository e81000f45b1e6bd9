/*
 * Detail view for one JA_JobEntity record, with the JA_JobVM view model taken from its XAML
 * resources. Its static constructor enrolls the resource culture for this type once. When the base
 * asks for parent properties, the view first builds its XAML tree and hands over its named
 * controls, the entity type and the view model. Only then does it let the base run and add the
 * Qualifications and Responsibilities tabs to the preview. The command hooks handle no command
 * IDs.
 */
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.DataPresentation.HtmlEditor;
using OBMERA.JA.NORSAVAN.JA_JobViewModel;
using OBMERA.JA.WPF.JA_Job.Properties;
using OBMERA.JA.WPF.JA_JobCategory;

namespace OBMERA.JA.WPF.JA_Job;

/// <summary>
/// Interaction logic for <see cref="JA_JobDetail"/>
/// <br/>
/// Related View Model:  <see cref="JA_JobVM"/>
/// <br/>
/// Original Human Description:  Provides a detailed view of each record in the JA_Job entity.
/// </summary>
public partial class JA_JobDetail : AB_DetailBase
{
    private JA_JobVM _ViewModel;

    #region Initialization

    /// <summary>
    /// Static Constructor for setting up <see cref="Shared"/>/<see langword="static"/> properties & events.    
    /// </summary>
    static JA_JobDetail()
    {
        // A static constructor runs once per type, before the first instance or static member is
        // used.
        RG_StaticInit();
    }
    
    
    public JA_JobDetail(AB_DetailInitializationArgs detailInitArgs) : base(detailInitArgs) 
    {
    }

    public JA_JobDetail():base()
    {
    }

    private static void RG_StaticInit()
    {
        AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(JA_JobDetail), Properties.Resources.Culture);
    }

    #endregion Initialization

    #region Initialization
    private void RG_SetParentProperties()
    {
        // InitializeComponent must run first; until it does, the named controls assigned below are
        // still null.
        InitializeComponent();
        ap_MainTabControl = FieldsTabControl;
        ap_LayoutRoot = LayoutRoot;
        ap_MainFieldsTab = DetailFieldsTab;
        ap_AuditFieldsTab = AuditFieldsTab;
        ap_SubBrowserLoadID = "JA_JobDetail";
        ap_EntityType = typeof(OBMERA.JA.NORSAVAN.JA_JobDataEntity.JA_JobEntity);
        // FindResource throws if no resource has the key "JA_JobVM". The "as" cast gives null if
        // the resource is of another type.
        _ViewModel = FindResource("JA_JobVM") as JA_JobVM;
        ap_ViewModel = _ViewModel;
    }

    protected override void am_SetParentProperties()
    {
        // The view's own properties are set before the base call, so the base method sees the
        // controls, entity type and view model already in place.
        RG_SetParentProperties();
        base.am_SetParentProperties();
        // The preview tabs are added only after the base has finished its own setup.
        am_AddTabToPreview(QualificationsFieldsTab);
        am_AddTabToPreview(ResponsibilitiesFieldsTab);

    }
    protected override void am_OnInitialized()
    {

        base.am_OnInitialized();

    }

    protected override void am_OnDataLoaded()
    {
        base.am_OnDataLoaded();
    }

    #endregion Initialization

    #region Event Procedures

    protected override void am_BeforeProcessCommand(AB_Command command, RoutedEventArgs e)
    {
        // No command IDs are matched, so nothing extra is done before or after a command.
        switch (command.ap_CommandID)
        {
        }
    }

    protected override void am_AfterProcessCommand(AB_Command command, RoutedEventArgs e)
    {
        switch (command.ap_CommandID)
        {
        }
    }    


    #endregion
}
