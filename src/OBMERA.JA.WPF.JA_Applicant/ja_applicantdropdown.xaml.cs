using System;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using OBMERA.JA.NORSAVAN.JA_ApplicantViewModel;
using OBMERA.JA.NORSAVAN.JA_ApplicantDataEntity;

namespace OBMERA.JA.WPF.JA_Applicant
{
  public partial class JA_ApplicantDropDown 
  {
    /// <summary>
    /// Initializes a new instance of the JA_ApplicantDropDown class.
    /// </summary>
    public JA_ApplicantDropDown()
    {    
    }

    /// <summary>
    /// Sets the properties of the parent class that are used by the 
    /// initialization processes.
    /// </summary>
    protected override void am_SetParentProperties()
    {
      InitializeComponent();
      base.ap_SbInterfaceReferenceID = "JA_ApplicantDropDown";
      base.ap_ViewModel = new JA_ApplicantVM();
      base.ap_DetailType = typeof(JA_ApplicantDetail);
      base.ap_CurrentView = "JA_Applicant";
      base.ap_ComboBoxDisplayMemberPath = JA_ApplicantEntity.LastNameProperty.ap_PropertyName;
      base.ap_EntityType = typeof(JA_ApplicantEntity);
      ap_MaxCount = 25;
      ap_KeyDependencyProperties = new DependencyProperty[] { ApplicantIdProperty };

      // Find the item template
      DataTemplate temp = FindResource("ApplicantDropdownItemTemplate") as DataTemplate;
      ap_ItemTemplate = temp;
    }

    /// <summary>
    /// Identifies the ApplicantId DependencyProperty that defines the key to the entity of JA_ApplicantDropDown.
    /// </summary>
    public static readonly DependencyProperty ApplicantIdProperty = DependencyProperty.Register("ApplicantId", typeof(Nullable<Guid>), typeof(JA_ApplicantDropDown),
      new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, AB_DropDownBase.IdChanged));

    /// <summary>
    /// Gets or Sets the ApplicantId DependencyProperty that defines the key to the entity of JA_ApplicantDropDown.
    /// </summary>
    public Nullable<Guid> ApplicantId
    {
      get { return (Nullable<Guid>)GetValue(ApplicantIdProperty); }
      set { SetValue(ApplicantIdProperty, value); }
    }

    /// <summary>
    /// This method is called from AB_Application, to select
    /// the active entity when browsers are opened from external sources.
    /// </summary>
    public void SetValue(Nullable<Guid> ApplicantId)
    {
      ap_KeysPopulating = true;
      this.ApplicantId = ApplicantId;
    }

  }
}
