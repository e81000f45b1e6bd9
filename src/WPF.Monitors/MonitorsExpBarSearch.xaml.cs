/*
 * Search panel for monitors. It builds its field controls and tells the base that MonitorsEntity
 * is the search entity type. am_BuildFilter turns the search entity into a query through
 * am_BuildDefaultQuery, with no extra conditions. Switching views and loading sub-browser keys are
 * handled as no-ops.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.NORSAVAN.Base;
using NORSAVAN.MonitorsDataEntity;

namespace WPF.Monitors
{
#region MonitorsExpBarSearch
/// <summary>
/// Interaction logic for MonitorsExpBarSearch.xaml
/// </summary>
public partial class MonitorsExpBarSearch : AB_ExplorerBarBase
{
	
	static MonitorsExpBarSearch ( ) {
		RG_StaticInit();
	}

    #region Initialize

    private static void RG_StaticInit()
    {
        AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(MonitorsExpBarSearch), Properties.Resources.Culture);
    }

    /// <summary>
    /// InitializeComponent creates the Field_ controls. Then ap_SearchEntityType tells the base
    /// which entity type to create for the search.
    /// </summary>
    private void RG_SetParentProperties ( )
    {
        InitializeComponent();
        
        ap_SearchEntityType = typeof(MonitorsEntity);
    }

    /// <summary>
    /// The body is empty, so changing views leaves the panel unchanged.
    /// </summary>
    protected override void am_ViewSwitched(string currentView)
    {

    }
    #endregion

    #region Constructors/Destructors
    public MonitorsExpBarSearch() : base() { }
    #endregion

    #region Base Class Overrides
    
    /// <summary>
    /// Only RG_SetParentProperties runs here. The base am_SetParentProperties is not called from
    /// this override.
    /// </summary>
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
    }
        

    protected override void am_AfterSubBrowserKeysLoaded()
    {

    }

   

    /// <summary>
    /// The query comes entirely from whatever values ap_SearchEntity holds. No fields are added or
    /// removed here.
    /// </summary>
    protected override AB_Query am_BuildFilter()
    {
        return ap_SearchEntity.am_BuildDefaultQuery();
    }

    #endregion

    #region Events

    #endregion


    #region Client Specific Code

    #endregion

    #region Event handlers
    #endregion
}
#endregion
}
