namespace WPF.UserRecordLock
{
  using WPF.UserRecordLock;
	
  public partial class UserRecordLockDetail : OBMERA.Core.WPF.Base.AB_DetailBase, System.Windows.Markup.IComponentConnector
  {
    internal System.Windows.Controls.Grid LayoutRoot;
    internal OBMERA.Core.WPF.Base.AB_DockingTabControl FieldsTabControl;
    internal OBMERA.Core.WPF.Base.AB_DockingTabItem DetailFieldsTab;
    internal System.Windows.Controls.Image DetailTabHeaderImage;
    internal System.Windows.Controls.ScrollViewer FieldsScrollViewer;
    internal System.Windows.Controls.StackPanel FieldsStackPanel;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_UserDescription;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LockDate2;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_FileObjectName;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_FileObjectKey;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_JobNumber;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_JobName;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_SignOnDate2;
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
      System.Uri resourceLocater = new System.Uri("/WPF.UserRecordLock;component/userrecordlockdetail.xaml", System.UriKind.Relative);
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
          this.LayoutRoot = ((System.Windows.Controls.Grid)(target));
          return;
        case 2:
          this.FieldsTabControl = ((OBMERA.Core.WPF.Base.AB_DockingTabControl)(target));
          return;
        case 3:
          this.DetailFieldsTab = ((OBMERA.Core.WPF.Base.AB_DockingTabItem)(target));
          return;
        case 4:
          this.DetailTabHeaderImage = ((System.Windows.Controls.Image)(target));
          return;
        case 5:
          this.FieldsScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
          return;
        case 6:
          this.FieldsStackPanel = ((System.Windows.Controls.StackPanel)(target));
          return;
        case 7:
          this.Field_UserDescription = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 8:
          this.Field_LockDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 9:
          this.Field_FileObjectName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 10:
          this.Field_FileObjectKey = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 11:
          this.Field_JobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 12:
          this.Field_JobName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 13:
          this.Field_SignOnDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 14:
          this.AuditFieldsTab = ((OBMERA.Core.WPF.Base.AB_DockingTabItem)(target));
          return;
        case 15:
          this.AuditScrollViewer = ((System.Windows.Controls.ScrollViewer)(target));
          return;
      }
      this._contentLoaded = true;
    }
  }
}
