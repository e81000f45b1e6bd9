/*
 * Code-behind for the spooled-file explorer window. It links its view-model resource to the base
 * window and, on first load, selects the second sub-browser tab. Release and Hold are enabled in
 * the context menu and the toolbars from the status that the selected rows share. A change-printer
 * submenu is built from printer names that a GETPRINTERS request returns, and those names are
 * cached in _Printers for later rebuilds. Commands are adjusted before processing, and after
 * processing the window refreshes the list, shows an error message or rebuilds the printer
 * submenu.
 */
using System;
using System.Collections.Generic;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.ViewModel;
using OBMERA.Core.WPF.Base;
using NORSAVAN.SpooledFileListDataMaps;
using NORSAVAN.SpooledFileListViewModel;
using NORSAVAN.SpooledFileListDataEntity;
using OBMERA.Core.NORSAVAN.FrameworkEntity;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace WPF.SpooledFileList
{
    /// <summary>
    /// Interaction logic for SpooledFileList.xaml
    /// </summary>
    public partial class SpooledFileListExpContent
    {
        #region Member Attributes

        /// <summary>
        /// Typed handle to the view-model resource; the same object is handed to the base as
        /// ap_ViewModel, which later serves the GETPRINTERS request.
        /// </summary>
        SpooledFileListVM _ViewModel;
        /// <summary>
        /// Cached printer names. It stays null until a request returns non-empty output and is
        /// replaced by a new list on each such result. _PopulateChangePrinters reads it when it is
        /// not fetching.
        /// </summary>
        public List<string> _Printers = null;

        #endregion

        /// <summary>
        /// Runs once per type, before the first instance, so the resource culture is registered
        /// ahead of any window construction.
        /// </summary>
        static SpooledFileListExpContent()
        {
            AB_SystemController.ap_SystemPropertyMethods.am_EnrollResourceCultureInfo(typeof(SpooledFileListExpContent), global::WPF.SpooledFileList.Properties.Resources.Culture);
        }



        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="InitializationArgs"></param>
        public SpooledFileListExpContent(AB_VisualComponentInitializationArgs InitializationArgs)
            : base(InitializationArgs)
        {
        }

        /// <summary>
        /// Initialize all the properties that are defined at design time. This method would have been just INITIALIZE COMPONENTS method in WPF UI.
        /// </summary>
        private void RG_SetParentProperties()
        {
            //Initialize visual components
            InitializeComponent();

            //Assign the data maps for this visual component
            ap_DataMaps = new SpooledFileListMaps().ap_FieldMaps;

            //Intialize the view model and view model window properties
            _ViewModel = base.FindResource("SpooledFileListVM") as SpooledFileListVM;
            // If the resource is not a SpooledFileListVM, the "as" cast leaves _ViewModel null and
            // the base receives null.
            base.ap_ViewModel = (AB_ViewModel)_ViewModel;

            //Set the type of the details window for drill-down
            this.ap_MainDetailType = typeof(SpooledFileListDetail);
        }


        /// <summary>
        /// Call the wrapper for InitializeComponent and all other methods to initialize a completely configured widow.
        /// </summary>
        protected override void am_SetParentProperties()
        {
            RG_SetParentProperties();
        }

        /// <summary>
        /// Code you need to add after the component is loaded
        /// </summary>
        protected override void am_OnInitialized()
        {
            base.am_OnInitialized();
        }

        #region Child Exp Cb Overrides

        /// <summary>
        /// Called after the search list is completely loaded with the data from the view model. Any post-load properties can be set here
        /// </summary>
        protected override void am_OnDataPresenterCreated()
        {
            base.am_OnDataPresenterCreated();
            // Runs after the base has built the presenter, so the summary's next/previous control
            // exists to receive the value 0.
            base.ap_SummaryContent.ap_NextPrevious.am_SetSingleValue(0);

        }

        protected override void am_OnCreateSubBrowsers()
        {
            base.am_OnCreateSubBrowsers();
            // The same first-load block also runs in am_AfterSelectionChanged. Whichever method
            // runs first while firstLoad is true picks tab 1, then clears the flag so later tab
            // choices by the user are not overridden.
            if (firstLoad)
            {
                // Index 1 needs at least two tabs; with fewer, no tab is selected but the flag is
                // still cleared.
                if (this.ap_SubBrowserTabControl != null && this.ap_SubBrowserTabControl.ap_TabItems.Count > 1)
                {
                    this.ap_SubBrowserTabControl.ap_SelectedIndex = 1;
                }
                firstLoad = false;
            }

        }

        /// <summary>
        /// Whenever a different entity is selected from the search list this method is called with the entity that is selected as the input argument.
        /// This can be used to add the code that needs to be executed every time a new entity is selected.
        /// </summary>
        /// <param name="ChangedEntity"></param>
        protected override void am_AfterSelectionChanged(AB_BusinessObjectEntityBase ChangedEntity)
        {
            base.am_AfterSelectionChanged(ChangedEntity);
            // Same one-time block as in am_OnCreateSubBrowsers; only the first of the two to run
            // acts.
            if (firstLoad)
            {
                if (this.ap_SubBrowserTabControl != null && this.ap_SubBrowserTabControl.ap_TabItems.Count > 1)
                {
                    this.ap_SubBrowserTabControl.ap_SelectedIndex = 1;
                }
                firstLoad = false;
            }
        }

        public override void am_BeforeContextMenuCreated(System.Collections.ObjectModel.ObservableCollection<OBMERA.Core.NORSAVAN.FrameworkEntity.AB_CommandBarElementEntity> commandBar)
        {
            // Passes fetch true, so each time the context menu is created the printer list is
            // requested again.
            _PopulateChangePrinters(commandBar, true);
        }

        private void _PopulateChangePrinters(IEnumerable<AB_CommandBarElementEntity> commandBar, bool fetch)
        {
            // Every element with this ID is turned into a submenu; elements with other IDs are
            // left unchanged.
            foreach (var commandBarElement in commandBar.Where(commandBarElement => commandBarElement.CommandID == "SPLFLCHANGEPRINTER"))
            {
                commandBarElement.ElementType = "SUB-MENU";
                commandBarElement.SubMenuCommandBar = new AB_CommandBarEntity
                {
                    CommandBarName = commandBarElement.Command.CommandDescription,
                    Image = commandBarElement.Command.CommandImage
                };

                // With fetch false, the caller must have filled _Printers already, as the
                // SPLFLREFRESHPRINTERS branch does.
                if (fetch)
                {
                    var returnArgs = ap_ViewModel.am_ProcessRequest(AB_ProcessRequestInputArgs.am_CreateGenericProcessInputRequestArgs("GETPRINTERS", null,
                                                                                                                                   false, false, 0, 0,
                                                                                                                                   typeof(SpooledFileListEntity)));
                    // When the output is empty, _Printers keeps its earlier value, so the submenu
                    // reuses the last list. Example: "A||B||" splits to ["A","B"] because the
                    // trailing empty entry is removed.
                    if (!string.IsNullOrEmpty(returnArgs.MiscellaneousOuptut))
                    {
                        _Printers = new List<string>();
                        _Printers.AddRange(returnArgs.MiscellaneousOuptut.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries));
                    }

                }
                // Each printer becomes a command that reuses the SPLFLCHANGEPRINTER ID and carries
                // the printer name as CommandName; am_BeforeProcessCommand forwards that name as
                // the input parameter.
                if (_Printers != null && _Printers.Count > 0)
                {
                    foreach (var printer in _Printers)
                    {
                        AB_CommandBarElementEntity commandBarElementEntity = new AB_CommandBarElementEntity()
                        {
                            Command = new AB_CommandEntity
                            {
                                CommandDescription = printer,
                                CommandName = printer,
                                CommandID = "SPLFLCHANGEPRINTER"
                            },
                            ElementType = "COMMAND",
                            ShowText = true
                        };
                        commandBarElement.SubMenuCommandBar.CommandBarElements.Add(commandBarElementEntity);
                    }
                }
                else
                {
                    // With no printers, a single disabled NOPRINTER entry fills the submenu so
                    // that it is not empty.
                    AB_CommandBarElementEntity commandBarElementEntity = new AB_CommandBarElementEntity()
                    {
                        Command = new AB_CommandEntity
                        {
                            CommandDescription = "No Printers Defined",
                            CommandName = "No Printers Defined",
                            CommandID = "NOPRINTER",
                            IsEnabled = false
                        },
                        ElementType = "COMMAND",
                        ShowText = true
                    };
                    commandBarElement.SubMenuCommandBar.CommandBarElements.Add(commandBarElementEntity);
                }

            }
        }

        protected override void am_OnSelectionChanged()
        {
            base.am_OnSelectionChanged();
            SpooledFileListEntity splSelectedEntity;
            // With zero or one row selected, the current entity decides; a null entity passes a
            // null status, which disables both Release and Hold.
            if (ap_DataPresenter.ap_SelectedItems == null || ap_DataPresenter.ap_SelectedItems.Count <= 1)
            {
                splSelectedEntity = (SpooledFileListEntity)ap_SelectedEntity;
                _ChangeSpoolCommands(splSelectedEntity != null ? splSelectedEntity.Spooledfilestatus : null);
                return;
            }
            // For several rows, the loop keeps the shared status, or null if the rows differ.
            // Example: "HLD" and "hld" give "HLD" (case is ignored), while "HLD" and "RDY" give
            // null. An empty status is never compared, because the next row replaces it. If all
            // statuses are empty, "" is passed on: Release is disabled and Hold is enabled.
            string spooledfilestatus="";
            foreach (SpooledFileListEntity entity in ap_SelectedItems)
            {
                if (string.IsNullOrEmpty(spooledfilestatus))
                {
                    spooledfilestatus = entity.Spooledfilestatus;
                    continue;
                }
                if (!spooledfilestatus.Equals(entity.Spooledfilestatus, StringComparison.OrdinalIgnoreCase))
                {
                    spooledfilestatus = null;
                    break;
                }
            }
            _ChangeSpoolCommands(spooledfilestatus);
        }

        /// <summary>
        /// Applies one rule to the context menu and to every toolbar command bar so that both stay
        /// in step. TrimEnd lets padded values such as "HLD  " match.
        /// </summary>
        private void _ChangeSpoolCommands(string spooledfilestatus)
        {
            foreach (AB_CommandBarElementEntity commandBarElement in ap_ContextMenu.Items)
            {
                switch (commandBarElement.CommandID)
                {
                    case "SPLFLRELEASE":
                        // Release is enabled only for a held status.
                        commandBarElement.Command.IsEnabled = spooledfilestatus!=null && spooledfilestatus.TrimEnd()
                            .Equals("HLD", StringComparison.OrdinalIgnoreCase);
                        break;
                    case "SPLFLHOLD":
                        // Hold is enabled for any non-null status other than HLD, so Release and
                        // Hold are never both enabled.
                        commandBarElement.Command.IsEnabled = spooledfilestatus!=null && !spooledfilestatus.TrimEnd()
                            .Equals("HLD", StringComparison.OrdinalIgnoreCase);
                        break;
                }
            }
            // SelectMany flattens the elements of every current command bar into one sequence.
            foreach (AB_CommandBarElementEntity commandBarElement in ap_DataPresenter.ap_ToolBarTray.ap_CurrentCommandBars.SelectMany(cb => cb.CommandBarElements))
            {
                switch (commandBarElement.CommandID)
                {
                    case "SPLFLRELEASE":
                        commandBarElement.Command.IsEnabled = spooledfilestatus!=null && spooledfilestatus.TrimEnd()
                            .Equals("HLD", StringComparison.OrdinalIgnoreCase);
                        break;
                    case "SPLFLHOLD":
                        commandBarElement.Command.IsEnabled = spooledfilestatus!=null && !spooledfilestatus.TrimEnd()
                            .Equals("HLD", StringComparison.OrdinalIgnoreCase);
                        break;
                }
            }
        }

        #endregion


        /// <summary>
        /// Use this method to handle any command processing on the window like OPEN to open the child details window, SEARCH to create a new search query and so forth. 
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"><see cref="System.Windows.RoutedEventArgs"/></param>
        protected override void am_BeforeProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                case "OPEN":
                    // OPEN and DISPLAY are renamed to their WITHOUTFETCH forms before the base
                    // processes them.
                    Command.ap_CommandID = "OPENWITHOUTFETCH";
                    break;
                case "DISPLAY":
                    Command.ap_CommandID = "DISPLAYWITHOUTFETCH";
                    break;
                case "SPLFLCHANGEPRINTER":
                    // The clicked submenu entry holds the printer name in CommandName; it becomes
                    // the command's input.
                    Command.ap_InputParam = Command.ap_CommandBarElement.Command.CommandName;
                    break;
            }
        }

        /// <summary>
        /// Use this method to handle any command processing on the window like OPEN to open the child details window, SEARCH to create a new search query and so forth. 
        /// </summary>
        /// <param name="Command"></param>
        /// <param name="e"><see cref="System.Windows.RoutedEventArgs"/></param>
        protected override void am_AfterProcessCommand(AB_Command Command, RoutedEventArgs e)
        {
            switch (Command.ap_CommandID)
            {
                case "SPLFLRELEASE":
                case "SPLFLHOLD":
                case "SPLFLCHANGEPRINTER":
                case "SPLFLDELETE":
                case "SPLFLSETTOSAVE":
                    // The return parameter is cast directly, so these commands must leave an
                    // AB_ProcessRequestReturnArgs in ap_ReturnParam.
                    AB_ProcessRequestReturnArgs returnArgs = (AB_ProcessRequestReturnArgs)Command.ap_ReturnParam;
                    if (returnArgs.ap_ReturnCode == "OK")
                    {
                        // A successful operation reloads the list only when the user state is
                        // "REFRESH"; otherwise the list is left as it is.
                        if (returnArgs.ap_UserState != null && returnArgs.ap_UserState.ToString() == "REFRESH")
                        {
                            am_RefreshList();
                        }
                    }
                    else
                    {
                        // Failures show a message only when the user state is "DISPLAYERR", and
                        // only the first message's text. With no messages, or an empty text, the
                        // break skips the dialog.
                        if (returnArgs.ap_UserState != null && returnArgs.ap_UserState.ToString() == "DISPLAYERR")
                        {
                            string msg = returnArgs.ap_Messages != null
                                             ? returnArgs.ap_Messages.Select(o => o.Text).FirstOrDefault() : "";
                            if (string.IsNullOrEmpty(msg)) break;
                            MessageBox.Show(msg, "Spool File Operation Unsuccesful", MessageBoxButton.OK);
                        }
                    }
                    break;
                case "SPLFLREFRESHPRINTERS":
                    AB_ProcessRequestReturnArgs returnArgsRefreshPrinters = (AB_ProcessRequestReturnArgs)Command.ap_ReturnParam;
                    // Nothing changes unless the request succeeds and returns names; a failed
                    // refresh keeps the old list and the old submenu.
                    if (returnArgsRefreshPrinters.ap_ReturnCode == "OK" && !string.IsNullOrEmpty(returnArgsRefreshPrinters.MiscellaneousOuptut))
                    {
                        _Printers = new List<string>();
                        _Printers.AddRange(returnArgsRefreshPrinters.MiscellaneousOuptut.Split(new[] { "||" }, StringSplitOptions.RemoveEmptyEntries));
                        var commandbars = ap_ContextMenu.Items.SourceCollection as IEnumerable<AB_CommandBarElementEntity>;
                        // Rebuilds the submenu from the new list without a second request.
                        _PopulateChangePrinters(commandbars, false);
                        // Assigning a new list as ItemsSource makes the menu rebind and show the
                        // rebuilt submenu.
                        ap_ContextMenu.ItemsSource = commandbars.ToList();
                    }
                    break;
            }
        }
       #region Members

        /// <summary>
        /// Set to true at construction and cleared by the first of the two first-load blocks.
        /// </summary>
        private bool firstLoad = true;

        #endregion

    }

}
