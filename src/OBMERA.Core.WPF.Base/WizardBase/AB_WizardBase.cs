/*
 * Builds a multi-step wizard window out of pluggable wizard parts, each of which supplies one or
 * more steps. Derived wizards register part types through am_AddWizardPart inside
 * am_EnrollWizardParts. _DoInit then creates one instance of each part, gathers their steps into a
 * parent/child tree under ap_RootSteps, and activates the first root step. Template buttons carry
 * an AB_WizardButtons tag. A click goes first to the current part's handler, which can cancel it,
 * and then to am_OnWizardButtonClick, which picks the next step with the tree-walking helpers. The
 * current part drives button state and the navigator through two-way bindings that are rebuilt on
 * every activation.
 */
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity.OperationDataContracts;
using OBMERA.Core.NORSAVAN.FrameworkViewModel;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;

namespace OBMERA.Core.WPF.Base.WizardBase
{
   /// <summary>
   /// Window that owns the step tree, the part instances and the navigation state. The step and
   /// part dictionaries are created in _DoInit, so most methods expect _DoInit to have run first.
   /// </summary>
   public class AB_WizardBase : AB_Window, INotifyPropertyChanged
   {
      #region Properties ***********************************************************************
      /// <summary>
      /// Image shown for the active step. am_ActivateStep sets it from the step's image name each
      /// time a step is activated.
      /// </summary>
      public static readonly DependencyProperty ap_StepImageProperty =
          DependencyProperty.Register(
              "ap_StepImage", typeof(ImageSource), typeof(AB_WizardBase),
              new UIPropertyMetadata(
                  (PropertyChangedCallback)null));
      public ImageSource ap_StepImage
      {
         get { return (ImageSource)GetValue(ap_StepImageProperty); }
         set { SetValue(ap_StepImageProperty, value); }
      }

      public static readonly DependencyProperty ap_StepTitleProperty =
                DependencyProperty.Register("ap_StepTitle", typeof(string), typeof(AB_WizardBase));
      public string ap_StepTitle
      {
         get { return GetValue(ap_StepTitleProperty) as string; }
         set { SetValue(ap_StepTitleProperty, value); }
      }


      public static readonly DependencyProperty ap_StepDescriptionProperty =
      DependencyProperty.Register("ap_StepDescription", typeof(string), typeof(AB_WizardBase));
      public string ap_StepDescription
      {
         get { return GetValue(ap_StepDescriptionProperty) as string; }
         set { SetValue(ap_StepDescriptionProperty, value); }
      }



      public static readonly DependencyProperty ap_WizardImageSourceProperty =
      DependencyProperty.Register("ap_WizardImageSource", typeof(ImageSource), typeof(AB_WizardBase));
      public ImageSource ap_WizardImageSource
      {
         get { return GetValue(ap_WizardImageSourceProperty) as ImageSource; }
         set { SetValue(ap_WizardImageSourceProperty, value); }
      }

      /// <summary>
      /// Height of the summary row. It defaults to half a star, so it takes a proportional share of
      /// the grid rather than a fixed size.
      /// </summary>
      public static readonly DependencyProperty ap_SummaryPaneRowHeightProperty =
      DependencyProperty.Register("ap_SummaryPaneRowHeight", typeof(GridLength), typeof(AB_WizardBase), new UIPropertyMetadata(new GridLength(.5D, GridUnitType.Star)));
      public GridLength ap_SummaryPaneRowHeight
      {
         get { return (GridLength)GetValue(ap_SummaryPaneRowHeightProperty); }
         set { SetValue(ap_SummaryPaneRowHeightProperty, value); }
      }


      /// <summary>
      /// Width of the step navigator, 250 unless overridden. It is an int, not a GridLength or
      /// double, so the template must convert or bind it accordingly.
      /// </summary>
      public static readonly DependencyProperty ap_NavigatorWidthProperty =
      DependencyProperty.Register("ap_NavigatorWidth", typeof(int), typeof(AB_WizardBase), new UIPropertyMetadata(250));
      public int ap_NavigatorWidth
      {
         get { return (int)GetValue(ap_NavigatorWidthProperty); }
         set { SetValue(ap_NavigatorWidthProperty, value); }
      }

      /// <summary>
      /// Only LargeIcons and SmallIcons are handled in _DoInit. WizardSkin and One leave the tree
      /// view without an item template, so whatever the tree style resource provides is used.
      /// </summary>
      public enum AB_TreeViewIconsStyles { LargeIcons, SmallIcons, WizardSkin, One }
      /// <summary>
      /// Plain CLR property with no change notification. It is read only in _DoInit, so it must be
      /// set before the wizard is shown or reset.
      /// </summary>
      public AB_TreeViewIconsStyles ap_TreeViewIconsStyle { get; set; }


      private Type _SharedObjectType;
      /// <summary>
      /// Type instantiated in _DoInit for the object shared by every part. The setter rejects any
      /// type that is not AB_WizardSharedObjectBase or derived from it. A null value also fails
      /// IsAssignableFrom and throws.
      /// </summary>
      protected Type ap_SharedObjectType
      {
         get { return _SharedObjectType; }
         set
         {
            // IsAssignableFrom returns true for the base type itself as well as for subclasses, so
            // the default assignment in the constructor passes this check.
            if (typeof(AB_WizardSharedObjectBase).IsAssignableFrom(value))
            { _SharedObjectType = value; }
            else
            { throw new ArgumentException("The shared object type must be of AB_WizardSharedObjectBase or must inherit from AB_WizardSharedObjectBase"); }
         }
      }
      /// <summary>
      /// Every enrolled step keyed by ap_StepID, across all parts. Navigation requests and parent
      /// lookups resolve through it, so step IDs must be unique wizard-wide.
      /// </summary>
      private Dictionary<string, AB_WizardStep> _Steps;
      /// <summary>
      /// Part types in registration order. _GetWizardSteps creates the parts, and gathers their
      /// steps, in this order.
      /// </summary>
      private List<Type> _WizardPartTypes { get; set; }

      protected AB_WizardSharedObjectBase ap_SharedWizardObject { get; set; }
      public AB_WizardPartBase ap_CurrentWizardPart { get; set; }
      /// <summary>
      /// Part instances keyed by the assembly-qualified name of their type, so only one instance of
      /// each part type can exist. Steps find their part through ap_WizardPartType using the same
      /// key.
      /// </summary>
      private Dictionary<string, AB_WizardPartBase> _WizardParts;
      /// <summary>
      /// The step currently displayed. It is null only between the start of _DoInit and the first
      /// activation, and button handling dereferences it without a check.
      /// </summary>
      private AB_WizardStep _CurrentWizardStep;

      public static readonly DependencyProperty ap_SummaryStackPanelProperty =
      DependencyProperty.Register(
         "ap_SummaryStackPanel", typeof(StackPanel), typeof(AB_WizardBase));
      public StackPanel ap_SummaryStackPanel
      {
         get { return (StackPanel)GetValue(ap_SummaryStackPanelProperty); }
         set { SetValue(ap_SummaryStackPanelProperty, value); }
      }

      /// <summary>
      /// Set from the constructor argument. It decides whether am_SetParentProperties runs during
      /// construction.
      /// </summary>
      private bool _IsMainWizard;
      /// <summary>
      /// Top-level steps, meaning those with no parent ID. It is the tree view's ItemsSource, and
      /// it is the list that root-level Next, Back, Skip and Finish index into.
      /// </summary>
      public static readonly DependencyProperty ap_RootStepsProperty =
        DependencyProperty.Register("ap_RootSteps", typeof(ObservableCollection<AB_WizardStep>), typeof(AB_WizardBase));
      public ObservableCollection<AB_WizardStep> ap_RootSteps
      {
         get { return GetValue(ap_RootStepsProperty) as ObservableCollection<AB_WizardStep>; }
         set { SetValue(ap_RootStepsProperty, value); }
      }

      /// <summary>
      /// Content area bound by the template. _DoInit points it at the transition control, and
      /// am_ActivateStep swaps the active part into that control.
      /// </summary>
      public static readonly DependencyProperty ap_WizardContentProperty =
              DependencyProperty.Register("ap_WizardContent", typeof(object), typeof(AB_WizardBase));
      public object ap_WizardContent
      {
         get { return GetValue(ap_WizardContentProperty); }
         set { SetValue(ap_WizardContentProperty, value); }
      }

      /// <summary>
      /// Navigator tree created in code by _DoInit and exposed as a property so the template can
      /// host it.
      /// </summary>
      public static readonly DependencyProperty ap_StepsTreeViewProperty =
      DependencyProperty.Register("ap_StepsTreeView", typeof(TreeView), typeof(AB_WizardBase));
      public TreeView ap_StepsTreeView
      {
         get { return (TreeView)GetValue(ap_StepsTreeViewProperty); }
         set { SetValue(ap_StepsTreeViewProperty, value); }
      }

      /// <summary>
      /// Defaults to true but is bound two-way to the current part's ap_ShowNavigator on each
      /// activation, so the part's value wins once a step is shown.
      /// </summary>
      public static readonly DependencyProperty ap_ShowNavigatorProperty =
      DependencyProperty.Register("ap_ShowNavigator", typeof(bool), typeof(AB_WizardBase), new UIPropertyMetadata(true));
      public bool ap_ShowNavigator
      {
         get { return (bool)GetValue(ap_ShowNavigatorProperty); }
         set { SetValue(ap_ShowNavigatorProperty, value); }
      }

      /// <summary>
      /// When true, the Back and Next buttons show the names of the neighbouring steps instead of
      /// their default captions.
      /// </summary>
      public static readonly DependencyProperty ap_ShowStepNamesInBackAndNextButtonsProperty =
      DependencyProperty.Register(
        "ap_ShowStepNamesInBackAndNextButtons", typeof(bool), typeof(AB_WizardBase),
        new UIPropertyMetadata(
            true));

      public bool ap_ShowStepNamesInBackAndNextButtons
      {
         get { return (bool)GetValue(ap_ShowStepNamesInBackAndNextButtonsProperty); }
         set { SetValue(ap_ShowStepNamesInBackAndNextButtonsProperty, value); }
      }
      #endregion

      #region Constructor ************************************************************************
      /// <summary>
      /// Points the default style key at this type so the theme style for AB_WizardBase supplies
      /// the template with the PART_ buttons.
      /// </summary>
      static AB_WizardBase()
      {
         DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_WizardBase),
             new FrameworkPropertyMetadata(typeof(AB_WizardBase)));
      }
      #endregion

      /// <summary>
      /// Default construction treats the wizard as a main wizard.
      /// </summary>
      public AB_WizardBase() : this(true) { }

      /// <summary>
      /// Records that am_LoadSystem already showed a splash, so am_ShowWizard does not show a
      /// second one.
      /// </summary>
      private bool _SpashShown;
      private AB_FrameworkViewModel _FrameworkViewModel;
      /// <summary>
      /// A single transition control is kept for the wizard's lifetime. Re-initialising reuses it
      /// as ap_WizardContent rather than creating a new one.
      /// </summary>
      private AB_TransitionContentControl _TransitionContainer = new AB_TransitionContentControl();

      /// <summary>
      /// Public field, not a dependency property. It only affects am_ShowWizard when no splash has
      /// been shown yet.
      /// </summary>
      public bool ap_ShowSplash = true;
      /// <summary>
      /// The constructor only prepares settings. Parts and steps are not built until am_ShowWizard
      /// calls _DoInit.
      /// </summary>
      public AB_WizardBase(bool IsMainWizard)
      {
         WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
         // Gives the base shared-object type as the default. Derived classes replace it in their
         // constructor or in am_SetParentProperties, before _DoInit instantiates it.
         ap_SharedObjectType = typeof(AB_WizardSharedObjectBase);
         Loaded += AB_WizardBase_Loaded;
         _IsMainWizard = IsMainWizard;
         // am_SetParentProperties is virtual and is called from this base constructor, so an
         // override runs before the derived class's own constructor body and field setup in that
         // body.
         if (_IsMainWizard)
         {
            am_SetParentProperties();
         }

      }

      /// <summary>
      /// The splash opened by am_LoadSystem or am_ShowWizard stays up until the window has finished
      /// loading.
      /// </summary>
      private void AB_WizardBase_Loaded(object sender, RoutedEventArgs e)
      {
         am_CloseSplash();
      }

      /// <summary>
      /// Loads system data and resources and then shows the wizard. The splash is raised first so
      /// it covers the framework calls below. _SpashShown is then set so am_ShowWizard does not
      /// open a second one.
      /// </summary>
      public override void am_LoadSystem(int SystemNumber)
      {
         am_ShowSplash(3500, null, null);
         _SpashShown = true;

         // The returned args are not used in this method. The call is made for its effect of
         // selecting applications and modules for the system number.
         _FrameworkViewModel = new AB_FrameworkViewModel();
         AB_SelectAppsAndModsReturnArgs TPresenterArgs =
             _FrameworkViewModel.am_SelectApplicationAndModulesforNav(new AB_SelectAppsAndModsInputArgs(SystemNumber));

         // Supporting resources are merged into the application resources before am_ShowWizard, so
         // the style and template resource references that _DoInit sets can resolve.
         AB_SystemController.ap_SystemPropertyMethods.am_MergeSupportingResourcesIntoApplicationResources();
         ((AB_Application)System.Windows.Application.Current).am_LoadSupportingApplicationResources();
         am_ShowWizard();
      }
      /// <summary>
      /// Entry point when no system load is needed. It can show a splash, then builds parts and
      /// steps, then shows the window. Overrides that skip _DoInit leave the step and part
      /// dictionaries null.
      /// </summary>
      public virtual void am_ShowWizard()
      {
         // The splash appears only on a direct call with ap_ShowSplash left true. After
         // am_LoadSystem, _SpashShown is already true.
         if (!_SpashShown && ap_ShowSplash) am_ShowSplash(2500, null, null);
         _DoInit();
         Show();
      }

      #region Private Methods ********************************************************************
      /// <summary>
      /// Rebuilds the whole wizard state: tree view, message console, dictionaries, root steps,
      /// summary panel and shared object. It then enrolls parts, builds the step tree and activates
      /// the first root. The Reset button also calls it, so every part and step is recreated.
      /// </summary>
      private void _DoInit()
      {
         ap_StepsTreeView = new TreeView();
         // Resource references rather than direct lookups, so the styles resolve whenever the
         // resources become available, including after the merge in am_LoadSystem.
         ap_StepsTreeView.SetResourceReference(StyleProperty, "AB_WizardTreeViewStyle");
         ap_StepsTreeView.SetResourceReference(ItemsControl.ItemContainerStyleProperty, "AB_WizardTreeViewItemStyle");
         if (ap_TreeViewIconsStyle == AB_TreeViewIconsStyles.LargeIcons) ap_StepsTreeView.SetResourceReference(ItemsControl.ItemTemplateProperty, "AB_WizardStepDataTemplateLargeIconsStyle");
         else if (ap_TreeViewIconsStyle == AB_TreeViewIconsStyles.SmallIcons) ap_StepsTreeView.SetResourceReference(ItemsControl.ItemTemplateProperty, "AB_WizardStepDataTemplateSmallIconsStyle");
         ap_StepsTreeView.BorderThickness = new Thickness(0);
         ap_StepsTreeView.Margin = new Thickness(1);
         // The handler marks left clicks as handled at the preview stage. The tree items therefore
         // never react to a click, and steps change only through the buttons or navigation
         // requests.
         ap_StepsTreeView.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(ap_StepsTreeView_PreviewMouseLeftButtonDown);
         ap_MessageConsole = new AB_MessageConsole();
         _CurrentWizardStep = null;
         _WizardParts = new Dictionary<string, AB_WizardPartBase>();
         _Steps = new Dictionary<string, AB_WizardStep>();
         // Replacing the collection drops all previous steps. The tree view is re-pointed at the
         // new collection further down.
         ap_RootSteps = new ObservableCollection<AB_WizardStep>();
         _WizardPartTypes = new List<Type>();
         ap_SummaryStackPanel = new StackPanel();
         // The template shows whatever ap_WizardContent holds, so parts appear only through this
         // transition control.
         ap_WizardContent = _TransitionContainer;
         // The shared object must exist before parts are created, because _GetWizardSteps hands it
         // to every part constructor through the init args.
         ap_SharedWizardObject = Activator.CreateInstance(ap_SharedObjectType, null) as AB_WizardSharedObjectBase;
         ap_SharedWizardObject.ap_WizardMessageConsole = ap_MessageConsole;
         // Derived wizards call am_AddWizardPart here. _WizardPartTypes was just recreated, so
         // registrations from an earlier init do not carry over.
         am_EnrollWizardParts();
         _GetWizardSteps();
         // ItemsSource is assigned only after _GetWizardSteps has filled ap_RootSteps and linked
         // the children.
         ap_StepsTreeView.ItemsSource = ap_RootSteps;
         // With no root steps, nothing is activated and _CurrentWizardStep stays null.
         if (ap_RootSteps != null && ap_RootSteps.Count > 0) am_ActivateStep(ap_RootSteps[0]);
      }

      /// <summary>
      /// Handling the preview event stops the bubbling MouseLeftButtonDown from reaching the tree
      /// items, which is what blocks selection by click.
      /// </summary>
      private void ap_StepsTreeView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
      {
         e.Handled = true;
      }


      /// <summary>
      /// Looks up each optional PART_ button in the template. A found button is tagged with its
      /// AB_WizardButtons value and wired to the shared click handler, and a missing part is simply
      /// left null. The tag is what _NavBtn_Click reads to decide which action to run.
      /// </summary>
      public override void OnApplyTemplate()
      {
         base.OnApplyTemplate();
         _BtnFinish = Template.FindName("PART_BtnFinish", this) as Button;
         if (_BtnFinish != null)
         {
            _BtnFinish.Tag = AB_WizardButtons.Finish;
            _BtnFinish.Click += _NavBtn_Click;
         }
         _BtnReset = Template.FindName("PART_BtnReset", this) as Button;
         if (_BtnReset != null)
         {
            _BtnReset.Tag = AB_WizardButtons.Reset;
            _BtnReset.Click += _NavBtn_Click;
         }
         _BtnBack = Template.FindName("PART_BtnBack", this) as Button;
         if (_BtnBack != null)
         {
            // Only the Back button gets the window as its DataContext, so its template can bind to
            // the wizard's Back properties such as ap_BtnBackText.
            _BtnBack.DataContext = this;
            _BtnBack.Tag = AB_WizardButtons.Back;
            _BtnBack.Click += _NavBtn_Click;
         }
         _BtnNext = Template.FindName("PART_BtnNext", this) as Button;
         if (_BtnNext != null)
         {
            _BtnNext.Tag = AB_WizardButtons.Next;
            _BtnNext.Click += _NavBtn_Click;
         }
         _BtnSkip = Template.FindName("PART_BtnSkip", this) as Button;
         if (_BtnSkip != null)
         {
            _BtnSkip.Tag = AB_WizardButtons.Skip;
            _BtnSkip.Click += _NavBtn_Click;
         }
         _BtnClose = Template.FindName("PART_BtnClose", this) as Button;

         if (_BtnClose != null)
         {
            _BtnClose.Tag = AB_WizardButtons.Close;
            _BtnClose.Click += _NavBtn_Click;
         }
      }

      /// <summary>
      /// Shows a step. It finds the step's part by type, notifies the outgoing part, resets and
      /// prepares the target part, updates title, description and image, and transitions the
      /// content. It then moves the button-change subscription and the shown flag to the new part,
      /// rebinds button states, refreshes the Back/Next captions and finally raises am_StepShown. A
      /// step whose part type is not registered is ignored without any change.
      /// </summary>
      protected virtual void am_ActivateStep(AB_WizardStep StepToActivate)
      {

         AB_WizardPartBase TargetPart;
         // Steps carry their part's type, assigned in _GetWizardSteps. The assembly-qualified name
         // is the same key used when the part was stored.
         if (_WizardParts.ContainsKey(StepToActivate.ap_WizardPartType.AssemblyQualifiedName))
            TargetPart = _WizardParts[StepToActivate.ap_WizardPartType.AssemblyQualifiedName];
         else return;

         // The outgoing part is notified before anything about the new step is applied.
         if (ap_CurrentWizardPart != null) ap_CurrentWizardPart.am_BeforePartChanged();
         TargetPart.ap_CurrentStep = StepToActivate;
         // The target part is reinitialised on every activation, including re-activating the part
         // that is already current for a different step.
         TargetPart.am_InitializeOrResetWizardPart();
         TargetPart.am_BeforeStepShown(StepToActivate);
         ap_StepTitle = StepToActivate.ap_StepName;
         ap_StepDescription = StepToActivate.ap_StepDescription;
         // The content swaps before ap_CurrentWizardPart changes, so the old part is still the
         // current one during the transition call.
         _TransitionContainer.am_TransitionContent(TargetPart);
         ap_StepImage = AB_SystemController.ap_SystemPropertyMethods.am_CreateImageSource(StepToActivate.ap_ImageName, false, false);
         StepToActivate.ap_IsSelected = true;
         _CurrentWizardStep = StepToActivate;

         // The subscription moves from the old part to the new one, so only the displayed part's
         // button changes reach the wizard. When both are the same part, it is removed and then
         // added back once.
         if (ap_CurrentWizardPart != null) ap_CurrentWizardPart.ae_WizardButtonPropertyChanged -= AB_WizardPartBase_ae_WizardButtonPropertyChanged;
         TargetPart.ae_WizardButtonPropertyChanged += AB_WizardPartBase_ae_WizardButtonPropertyChanged;
         // Only one part has ap_IsPartShown true at any time. The old part's flag is cleared
         // before the new one is set.
         if (ap_CurrentWizardPart != null) ap_CurrentWizardPart.ap_IsPartShown = false;
         TargetPart.ap_IsPartShown = true;
         ap_CurrentWizardPart = TargetPart;
         // am_SetStatesForWizardPart blanks the Back and Next captions when step names are
         // enabled. They must be refilled after it, which the following call does.
         am_SetStatesForWizardPart(ap_CurrentWizardPart);
         // Captions are filled only after _CurrentWizardStep points at the new step, because the
         // neighbour lookup starts from it.
         if (ap_ShowStepNamesInBackAndNextButtons)
         {
            am_SetBackAndNextStepNames();
         }
         TargetPart.am_StepShown(StepToActivate);
      }

      /// <summary>
      /// Puts the neighbouring step names on the Back and Next buttons. If there is no previous or
      /// next step, the caption falls back to the registered default. For example, on the first
      /// root step with no parent, Back shows "_Back" while Next shows the following step's name.
      /// </summary>
      private void am_SetBackAndNextStepNames()
      {
         AB_WizardStep PreviousStep = am_GetPreviousWizardStep(_CurrentWizardStep);
         AB_WizardStep NextStep = am_GetNextWizardStep(_CurrentWizardStep);

         if (PreviousStep == null)
         {
            // Reads the default from the property metadata ("_Back") rather than repeating the
            // literal, so it stays in step with the registration.
            ap_BtnBackText = ap_BtnBackTextProperty.DefaultMetadata.DefaultValue.ToString();
         }
         else
         {
            ap_BtnBackText = PreviousStep.ap_StepName;
         }
         if (NextStep == null)
         {
            ap_BtnNextText = ap_BtnNextTextProperty.DefaultMetadata.DefaultValue.ToString();
         }
         else
         {
            ap_BtnNextText = NextStep.ap_StepName;
         }
      }

      /// <summary>
      /// Creates one instance of each registered part type and collects the steps each part
      /// reports, stamping each step with its part type. It then builds the tree: steps without a
      /// parent ID become roots, and the others are grouped by parent ID and attached to the
      /// parent's child list. Steps whose parent ID matches no enrolled step end up in neither the
      /// roots nor any child list.
      /// </summary>
      private void _GetWizardSteps()
      {
         if (_WizardPartTypes != null)
         {
            // One init-args object is shared by all parts, so every part gets the same message
            // console and the same shared wizard object.
            AB_WizardPartInitArgs _PartInitArgs = new AB_WizardPartInitArgs(ap_MessageConsole, ap_SharedWizardObject);

            foreach (Type WizardPartType in _WizardPartTypes)
            {
               // Each part type needs a constructor that takes AB_WizardPartInitArgs, because
               // CreateInstance looks for a constructor matching that argument.
               AB_WizardPartBase _WizardPart = Activator.CreateInstance(WizardPartType, _PartInitArgs) as AB_WizardPartBase;
               _WizardPart.am_InitializeOrResetWizardPart();
               _WizardPart.Height = double.NaN; //Done Intensionally so that Wizard Parts automatically change heights (NOT Changable between parts)
               _WizardPart.Width = double.NaN; //Done Intensionally so that Wizard Parts automatically change widths (NOT Changable between parts)
               _WizardPart.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
               _WizardPart.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
               _WizardPart.ae_AddSummaryItem += _WizardPart_ae_AddSummaryItem;
               _WizardPart.ae_RequestNavigation += _WizardPart_ae_RequestNavigation;
               // Dictionary.Add throws ArgumentException if the same part type was registered
               // twice.
               _WizardParts.Add(WizardPartType.AssemblyQualifiedName, _WizardPart);
               // Steps are enumerated as AB_WizardStep. Any other element type in the returned
               // list fails the cast in the foreach.
               IList StepProviderStepGroup = _WizardPart.am_GetSteps();
               if (StepProviderStepGroup != null)
               {
                  foreach (AB_WizardStep Step in StepProviderStepGroup)
                  {
                     // The step remembers its owning part type. am_ActivateStep and _NavBtn_Click
                     // use it to find the part.
                     Step.ap_WizardPartType = WizardPartType;
                     try
                     {
                        // Duplicate IDs are rethrown with the offending ID in the message and the
                        // original exception as the inner exception.
                        _Steps.Add(Step.ap_StepID, Step);
                     }
                     catch (ArgumentException e)
                     {
                        throw new ArgumentException("A step with the same ID as " + Step.ap_StepID + " has already been enrolled", e);
                     }
                  }
               }
            }

            // Temporary grouping of child steps by parent ID. Each group becomes the parent's
            // ap_ChildSteps collection as-is.
            Dictionary<string, ObservableCollection<AB_WizardStep>> ParentsAndTheirChildren = new Dictionary<string, ObservableCollection<AB_WizardStep>>();
            foreach (AB_WizardStep Step in _Steps.Values)
            {
               if (!string.IsNullOrEmpty(Step.ap_ParentStepID))
               {
                  if (!ParentsAndTheirChildren.ContainsKey(Step.ap_ParentStepID))
                     ParentsAndTheirChildren[Step.ap_ParentStepID] = new ObservableCollection<AB_WizardStep>();
                  ParentsAndTheirChildren[Step.ap_ParentStepID].Add(Step);
               }
               else
               {
                  // Roots and children keep the order in which the step dictionary enumerates
                  // them.
                  ap_RootSteps.Add(Step);
               }
            }

            // Only parent IDs that resolve to an enrolled step get their children attached. Each
            // child also gets a back-reference, which the Next, Back and Skip logic relies on.
            foreach (string ParentStepID in ParentsAndTheirChildren.Keys)
            {
               // The lookup happens after every part has enrolled, so a parent may live in a
               // different part than its children.
               AB_WizardStep ParentStep = _Steps.ContainsKey(ParentStepID) ? _Steps[ParentStepID] : null;
               if (ParentStep != null)
               {
                  ParentStep.ap_ChildSteps = ParentsAndTheirChildren[ParentStepID];
                  foreach (AB_WizardStep ChildStep in ParentStep.ap_ChildSteps)
                     ChildStep.ap_ParentWizardStep = ParentStep;
               }
            }
         }
      }

      /// <summary>
      /// Lets a part jump directly to any enrolled step by ID.
      /// </summary>
      void _WizardPart_ae_RequestNavigation(object sender, AB_WizardNavigationRequestedEventArgs e)
      {
         am_NavigateToStep(sender as AB_WizardPartBase, e.ap_StepID);
      }

      /// <summary>
      /// Jumps to the step with the given ID. An unknown ID throws ArgumentException naming that ID
      /// instead of being ignored.
      /// </summary>
      protected virtual void am_NavigateToStep(AB_WizardPartBase PartRequestingNavigation, string StepIdToNavigateTo)
      {
         if (_Steps.ContainsKey(StepIdToNavigateTo))
         {
            am_ActivateStep(_Steps[StepIdToNavigateTo]);
         }
         else
         {
            throw new ArgumentException("The Wizard cannot navigate to the step with ID: \"" + StepIdToNavigateTo + "\"  No step with that ID was enrolled.");
         }
      }

      /// <summary>
      /// Decides what happens after a button click that the part did not cancel. Finish jumps to
      /// the last root step, Reset rebuilds everything, Back and Next follow the tree-walking
      /// helpers, Skip moves to the next sibling without entering children, and Close asks for
      /// confirmation. Any chosen step is activated at the end.
      /// </summary>
      protected virtual void am_OnWizardButtonClick(AB_WizardStep CurrentStep, AB_WizardPartBase CurrentPart, AB_WizardButtonClickEventArgs e)
      {
         AB_WizardStep NextStep = null;
         //Determines the next step to activate when the buttons are clicked
         switch (e.ap_ClickedButton)
         {
            // Finish targets the last root step, not the last step in depth order. With roots A,
            // B, C it activates C.
            case AB_WizardButtons.Finish:
               NextStep = ap_RootSteps[ap_RootSteps.Count - 1];
               break;
            case AB_WizardButtons.Reset:
               // Reset runs the full _DoInit, so parts, steps and the shared object are recreated,
               // not just reset.
               _DoInit();
               break;
            case AB_WizardButtons.Back:
               NextStep = am_GetPreviousWizardStep(_CurrentWizardStep);
               break;
            // When there is no next step, Next restarts the wizard through _DoReset instead of
            // staying put.
            case AB_WizardButtons.Next:
               NextStep = am_GetNextWizardStep(_CurrentWizardStep);
               if (NextStep == null)
               {
                  _DoReset();
               }
               break;
            // Skip moves to the following sibling at the same level and never descends into
            // children. On the last child of a parent, or on the last root, NextStep stays null
            // and nothing changes.
            case AB_WizardButtons.Skip:
               if (_CurrentWizardStep.ap_ParentWizardStep != null && _CurrentWizardStep.ap_ParentWizardStep.ap_ChildSteps.IndexOf(_CurrentWizardStep) < _CurrentWizardStep.ap_ParentWizardStep.ap_ChildSteps.Count - 1)
               {
                  NextStep = _CurrentWizardStep.ap_ParentWizardStep.ap_ChildSteps[_CurrentWizardStep.ap_ParentWizardStep.ap_ChildSteps.IndexOf(_CurrentWizardStep) + 1];
               }
               else if (_CurrentWizardStep.ap_ParentWizardStep == null && ap_RootSteps.IndexOf(_CurrentWizardStep) < ap_RootSteps.Count - 1)
               {
                  NextStep = ap_RootSteps[ap_RootSteps.IndexOf(_CurrentWizardStep) + 1];
               }
               break;
            // Close asks for confirmation, with No as the default answer, and closes the window
            // only on Yes.
            case AB_WizardButtons.Close:
               System.Windows.MessageBoxResult ConfirmationResult = System.Windows.MessageBox.Show
                   (this, "Are You Sure You Want To Close the Wizard?", "Close?", System.Windows.MessageBoxButton.YesNo, System.Windows.MessageBoxImage.Question, System.Windows.MessageBoxResult.No, System.Windows.MessageBoxOptions.None);
               if (ConfirmationResult == System.Windows.MessageBoxResult.Yes)
               {
                  Close();
               }
               break;
         }
         // Cases that pick no step, including Reset, Close and a declined Close, skip activation
         // here.
         if (NextStep != null) am_ActivateStep(NextStep);
      }
      /// <summary>
      /// Finds the step after the given one. Its first child comes first, then the next sibling
      /// under the same parent. After the last child it returns the parent itself. A root without
      /// children moves to the next root, and the last root returns null. For a parent P with
      /// children X, Y: Next(X) is Y, and Next(Y) is P.
      /// </summary>
      public virtual AB_WizardStep am_GetNextWizardStep(AB_WizardStep step)
      {
         AB_WizardStep Next = null;
         // Any non-empty child list wins, so a step with children always leads into its first
         // child.
         if (step.ap_ChildSteps != null && step.ap_ChildSteps.Count > 0)
         {
            Next = step.ap_ChildSteps[0];
         }
         else if (step.ap_ParentWizardStep != null && step.ap_ParentWizardStep.ap_ChildSteps.IndexOf(step) < step.ap_ParentWizardStep.ap_ChildSteps.Count - 1)
         {
            Next = step.ap_ParentWizardStep.ap_ChildSteps[step.ap_ParentWizardStep.ap_ChildSteps.IndexOf(step) + 1];
         }
         else if (step.ap_ParentWizardStep != null)
         {
            Next = step.ap_ParentWizardStep;
         }
         else if (step.ap_ParentWizardStep == null && ap_RootSteps.IndexOf(step) < ap_RootSteps.Count - 1)
         {
            Next = ap_RootSteps[ap_RootSteps.IndexOf(step) + 1];
         }
         return Next;
      }

      /// <summary>
      /// Finds the step before the given one: the previous sibling if there is one, otherwise the
      /// parent, otherwise the previous root. It does not descend into the previous sibling's
      /// children, and it returns null for the first root.
      /// </summary>
      public virtual AB_WizardStep am_GetPreviousWizardStep(AB_WizardStep step)
      {
         AB_WizardStep Prev = null;
         // A child at index 0 has no earlier sibling, so the parent is returned by the next branch
         // instead.
         if (step.ap_ParentWizardStep != null && step.ap_ParentWizardStep.ap_ChildSteps.IndexOf(step) > 0)
         {
            Prev = step.ap_ParentWizardStep.ap_ChildSteps[step.ap_ParentWizardStep.ap_ChildSteps.IndexOf(step) - 1];
         }
         else if (step.ap_ParentWizardStep != null)
         {
            Prev = step.ap_ParentWizardStep;
         }
         else if (step.ap_ParentWizardStep == null && ap_RootSteps.IndexOf(step) > 0)
         {
            Prev = ap_RootSteps[ap_RootSteps.IndexOf(step) - 1];
         }
         return Prev;
      }
      /// <summary>
      /// Restart triggered by Next on the last step. It reinitialises every existing part, shows
      /// the first root step again, empties the summary panel and clears step status images. Unlike
      /// _DoInit, it keeps the same part and step instances.
      /// </summary>
      private void _DoReset()
      {
         if (_WizardParts != null && _WizardParts.Count > 0)
         {
            foreach (AB_WizardPartBase WizPart in _WizardParts.Values)
            {
               WizPart.am_InitializeOrResetWizardPart();
            }
            // Activation runs after every part has been reset, so the first step is shown by a
            // freshly reset part.
            if (ap_RootSteps != null && ap_RootSteps.Count > 0) am_ActivateStep(ap_RootSteps[0]);
            // The summary is cleared after the first step is activated, so anything the first part
            // adds during activation is removed too.
            if (ap_SummaryStackPanel != null) ap_SummaryStackPanel.Children.Clear();
         }
         // Runs even when there are no parts, in which case it just walks the current root steps.
         _ResetStepStatuses();
      }

      /// <summary>
      /// Clears status images on the whole tree, starting from each root.
      /// </summary>
      private void _ResetStepStatuses()
      {
         foreach (AB_WizardStep step in ap_RootSteps)
         {
            _ResetStepStatus(step);
         }
      }

      /// <summary>
      /// Depth-first recursion through ap_ChildSteps. A null child list ends that branch.
      /// </summary>
      private void _ResetStepStatus(AB_WizardStep Step)
      {
         Step.ap_StepStatusImage = null;
         if (Step.ap_ChildSteps != null)
         {
            foreach (AB_WizardStep child in Step.ap_ChildSteps) _ResetStepStatus(child);
         }
      }

      /// <summary>
      /// Appends an element to the summary panel unless that same instance is already in it. The
      /// check compares references, so two equal-looking elements are both added.
      /// </summary>
      protected void am_AddSummaryItem(UIElement SummaryItem)
      {
         bool SummaryAlreadyExists = false;
         foreach (object child in ap_SummaryStackPanel.Children)
         {
            if (child == SummaryItem)
            {
               SummaryAlreadyExists = true;
               break;
            }
         }
         if (!SummaryAlreadyExists) ap_SummaryStackPanel.Children.Add(SummaryItem);
      }
      void _WizardPart_ae_AddSummaryItem(object sender, AB_AddSummaryEventArgs e)
      {
         am_AddSummaryItem(e.ap_SummaryItem);
      }
      #endregion

      #region Protected Methods ******************************************************************
      /// <summary>
      /// Registers a part type for the next _DoInit. It must be called from am_EnrollWizardParts,
      /// because _DoInit replaces the list just before that call and builds the parts just after
      /// it.
      /// </summary>
      protected void am_AddWizardPart(Type TypeOfWizardPart)
      {
         _WizardPartTypes.Add(TypeOfWizardPart);
      }

      /// <summary>
      /// Override point where a derived wizard calls am_AddWizardPart for each of its parts. With
      /// no override the wizard has no steps.
      /// </summary>
      protected virtual void am_EnrollWizardParts()
      { }

      /// <summary>
      /// Override point that runs from the constructor for main wizards, before parts or steps
      /// exist.
      /// </summary>
      protected virtual void am_SetParentProperties()
      { }
      #endregion

      #region Event Handlers *********************************************************************
      void AB_WizardPartBase_ae_WizardButtonPropertyChanged(object sender, EventArgs e)
      {
         AB_WizardPartBase _WizardPart = (AB_WizardPartBase)sender;
      }

      /// <summary>
      /// Binds each button's enabled and visibility property, plus the navigator properties,
      /// two-way to the same-named properties on the given part. Calling SetBinding again replaces
      /// the previous part's bindings, so the window always follows the current part. It also
      /// blanks the Back and Next captions when step names are shown.
      /// </summary>
      public virtual void am_SetStatesForWizardPart(AB_WizardPartBase _WizardPart)
      {
         // Each binding is built fresh because a Binding's source cannot be changed once it is in
         // use.
         Binding _TempBinding = new Binding("ap_BtnBackIsEnabled");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnBackIsEnabledProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnBackVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnBackVisibilityProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnCloseVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnCloseVisibilityProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnCloseIsEnabled");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnCloseIsEnabledProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnNextIsEnabled");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnNextIsEnabledProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnNextVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnNextVisibilityProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnResetIsEnabled");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnResetIsEnabledProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnResetVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnResetVisibilityProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnSkipIsEnabled");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnSkipIsEnabledProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnSkipVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnSkipVisibilityProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnFinishIsEnabled");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnFinishIsEnabledProperty, _TempBinding);
         _TempBinding = new Binding("ap_BtnFinishVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_BtnFinishVisibilityProperty, _TempBinding);
         _TempBinding = new Binding("ap_ShowNavigator");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_ShowNavigatorProperty, _TempBinding);
         _TempBinding = new Binding("ap_LeftNavigationAreaContentVisibility");
         _TempBinding.Source = _WizardPart; _TempBinding.Mode = BindingMode.TwoWay;
         SetBinding(AB_WizardBase.ap_LeftNavigationAreaContentVisibilityProperty, _TempBinding);

         // The empty captions are overwritten by am_SetBackAndNextStepNames when this runs from
         // am_ActivateStep. A direct call from elsewhere leaves them blank.
         if (ap_ShowStepNamesInBackAndNextButtons)
         {
            ap_BtnNextText = "";
            ap_BtnBackText = "";
         }
      }
      /// <summary>
      /// Runs the same path as a real click on the given button, including the part's handler and
      /// its chance to cancel. If the template did not supply that button, nothing happens.
      /// </summary>
      public void am_SimulateButtonClick(AB_WizardButtons ButtonToSimulateClick)
      {
         Button NavButton = null;
         switch (ButtonToSimulateClick)
         {
            case AB_WizardButtons.Finish:
               NavButton = _BtnFinish;
               break;
            case AB_WizardButtons.Reset:
               NavButton = _BtnReset;
               break;
            case AB_WizardButtons.Back:
               NavButton = _BtnBack;
               break;
            case AB_WizardButtons.Next:
               NavButton = _BtnNext;
               break;
            case AB_WizardButtons.Skip:
               NavButton = _BtnSkip;
               break;
            case AB_WizardButtons.Close:
               NavButton = _BtnClose;
               break;
         }
         // A synthetic RoutedEventArgs is passed with the button as source, so the handler sees
         // the same sender and Tag as with a real click.
         if (NavButton != null) _NavBtn_Click(NavButton, new RoutedEventArgs(Button.ClickEvent, NavButton));
      }
      /// <summary>
      /// Shared handler for all wizard buttons. It finds the current step's part, lets that part
      /// handle the click through the matching am_On…Click method, and continues to
      /// am_OnWizardButtonClick only if the part left Cancel false. It requires a current step to
      /// exist.
      /// </summary>
      private void _NavBtn_Click(object sender, RoutedEventArgs e)
      {
         // The Tag is set in OnApplyTemplate, so the sender must be one of the PART_ buttons or
         // carry an AB_WizardButtons tag.
         AB_WizardButtons clickType = (AB_WizardButtons)((Button)sender).Tag; // Determines Which button was clicked
         AB_WizardButtonClickEventArgs navClickArgs = new AB_WizardButtonClickEventArgs(clickType);
         AB_WizardPartBase TargetWizardPart = null;

         // The part is looked up by the current step's part type. If none is found, the part's
         // handlers are skipped and am_OnWizardButtonClick gets a null part.
         if (_WizardParts.ContainsKey(_CurrentWizardStep.ap_WizardPartType.AssemblyQualifiedName)) TargetWizardPart = _WizardParts[_CurrentWizardStep.ap_WizardPartType.AssemblyQualifiedName];
         if (TargetWizardPart != null)
         {
            switch (clickType)
            {
               case AB_WizardButtons.Finish:
                  TargetWizardPart.am_OnFinishClick(navClickArgs);
                  break;
               case AB_WizardButtons.Reset:
                  TargetWizardPart.am_OnResetClick(navClickArgs);
                  break;
               case AB_WizardButtons.Back:
                  TargetWizardPart.am_OnBackClick(navClickArgs);
                  break;
               case AB_WizardButtons.Next:
                  TargetWizardPart.am_OnNextClick(navClickArgs);
                  break;
               case AB_WizardButtons.Skip:
                  TargetWizardPart.am_OnSkipClick(navClickArgs);
                  break;
               case AB_WizardButtons.Close:
                  TargetWizardPart.am_OnCloseClick(navClickArgs);
                  break;
            }
         }
         // Cancel is read after the part's handler, which is the only place it can be set before
         // this check.
         if (!navClickArgs.Cancel) am_OnWizardButtonClick(_CurrentWizardStep, TargetWizardPart, navClickArgs);
      }

      #region LeftNavigationAreaContent
      /// <summary>
      /// Extra content for the left navigation area. Its visibility is bound from the current part.
      /// </summary>
      public object ap_LeftNavigationAreaContent
      {
         get { return (object)GetValue(ap_LeftNavigationAreaContentProperty); }
         set { SetValue(ap_LeftNavigationAreaContentProperty, value); }
      }
      public static readonly DependencyProperty ap_LeftNavigationAreaContentProperty =
              DependencyProperty.Register("ap_LeftNavigationAreaContent", typeof(object), typeof(AB_WizardBase),
                  new UIPropertyMetadata(
                      (PropertyChangedCallback)null));
      #endregion

      #region LeftNavigationAreaContentVisibility
      /// <summary>
      /// Defaults to Visible. It is bound two-way to the current part's property of the same name
      /// on each activation.
      /// </summary>
      public Visibility ap_LeftNavigationAreaContentVisibility
      {
         get { return (Visibility)GetValue(ap_LeftNavigationAreaContentVisibilityProperty); }
         set { SetValue(ap_LeftNavigationAreaContentVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_LeftNavigationAreaContentVisibilityProperty =
              DependencyProperty.Register("ap_LeftNavigationAreaContentVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnCloseVisibility
      public Visibility ap_BtnCloseVisibility
      {
         get { return (Visibility)GetValue(ap_BtnCloseVisibilityProperty); }
         set { SetValue(ap_BtnCloseVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnCloseVisibilityProperty =
              DependencyProperty.Register("ap_BtnCloseVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnCloseIsEnabled
      public bool ap_BtnCloseIsEnabled
      {
         get { return (bool)GetValue(ap_BtnCloseIsEnabledProperty); }
         set { SetValue(ap_BtnCloseIsEnabledProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnCloseIsEnabledProperty =
              DependencyProperty.Register("ap_BtnCloseIsEnabled", typeof(bool), typeof(AB_WizardBase),
                  new UIPropertyMetadata(true));
      #endregion

      #region ap_BtnCloseDataTemplate
      public DataTemplate ap_BtnCloseDataTemplate
      {
         get { return (DataTemplate)GetValue(ap_BtnCloseDataTemplateProperty); }
         set { SetValue(ap_BtnCloseDataTemplateProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnCloseDataTemplateProperty =
              DependencyProperty.Register("ap_BtnCloseDataTemplate", typeof(DataTemplate), typeof(AB_WizardBase));
      #endregion

      #region ap_BtnCloseText
      public string ap_BtnCloseText
      {
         get { return (string)GetValue(ap_BtnCloseTextProperty); }
         set { SetValue(ap_BtnCloseTextProperty, value); }
      }
      /// <summary>
      /// The leading underscore marks the following letter as the access key in WPF text content,
      /// so "_Close" gives Alt+C.
      /// </summary>
      public static readonly DependencyProperty ap_BtnCloseTextProperty =
              DependencyProperty.Register("ap_BtnCloseText", typeof(string), typeof(AB_WizardBase),
              new UIPropertyMetadata("_Close"));
      #endregion

      #region ap_BtnResetVisibility
      public Visibility ap_BtnResetVisibility
      {
         get { return (Visibility)GetValue(ap_BtnResetVisibilityProperty); }
         set { SetValue(ap_BtnResetVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnResetVisibilityProperty =
              DependencyProperty.Register("ap_BtnResetVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnResetIsEnabled
      public bool ap_BtnResetIsEnabled
      {
         get { return (bool)GetValue(ap_BtnResetIsEnabledProperty); }
         set { SetValue(ap_BtnResetIsEnabledProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnResetIsEnabledProperty =
              DependencyProperty.Register("ap_BtnResetIsEnabled", typeof(bool), typeof(AB_WizardBase),
                  new UIPropertyMetadata(true));
      #endregion

      #region ap_BtnResetDataTemplate
      public DataTemplate ap_BtnResetDataTemplate
      {
         get { return (DataTemplate)GetValue(ap_BtnResetDataTemplateProperty); }
         set { SetValue(ap_BtnResetDataTemplateProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnResetDataTemplateProperty =
              DependencyProperty.Register("ap_BtnResetDataTemplate", typeof(DataTemplate), typeof(AB_WizardBase));
      #endregion

      #region ap_BtnResetText
      public string ap_BtnResetText
      {
         get { return (string)GetValue(ap_BtnResetTextProperty); }
         set { SetValue(ap_BtnResetTextProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnResetTextProperty =
              DependencyProperty.Register("ap_BtnResetText", typeof(string), typeof(AB_WizardBase),
              new UIPropertyMetadata("_Reset"));
      #endregion

      #region ap_BtnBackVisibility
      public Visibility ap_BtnBackVisibility
      {
         get { return (Visibility)GetValue(ap_BtnBackVisibilityProperty); }
         set { SetValue(ap_BtnBackVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnBackVisibilityProperty =
              DependencyProperty.Register("ap_BtnBackVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnBackIsEnabled
      public bool ap_BtnBackIsEnabled
      {
         get { return (bool)GetValue(ap_BtnBackIsEnabledProperty); }
         set { SetValue(ap_BtnBackIsEnabledProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnBackIsEnabledProperty =
              DependencyProperty.Register("ap_BtnBackIsEnabled", typeof(bool), typeof(AB_WizardBase),
                  new UIPropertyMetadata(true));
      #endregion

      #region ap_BtnBackDataTemplate
      public DataTemplate ap_BtnBackDataTemplate
      {
         get { return (DataTemplate)GetValue(ap_BtnBackDataTemplateProperty); }
         set { SetValue(ap_BtnBackDataTemplateProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnBackDataTemplateProperty =
              DependencyProperty.Register("ap_BtnBackDataTemplate", typeof(DataTemplate), typeof(AB_WizardBase));
      #endregion

      #region ap_BtnBackText
      /// <summary>
      /// Caption of the Back button. When step names are enabled, am_ActivateStep overwrites it
      /// with the previous step's name or the default.
      /// </summary>
      public string ap_BtnBackText
      {
         get { return (string)GetValue(ap_BtnBackTextProperty); }
         set { SetValue(ap_BtnBackTextProperty, value); }
      }
      /// <summary>
      /// Default "_Back". am_SetBackAndNextStepNames reads this metadata value when there is no
      /// previous step.
      /// </summary>
      public static readonly DependencyProperty ap_BtnBackTextProperty =
              DependencyProperty.Register("ap_BtnBackText", typeof(string), typeof(AB_WizardBase),
              new UIPropertyMetadata("_Back"));
      #endregion

      #region ap_BtnNextVisibility
      public Visibility ap_BtnNextVisibility
      {
         get { return (Visibility)GetValue(ap_BtnNextVisibilityProperty); }
         set { SetValue(ap_BtnNextVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnNextVisibilityProperty =
              DependencyProperty.Register("ap_BtnNextVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnNextIsEnabled
      public bool ap_BtnNextIsEnabled
      {
         get { return (bool)GetValue(ap_BtnNextIsEnabledProperty); }
         set { SetValue(ap_BtnNextIsEnabledProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnNextIsEnabledProperty =
              DependencyProperty.Register("ap_BtnNextIsEnabled", typeof(bool), typeof(AB_WizardBase),
                  new UIPropertyMetadata(true));
      #endregion

      #region ap_BtnNextDataTemplate
      public DataTemplate ap_BtnNextDataTemplate
      {
         get { return (DataTemplate)GetValue(ap_BtnNextDataTemplateProperty); }
         set { SetValue(ap_BtnNextDataTemplateProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnNextDataTemplateProperty =
              DependencyProperty.Register("ap_BtnNextDataTemplate", typeof(DataTemplate), typeof(AB_WizardBase));
      #endregion

      #region ap_BtnNextText
      public string ap_BtnNextText
      {
         get { return (string)GetValue(ap_BtnNextTextProperty); }
         set { SetValue(ap_BtnNextTextProperty, value); }
      }
      /// <summary>
      /// Default "_Next". am_SetBackAndNextStepNames reads this metadata value when there is no
      /// next step.
      /// </summary>
      public static readonly DependencyProperty ap_BtnNextTextProperty =
              DependencyProperty.Register("ap_BtnNextText", typeof(string), typeof(AB_WizardBase),
              new UIPropertyMetadata("_Next"));
      #endregion

      #region ap_BtnSkipVisibility
      public Visibility ap_BtnSkipVisibility
      {
         get { return (Visibility)GetValue(ap_BtnSkipVisibilityProperty); }
         set { SetValue(ap_BtnSkipVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnSkipVisibilityProperty =
              DependencyProperty.Register("ap_BtnSkipVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnSkipIsEnabled
      public bool ap_BtnSkipIsEnabled
      {
         get { return (bool)GetValue(ap_BtnSkipIsEnabledProperty); }
         set { SetValue(ap_BtnSkipIsEnabledProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnSkipIsEnabledProperty =
              DependencyProperty.Register("ap_BtnSkipIsEnabled", typeof(bool), typeof(AB_WizardBase),
                  new UIPropertyMetadata(true));
      #endregion

      #region ap_BtnSkipDataTemplate
      public DataTemplate ap_BtnSkipDataTemplate
      {
         get { return (DataTemplate)GetValue(ap_BtnSkipDataTemplateProperty); }
         set { SetValue(ap_BtnSkipDataTemplateProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnSkipDataTemplateProperty =
              DependencyProperty.Register("ap_BtnSkipDataTemplate", typeof(DataTemplate), typeof(AB_WizardBase));
      #endregion

      #region ap_BtnSkipText
      public string ap_BtnSkipText
      {
         get { return (string)GetValue(ap_BtnSkipTextProperty); }
         set { SetValue(ap_BtnSkipTextProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnSkipTextProperty =
              DependencyProperty.Register("ap_BtnSkipText", typeof(string), typeof(AB_WizardBase),
              new UIPropertyMetadata("_Skip"));
      #endregion

      #region ap_BtnFinishVisibility
      public Visibility ap_BtnFinishVisibility
      {
         get { return (Visibility)GetValue(ap_BtnFinishVisibilityProperty); }
         set { SetValue(ap_BtnFinishVisibilityProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnFinishVisibilityProperty =
              DependencyProperty.Register("ap_BtnFinishVisibility", typeof(Visibility), typeof(AB_WizardBase),
                  new UIPropertyMetadata(Visibility.Visible));
      #endregion

      #region ap_BtnFinishIsEnabled
      public bool ap_BtnFinishIsEnabled
      {
         get { return (bool)GetValue(ap_BtnFinishIsEnabledProperty); }
         set { SetValue(ap_BtnFinishIsEnabledProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnFinishIsEnabledProperty =
              DependencyProperty.Register("ap_BtnFinishIsEnabled", typeof(bool), typeof(AB_WizardBase),
                  new UIPropertyMetadata(true));
      #endregion

      #region ap_BtnFinishDataTemplate
      public DataTemplate ap_BtnFinishDataTemplate
      {
         get { return (DataTemplate)GetValue(ap_BtnFinishDataTemplateProperty); }
         set { SetValue(ap_BtnFinishDataTemplateProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnFinishDataTemplateProperty =
              DependencyProperty.Register("ap_BtnFinishDataTemplate", typeof(DataTemplate), typeof(AB_WizardBase));
      #endregion

      #region ap_BtnFinishText
      public string ap_BtnFinishText
      {
         get { return (string)GetValue(ap_BtnFinishTextProperty); }
         set { SetValue(ap_BtnFinishTextProperty, value); }
      }
      public static readonly DependencyProperty ap_BtnFinishTextProperty =
              DependencyProperty.Register("ap_BtnFinishText", typeof(string), typeof(AB_WizardBase),
              new UIPropertyMetadata("_Finish"));
      #endregion

      /// <summary>
      /// Template buttons found in OnApplyTemplate. Any of them stays null when the template lacks
      /// that part, and am_SimulateButtonClick then ignores it.
      /// </summary>
      private Button _BtnFinish;
      private Button _BtnReset;
      private Button _BtnBack;
      private Button _BtnNext;
      private Button _BtnSkip;
      private Button _BtnClose;
      #endregion

      public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

      private void _SignalPropertyChanged(string PropertyName)
      {
         if (PropertyChanged != null)
            PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(PropertyName));
      }
   }
}
