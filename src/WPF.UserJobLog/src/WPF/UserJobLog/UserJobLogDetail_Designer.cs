namespace WPF.UserJobLog
{
  using WPF.UserJobLog;
	
  public partial class UserJobLogDetail : OBMERA.Core.WPF.Base.AB_DetailBase, System.Windows.Markup.IComponentConnector
  {
    internal System.Windows.Controls.Grid LayoutRoot;
    internal OBMERA.Core.WPF.Base.AB_DockingTabControl FieldsTabControl;
    internal OBMERA.Core.WPF.Base.AB_DockingTabItem DetailFieldsTab;
    internal System.Windows.Controls.Image DetailTabHeaderImage;
    internal System.Windows.Controls.ScrollViewer FieldsScrollViewer;
    internal System.Windows.Controls.StackPanel FieldsStackPanel;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_SignOnDate2;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_SignOffDate2;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_SystemNumber;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_Systemname;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_Systemdescription;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_JobNumber;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_JobName;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_PhysicalMachineName;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_ActivityDate2;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_ActivityIntervalSeconds;
    internal OBMERA.Core.WPF.Base.AB_DockingTabItem AuditFieldsTab;
    internal System.Windows.Controls.ScrollViewer AuditScrollViewer;
        
    private bool _contentLoaded;
        
    /// <summary>
    /// InitializeComponent
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    public void InitializeComponent()
    {
      if (this._contentLoaded)
      {
        return;
      }
      this._contentLoaded = true;
      System.Uri resourceLocater = new System.Uri("/WPF.UserJobLog;component/userjoblogdetail.xaml", System.UriKind.Relative);
      System.Windows.Application.LoadComponent(this, resourceLocater);
    }
    
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("PresentationBuildTasks", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    void System.Windows.Markup.IComponentConnector.Connect(int connectionId, object target)
    {
      switch (connectionId)
      {
        case 1:
          ((WPF.UserJobLog.UserJobLogDetail)(target)).Loaded += new System.Windows.RoutedEventHandler(this.AB_DetailBase_Loaded);
          return;
        case 2:
          this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
          return;
        case 3:
          this.FieldsTabControl = ((OBMERA.Core.WPF.Base.AB_DockingTabControl)(target));
          return;
        case 4:
          this.DetailFieldsTab = ((OBMERA.Core.WPF.Base.AB_DockingTabItem)(target));
          return;
        case 5:
          this.DetailTabHeaderImage = ((System.Windows.Controls.Image)(target));
          return;
        case 6:
          this.FieldsScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
          return;
        case 7:
          this.FieldsStackPanel = ((System.Windows.Controls.StackPanel)(target));
          return;
        case 8:
          this.Field_SignOnDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 9:
          this.Field_SignOffDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 10:
          this.Field_SystemNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 11:
          this.Field_Systemname = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 12:
          this.Field_Systemdescription = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 13:
          this.Field_JobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 14:
          this.Field_JobName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 15:
          this.Field_PhysicalMachineName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 16:
          this.Field_ActivityDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 17:
          this.Field_ActivityIntervalSeconds = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 18:
          this.AuditFieldsTab = ((OBMERA.Core.WPF.Base.AB_DockingTabItem)(target));
          return;
        case 19:
          this.AuditScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
          return;
      }
      this._contentLoaded = true;
    }
  }
}
