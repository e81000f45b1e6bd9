using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace OBMERA.Core.WPF.Base.WizardBase
{
    public class AB_WizardPartBase : ContentControl
    {
        static AB_WizardPartBase()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AB_WizardPartBase), new FrameworkPropertyMetadata(typeof(AB_WizardPartBase)));
        }

        /// <summary>
        /// This field is used to track if the control is shown, as the OnStepPropertyChanged get fired also when the control has not yet been rendered
        /// </summary>
        public bool ap_IsPartShown = false;

        /// <summary>
        /// List of steps for the calling part, but this is just information, not synchronized with the navigation framework, will be used to pass back to the framework for real navigation
        /// </summary>
        private List<AB_WizardStep> _Steps = new List<AB_WizardStep>();
        public AB_WizardPartBase(AB_WizardPartInitArgs InitArgs)
        {
            if (InitArgs != null)
            {
                ap_MessageConsole = InitArgs.ap_MessageConsole;
                ap_SharedWizardObject = InitArgs.ap_SharedObject;
            }
        }

        public AB_WizardPartBase()
            : this(null)
        { }

        public virtual void am_InitializeOrResetWizardPart()
        { }

        public virtual void am_BeforePartChanged()
        { }

        public virtual void am_SetWizardButtonStates()
        {
            //do nothing
        }

        public AB_WizardStep ap_CurrentStep { get; set; }
        public AB_MessageConsole ap_MessageConsole { get; set; }

        public AB_WizardSharedObjectBase ap_SharedWizardObject { get; set; }

        #region Events
        internal event EventHandler<AB_WizardButtonClickEventArgs> ae_WizardButtonClick;

        internal event EventHandler<AB_AddSummaryEventArgs> ae_AddSummaryItem;

        internal event EventHandler<AB_WizardNavigationRequestedEventArgs> ae_RequestNavigation;

        public event EventHandler ae_WizardButtonPropertyChanged;
        #endregion
        #region template part

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }


        #endregion



        #region Dependency Properties

        public bool ap_ShowNavigator
        {
            get { return (bool)GetValue(ap_ShowNavigatorProperty); }
            set { SetValue(ap_ShowNavigatorProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ShowNavigator.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_ShowNavigatorProperty =
            DependencyProperty.Register("ap_ShowNavigator", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));


        public Visibility ap_LeftNavigationAreaContentVisibility
        {
            get { return (Visibility)GetValue(ap_LeftNavigationAreaContentVisibilityProperty); }
            set { SetValue(ap_LeftNavigationAreaContentVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for LeftNavigationAreaContentVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_LeftNavigationAreaContentVisibilityProperty =
            DependencyProperty.Register("ap_LeftNavigationAreaContentVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible));

        #region Buttons


        public Visibility ap_BtnCloseVisibility
        {
            get { return (Visibility)GetValue(ap_BtnCloseVisibilityProperty); }
            set { SetValue(ap_BtnCloseVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnCloseVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnCloseVisibilityProperty =
            DependencyProperty.Register("ap_BtnCloseVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible, OnButtonPropertyChanged));



        public bool ap_BtnCloseIsEnabled
        {
            get { return (bool)GetValue(ap_BtnCloseIsEnabledProperty); }
            set { SetValue(ap_BtnCloseIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnCloseIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnCloseIsEnabledProperty =
            DependencyProperty.Register("ap_BtnCloseIsEnabled", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));



        public Visibility ap_BtnResetVisibility
        {
            get { return (Visibility)GetValue(ap_BtnResetVisibilityProperty); }
            set { SetValue(ap_BtnResetVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnResetVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnResetVisibilityProperty =
            DependencyProperty.Register("ap_BtnResetVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible));



        public bool ap_BtnResetIsEnabled
        {
            get { return (bool)GetValue(ap_BtnResetIsEnabledProperty); }
            set { SetValue(ap_BtnResetIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnResetIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnResetIsEnabledProperty =
            DependencyProperty.Register("ap_BtnResetIsEnabled", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));


        public Visibility ap_BtnBackVisibility
        {
            get { return (Visibility)GetValue(ap_BtnBackVisibilityProperty); }
            set { SetValue(ap_BtnBackVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnBackVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnBackVisibilityProperty =
            DependencyProperty.Register("ap_BtnBackVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible));



        public bool ap_BtnBackIsEnabled
        {
            get { return (bool)GetValue(ap_BtnBackIsEnabledProperty); }
            set { SetValue(ap_BtnBackIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnBackIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnBackIsEnabledProperty =
            DependencyProperty.Register("ap_BtnBackIsEnabled", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));


        public Visibility ap_BtnNextVisibility
        {
            get { return (Visibility)GetValue(ap_BtnNextVisibilityProperty); }
            set { SetValue(ap_BtnNextVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnNextVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnNextVisibilityProperty =
            DependencyProperty.Register("ap_BtnNextVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible));



        public bool ap_BtnNextIsEnabled
        {
            get { return (bool)GetValue(ap_BtnNextIsEnabledProperty); }
            set { SetValue(ap_BtnNextIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnNextIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnNextIsEnabledProperty =
            DependencyProperty.Register("ap_BtnNextIsEnabled", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));


        public Visibility ap_BtnSkipVisibility
        {
            get { return (Visibility)GetValue(ap_BtnSkipVisibilityProperty); }
            set { SetValue(ap_BtnSkipVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnSkipVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnSkipVisibilityProperty =
            DependencyProperty.Register("ap_BtnSkipVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible));



        public bool ap_BtnSkipIsEnabled
        {
            get { return (bool)GetValue(ap_BtnSkipIsEnabledProperty); }
            set { SetValue(ap_BtnSkipIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnSkipIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnSkipIsEnabledProperty =
            DependencyProperty.Register("ap_BtnSkipIsEnabled", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));


        public Visibility ap_BtnFinishVisibility
        {
            get { return (Visibility)GetValue(ap_BtnFinishVisibilityProperty); }
            set { SetValue(ap_BtnFinishVisibilityProperty, value); }
        }

        // Using a DependencyProperty as the backing store for BtnFinishVisibility.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnFinishVisibilityProperty =
            DependencyProperty.Register("ap_BtnFinishVisibility", typeof(Visibility), typeof(AB_WizardPartBase), new UIPropertyMetadata(Visibility.Visible));



        public bool ap_BtnFinishIsEnabled
        {
            get { return (bool)GetValue(ap_BtnFinishIsEnabledProperty); }
            set { SetValue(ap_BtnFinishIsEnabledProperty, value); }
        }

        // Using a DependencyProperty as the backing store for ap_BtnFinishIsEnabled.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ap_BtnFinishIsEnabledProperty =
            DependencyProperty.Register("ap_BtnFinishIsEnabled", typeof(bool), typeof(AB_WizardPartBase), new UIPropertyMetadata(true));

        /// <summary>
        /// This method is fired when a visibility of a control inside the wizard part is requesting a change
        /// This has to be done in order to forward the event to main wizard window in order for the UI to update
        /// as there is no way to notify the UI aside from the wizard button properties
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void OnButtonPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            AB_WizardPartBase WizardPart = (AB_WizardPartBase)d;


            //do not fire the visibility/enabled changed event until the control is being shown in the UI
            if (WizardPart.ap_IsPartShown)
            {
                if (WizardPart.ae_WizardButtonPropertyChanged != null)
                    WizardPart.ae_WizardButtonPropertyChanged(d as AB_WizardPartBase, new EventArgs());
            }
        }
        #endregion
        #endregion

        protected void am_SimulateButtonClick(AB_WizardButtons ButtonToSimulateClick)
        {
            AB_WizardButtonClickEventArgs Args = new AB_WizardButtonClickEventArgs(ButtonToSimulateClick);
            if (ae_WizardButtonClick != null)
                if (!Args.Cancel)
                    ae_WizardButtonClick(this, Args);
        }



        public virtual void am_StepShown(AB_WizardStep ShownStep)
        {
            am_SetWizardButtonStates();
        }



        public virtual void am_OnFinishClick(AB_WizardButtonClickEventArgs Args)
        {
        }

        public virtual void am_OnResetClick(AB_WizardButtonClickEventArgs Args)
        {
        }

        public virtual void am_OnBackClick(AB_WizardButtonClickEventArgs Args)
        {
        }

        public virtual void am_OnNextClick(AB_WizardButtonClickEventArgs Args)
        {
        }

        public virtual void am_OnSkipClick(AB_WizardButtonClickEventArgs Args)
        {
        }

        public virtual void am_OnCloseClick(AB_WizardButtonClickEventArgs Args)
        {
        }
        public List<AB_WizardStep> am_GetSteps()
        {
            am_EnrollWizardSteps();
            return _Steps;
        }

        protected void am_AddStep(AB_WizardStep StepToAdd)
        {
            _Steps.Add(StepToAdd);
        }

        protected virtual void am_EnrollWizardSteps()
        {
        }


        public virtual void am_BeforeStepShown(AB_WizardStep Step)
        {

        }

        protected virtual void am_MarkCurrentStepComplete()
        {
            if (ap_CurrentStep != null)
            {
                ap_CurrentStep.ap_StepStatusImage = "GreenCheck.png";
            }
        }

        protected void am_AddSummaryItem(UIElement SummaryItem)
        {
            if (ae_AddSummaryItem != null)
                ae_AddSummaryItem(this, new AB_AddSummaryEventArgs(SummaryItem));
        }

        protected void am_AddSummaryItem(string Summary)
        {
            TextBlock SummaryTextBlock = new TextBlock();
            SummaryTextBlock.Text = Summary;
            am_AddSummaryItem(SummaryTextBlock);
        }

        protected void am_NavigateToStep(string StepIdToShow)
        {
            if (ae_RequestNavigation != null)
                ae_RequestNavigation(this, new AB_WizardNavigationRequestedEventArgs(StepIdToShow));
        }
    }

    public class AB_WizardButtonClickEventArgs : EventArgs
    {
        public AB_WizardButtonClickEventArgs()
        {
        }

        public AB_WizardButtonClickEventArgs(AB_WizardButtons Btn)
        {
            ap_ClickedButton = Btn;
        }

        public AB_WizardButtons ap_ClickedButton { get; private set; }

        public bool Cancel { get; set; }
    }

    class AB_WizardNavigationRequestedEventArgs : EventArgs
    {
        public AB_WizardNavigationRequestedEventArgs()
        {
        }

        public AB_WizardNavigationRequestedEventArgs(string StepID)
        {
            ap_StepID = StepID;
        }


        internal string ap_StepID { get; set; }
    }

    class AB_AddSummaryEventArgs : EventArgs
    {
        public AB_AddSummaryEventArgs()
        {

        }

        public AB_AddSummaryEventArgs(UIElement SummaryItem)
        {
            ap_SummaryItem = SummaryItem;
        }

        public UIElement ap_SummaryItem { get; set; }
    }



    public class AB_WizardPartInitArgs
    {
        public AB_WizardPartInitArgs(AB_MessageConsole MessageConsole, AB_WizardSharedObjectBase SharedObject)
        {
            ap_MessageConsole = MessageConsole;
            ap_SharedObject = SharedObject;
        }


        public AB_MessageConsole ap_MessageConsole { get; set; }

        public AB_WizardSharedObjectBase ap_SharedObject { get; set; }



    }
    public class AB_WizardSharedObjectBase
    {
        AB_ParentKeyGetter _ParentKeyGetter = new AB_ParentKeyGetter();
        public string ap_ParentSBInterfaceReferenceID { get; set; }

        public AB_MessageConsole ap_WizardMessageConsole { get; set; }

        /// <summary>
        /// Use this property to pass the parent entity on which the wizard will run and fire
        /// </summary>
        public AB_BusinessObjectEntityBase ap_CurrentParentEntity { get; set; }

        /// <summary>
        /// Sets the object which will serve as root for the current parent for this wizard instance
        /// </summary>
        /// <param name="ParentEntity">This is the current parent entity which serves as SBO root for this wizard</param>
        /// <param name="AdditionalParams">Additionalparams could be an oject or multiple object serving additional params eg. container parameters?</param>
        public virtual void am_SetCurrentParentEnity(AB_BusinessObjectEntityBase ParentEntity, object AdditionalParams)
        {
            ap_CurrentParentEntity = ParentEntity;
        }

        public virtual List<AB_KeyValueHolder> am_GetParentKeys(object AdditionalParams)
        {
            if (ap_CurrentParentEntity != null)
                return _ParentKeyGetter.am_GetParentKeys(ap_CurrentParentEntity, AB_DataShouldBePassed.Yes);
            else
                return null;
        }

    }
}
