/*
 * Task pane with two query presenters. QueryModulePresenter loads its records once, on initial
 * load. ModuleQueryModulePresenter reloads for whichever module am_OnSelectedModuleChanged
 * reports. That callback also sets the CurrentModule, CurrentModuleName and CurrentModuleImage
 * dependency properties that the XAML binds to, because DataContext is the pane itself. When the
 * general presenter signals that its subbrowser is ready, the adorner layer above it is collapsed
 * to hide its highlight lines.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;
using System.Threading;
using System.Windows.Controls;
using OBMERA.Core.NORSAVAN.FrameworkEntity;

namespace OBMERA.Core.WPF.Base
{
    public partial class AB_QueryTaskPane : AB_TaskPanePresenter, AB_ITaskPaneCurrentModuleListener
    {
        /// <summary>
        /// All three properties default to null until a module change assigns them.
        /// </summary>
        public static readonly DependencyProperty CurrentModuleNameProperty = DependencyProperty.Register("CurrentModuleName", typeof(string), typeof(AB_QueryTaskPane), new PropertyMetadata(null));
        public static readonly DependencyProperty CurrentModuleImageProperty = DependencyProperty.Register("CurrentModuleImage", typeof(ImageSource), typeof(AB_QueryTaskPane), new PropertyMetadata(null));
        public static readonly DependencyProperty CurrentModuleProperty = DependencyProperty.Register("CurrentModule", typeof(AB_ModuleEntity), typeof(AB_QueryTaskPane), new PropertyMetadata(null));

        public string CurrentModuleName
        {
            get { return (string)GetValue(CurrentModuleNameProperty); }
            set { SetValue(CurrentModuleNameProperty, value); }
        }

        public ImageSource CurrentModuleImage
        {
            get { return (ImageSource)GetValue(CurrentModuleImageProperty); }
            set { SetValue(CurrentModuleImageProperty, value); }
        }

        public AB_ModuleEntity CurrentModule
        {
            get { return (AB_ModuleEntity)GetValue(CurrentModuleProperty); }
            set { SetValue(CurrentModuleProperty, value); }
        }

        public AB_QueryTaskPane()
		{
			this.InitializeComponent();
            // Makes the pane its own binding source so XAML can bind to the three dependency
            // properties.
            DataContext = this;
		}

        public override void am_LoadInitialTaskPaneData()
        {
            // Passes no module to the general presenter, unlike the per-module load in
            // am_OnSelectedModuleChanged.
            QueryModulePresenter.am_LoadRecords(null, false);
        }

        protected override void OnInitialized(EventArgs e)
        {
            base.OnInitialized(e);
            // The event is subscribed after base.OnInitialized, by which point the named presenter
            // from XAML exists.
            QueryModulePresenter.ae_SubbrowserReady += new EventHandler(QueryModulePresenter_ae_SubbrowserReady);
        }
        
        protected override void am_SetParentProperties()
        {
            ap_Title = Properties.DescriptionResource.AdvancedQueries;
            ap_ImageFileName = "QueryModule-QueryTaskPane.png";
            ap_PreferredHeightIfDockedToTopOrBottom = 250;
            ap_PreferredWidthIfDockedToLeftOrRight = 250;
        }

        public void am_OnSelectedModuleChanged(AB_SelectedModuleChangedEventArgs e)
        {
            CurrentModule = e.ap_ModuleEntity;
            // A module named "Sales" yields the heading "Sales Queries".
            CurrentModuleName = String.Format("{0} Queries", e.ap_ModuleEntity.ModuleName);
            ModuleQueryModulePresenter.am_LoadRecords(CurrentModule, false);

            // Any failure while converting the image is swallowed, so CurrentModuleImage keeps its
            // previous value.
            try
            {
                AB_MultiSizeImageBindingConverter ImageConverter = new AB_MultiSizeImageBindingConverter();
                // Requests the "24PixelImage" variant of the module image and casts it to
                // ImageSource. The cast gives null if the converter returns another type.
                CurrentModuleImage = ImageConverter.Convert(e.ap_ModuleEntity.Image, typeof(ImageSource), "24PixelImage", Thread.CurrentThread.CurrentCulture) as ImageSource;
            }
            catch { }
        }
        public void am_OnSelectedRecordChanged(AB_SelectedRecordChangedEventArgs e)
        {

        }

        // the advanced query looks ugly with the yellow highlight lines, this removes it
        private void QueryModulePresenter_ae_SubbrowserReady(object sender, EventArgs e)
        {
            AB_ModuleExplorerStandalonePresenter AdvancedQuery = sender as AB_ModuleExplorerStandalonePresenter;
            if (AdvancedQuery == null)
                return;

            _CollapseDataPresentersAdornerLayer(AdvancedQuery);
        }

        /// <summary>
        /// Visibility defaults to Collapsed. Nothing happens when the element has no adorner layer
        /// above it, in which case GetAdornerLayer returns null.
        /// </summary>
        private void _CollapseDataPresentersAdornerLayer(AB_ModuleExplorerStandalonePresenter dataPresenter, Visibility visibilityToUse = Visibility.Collapsed)
        {
            if (dataPresenter == null) return; //  ---->

            AdornerLayer myAdornerLayer = AdornerLayer.GetAdornerLayer(dataPresenter);

            if (myAdornerLayer != null)
            {
                myAdornerLayer.Visibility = visibilityToUse;
            }
        }
    }


}
