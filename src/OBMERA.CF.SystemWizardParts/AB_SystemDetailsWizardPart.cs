/*
 * A WPF wizard page that collects a system's name, description, generation path, progress-file
 * path and whether Windows (WPF) and MVC output are generated, and binds them to the current
 * system entity held by the shared wizard object. am_BeforeStepShown fetches that entity, fills in
 * a missing configuration, and relabels the page for the scope document wizard. Event handlers
 * keep the generation path, progress path and naming standards in step with the system name as the
 * user edits. am_OnNextClick validates, copies control values into the entity, derives export and
 * image paths, starts serialization and stores the progress path in user settings.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Security;
using System.Windows;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.CF.WizardShared;
using OBMERA.CF.FrameworkDataComposer;
using OBMERA.CF.SchemaDataController;
using OBMERA.Core.WPF.Base;
using OBMERA.Core.WPF.Base.WizardBase;
using OBMERA.CF.SystemWizardParts.Properties;
using OBMERA.CF.SystemWizardParts;

namespace OBMERA.CF.SystemWizardParts
{
  /// <summary>
  /// Interaction logic for AB_SystemDetailsWizardPart.xaml
  /// </summary>
  [SuppressMessage("SonarLint", "CC0021:UseNameofInsteadOfStringKey",
                   Justification = "<Pending>")]
  [SuppressMessage("SonarLint", "CC0015:ExceptionNotAssignedToVariable",
                   Justification = "<Pending>")]
  [SuppressMessage("SonarLint", "S2571:NonAbstractTypesShouldNotBeStatic",
                   Justification = "<Pending>")]
  [SuppressMessage("SonarLint", "CC0014:RemoveRedundantAssignment",
                   Justification = "<Pending>")]
  public partial class AB_SystemDetailsWizardPart
    : AB_WizardPartBase
  {
    /// <summary>
    /// This is the key that represents the step of this part
    /// </summary>
    public const string Step_SystemWizardPart =
    "OBMERA.CF.SystemWizardParts.AB_SystemDetailsWizardPart.StartStep1";

    /// <summary>
    /// Shared object for wizard
    /// </summary>
    private AB_GenerationWizardShared _sharedObject;

    /// <summary>
    /// Created with the page; every configuration and naming-standards load in this page goes
    /// through this instance.
    /// </summary>
    private AB_NamingStandardsBP _namingStdsBP = AB_NamingStandardsBP.GetInstance();
    /// <summary>
    /// Generation-specific legal name for the system
    /// </summary>
    private String _legalSystemName = "";
    /// <summary>
    /// Default system name (that signals system naming change)
    /// </summary>
    private String _initialSystemName = "";
    /// <summary>
    /// System entity
    /// </summary>
    private AB_GenerationSystemEntity _systemEntity;

    /// <summary>
    /// indicates that the system name has lost foccus for the first time
    /// </summary>
    private bool _firstTimeSystemNameLostFocus = true;
    /// <summary>
    /// This is the default constructor for the System wizard
    /// </summary>
    public AB_SystemDetailsWizardPart()
      : this(null)
    {
    }

    /// <summary>
    /// Backed by IsVisibleForStepProperty, which defaults to Visible; am_BeforeStepShown sets it to
    /// Collapsed for the scope document wizard.
    /// </summary>
    public Visibility IsVisibleForStep
    {
      get
      {
        return (Visibility)GetValue(IsVisibleForStepProperty);
      }
      set
      {
        SetValue(IsVisibleForStepProperty, value);
      }
    }
    public static readonly DependencyProperty IsVisibleForStepProperty = DependencyProperty.Register("IsVisibleForStep", typeof(Visibility), typeof(AB_SystemDetailsWizardPart), new UIPropertyMetadata(Visibility.Visible));
    /// <summary>
    /// This is a parameterized constructor where extra user inputs are sent
    /// </summary>
    /// <param name="InputArgs">The extra arguments sent that will help set
    /// up this part</param>
    public AB_SystemDetailsWizardPart(
      AB_WizardPartInitArgs InputArgs)
      : base(InputArgs)
    {
      // Must run before anything touches the named controls, including the Loaded handler and the
      // step methods.
      InitializeComponent();
      this.Loaded += AB_SystemDetailsWizardPart_Loaded;

      // A direct cast, so a shared object of another type throws here; every step and handler
      // below relies on this field.
      _sharedObject =
      (AB_GenerationWizardShared)ap_SharedWizardObject;
    }

    void AB_SystemDetailsWizardPart_Loaded(
      object sender, RoutedEventArgs e)
    {
      // Puts the cursor in the system name box as soon as the page is displayed.
      tSystemName.am_SetFocus();
    }


    /// <summary>
    /// This method is called before a step is shown
    /// </summary>
    /// <param name="Step">Step that is about to be shown</param>
    public override void am_BeforeStepShown(
      AB_WizardStep Step)
    {
      base.am_BeforeStepShown(
        Step);

      // Fetched each time the step is shown, so returning to this step rebinds to whatever entity
      // the shared object currently holds.
      _systemEntity =
        _sharedObject.am_GetCurrentSystemEntity();

      DataContext = _systemEntity;
      ffcCurrentProgressSave.DataContext = _sharedObject.ap_GenerationData;

      // Loaded only when missing, so a configuration from an earlier visit or loaded progress is
      // kept; the SQL collection is set only on this first load.
      if (this._systemEntity.SystemConfiguration == null)
      {
        this._systemEntity.SystemConfiguration = _namingStdsBP.am_LoadSystemConfiguration();
        this._systemEntity.SystemConfiguration.SQLCollection = AB_SchemaDataController.Collection;
      }

      AB_SystemNamingStdEntity namingStandards;
      // When the entity has no naming standards, this loaded copy is not stored on the entity. It
      // only feeds the two checkboxes; am_OnNextClick, naming_Expanded or the name handler store
      // their own loaded copy later.
      if (this._systemEntity.NamingStandards == null)
      {
        namingStandards = _namingStdsBP.am_LoadSystemNamingStandards(
          AB_GenerationWizardShared.am_RemoveIllegalCharacters(this._systemEntity.SystemName));

      }
      else
      {
        namingStandards = this._systemEntity.NamingStandards;
      }
      this.cbGenerateforWindows.DataContext = namingStandards;
      this.cbGenerateMVC.DataContext = namingStandards;

      // The scope document variant shows extra options, collapses bound elements, moves the path
      // picker to column 0 and swaps in report-oriented labels.
      if (this._sharedObject.ap_WizardType == AB_WizardType.ScopeDocGeneratorWizard)
      {
        this.sp_ScopeGenOptions.Visibility = System.Windows.Visibility.Visible;
        this.sp_ScopeGenOptions.DataContext = this._sharedObject.ap_GenerationData;
        this.IsVisibleForStep = Visibility.Collapsed;
        
        Grid.SetColumn(this.generationPath, 0);
        this.generationPath.Margin = new Thickness(0, 0, 0, 5);

        this.txtBlock_SpecifyADescHint.Text = DescriptionResource.SpecifyaDescriptionScope;
        this.txtBlock_SpecifyANameHint.Text = DescriptionResource.SpecifyANameScope;
        this.tSystemName.ap_Label = DescriptionResource.ReportName;
        this.tSystemDesc.ap_Label = DescriptionResource.ReportDesc;
        this.generationPath.ap_LabelText = DescriptionResource.ReportGenPath;
        this.ffcCurrentProgressSave.ap_LabelText = DescriptionResource.ReportProgress;
      }


      // Recorded after setup so tSystemName_LostFocus can tell whether the user actually changed
      // the name.
      _initialSystemName = this._systemEntity.SystemName;

    }

    /// <summary>
    /// This method is called when a step is shown.
    /// </summary>
    /// <param name="ShownStep">The step that was just shown.</param>
    public override void am_StepShown(
      AB_WizardStep ShownStep)
    {
      base.am_StepShown(
        ShownStep);
    }

    /// <summary>
    /// Initializes or resets the part.
    /// </summary>
    public override void am_InitializeOrResetWizardPart()
    {
    }

    /// <summary>
    /// This method enrolls wizard steps for this part
    /// </summary>
    protected override void am_EnrollWizardSteps()
    {
      // Both branches use the same step key; only the title, description and icon differ by wizard
      // type.
      if (_sharedObject.ap_WizardType == AB_WizardType.ScopeDocGeneratorWizard)
      {
        
        base.am_AddStep(
        new AB_WizardStep(
          Step_SystemWizardPart,
          "Scope Report Details",
          "Specify Details for the Scope Report",
          "ScopeReportDetails_48_48_32.png"));
      }
      else
      {
        base.am_AddStep(
          new AB_WizardStep(
            Step_SystemWizardPart,
            "System Details",
            "Specify Details for the System",
            "System_Details.png"));
      }
    }


    #region  Click/Changed Handlers for Controls
    /// <summary>
    /// This method is called when the wizard's Next
    /// button is clicked.
    /// </summary>
    /// <param name="Args">Button click event args.</param>
    public override void am_OnNextClick(
      AB_WizardButtonClickEventArgs Args)
    {      
      ObservableCollection<AB_Message> l_messages;
      // On failure, each message is appended after a newline, so two messages A and B display as a
      // blank line, then A, then B.
      if (_systemEntity.am_ValidateEntity(
            out l_messages) == false)
      {
        Args.Cancel = true;

        String l_messageToDisplay = "";
        foreach (AB_Message l_message in l_messages)
        {
          l_messageToDisplay
            += (Environment.NewLine + l_message);
        }

        MessageBox.Show(
          l_messageToDisplay,
          DescriptionResource.Error,
          MessageBoxButton.OK,
          MessageBoxImage.Error);
      }
      else
      {
        // Requires at least one output type; otherwise navigation is cancelled.
        if (this.cbGenerateforWindows.ap_Value == false
          && this.cbGenerateMVC.ap_Value == false)
        {
          Args.Cancel = true;
          MessageBox.Show(
              DescriptionResource.NoGenerationChecked,
              DescriptionResource.Error,
              MessageBoxButton.OK,
              MessageBoxImage.Error);

          return;
        }
        #region conditional check is used to determine if the path is required or not
        // Each rejection sets Args.Cancel and returns before anything is written to the entity, so
        // a blocked Next leaves the entity unchanged.
        if (string.IsNullOrEmpty(generationPath.ap_Path))
        {
            Args.Cancel = true;
            MessageBox.Show(
              DescriptionResource.SystemGenerationPathEmpty,
              DescriptionResource.Error,
              MessageBoxButton.OK,
              MessageBoxImage.Error);
            return;
        }
        #endregion

        // Stored first because the export and images paths below are derived from it.
        this._systemEntity.SystemConfiguration.SystemGenerationPath = generationPath.ap_Path;
        _sharedObject.ap_GenerationData.ap_PathToSavedConfigFile = ffcCurrentProgressSave.ap_Path;
        
        // load the naming standards just in case the expander wasn't expanded and the naming standards are null
        if (this._systemEntity.NamingStandards == null)
        {
          this._systemEntity.NamingStandards = _namingStdsBP.am_LoadSystemNamingStandards(
            AB_GenerationWizardShared.am_RemoveIllegalCharacters(this._systemEntity.SystemName));
        }

        // Uses the raw system name, not the legal one: path D:\Gen\Sales with name Sales gives
        // D:\Gen\Sales\@GenerationInfo\Sales.xml.
        this._systemEntity.SystemConfiguration.AcceleratorExportPath =
          this._systemEntity.SystemConfiguration.SystemGenerationPath + "\\@GenerationInfo\\" +
          this._systemEntity.SystemName + ".xml";

        // Only filled when empty, so a value set in the configuration dialog survives; the example
        // above yields D:\Gen\Sales\@GenerationInfo\images\.
        if (String.IsNullOrEmpty(this._systemEntity.SystemConfiguration.ImagesPathToCopy))
          this._systemEntity.SystemConfiguration.ImagesPathToCopy = this._systemEntity.SystemConfiguration.SystemGenerationPath + "\\@GenerationInfo\\images\\";

         // Each checkbox value is written to both the naming standards and the configuration so
         // the two agree.
         AB_SystemNamingStdEntity namingStds = this._systemEntity.NamingStandards;
         namingStds.GenerateWPF = this.cbGenerateforWindows.ap_Value.Value;
         AB_SystemConfigurationEntity config = this._systemEntity.SystemConfiguration;
         config.GenerateWPF = this.cbGenerateforWindows.ap_Value.Value;
         namingStds = this._systemEntity.NamingStandards;
         namingStds.GenerateMVC = this.cbGenerateMVC.ap_Value.Value;
         config = this._systemEntity.SystemConfiguration;
         config.GenerateMVC = this.cbGenerateMVC.ap_Value.Value;

        // The BP address always mirrors the DAL address, overwriting any earlier BP value.
        this._systemEntity.SystemConfiguration.BPAcceleratorWebServiceAddress =
          this._systemEntity.SystemConfiguration.DALAcceleratorWebServiceAddress;

        // serialize to save information.
        _sharedObject.am_SerializeGenerationDataAsync();
        // Saves the progress path to user settings right after the serialization call returns,
        // without waiting on it.
        Properties.Settings.Default.LastProgressPath = ffcCurrentProgressSave.ap_Path;
        Properties.Settings.Default.Save();
      }

    }

    private void Button_Click(object sender, RoutedEventArgs e)
    {
      // The dialog is modal and edits the entity's current naming standards object directly.
      AB_SystemLevelProjectNames l_form =
        new AB_SystemLevelProjectNames(_systemEntity.NamingStandards);
      l_form.WindowStartupLocation = WindowStartupLocation.CenterScreen;
      l_form.ShowDialog();

    }

    #endregion

    private void tSystemName_ae_ValueChanged(object sender, EventArgs e)
    {
      // Reloads only while the expander is open, replacing any edits with standards for the new
      // legal name; when closed, the standards stay until Next or the next expansion.
      if (this.naming.IsExpanded)
      {
        this._systemEntity.NamingStandards = this._namingStdsBP.am_LoadSystemNamingStandards(
          AB_GenerationWizardShared.am_RemoveIllegalCharacters(this._systemEntity.SystemName));

        this.naming.DataContext = this._systemEntity.NamingStandards;
        this.cbGenerateforWindows.DataContext = this._systemEntity.NamingStandards;
      }
    }

    private void naming_Expanded(object sender, RoutedEventArgs e)
    {
      // Loads on first expansion only; later expansions keep the user's edits. The reset button is
      // visible only while expanded.
      if (this._systemEntity.NamingStandards == null)
      {
        this._systemEntity.NamingStandards = this._namingStdsBP.am_LoadSystemNamingStandards(
          AB_GenerationWizardShared.am_RemoveIllegalCharacters(this._systemEntity.SystemName));
      }
      this.naming.DataContext = this._systemEntity.NamingStandards;
      this.cbGenerateforWindows.DataContext = this._systemEntity.NamingStandards;
      this.bReset.Visibility = System.Windows.Visibility.Visible;
    }

    private void bReset_Click(object sender, RoutedEventArgs e)
    {
      // Discards edits by reloading the standards for the current legal name and rebinding both
      // consumers.
      this._systemEntity.NamingStandards = this._namingStdsBP.am_LoadSystemNamingStandards(
        AB_GenerationWizardShared.am_RemoveIllegalCharacters(this._systemEntity.SystemName));

      this.naming.DataContext = this._systemEntity.NamingStandards;
      this.cbGenerateforWindows.DataContext = this._systemEntity.NamingStandards;
    }

    private void bSystemConfig_Click(object sender, RoutedEventArgs e)
    {
      // Copies the current path first so the configuration dialog and the default images path see
      // it, using the same rule as am_OnNextClick.
      this._systemEntity.SystemConfiguration.SystemGenerationPath = generationPath.ap_Path;
      if (String.IsNullOrEmpty(this._systemEntity.SystemConfiguration.ImagesPathToCopy))
        this._systemEntity.SystemConfiguration.ImagesPathToCopy = this._systemEntity.SystemConfiguration.SystemGenerationPath + "\\@GenerationInfo\\images\\";

      AB_SystemConfiguration l_form =
        new AB_SystemConfiguration(this._systemEntity.SystemConfiguration);

      l_form.WindowStartupLocation =
          WindowStartupLocation.CenterScreen;

      l_form.ShowDialog();                      
    }

    private void tSystemName_LostFocus(object sender, RoutedEventArgs e)
    {
      // Skips an empty name, and skips the first focus loss while the name still equals the
      // initial one, so an existing path isn't overwritten on entry. After the first rewrite the
      // flag is cleared, so every later focus loss resets the path to C: plus the legal name, even
      // over a path the user picked.
      if (String.IsNullOrEmpty(this._systemEntity.SystemName)) return;

      if (this._systemEntity.SystemName.Equals(_initialSystemName) && this._firstTimeSystemNameLostFocus) return;

      this._legalSystemName = AB_GenerationWizardShared.am_RemoveIllegalCharacters(this._systemEntity.SystemName);
      this.generationPath.ap_Path = "C:\\" + this._legalSystemName;
      this._firstTimeSystemNameLostFocus = false;

    }

    private void naming_Collapsed(object sender, RoutedEventArgs e)
    {
      // Hides rather than collapses the button, keeping its layout space.
      this.bReset.Visibility = System.Windows.Visibility.Hidden;
    }

    private void generationPath_ae_PathSelected(object sender, EventArgs e)
    {
      // Appends the legal name unless the path already ends with it: D:\Gen becomes D:\Gen\Sales,
      // while D:\Gen\Sales stays. If no legal name has been computed yet, the empty suffix always
      // matches and nothing is appended.
      if (!this.generationPath.ap_Path.EndsWith(this._legalSystemName))
      {
        this.generationPath.ap_Path = Path.Combine(this.generationPath.ap_Path, this._legalSystemName);
      }
      // Derives the progress file from the path, e.g.
      // D:\Gen\Sales\@GenerationInfo\SalesWizardProgress.prg.
      this.ffcCurrentProgressSave.ap_Path = 
        this.generationPath.ap_Path + "\\@GenerationInfo\\" + this._legalSystemName + "WizardProgress.prg";
    }

    private void generationPath_ae_ValueChanged(object sender, AB_ValueChangedEventArgs<String> e)
    {
      // Runs on every change, typed or picked, so the progress path always follows the generation
      // path and overwrites any progress path chosen separately.
      this.ffcCurrentProgressSave.ap_Path =
        this.generationPath.ap_Path + "\\@GenerationInfo\\" + this._legalSystemName + "WizardProgress.prg";
    }
  }
}
