namespace WPF.UserRecordLock
{
  using WPF.UserRecordLock;
			
  public partial class UserRecordLockExpBarSearch_RFWRLEBS1 : OBMERA.Core.WPF.Base.AB_ExplorerBarBase, System.Windows.Markup.IComponentConnector
  {
    internal System.Windows.Controls.StackPanel Field_StackPanel;
    internal WPF.Users.UsersDropDown Field_UserID;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_JobNumber;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_JobName;
    internal OBMERA.Core.WPF.Base.AB_DatePicker Field_SignOnDate;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_FileObjectName;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_FileObjectKey;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LockDate;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LockTime;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_RecordGroupID;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_LockDate2;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_UserName;
    internal OBMERA.Core.WPF.Base.AB_FieldWithLabel Field_UserDescription;
        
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
      System.Uri resourceLocater = new System.Uri("/WPF.UserRecordLock;component/userrecordlockexpbarsearch_rfwr" +
              "lebs1.xaml", System.UriKind.Relative);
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
          this.Field_StackPanel = ((System.Windows.Controls.StackPanel)(target));
          return;
        case 2:
          this.Field_UserID = ((WPF.Users.UsersDropDown)(target));
          return;
        case 3:
          this.Field_JobNumber = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 4:
          this.Field_JobName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 5:
          this.Field_SignOnDate = ((OBMERA.Core.WPF.Base.AB_DatePicker)(target));
          return;
        case 6:
          this.Field_FileObjectName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 7:
          this.Field_FileObjectKey = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 8:
          this.Field_LockDate = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 9:
          this.Field_LockTime = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 10:
          this.Field_RecordGroupID = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 11:
          this.Field_LockDate2 = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 12:
          this.Field_UserName = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
        case 13:
          this.Field_UserDescription = ((OBMERA.Core.WPF.Base.AB_FieldWithLabel)(target));
          return;
      }
      this._contentLoaded = true;
    }
  }
}
