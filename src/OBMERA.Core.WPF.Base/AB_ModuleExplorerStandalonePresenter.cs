/*
 * Hosts a sub browser as the content of a WPF ContentControl, so a module explorer can be shown on
 * its own. The constructor builds the sub browser with the main window's message console. On the
 * first Loaded event, outside design mode, it makes that sub browser the content and loads it with
 * the module number, command ID and interface reference ID. It also hides the adorner layer and
 * binds header visibility two-way. Once the sub browser loads, the presenter listens for its
 * module explorer's components-loaded event; the first one optionally sends PREVIEW and raises
 * ae_SubbrowserReady.
 */
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using OBMERA.Core.NORSAVAN.ViewModel;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

namespace OBMERA.Core.WPF.Base
{
    public class AB_ModuleExplorerStandalonePresenter : ContentControl
    {

        AB_ILogger logger = AB_LoggerFactory.am_GetLogger();


        private AB_SubBrowser _subBrowser;

        public AB_SubBrowser ap_SubBrowser
        {
            get { return _subBrowser; }
          
        }

        public String ap_SBInterfaceReferenceID { get; set; }

        /// <summary>
        /// WPF can raise Loaded more than once, for example when the control is re-added to a
        /// visual tree, so this flag limits setup to the first time.
        /// </summary>
        private bool _firstTimeLoaded = true;


        public AB_ModuleExplorerStandalonePresenter()
        {
            // The console is looked up here, before any property is set, and may be null when no
            // suitable main window exists.
            _subBrowser = new AB_SubBrowser(GetParentMessageConsole());
            _subBrowser.ap_IsStandloneContentPresenter = true;
            this.Loaded += new System.Windows.RoutedEventHandler(AB_SubBrowserStandaloneHelper_Loaded);

        }

        /// <summary>
        /// The values are only stored here; they are read when Loaded first fires, so changing them
        /// after construction but before loading still takes effect.
        /// </summary>
        public AB_ModuleExplorerStandalonePresenter(Int32 moduleNumber, String moduleExplorerCommandID, String SBInterfaceReferenceID)
            : this()
        {

            ap_ModuleNumber = moduleNumber;
            ap_ModuleExplorerCommandID = moduleExplorerCommandID;
            ap_SBInterfaceReferenceID = SBInterfaceReferenceID;

        }


        /// <summary>
        /// A main window that is not an AB_Browser throws InvalidCastException, and a missing one
        /// throws NullReferenceException; either is logged with its stack trace and null is
        /// returned.
        /// </summary>
        private AB_MessageConsole GetParentMessageConsole()
        {

            try
            {
                return ((AB_Browser)System.Windows.Application.Current.MainWindow).ap_MessageConsole;
            }
            catch (Exception fc_Exp)
            {

                logger.am_WriteLog("ALDARIO.Core.WPF.Base", AB_LogLevel.Error, "AB_ModuleExplorerStandalonePresenter.GetParentMessageConsole()", fc_Exp.StackTrace);
                return null;
            }
        }


        private void AB_SubBrowserStandaloneHelper_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            if (_firstTimeLoaded)
            {
                // The flag is cleared before the design-mode check, so in the designer setup is
                // skipped for good rather than retried.
                _firstTimeLoaded = false;
                if (AB_DataPropertyController.ap_IsDesignMode) return;
                _subBrowser.ap_EmbedToolBarTrayInModuleExplorer = true;
                this.Content = _subBrowser;
                //load module and comand number to the sub browser

                _subBrowser.am_LoadSubBrowser(ap_ModuleNumber, ap_ModuleExplorerCommandID, ap_SBInterfaceReferenceID);
                _subBrowser.Loaded += new System.Windows.RoutedEventHandler(_subBrowser_Loaded);

                //hide the keytips
                AdornerLayer _adornerLayerTooltips;
                // GetAdornerLayer returns null when no adorner decorator sits above this control,
                // hence the check.
                _adornerLayerTooltips = AdornerLayer.GetAdornerLayer(this);
                if (_adornerLayerTooltips != null)
                {
                    _adornerLayerTooltips.Visibility = Visibility.Collapsed;
                }

                // TwoWay with a PropertyChanged trigger pushes a change on either side to the
                // other at once.
                System.Windows.Data.Binding _ModuleExplorerHeaderIsVisibleBinding = new System.Windows.Data.Binding("ap_ModuleExplorerHeaderIsVisible") { Source = this, Mode = System.Windows.Data.BindingMode.TwoWay, UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged };
                _subBrowser.SetBinding(AB_SubBrowser.ap_ModuleExplorerHeaderIsVisibleProperty, _ModuleExplorerHeaderIsVisibleBinding);

            }
        }

        /// <summary>
        /// Runs only on the first components-loaded event. The preview flag is read at this moment,
        /// so setting it afterwards does nothing.
        /// </summary>
        void ap_ModuleExplorer_ae_ComponentsLoaded(object sender, EventArgs e)
        {
            if (_firstTimeComponentsLoaded)
            {
                _firstTimeComponentsLoaded = false;
                _sbLoaded = true;

                if (_ModuleExplorerPreviewIsVisible)
                {
                    _subBrowser.ap_ModuleExplorer.am_ProcessCommand(new AB_Command("PREVIEW"), null);
                }

                if (ae_SubbrowserReady != null)
                {
                    ae_SubbrowserReady(this, System.EventArgs.Empty);
                }
            }
        }

        void _subBrowser_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Removing before adding keeps exactly one subscription even if the sub browser's
            // Loaded fires repeatedly, since delegates with the same target and method compare
            // equal.
            _subBrowser.ap_ModuleExplorer.ae_ComponentsLoaded -= new EventHandler(ap_ModuleExplorer_ae_ComponentsLoaded);
            _subBrowser.ap_ModuleExplorer.ae_ComponentsLoaded += new EventHandler(ap_ModuleExplorer_ae_ComponentsLoaded);


        }

        public void am_ClearSubBrowser()
        {

            if (_subBrowser != null) _subBrowser.am_ClearSubBrowser();

        }


        /// <summary>
        /// Gets or sets the Module Number.
        /// </summary>
        /// <value>
        /// The Module Number.
        /// </value>
        public Int32 ap_ModuleNumber { get; set; }

        /// <summary>
        /// Used as the command ID when the caller never sets one.
        /// </summary>
        private String _ModuleExplorerCommandID = "SEARCH";

        /// <summary>
        /// Gets or sets the ModuleExplorer Command ID
        /// </summary>
        /// <value>
        /// The ModuleExplorer Command ID.
        /// </value>
        public String ap_ModuleExplorerCommandID
        {
            get
            {
                return _ModuleExplorerCommandID;
            }
            set
            {
                _ModuleExplorerCommandID = value;
            }
        }


        public event EventHandler ae_SubbrowserReady;

        public static readonly System.Windows.DependencyProperty ap_ModuleExplorerHeaderIsVisibleProperty = System.Windows.DependencyProperty.Register("ap_ModuleExplorerHeaderIsVisible", typeof(bool), typeof(AB_ModuleExplorerStandalonePresenter), new System.Windows.PropertyMetadata(false));
        public bool ap_ModuleExplorerHeaderIsVisible
        {
            get { return (bool)GetValue(ap_ModuleExplorerHeaderIsVisibleProperty); }
            set { SetValue(ap_ModuleExplorerHeaderIsVisibleProperty, value); }
        }

        private Boolean _ModuleExplorerPreviewIsVisible = false;

        /// <summary>
        /// Write-only; it only matters if set before the module explorer first reports its
        /// components loaded.
        /// </summary>
        public Boolean ap_ModuleExplorerPreviewIsVisible
        {
            set
            {
               _ModuleExplorerPreviewIsVisible = value;
            }
        }

        private bool _firstTimeComponentsLoaded = true;

        private bool _sbLoaded = false;


        public void am_LoadRecords(AB_BusinessObjectEntityBase parentSearchEntity, Boolean loadImmediately = false)
        {
            AB_ParentKeyGetter abc_ParentKeyGetter = new AB_ParentKeyGetter();
            // Two key lists come from the same entity, filtered by different AB_DataShouldBePassed
            // values: one for the search, one for instantiation.
            List<AB_KeyValueHolder> f_SearchParentKeys = abc_ParentKeyGetter.am_GetParentKeys(parentSearchEntity, AB_DataShouldBePassed.IS_USED_IN_SEARCH);
            List<AB_KeyValueHolder> f_ParentKeys = abc_ParentKeyGetter.am_GetParentKeys(parentSearchEntity, AB_DataShouldBePassed.OnInstantiation);

            am_LoadRecordsUsingParentKeys(f_SearchParentKeys, f_ParentKeys, loadImmediately);
        }

        public void am_LoadRecordsUsingParentKeys(List<AB_KeyValueHolder> searchParentKeys, List<AB_KeyValueHolder> parentKeys, Boolean loadImmediately = false)
        {
             // The sub browser is created in the constructor, so it exists even before Loaded; the
             // request goes straight to it.
             _subBrowser.am_LoadChildRecords(searchParentKeys, parentKeys, loadImmediately);
        }
    }
}
