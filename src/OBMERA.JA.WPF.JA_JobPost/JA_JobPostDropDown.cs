namespace OBMERA.JA.WPF.JA_JobPost
{
  using System;
  using System.Windows;
  using OBMERA.Core.WPF.Base;
  using OBMERA.Core.NORSAVAN.Base;
  using OBMERA.Core.NORSAVAN.ViewModel;
  using System.Windows.Controls;
  using System.Windows.Markup;   
  using OBMERA.JA.NORSAVAN.JA_JobPostDataEntity;
  using OBMERA.JA.NORSAVAN.JA_JobPostLocationDataEntity;
  using OBMERA.JA.NORSAVAN.JA_JobPostViewModel;
 
  /// <summary>
  /// A drop down for <see cref="JA_JobPostEntity">JA_JobPost</see>.
  /// </summary>
  public partial class JA_JobPostDropDown : AB_DropDownBase
  {
    /// <summary>
    /// A <see cref="System.Windows.DependencyProperty" /> that indicates the Job post id of the job post selected.
    /// </summary>    
    public static readonly DependencyProperty JobPostIdProperty = DependencyProperty.Register("JobPostId", typeof(Guid?), typeof(JA_JobPostDropDown), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));
    
    /// <summary>
    /// The Job post id of the job post selected.  
    /// </summary>
    public Guid? JobPostId
    {
        get 
        {
            return (Guid?)GetValue(JobPostIdProperty);
        }

        set                                                                          
        {
            SetValue(JobPostIdProperty, value);
        }
    }

    /// <summary>
    /// Sets the properties in the parent controls after the component is initialized.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      InitializeComponent();

      ap_SbInterfaceReferenceID = "JA_JobPostDropDown";
      ap_ViewModel = new JA_JobPostVM();
      ap_DetailType = typeof(JA_JobPostDetail);
      ap_CurrentView = "JA_JobPost";
      ap_ComboBoxDisplayMemberPath = JA_JobPostEntity.JobTitleProperty.ap_PropertyName;
      ap_EntityType = typeof(JA_JobPostEntity);
      ap_MaxCount = 25;
      ap_KeyDependencyProperties = new DependencyProperty[]{JA_JobPostDropDown.JobPostIdProperty};      
      DataTemplate itemsGridTabelTemplate = FindResource("JobPostItemTemplate") as DataTemplate;
      ap_ItemTemplate = itemsGridTabelTemplate;
    }
     
    /// <summary>
    /// Sets the value of your selection criteria after you have created an instance of the drop down.
    /// </summary>
    /// <param name="JobPostId">The job post id of the job post selected.</param>
    public void SetValue(Guid? JobPostId)
    {
        ap_KeysPopulating = true;
        this.JobPostId = JobPostId;        
    }
  }
}
